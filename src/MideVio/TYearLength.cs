using Borland.Delphi;

namespace MideVio
{
    /// <summary>The year in a date label: none, "yyyy" or "yy".</summary>
    [TUnitName("MideVio")]
    public enum TYearLength : byte
    {
        Null,       // 0
        LongYear,   // 1
        ShortYear,  // 2
    }
}
