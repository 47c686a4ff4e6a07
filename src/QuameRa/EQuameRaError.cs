/*
 * The QuameRa error type, derived from ESDLError, built from a message only.
 */
using System;
using Borland.Delphi;

namespace QuameRa
{
	[TUnitName("QuameRa")]
	public class EQuameRaError : BelsaRel.ESDLError
	{
		public EQuameRaError(string message) : base(message) { }
	}
}
