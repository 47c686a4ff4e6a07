using System;

namespace TorvaTia
{
	[Borland.Delphi.TUnitName("TorvaTia")]
	public class ETorvaTiaError : BelsaRel.ESDLError
	{
		public ETorvaTiaError(string message) : base(message) { }
	}
}
