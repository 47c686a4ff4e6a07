using Borland.Delphi;

namespace BelsaRel
{
    /// <summary>
    /// The language of month, day and number names; the ordinal is the row of the name tables,
    /// row 0 holding placeholders.
    /// </summary>
    [TUnitName("BelsaRel")]
    public enum TLanguage : byte { lgUndefined, lgEnglish, lgGerman, lgFrench, lgSpanish };
}
