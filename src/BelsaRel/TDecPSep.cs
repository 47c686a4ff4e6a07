using Borland.Delphi;

namespace BelsaRel
{
    /// <summary>
    /// Decimal separator a number scanner accepts: stLocal (0) takes the DecimalSeparator in force,
    /// then '.', ',' or either of them.
    /// </summary>
    [TUnitName("BelsaRel")]
    public enum TDecPSep : byte { stLocal, stPoint, stComma, stPointComma };
}
