/*
 * Declares the event delegates and one tag enum tagged with the unit name NorsaRen. The render,
 * HTML-export, check-state and edit-format events all pass column and row numbers. Their ref
 * parameters let a handler overwrite colors, font styles, text or a format string, and the caller
 * sees those changes after the call.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace NorsaRen
{
    [TUnitName("NorsaRen")]
    public delegate void TBeforeHTMLExportEvent(object Sender,
        ref string Text, int Col, int Row);
    [TUnitName("NorsaRen")]
    public delegate void TCheckStateChangeEvent(object Sender,
        bool State, int Col, int Row);
    [TUnitName("NorsaRen")]
    public delegate void TRenderCellEvent(object Sender, int ACol,
        int ARow, ref TColor PenColor, ref TColor BrushColor,
        ref TColor FontColor, ref TFontStyles FontStyles, ref string Text);
    /// <summary>
    /// xmlInvalid is declared last, so its value is 9 and every other tag has a smaller one,
    /// starting with xmlNumCols at 0.
    /// </summary>
    [TUnitName("NorsaRen")]
    public enum TRepListXmlTag : byte { xmlNumCols, xmlNumRows, xmlColName,
        xmlCheckedColumn, xmlCommonHd, xmlColumnFormat, xmlCell, xmlComment,
        xmlEndReplist, xmlInvalid};
    [TUnitName("NorsaRen")]
    public delegate void TRequestEditFormatEvent(object Sender, int Col,
        int Row, ref string Format);
}
