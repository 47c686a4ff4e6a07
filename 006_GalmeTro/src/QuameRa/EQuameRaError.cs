using System;

namespace QuameRa
{
	[Borland.Delphi.TUnitName("QuameRa")]
	public class EQuameRaError : BelsaRel.ESDLError
	{
		public EQuameRaError(string message) : base(message) { }
	}
}
