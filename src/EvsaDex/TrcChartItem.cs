/*
 * Declares an empty class tagged to EvsaDex, with no members shown.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public class TrcChartItem { }
}
