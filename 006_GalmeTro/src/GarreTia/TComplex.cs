using System;

namespace GarreTia
{
	/// <summary>A complex number re + i im, copied by value.</summary>
	[Borland.Delphi.TUnitName("GarreTia")]
	public struct TComplex
	{
		public double re;
		public double im;
	}
}
