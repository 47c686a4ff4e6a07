using System;
using Borland.Delphi;

namespace GarreTia
{
    /// <summary>A complex number re + i im, copied by value.</summary>
    [TUnitName("GarreTia")]
    public struct TComplex
    {
        public double re;
        public double im;
    }
}
