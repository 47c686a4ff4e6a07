using Borland.Delphi;

namespace MideVio
{
    /// <summary>The order of day, month and year in a date label.</summary>
    [TUnitName("MideVio")]
    public enum TDateOrder : byte
    {
        DMY,    // 0
        MDY,    // 1
        YMD,    // 2
    }
}
