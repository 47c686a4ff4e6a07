/*
 * A flags enum with no named values, tagged to the EvsaDex unit.
 */
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    [System.Flags]
    public enum TLayerSet { }
}
