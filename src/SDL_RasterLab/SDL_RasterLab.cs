/*
 * Declares two byte-backed mode enums. In each, the first member (rdbmOff, rdsmOff) has value 0,
 * the default for an unset field.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace SDL_RasterLab
{
    [TUnitName("SDL_RasterLab")]
    public enum TRDBlockMode : byte { rdbmOff, rdbmOn, rdbmRaster };
    [TUnitName("SDL_RasterLab")]
    public enum TRDScrollMode : byte { rdsmOff, rdsmLeft, rdsmRight, rdsmDown, rdsmUp };
}
