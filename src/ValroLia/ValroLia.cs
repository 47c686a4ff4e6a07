/*
 * Declares the meter events and layout enum. Through ref parameters, handlers may mark the needle
 * as drawn or rewrite a tick label. The mouse-move event passes a WithinRange flag, the shift
 * state and a double MeterValue.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace ValroLia
{
    [TUnitName("ValroLia")]
    public delegate void TBeforeDrawNeedleEvent(object Sender, TCanvas Canvas
        ,ref bool NeedleDrawn);
    [TUnitName("ValroLia")]
    public enum TMeterLayout : byte { mlCirc90, mlCirc120, mlCirc180, mlCirc270, mlCirc300, mlCirc360 };
    [TUnitName("ValroLia")]
    public delegate void TMeterRenderedEvent(object Sender, TCanvas Canvas);
    [TUnitName("ValroLia")]
    public delegate void TMouseMoveInMeterEvent(object Sender, bool WithinRange
        ,TShiftState Shift, double MeterValue);
    [TUnitName("ValroLia")]
    public delegate void TmtBeforeDrawScaleLabelEvent(object Sender, TCanvas Canvas
        ,ref string CurrentTickLabel, int ChartX, int ChartY);
}
