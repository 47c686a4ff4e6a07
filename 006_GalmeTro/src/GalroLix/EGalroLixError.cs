using System;

namespace GalroLix
{
	[Borland.Delphi.TUnitName("GalroLix")]
	public class EGalroLixError : BelsaRel.ESDLError
	{
		public EGalroLixError(string message) : base(message) { }
	}
}
