/*
 * A handler type for EvsaDex taking only the sender as parameter.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public delegate void TRenderEvent(object Sender);
}
