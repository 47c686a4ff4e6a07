using System;
using Borland.Delphi;

namespace GarreTia
{
    /// <summary>A complex number as its magnitude r and its angle phi in radians.</summary>
    [TUnitName("GarreTia")]
    public struct TComplexPolar
    {
        public double r;
        public double phi;
    }
}
