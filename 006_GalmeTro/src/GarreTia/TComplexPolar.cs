using System;

namespace GarreTia
{
	/// <summary>A complex number as its magnitude r and its angle phi in radians.</summary>
	[Borland.Delphi.TUnitName("GarreTia")]
	public struct TComplexPolar
	{
		public double r;
		public double phi;
	}
}
