/*
 * Declares an event whose handler may replace the value text by reference, plus a three-member
 * byte-backed mapping enum.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace WelreVex
{
    [TUnitName("WelreVex")]
    public delegate void TBeforeShowValueEvent(object Sender, ref string ValueText);
    [TUnitName("WelreVex")]
    public enum TColorMapping : byte { cgmCover, cgmStretch, cgmMove };
}
