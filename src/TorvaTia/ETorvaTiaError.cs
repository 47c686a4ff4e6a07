/*
 * Exception that hands its message to the BelsaRel.ESDLError constructor.
 */
using System;
using Borland.Delphi;

namespace TorvaTia
{
	[TUnitName("TorvaTia")]
	public class ETorvaTiaError : BelsaRel.ESDLError
	{
		public ETorvaTiaError(string message) : base(message) { }
	}
}
