/*
 * An enum with no named values, tagged as part of EvsaDex.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public enum TTextBkg { }
}
