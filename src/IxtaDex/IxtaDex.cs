/*
 * Declares a byte-sized display-format enum and an event delegate whose handler receives the text
 * by reference and may replace it.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace IxtaDex
{
    [TUnitName("IxtaDex")]
    public delegate void TBeforeDisplayEvent(object Sender, ref string Text);
    [TUnitName("IxtaDex")]
    public enum TDisplay : byte { dtFloat, dtFixP, dtExp, dtHex, dtZeroInt, dtInt,
        dtDateTime, dtState, dtBin, dtOct, dtDeg, dtDegMin, dtDegMinSec };
}
