/*
 * The GalroLix error type, derived from ESDLError and built from a message only.
 */
using System;
using Borland.Delphi;

namespace GalroLix
{
	[TUnitName("GalroLix")]
	public class EGalroLixError : BelsaRel.ESDLError
	{
		public EGalroLixError(string message) : base(message) { }
	}
}
