using System;

namespace GarreTia
{
	[Borland.Delphi.TUnitName("GarreTia")]
	public class EGarreTiaError : BelsaRel.ESDLError
	{
		public EGarreTiaError(string message) : base(message) { }
	}
}
