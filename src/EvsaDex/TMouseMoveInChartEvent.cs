/*
 * An EvsaDex handler type whose only parameter is the sending object.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public delegate void TMouseMoveInChartEvent(object Sender);
}
