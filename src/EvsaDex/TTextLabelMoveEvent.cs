/*
 * An EvsaDex handler type whose only parameter is the sender object.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public delegate void TTextLabelMoveEvent(object Sender);
}
