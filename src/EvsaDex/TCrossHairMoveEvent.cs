/*
 * A handler type for EvsaDex that receives only the sender object.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public delegate void TCrossHairMoveEvent(object Sender);
}
