/*
 * Shows a TDataTable of double values as an editable grid: grid column 0 holds the row names, grid
 * row 0 the column names, and an optional attribute column (grid column 1) and attribute row (grid
 * row 1) show byte attributes per row and per column. FColOffset and FRowOffset, set to 0 or 1 by
 * the visibility setters, translate between grid cells and 1-based data cells, and FDecP keeps one
 * decimal count per data column, rebuilt by every path that changes the column count. Edits arrive
 * through the inline grid editor, a popup name editor and a comment memo, and are reported through
 * OnChange for content and OnChangeSetup for layout, precision, colours and marks. Bulk operations
 * raise FInternSuppPaint and detach Data's change handler, so the grid paints and notifies once at
 * the end. The constructor builds a data-cell popup and a header popup from the shared item arrays
 * in Units.BelvoRo, and their items dispatch to the public PopupMenuClick handlers.
 */
namespace BelvoRo
{
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.InteropServices;
using Borland.Delphi.System;
using Borland.Vcl;
using BelsaRel;
using QuameRa;
using GalroLix;

[Borland.Delphi.TUnitName("BelvoRo")]
public class TNTabEd : TCustomGrid
{
    /// <summary>
    /// Colours the class draws with: clWindow and clBtnFace are the starting background and fixed
    /// colours, clTeal and clWhite paint the corner cell and the memo while a comment is edited,
    /// and clRed and clBlue are the default mark colours.
    /// </summary>
    private static readonly Borland.Vcl.TColor clWindow = (Borland.Vcl.TColor)(-16777211);
    private static readonly Borland.Vcl.TColor clBtnFace = (Borland.Vcl.TColor)(-16777201);
    private static readonly Borland.Vcl.TColor clRed = (Borland.Vcl.TColor)0x0000FF;
    private static readonly Borland.Vcl.TColor clBlue = (Borland.Vcl.TColor)0xFF0000;
    private static readonly Borland.Vcl.TColor clTeal = (Borland.Vcl.TColor)0x808000;
    private static readonly Borland.Vcl.TColor clWhite = (Borland.Vcl.TColor)0xFFFFFF;

    /// <summary>
    /// When true, KeyPress follows an Enter with a synthetic key code 40 sent through KeyDown.
    /// </summary>
    internal bool FAutoAdvance;
    /// <summary>
    /// FOnChange is raised by Changed for content edits (values, names, attributes, comment);
    /// FOnChangeSetup is raised by ChangedSetup for layout, precision, colour, option and mark
    /// changes.
    /// </summary>
    internal Borland.Vcl.TNotifyEvent FOnChange;
    internal Borland.Vcl.TNotifyEvent FOnChangeSetup;
    /// <summary>
    /// Width the attribute column (grid column 1) gets whenever it is shown. It starts at 32 and is
    /// updated by SetColWidths with a negative index.
    /// </summary>
    internal int FClassColWidth;
    /// <summary>
    /// 1 while the attribute column is shown, else 0. Grid column = data column + FColOffset, and
    /// ColCount is kept at NrOfColumns + FColOffset + 1, so 5 data columns with the attribute
    /// column shown give 7 grid columns, and data column 1 is grid column 2.
    /// </summary>
    internal int FColOffset;
    /// <summary>
    /// 1 while the attribute row is shown at grid row 1, else 0; grid row = data row + FRowOffset,
    /// and RowCount is kept at NrOfRows + FRowOffset + 1.
    /// </summary>
    internal int FRowOffset;
    /// <summary>
    /// Decimals per data column at index ColNr - 1, kept in -1..8 by SetDecPlaces. Its length must
    /// follow NrOfColumns, which is why the constructor, SetNrCols, Redimension and
    /// DataHasBeenResized each rebuild it.
    /// </summary>
    internal sbyte[] FDecP;
    /// <summary>
    /// Chooses in PopupMenuClickCopy between 22-wide full-precision text and each column's own
    /// decimals for the clipboard.
    /// </summary>
    internal bool FClipUseFullPrec;
    /// <summary>
    /// Copy buffer written by PopupMenuClickCopy at 1-based positions and read by
    /// PopupMenuClickPaste. FDataCopyAvail turns true at the first copy, and from then on the paste
    /// item is enabled whenever the data popup opens.
    /// </summary>
    internal QuameRa.TMatrix FDataCopy;
    internal bool FDataCopyAvail;
    /// <summary>
    /// Decides, in the constructor's failure path and in Destroy, whether this editor frees Data.
    /// </summary>
    internal bool FExtMatAssigned;
    internal int FNumWidth;
    internal Borland.Vcl.TGetEditEvent FOnGetEditText;
    internal Borland.Vcl.TSetEditEvent FOnSetEditText;
    internal bool FSortIncludeHd;
    /// <summary>
    /// Either flag stops Paint. FSuppressPaint is the public SuppressPaint switch; FInternSuppPaint
    /// is raised by this class around bulk edits and resizes and lowered before the single repaint
    /// at their end.
    /// </summary>
    internal bool FSuppressPaint;
    internal bool FInternSuppPaint;
    internal Borland.Vcl.TPopupMenu FPopupD;
    /// <summary>
    /// Each mask bit enables one popup item: bit 0 the first item, bit 1 the second and so on, as
    /// SetPopupDMask and SetPopupHMask apply them.
    /// </summary>
    internal int FPopupDMask;
    internal Borland.Vcl.TPopupMenu FPopupH;
    internal int FPopupHMask;
    internal int FPopupMMask;
    internal int FPopupUMask;
    internal Borland.Vcl.TColor FColorBkgnd;
    internal Borland.Vcl.TColor FColorFixed;
    internal Borland.Vcl.TColor FColorNormal;
    /// <summary>
    /// Font colours of data cells whose state carries only mark A, only mark B, or both.
    /// FColorSelected colours the header cells of the selected column and row.
    /// </summary>
    internal Borland.Vcl.TColor FColorMarked1;
    internal Borland.Vcl.TColor FColorMarked2;
    internal Borland.Vcl.TColor FColorMarkedBoth;
    internal Borland.Vcl.TColor FColorSelected;
    internal bool FBoldMarks;
    /// <summary>
    /// While true, MouseDown ignores every click, base handling included, so the name editor keeps
    /// the input until Enter or Esc.
    /// </summary>
    internal bool FNameEdActive;
    internal Borland.Vcl.TEdit FNameEd;
    /// <summary>
    /// While true, the corner cell shows Comment: in teal, and a click on it closes the memo as Esc
    /// would.
    /// </summary>
    internal bool FCommentMMActive;
    internal Borland.Vcl.TMemo FCommentMM;
    /// <summary>
    /// Grid coordinates of the cell whose headers were last redrawn as selected. KeyDown and
    /// MouseDown redraw those headers before taking the new cell, so the old column and row names
    /// lose the selected colour; -1 in both means none is recorded.
    /// </summary>
    internal int FLastCellX;
    internal int FLastCellY;
    /// <summary>
    /// The table this editor shows. The constructor wires its OnResize, OnChange and sort-exchange
    /// callbacks to this editor.
    /// </summary>
    public TDataTable Data;

    /// <summary>
    /// Copies a length-prefixed byte string (byte 0 holds the length) and clamps that length to
    /// maxLen, to the bytes the source really has and to the room in dest. A source that claims 200
    /// characters in a 60-byte array, copied into 51 bytes with maxLen 50, gives min(200, 50, 59,
    /// 50) = 50. A null or empty source gives length 0.
    /// </summary>
    private static void CopyShortStr(ref byte[] dest, byte[] source, int maxLen)
    {
        int len = ((source == null) || (source.Length == 0)) ? 0 : source[0];
        if (len > maxLen)
            len = maxLen;
        if ((source != null) && (len > source.Length - 1))
            len = source.Length - 1;
        if (len > dest.Length - 1)
            len = dest.Length - 1;
        if (len < 0)
            len = 0;
        dest[0] = (byte)len;
        if (len > 0)
            Array.Copy(source, 1, dest, 1, len);
    }

    /// <summary>
    /// Encodes text with the system default encoding into a length-prefixed buffer, cut to maxLen
    /// and to dest's room. Null counts as empty, and Temp gives dest[0] = 4 followed by its four
    /// bytes.
    /// </summary>
    private static void StringToShortStr(ref byte[] dest, int maxLen, string text)
    {
        byte[] bytes = System.Text.Encoding.Default.GetBytes(text == null ? "" : text);
        int len = bytes.Length;
        if (len > maxLen)
            len = maxLen;
        if (len > dest.Length - 1)
            len = dest.Length - 1;
        dest[0] = (byte)len;
        if (len > 0)
            Array.Copy(bytes, 0, dest, 1, len);
    }

    /// <summary>
    /// Decodes a length-prefixed buffer with the default encoding. Byte 0 is taken as the length,
    /// but never more than the bytes that follow it; null or empty input gives an empty string.
    /// </summary>
    private static string ShortStrToString(byte[] data)
    {
        if ((data == null) || (data.Length == 0))
            return "";
        int len = data[0];
        if (len > data.Length - 1)
            len = data.Length - 1;
        return System.Text.Encoding.Default.GetString(data, 1, len);
    }

    /// <summary>
    /// Parses like Pascal's Val: code 0 on success, 1 on failure with 0 returned, so callers must
    /// test code and not the value. The invariant culture and float style make the dot the only
    /// decimal separator: 2.5 gives 2.5 with code 0, while 2,5 or an empty text gives code 1.
    /// </summary>
    private static double ValDouble(string text, ref int code)
    {
        double value;
        if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
        {
            code = 0;
            return value;
        }
        code = 1;
        return 0.0;
    }

    /// <summary>
    /// Characters that can begin a number in clipboard text. The external paste uses it to skip
    /// separators and to find where the next value starts.
    /// </summary>
    private static bool IsNumChar(char c)
    {
        return (c == '+') || (c == '-') || (c == '.') || ((c >= '0') && (c <= '9'));
    }

    /// <summary>
    /// Enter stores the memo text as the table comment and raises OnChange; Esc drops the text.
    /// Both hide the memo, clear the active flag and repaint the corner cell with the position
    /// label, which replaces the Comment: caption drawn when the memo opened.
    /// </summary>
    private void CommentMemoKeyPress(System.Object Sender, ref char Key)
    {
        if ((Key == '\x0D') || (Key == '\x1B'))
        {
            this.FCommentMM.Hide();
            this.FCommentMMActive = false;
            if (Key == '\x0D')
            {
                Data.Comment = this.FCommentMM.Text;
                this.Changed();
            }
            // Position label in data coordinates: a selection at grid cell (3,2) with FColOffset 1
            // and FRowOffset 0 shows 2:2. KeyDown, MouseDown and DrawCell draw the same label.
            var R1 = base.CellRect(0,0);
            base.Canvas.Brush.Color = clWindow;
            base.Canvas.Font.Color = this.FColorNormal;
            base.Canvas.TextRect(
                                    R1,
                                    R1.Left + 3,
                                    R1.Top + 2,
                                    Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Left - this.FColOffset) + ":" + Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Top - this.FRowOffset));

        }
    }

    /// <summary>
    /// Sort-exchange callback of Data. For exchange kind 1, and only while the table's
    /// FSortIncludeHd is set, the decimals at 1-based positions index1 and index2 are swapped so
    /// they stay with the moved entries; other kinds leave FDecP as it is.
    /// </summary>
    private void ExchangeDuringSort(System.Object Sender, byte ExchgWhat, int index1, int index2, int first, int last)
    {
        sbyte temp = default(sbyte);

        if (ExchgWhat == 1)
        {
            if (this.Data.FSortIncludeHd)
            {
                temp = this.FDecP[index1 - 1];
                this.FDecP[index1 - 1] = this.FDecP[index2 - 1];
                this.FDecP[index2 - 1] = temp;
            }
        }
    }

    /// <summary>
    /// The attribute row shows column attributes at grid row 1, so it is visible exactly when
    /// FRowOffset is 1; GetRowAttVis is the mirror case for the attribute column and FColOffset.
    /// </summary>
    private bool GetColAttVis()
    {
        return this.FRowOffset > 0;
    }

    private bool GetRowAttVis()
    {
        return this.FColOffset > 0;
    }

    /// <summary>
    /// Row numbers outside 1..NrOfRows give 0 without reaching Data; GetColAttrib treats columns
    /// the same way.
    /// </summary>
    private byte GetRowAttrib(int RowNr)
    {
        if ((RowNr >= 1) && (RowNr <= Data.NrOfRows))
            return Data.get_RowAttrib(RowNr);
        else
            return 0;
    }

    private byte GetCellState(int ACol, int ARow)
    {
        return Data.get_CellState(ACol, ARow);
    }

    private byte GetColAttrib(int ColNr)
    {
        if ((ColNr >= 1) && (ColNr <= Data.NrOfColumns))
            return Data.get_ColAttrib(ColNr);
        else
            return 0;
    }

    /// <summary>
    /// Returns a fresh 51-byte buffer, so names come back with at most 50 characters although they
    /// are written from 255-byte buffers. A column outside 1..NrOfColumns gives an empty name.
    /// </summary>
    private TDTNameStr GetColName(int ColNr)
    {
        TDTNameStr Result;

        Result.Data = new byte[51];
        if ((ColNr >= 1) && (ColNr <= Data.NrOfColumns))
            CopyShortStr(ref Result.Data, Data.get_ColName(ColNr).Data, 50);
        else
            Result.Data[0] = 0;
        return Result;
    }

    /// <summary>
    /// Index &gt; 0 is a data column shifted past the fixed columns, 0 is the row-name column, and
    /// a negative index means the attribute column: grid column 1 while shown, width 0 while
    /// hidden. With FColOffset 1, index 2 reads grid column 3.
    /// </summary>
    private int GetColWidths(int Index)
    {
        if (Index > 0)
            return base.get_ColWidths(Index + this.FColOffset);
        else if (Index == 0)
            return base.get_ColWidths(0);
        else if (this.FColOffset == 0)
            return 0;
        else
            return base.get_ColWidths(1);
    }

    private string GetComment()
    {
        return Data.Comment;
    }

    /// <summary>
    /// Columns outside 1..NrOfColumns report 0 decimals.
    /// </summary>
    private sbyte GetDecPlaces(int ColNr)
    {
        if ((ColNr >= 1) && (ColNr <= NrOfColumns))
            return this.FDecP[ColNr - 1];
        else
            return 0;
    }

    private int GetDefColWidth()
    {
        return base.DefaultColWidth;
    }

    /// <summary>
    /// Values are addressed by 1-based data coordinates, not grid coordinates.
    /// </summary>
    private double GetElem(int ACol, int ARow)
    {
        return Data[ACol, ARow];
    }

    /// <summary>
    /// True whenever the A bit is set, whatever the other state bits hold; GetElemMarkedB tests the
    /// B bit the same way.
    /// </summary>
    private bool GetElemMarkedA(int ACol, int ARow)
    {
        return (Data.get_CellState(ACol, ARow) & GalroLix.Units.GalroLix.csMarkedA) == GalroLix.Units.GalroLix.csMarkedA;
    }

    private bool GetElemMarkedB(int ACol, int ARow)
    {
        return (Data.get_CellState(ACol, ARow) & GalroLix.Units.GalroLix.csMarkedB) == GalroLix.Units.GalroLix.csMarkedB;
    }

    /// <summary>
    /// Same 50-character cut and empty result out of range as GetColName.
    /// </summary>
    private TDTNameStr GetRowName(int RowNr)
    {
        TDTNameStr Result;

        Result.Data = new byte[51];
        if ((RowNr >= 1) && (RowNr <= Data.NrOfRows))
            CopyShortStr(ref Result.Data, Data.get_RowName(RowNr).Data, 50);
        else
            Result.Data[0] = 0;
        return Result;
    }

    private int GetNrCols()
    {
        return Data.NrOfColumns;
    }

    private int GetNrRows()
    {
        return Data.NrOfRows;
    }

    /// <summary>
    /// Handler for Data's OnChange: reports a content change and repaints unless painting is
    /// suppressed. Bulk edits detach it so they are not reported cell by cell.
    /// </summary>
    private void DataHasChanged(System.Object Sender)
    {
        this.Changed();
        this.Paint();
    }

    /// <summary>
    /// Enter commits the popup name editor and Esc cancels it; both hide it and undo the inverted
    /// cell outline. What is written depends on the header cell in Units.BelvoRo.GridCell that
    /// opened it, split the same way PopupMenuClickChangeID fills the editor.
    /// </summary>
    private void NameEdKeyPress(System.Object Sender, ref char Key)
    {
        double r = default(double);

        int code = default(int);


        if ((Key == '\x0D') || (Key == '\x1B'))
        {
            this.FNameEd.Hide();
            this.FNameEdActive = false;
            var R1 = base.CellRect(Units.BelvoRo.GridCell.X, Units.BelvoRo.GridCell.Y);

            // The pmNot pen inverts the pixels it covers, and PopupMenuClickChangeID drew the same
            // rectangle when the editor opened, so this second draw restores the cell. The pen
            // goes back to pmCopy for normal drawing.
            base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmNot;
            base.Canvas.Rectangle(R1.Left,
                                  R1.Top,
                                  (R1.Right + 1),
                                  (R1.Bottom + 1));
            base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmCopy;
            if (Key == '\x0D')
            {
                // Cells right of the fixed columns are column headers: grid row 0 holds the column
                // name, and the only other header row here is the attribute row.
                if (Units.BelvoRo.GridCell.X > this.FColOffset)
                {
                    if (Units.BelvoRo.GridCell.Y == 0)
                    {
                        TDTNameStr name;
                        byte[] buffer = new byte[256];
                        // The name is built in a 255-byte buffer; get_ColName returns at most its
                        // first 50 characters.
                        StringToShortStr(ref buffer, 255, this.FNameEd.Text);
                        name.Data = buffer;
                        this.set_ColName(Units.BelvoRo.GridCell.X - this.FColOffset, name);
                    }
                    else
                    {
                        // Attributes are bytes: the text is parsed, rounded and cast, so 2.6
                        // stores 3. Text ValDouble cannot read, such as 2,6, leaves the attribute
                        // as it was and raises no change event.
                        r = ValDouble(this.FNameEd.Text, ref code);
                        if (code == 0)
                        {
                            this.set_ColAttrib(Units.BelvoRo.GridCell.X - this.FColOffset, ((byte)(long)System.Math.Round(r)));
                            this.Changed();
                        }
                    }
                }
                else if (Units.BelvoRo.GridCell.X == 0)
                {
                    // Grid column 0 is the row-name column; the row is turned into a data row by
                    // subtracting FRowOffset.
                    TDTNameStr name;
                    byte[] buffer = new byte[256];
                    StringToShortStr(ref buffer, 255, this.FNameEd.Text);
                    name.Data = buffer;
                    this.set_RowName(Units.BelvoRo.GridCell.Y - this.FRowOffset, name);
                }
                else
                {
                    // The remaining case is the attribute column at grid column 1, which holds row
                    // attributes, parsed and rounded as for column attributes.
                    r = ValDouble(this.FNameEd.Text, ref code);
                    if (code == 0)
                    {
                        this.set_RowAttrib(Units.BelvoRo.GridCell.Y - this.FRowOffset, ((byte)(long)System.Math.Round(r)));
                        this.Changed();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Handler for Data's OnResize: fits ColCount and RowCount to the new size, gives added columns
    /// the width of the old last grid column and added rows its height, and rebuilds FDecP. The
    /// loops start at the old count, so with 3 old and 5 new data columns and FColOffset 1, grid
    /// columns 4 to 6 get the width; when the table shrinks they do not run.
    /// </summary>
    private void DataHasBeenResized(System.Object Sender, int OldColumns, int OldRows, int NewColumns, int NewRows)
    {
        int w = default(int);
        int h = default(int);

        int i = default(int);

        // Read before ColCount changes, so the width still comes from the current last grid
        // column.
        w = base.get_ColWidths(this.ColCount - 1);
        this.ColCount = NewColumns + this.FColOffset + 1;
        for (i = OldColumns; i <= NewColumns; i++)
            base.set_ColWidths(i + this.FColOffset, w);

        h = this.get_RowHeights(this.RowCount - 1);
        this.RowCount = NewRows + this.FRowOffset + 1;
        for (i = OldRows; i <= NewRows; i++)
            this.set_RowHeights(i + this.FRowOffset, h);


        // This must be read before FDecP is replaced by the resized array. A table that had no
        // columns gives its new ones the 3 decimals that a new editor starts with.
        sbyte lastDec = OldColumns > 0 ? this.FDecP[OldColumns - 1] : (sbyte)3;
        try
        {
            int keepCount;

            int length = NewColumns;

            if (NewColumns < 0)
                length = 0;

            // FDecP is rebuilt at the new length keeping the first min(old, new) entries, and the
            // added entries get lastDec: going from 3 columns with decimals 2, 4, 1 to 5 columns
            // gives 2, 4, 1, 1, 1.
            sbyte[] newDecP = new sbyte[length];

            if (NewColumns > 0 && this.FDecP != null)
            {
                var count = this.FDecP.Length;

                if (count > NewColumns)
                    count = NewColumns;

                if (count > 0)
                    Array.Copy(this.FDecP, newDecP, count);
            }

            this.FDecP = newDecP;
            if (OldColumns < NewColumns)
                keepCount = OldColumns;
            else
                keepCount = NewColumns;
            for (i = keepCount + 1; (i <= NewColumns); i++)
                FDecP[(i) - 1] = lastDec;
        }
        catch (Exception)
        {
            throw new EBelvoRoError("Component \"" + this.Name + "\": not enough memory on heap");
        }
        this.Paint();
    }

    /// <summary>
    /// Only a real change has an effect, and clearing the flag repaints at once so edits made while
    /// suppressed become visible.
    /// </summary>
    private void SetSuppressPaint(bool supp)
    {
        if (this.FSuppressPaint != supp)
        {
            this.FSuppressPaint = supp;
            if (!this.FSuppressPaint)
                this.Paint();
        }
    }

    /// <summary>
    /// The new style shows at the next paint; the change is reported through OnChangeSetup.
    /// </summary>
    private void SetBoldMarks(bool bold)
    {
        if (this.FBoldMarks != bold)
        {
            this.FBoldMarks = bold;
            this.ChangedSetup();
        }
    }

    /// <summary>
    /// Rows outside 1..NrOfRows are ignored with no repaint and no event; SetColAttrib keeps the
    /// same rule for columns.
    /// </summary>
    private void SetRowAttrib(int RowNr, byte Attrib)
    {
        if ((RowNr >= 1) && (RowNr <= Data.NrOfRows))
        {
            Data.set_RowAttrib(RowNr, Attrib);
            this.Paint();
            this.Changed();
        }
    }

    /// <summary>
    /// Always raises ESDLError with the notice GetLightEdMsg builds for this member, so the public
    /// set_CellState never writes a state.
    /// </summary>
    private void SetCellState(int ACol, int ARow, [In] byte Value)
    {

        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.CellState"));

    }

    private void SetColAttrib(int ColNr, byte Attrib)
    {
        if ((ColNr >= 1) && (ColNr <= (Data.NrOfColumns)))
        {
            Data.set_ColAttrib(ColNr, Attrib);
            this.Paint();
            this.Changed();
        }
    }

    /// <summary>
    /// Inserts or removes the attribute row at grid row 1. FixedRows and FRowOffset change first so
    /// that RowCount can follow NrOfRows + FRowOffset + 1, then the row heights are shifted by one
    /// so each data row keeps its height. A call that would not change the state does nothing.
    /// </summary>
    private void SetColAttVis(bool vis)
    {
        int i = default(int);



        if (((vis == true) && (this.FRowOffset == 0)) || ((vis == false) && (this.FRowOffset == 1)))
        {
            if (vis == true)
            {
                this.FixedRows = 2;
                this.FRowOffset = 1;
                this.RowCount = Data.NrOfRows + this.FRowOffset + 1;
                // Copies from the bottom upward so that no height is overwritten before it has
                // moved; the new attribute row then takes the height of the column-name row.
                for (i = RowCount - 1; i >= 2; i--)
                    this.set_RowHeights(i, this.get_RowHeights(i - 1));
                this.set_RowHeights(1, this.get_RowHeights(0));
            }
            else
            {
                this.FixedRows = 1;
                this.FRowOffset = 0;
                // When removing, heights move up from the top before RowCount shrinks, so the last
                // row's height is read while that row still exists.
                for (i = 1; i <= (RowCount - 2); i++)
                    this.set_RowHeights(i, this.get_RowHeights(i + 1));
                this.RowCount = Data.NrOfRows + this.FRowOffset + 1;
            }
            this.ChangedSetup();
        }
    }

    /// <summary>
    /// Same as SetColAttVis for the attribute column at grid column 1, except that the inserted
    /// column takes FClassColWidth rather than a neighbour's width.
    /// </summary>
    private void SetRowAttVis(bool vis)
    {
        int i = default(int);

        if (((vis == true) && (this.FColOffset == 0)) || ((vis == false) && (this.FColOffset == 1)))
        {
            if (vis == true)
            {
                this.FixedCols = 2;
                this.FColOffset = 1;
                this.ColCount = Data.NrOfColumns + this.FColOffset + 1;
                for (i = ColCount - 1; i >= 2; i--)
                    base.set_ColWidths(i, base.get_ColWidths(i - 1));
                base.set_ColWidths(1, this.FClassColWidth);
            }
            else
            {
                this.FixedCols = 1;
                this.FColOffset = 0;
                for (i = 1; i <= (ColCount - 2); i++)
                    base.set_ColWidths(i, base.get_ColWidths(i + 1));
                this.ColCount = Data.NrOfColumns + this.FColOffset + 1;
            }
            this.ChangedSetup();
        }
    }

    /// <summary>
    /// HLine is cloned so Data does not share the caller's buffer. Columns outside 1..NrOfColumns
    /// are ignored; a valid one raises OnChange and repaints.
    /// </summary>
    private void SetColName(int ColNr, TDTNameStr HLine)
    {

        HLine.Data = (byte[]) HLine.Data.Clone();

        if ((ColNr >= 1) && (ColNr <= (Data.NrOfColumns)))
        {
            Data.set_ColName(ColNr, HLine);
            this.Changed();
            this.Paint();
        }
    }

    /// <summary>
    /// Stored and passed to the grid's Color property; unlike the font-colour setters below, no
    /// Paint or ChangedSetup follows.
    /// </summary>
    private void SetColorBackground(Borland.Vcl.TColor color)
    {

        this.FColorBkgnd = color;
        base.Color = color;
    }

    private void SetColorFixed(Borland.Vcl.TColor color)
    {

        this.FColorFixed = color;
        base.FixedColor = color;
    }

    /// <summary>
    /// Font colour for cells carrying only mark A. Each font-colour setter below repaints and
    /// reports a setup change.
    /// </summary>
    private void SetColorMarkedA(Borland.Vcl.TColor color)
    {

        this.FColorMarked1 = color;
        this.Paint();
        this.ChangedSetup();
    }

    private void SetColorMarkedB(Borland.Vcl.TColor color)
    {

        this.FColorMarked2 = color;
        this.Paint();
        this.ChangedSetup();
    }

    private void SetColorMarkedBoth(Borland.Vcl.TColor color)
    {

        this.FColorMarkedBoth = color;
        this.Paint();
        this.ChangedSetup();
    }

    private void SetColorNormal(Borland.Vcl.TColor color)
    {

        this.FColorNormal = color;
        this.Paint();
        this.ChangedSetup();
    }

    private void SetColorSelected(Borland.Vcl.TColor color)
    {

        this.FColorSelected = color;
        this.Paint();
        this.ChangedSetup();
    }

    /// <summary>
    /// Index rules match GetColWidths. A negative index changes the attribute column only while it
    /// is shown and also stores the width in FClassColWidth, which SetRowAttVis and SetDefColWidth
    /// reuse. ChangedSetup runs even when nothing was set.
    /// </summary>
    private void SetColWidths(int Index, int Value)
    {
        if (Index > 0)
            base.set_ColWidths(Index + this.FColOffset, Value);
        else if (Index == 0)
            base.set_ColWidths(0, Value);
        else
        {
            if (this.FColOffset > 0)
            {
                base.set_ColWidths(1, Value);
                this.FClassColWidth = Value;
            }
        }
        this.ChangedSetup();
    }

    /// <summary>
    /// Columns outside 1..NrOfColumns are ignored. Dp is clamped to -1..8, so 12 becomes 8 and -5
    /// becomes -1.
    /// </summary>
    private void SetDecPlaces(int ColNr, sbyte Dp)
    {
        if ((ColNr >= 1) && (ColNr <= NrOfColumns))
        {
            if (Dp < -1)
                Dp = -1;
            if (Dp > 8)
                Dp = 8;
            this.FDecP[ColNr - 1] = Dp;
            this.Paint();
            this.ChangedSetup();
        }
    }

    /// <summary>
    /// After the default changes, the name column is set back to 80 and, while shown, the attribute
    /// column to FClassColWidth, so those two keep their own widths whatever the new default is.
    /// </summary>
    private void SetDefColWidth(int DefW)
    {

        base.DefaultColWidth = DefW;
        base.set_ColWidths(0, 80);
        if (this.FColOffset == 1)
            base.set_ColWidths(1, this.FClassColWidth);
        this.ChangedSetup();
    }

    /// <summary>
    /// Writes through Data's indexer with 1-based data coordinates; the editor adds no repaint or
    /// event of its own here.
    /// </summary>
    private void SetElem(int ACol, int ARow, [In] double Value)
    {

        Data[ACol, ARow] = Value;
    }

    /// <summary>
    /// Sets or clears only the A bit and leaves B and any other bits as they are. A cell out of
    /// range is skipped, but the grid still repaints and OnChangeSetup still fires.
    /// </summary>
    private void SetElemMarkedA(int ACol, int ARow, [In] bool Value)
    {
        if ((ACol >= 1) && (ACol <= Data.NrOfColumns) && (ARow >= 1) && (ARow <= Data.NrOfRows))
        {
            if (Value)
                Data.set_CellState(ACol, ARow, (byte)(Data.get_CellState(ACol, ARow) | GalroLix.Units.GalroLix.csMarkedA));
            else
                Data.set_CellState(ACol, ARow, (byte)(Data.get_CellState(ACol, ARow) & ~ GalroLix.Units.GalroLix.csMarkedA));
        }
        this.Paint();
        this.ChangedSetup();
    }

    private void SetElemMarkedB(int ACol, int ARow, [In] bool Value)
    {
        if ((ACol >= 1) && (ACol <= Data.NrOfColumns) && (ARow >= 1) && (ARow <= Data.NrOfRows))
        {
            if (Value == true)
                Data.set_CellState(ACol, ARow, (byte)(Data.get_CellState(ACol, ARow) | GalroLix.Units.GalroLix.csMarkedB));
            else
                Data.set_CellState(ACol, ARow, (byte)(Data.get_CellState(ACol, ARow) & ~GalroLix.Units.GalroLix.csMarkedB));
        }
        this.Paint();
        this.ChangedSetup();
    }

    /// <summary>
    /// Removes every character below 0x20 before storing, so a, CR, LF, b becomes ab. The loop
    /// bound is read again on each pass and follows the shrinking string, and after a removal i
    /// steps back so the character that moved into that place is tested too. A null comment skips
    /// the loop.
    /// </summary>
    private void SetComment(string cmt)
    {
        int i = default(int);


        for (i = 1; i <= (cmt == null ? 0 : cmt.Length); i++)
        {
            if (cmt[i - 1] < 0x20)
            {
                cmt = cmt.Remove(i - 1, 1);
                i--;
            }
        }
        Data.Comment = cmt;
        this.Changed();
    }

    /// <summary>
    /// Resizes the table to NrCols columns with the same row count, fits ColCount, widens the added
    /// grid columns like the old last one and rebuilds FDecP with new entries set to OldDec.
    /// Painting is held from the start so the grid is not drawn between these steps, and a failing
    /// Data.Resize surfaces as ESDLError.
    /// </summary>
    private void SetNrCols(int NrCols)
    {
        this.FInternSuppPaint = true;

        int w = default(int);
        int OldCols = default(int);
        int i = default(int);
        int OldDec = default(int);
        int keepCount = default(int);

        // Read before Data.Resize and ColCount change, so w and OldCols describe the table as it
        // was.
        w = base.get_ColWidths(this.ColCount - 1);
        OldCols = Data.NrOfColumns;
        try
        {
            Data.Resize(NrCols, Data.NrOfRows);
        }
        catch (Exception)
        {
            throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.NrOfColumns"));
        }
        this.ColCount = NrCols + this.FColOffset + 1;
        for (i = OldCols; i <= NrCols; i++)
            base.set_ColWidths(i + this.FColOffset, w);

        // Takes the decimals of the old last column, or of the last stored entry when FDecP is
        // shorter than the old column count, or the 3 decimals that a new editor starts with when
        // there was no column or no entry is left.
        if (OldCols < 1 || (this.FDecP == null ? 0 : this.FDecP.Length) == 0)
            OldDec = 3;
        else if ((OldCols - 1) <= ((this.FDecP == null ? 0 : this.FDecP.Length) - 1))
            OldDec = this.FDecP[OldCols - 1];
        else
            OldDec = this.FDecP[(this.FDecP == null ? 0 : this.FDecP.Length) - 1];

        try
        {
            int length;

            if (Data.NrOfColumns < 0)
                length = 0;
            else
                length = Data.NrOfColumns;

            // Same rebuild as in DataHasBeenResized, sized from Data's column count after the
            // resize: growing from 2 columns with decimals 1, 5 to 4 columns gives 1, 5, 5, 5.
            sbyte[] newDecP = new sbyte[length];

            if (Data.NrOfColumns > 0 && this.FDecP != null)
            {
                var count = this.FDecP.Length;

                if (count > Data.NrOfColumns)
                    count = Data.NrOfColumns;

                if (count > 0)
                    Array.Copy(this.FDecP, newDecP, count);
            }
            this.FDecP = newDecP;
            if (OldCols < Data.NrOfColumns)
                keepCount = OldCols;
            else
                keepCount = Data.NrOfColumns;
            for (i = keepCount + 1; i <= Data.NrOfColumns; i++)
                this.FDecP[i - 1] = (sbyte)OldDec;
            this.ChangedSetup();
        }
        catch (Exception)
        {
            throw new EBelvoRoError("Component \"" + this.Name + "\": not enough memory on heap");
        }
        this.FInternSuppPaint = false;
    }

    /// <summary>
    /// Rows carry no per-row settings in this class, so only the table, RowCount and the heights of
    /// added rows change; added rows take the height of the old last grid row.
    /// </summary>
    private void SetNrRows(int NrRows)
    {
        this.FInternSuppPaint = true;

        int h = default(int);
        int i = default(int);
        int OldRows = default(int);

        h = get_RowHeights(this.RowCount - 1);
        OldRows = Data.NrOfRows;
        try
        {
            Data.Resize(Data.NrOfColumns, NrRows);
        }
        catch (Exception)
        {
            throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.NrOfRows"));
        }
        this.RowCount = NrRows + this.FRowOffset + 1;
        for (i = OldRows; i <= NrRows; i++)
            this.set_RowHeights(i + this.FRowOffset, h);

        this.ChangedSetup();
        this.FInternSuppPaint = false;
    }

    /// <summary>
    /// Widths outside 1..20 are ignored without a repaint, though ChangedSetup still fires.
    /// </summary>
    private void SetNumWidth(int nw)
    {
        if ((nw > 0) && (nw <= 20))
        {
            this.FNumWidth = nw;
            this.Paint();
        }
        this.ChangedSetup();
    }

    /// <summary>
    /// Bit i-1 of mask enables data-popup item i for the ten items, so mask 0x7F enables items 1 to
    /// 7 and disables 8 to 10. Higher bits are kept in FPopupDMask but enable nothing.
    /// </summary>
    private void SetPopupDMask(int mask)
    {
        int i = default(int);
        int m = default(int);


        this.FPopupDMask = mask;
        for (m = 1, i = 1; i <= 10; i++, m = m << 1)
            this.FPopupD.Items[i - 1].Enabled = ((this.FPopupDMask & m) != 0);
        this.ChangedSetup();
    }

    /// <summary>
    /// Same rule for the two header-popup items, bit 0 for the change-ID item and bit 1 for the
    /// precision item. MouseDown sets both items' Enabled again each time it opens this popup, so
    /// the mask holds only until then.
    /// </summary>
    private void SetPopupHMask(int mask)
    {
        int i = default(int);
        int m = default(int);



        this.FPopupHMask = mask;
        for (m = 1, i = 1; i <= 2; i++, m = m << 1)
            this.FPopupH.Items[i - 1].Enabled = ((this.FPopupHMask & m) != 0);
        this.ChangedSetup();
    }

    private void SetRowName(int RowNr, TDTNameStr HLine)
    {

        HLine.Data = (byte[]) HLine.Data.Clone();

        if ((RowNr >= 1) && (RowNr <= Data.NrOfRows))
        {
            Data.set_RowName(RowNr, HLine);
            this.Changed();
            this.Paint();
        }
    }

    /// <summary>
    /// Runs as the data popup opens: once a copy exists, the paste item at index 7 is enabled,
    /// although the constructor's mask leaves it disabled at first. Nothing here disables it again.
    /// </summary>
    private void PopupMenuDLoadPopup(System.Object Sender)
    {
        if (this.FDataCopyAvail)
            this.FPopupD.Items[7].Enabled =  true;
    }

    /// <summary>
    /// Draws only while neither the public nor the internal suppression flag is set; each repaint
    /// this class asks for goes through this gate.
    /// </summary>
    protected internal override void Paint()
    {
        if ((this.FSuppressPaint == false) && (this.FInternSuppPaint == false))
            base.Paint();
    }

    /// <summary>
    /// With AutoAdvance, an Enter, or a key the base handler left as #0, is followed by key code 40
    /// sent through this class's KeyDown, so the grid handles that key and the position label and
    /// header highlight are refreshed with it.
    /// </summary>
    protected internal override void KeyPress(ref char Key)
    {

        base.KeyPress(ref Key);
        if (this.FAutoAdvance == true)
        {
            if ((Key == '\x00') || (Key == '\x0D'))
            {
                ushort Code = 40;
                this.KeyDown(ref Code, 0);
            }
        }
    }

    /// <summary>
    /// After the base grid has handled the key and moved the selection, the position label in the
    /// corner cell and the header highlights are brought up to date.
    /// </summary>
    protected internal override void KeyDown(ref ushort Key, Borland.Vcl.TShiftState Shift)
    {

        base.KeyDown(ref Key, Shift);

        var R1 = base.CellRect(0, 0);
        base.Canvas.Font.Color = this.FColorNormal;
        base.Canvas.Brush.Color = clWindow;



        base.Canvas.TextRect(
                                R1,
                                R1.Left + 3,
                                R1.Top + 2,
                                Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Left - FColOffset) + ":" + Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Top - this.FRowOffset));


        // HighLightSelCell only redraws the header cells of one column and one row, and DrawCell
        // colours them by comparing with Selection. Redrawing the previous headers turns them back
        // to normal, and redrawing the new ones shows them in FColorSelected. The -1 test skips
        // the first step while no cell is recorded.
        if ((FLastCellX > -1) || (FLastCellY > -1))
            this.HighLightSelCell(FLastCellX, FLastCellY);
        FLastCellX = this.Selection.Left;
        FLastCellY = this.Selection.Top;
        this.HighLightSelCell(FLastCellX, FLastCellY);
    }

    /// <summary>
    /// Text for the inline editor: the value formatted with NumWidth and the column's decimals,
    /// after turning grid coordinates into data coordinates. An OnGetEditText handler may replace
    /// the text.
    /// </summary>
    protected internal override string GetEditText(int ACol, int ARow)
    {
        string Result = default(string);

        Result = Units.BelvoRo.FormatData(Data[ACol - this.FColOffset, ARow - this.FRowOffset], this.FNumWidth, this.FDecP[ACol - this.FColOffset - 1]);
        if (FOnGetEditText != null)
            FOnGetEditText(this, ACol, ARow, ref Result);
        return Result;
    }

    /// <summary>
    /// Commas become dots before parsing, so 3,5 stores 3.5. Text that does not parse leaves the
    /// stored value unchanged, but the base grid and OnSetEditText still receive the raw text.
    /// </summary>
    protected internal override void SetEditText(int ACol, int ARow, [In] string Value)
    {

        string text = default(string);
        double val = default(double);
        int code = default(int);

        text = Units.BelvoRo.ReplaceCharInString(Value, ',', '.');
        val = ValDouble(text, ref code);
        if (code == 0)
            Data[ACol - this.FColOffset, ARow - this.FRowOffset] = val;
        base.SetEditText(ACol, ARow, Value);
        if (this.FOnSetEditText != null)
            this.FOnSetEditText(this, ACol, ARow, Value);
    }

    /// <summary>
    /// Redraws as fixed cells the headers of grid column cx (name row and, while shown, attribute
    /// row) and of grid row cy (name column and, while shown, attribute column). Whether they look
    /// selected is decided in DrawCell.
    /// </summary>
    protected internal void HighLightSelCell(int cx, int cy)
    {
        this.Canvas.Brush.Color = this.FColorFixed;
        var R1 = this.CellRect(cx, 0);
        R1.Bottom -= 2;
        this.DrawCell(cx, 0, R1, Borland.Vcl.TGridDrawState.gdFixed);
        if (this.FRowOffset > 0)
        {
            R1 = this.CellRect(cx, 1);
            R1.Bottom -= 2;
            this.DrawCell(cx, 1, R1, Borland.Vcl.TGridDrawState.gdFixed);
        }
        R1 = this.CellRect(0, cy);
        R1.Bottom -= 2;
        this.DrawCell(0, cy, R1, Borland.Vcl.TGridDrawState.gdFixed);

        if (this.FColOffset > 0)
        {
            R1 = this.CellRect(1, cy);
            R1.Bottom -= 2;
            this.DrawCell(1, cy, R1, Borland.Vcl.TGridDrawState.gdFixed);
        }
    }

    /// <summary>
    /// Draws each cell's text itself. Data cells show the formatted value, NAN or nothing depending
    /// on the cell state, in a colour taken from the mark bits; header cells show names,
    /// attributes, the position label or fixed captions, with the selected column's and row's
    /// headers bold in FColorSelected.
    /// </summary>
    protected internal override void DrawCell(int ACol, int ARow, Borland.Vcl.TRect ARect, Borland.Vcl.TGridDrawState AState)
    {

        // Text is inset 3 pixels from the sides and 2 from the top; the corner cell below widens
        // its rectangle back so its background covers the whole cell.
        ARect.Right -= 3;
        ARect.Left += 3;
        ARect.Top += 2;
        if ((ACol > this.FColOffset) && (ARow > this.FRowOffset))
        {
            byte code = Data.get_CellState(ACol - this.FColOffset, ARow - this.FRowOffset);
            string s = null;
            // A value is shown only while no state bit outside 0xC0 is set, so marks alone never
            // hide it. With the NAN bit the cell shows NAN, and any other state leaves it blank.
            if ((code & ~ 0xC0) == 0)
                s = Units.BelvoRo.FormatData(Data[ACol - this.FColOffset, ARow - this.FRowOffset], this.FNumWidth, this.FDecP[ACol - this.FColOffset - 1]);
            else if ((code & GalroLix.Units.GalroLix.csNAN) == GalroLix.Units.GalroLix.csNAN)
                s = "NAN";
            else
                s = "";
            // The 0xC0 bits choose the font: mark A, mark B, both (0xC0) or none, the marked cases
            // bold when BoldMarks is set. Unmarked cells get FColorNormal only while bit 0 of
            // AState is clear; otherwise the font colour is left as it is.
            switch ((code & 0xC0))
            {
                case GalroLix.Units.GalroLix.csMarkedA:
                    base.Canvas.Font.Color = this.FColorMarked1;
                    if (this.FBoldMarks == true)
                        base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
                    break;
                
                case GalroLix.Units.GalroLix.csMarkedB:
                    base.Canvas.Font.Color = this.FColorMarked2;
                    if (this.FBoldMarks == true)
                        base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
                    break;
                
                case 0xC0:
                    base.Canvas.Font.Color = this.FColorMarkedBoth;
                    if (this.FBoldMarks == true)
                        base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
                    break;
                
                case 0x00:
                    if ((((int) AState) & 1) == 0)
                        base.Canvas.Font.Color = this.FColorNormal;
                    break;
                
            }
            base.Canvas.TextRect(ARect, ARect.Left, ARect.Top, s);
        }
        else
        {
            // Fixed rows: grid row 0 holds names and, while FRowOffset is 1, grid row 1 holds the
            // column attributes.
            if (ARow <= this.FRowOffset)
            {
                if (ARow == 0)
                {
                    if (ACol > this.FColOffset)
                    {
                        if (ACol == this.Selection.Left)
                        {
                            base.Canvas.Font.Color = this.FColorSelected;
                            base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
                        }
                        else
                            base.Canvas.Font.Color = this.FColorNormal;
                        base.Canvas.TextRect(ARect, ARect.Left, ARect.Top, ShortStrToString(Data.get_ColName(ACol - this.FColOffset).Data));
                        base.Canvas.Font.Style = this.Font.Style;
                    }
                    else if (ACol == 0)
                    {
                        // Corner cell: teal with white text and the Comment: caption while the
                        // memo is open, otherwise the position label on the window colour.
                        if (this.FCommentMMActive == true)
                        {
                            base.Canvas.Brush.Color = clTeal;
                            base.Canvas.Font.Color = clWhite;
                        }
                        else
                        {
                            base.Canvas.Font.Color = this.FColorNormal;
                            base.Canvas.Brush.Color = clWindow;
                        }
                        // R1 undoes the inset so the background fills the whole corner cell while
                        // the text keeps its padded place.
                        var R1 = ARect;

                        R1.Right += 3;
                        R1.Left -= 3;
                        R1.Top -= 2;



                        if (this.FCommentMMActive == false)
                            base.Canvas.TextRect(
                                                    R1,
                                                    ARect.Left,
                                                    ARect.Top,
                                                    Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Left - this.FColOffset) + ":" + Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Top - this.FRowOffset));

                        else
                        {
                            base.Canvas.TextRect(R1, ARect.Left, ARect.Top, "Comment:");
                        }
                    }
                    else
                        base.Canvas.TextRect(ARect, ARect.Left, ARect.Top, ("Attrib"));
                }
                else if (ACol > this.FColOffset)
                {
                    if (ACol == this.Selection.Left)
                    {
                        base.Canvas.Font.Color = this.FColorSelected;
                        base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold; 
                    }
                    else
                        base.Canvas.Font.Color = this.FColorNormal;
                    // The attribute row shows each column's attribute byte as an integer.
                    base.Canvas.TextRect(ARect,
                                         ARect.Left,
                                         ARect.Top,
                                         ZaldeVia.Units.ZaldeVia.strff(Data.get_ColAttrib(ACol - this.FColOffset),
                                                                      1, 0));
                    base.Canvas.Font.Style = this.Font.Style;
                }
                else if (ACol == 0)
                    base.Canvas.TextRect(ARect, ARect.Left, ARect.Top,
                                         ("Attribute"));
            }
            else
            {
                // Below the fixed rows, grid column 0 shows the row name and, while the attribute
                // column is shown, grid column 1 shows the row attribute; the selected row's
                // entries are bold in FColorSelected.
                if (ACol == 0)
                {
                    if (ARow == this.Selection.Top)
                    {
                        base.Canvas.Font.Color = this.FColorSelected;
                        base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
                    }
                    else
                        base.Canvas.Font.Color = this.FColorNormal;
                    base.Canvas.TextRect(ARect, ARect.Left, ARect.Top, ShortStrToString(Data.get_RowName(ARow - this.FRowOffset).Data));
                    base.Canvas.Font.Style = this.Font.Style;
                }
                else if (this.FColOffset != 0)
                {
                    if (ARow == this.Selection.Top)
                    {
                        base.Canvas.Font.Color = this.FColorSelected;
                        base.Canvas.Font.Style = Borland.Vcl.TFontStyles.fsBold;
                    }
                    else
                        base.Canvas.Font.Color = this.FColorNormal;
                    base.Canvas.TextRect(ARect, ARect.Left, ARect.Top, ZaldeVia.Units.ZaldeVia.strff(Data.get_RowAttrib(ARow - this.FRowOffset), 1, 0));
                    base.Canvas.Font.Style = this.Font.Style;
                }
            }
        }
    }

    /// <summary>
    /// After loading, the first data cell is taken as the last highlighted cell, using the offsets
    /// the loaded properties have set.
    /// </summary>
    protected internal override void Loaded()
    {
        base.Loaded();
        this.FLastCellX = 1 + this.FColOffset;
        this.FLastCellY = 1 + this.FRowOffset;
    }

    /// <summary>
    /// Works in three modes. With the comment memo open, a click on the corner cell cancels it;
    /// with the name editor open, every click is ignored; otherwise a click inside the grid records
    /// its cell in Units.BelvoRo.GridCell and acts on a data or header cell. Right clicks open this
    /// editor's own popups only while no PopupMenu is assigned.
    /// </summary>
    protected internal override void MouseDown(TMouseButton Button, Borland.Vcl.TShiftState Shift, int X, int Y)
    {
        Borland.Vcl.TRect R1;


        if (this.FCommentMMActive == true)
        {
            base.MouseDown(Button, Shift, X, Y);

            Units.BelvoRo.GridCell = this.MouseCoord(X, Y);
            if ((Units.BelvoRo.GridCell.X == 0) && (Units.BelvoRo.GridCell.Y == 0))
            {
                char Esc = '\x1B';
                this.CommentMemoKeyPress(this, ref Esc);
            }
        }
        else
        {
            if (this.FNameEdActive == false)
            {
                base.MouseDown(Button, Shift, X, Y);
                // Clicks at x or y 0, or beyond the drawn grid, are ignored.
                if ((X > 0) && (Y > 0) && (X < this.GridWidth) && (Y < this.GridHeight))
                {
                    Units.BelvoRo.GridCell = this.MouseCoord(X, Y);
                    Units.BelvoRo.LastMouseClkX = X;
                    Units.BelvoRo.LastMouseClkY = Y;
                    Borland.Vcl.TPoint P1 = default(Borland.Vcl.TPoint);

                    if ((Units.BelvoRo.GridCell.X > this.FColOffset) && (Units.BelvoRo.GridCell.Y > this.FRowOffset))
                    {
                        if ((this.PopupMenu == null) && (Button == Borland.Vcl.TMouseButton.mbRight))
                        {
                            // Item 8 toggles editing, so its caption and icon are set to the
                            // opposite of the current goEditing state each time the popup opens.
                            if ((this.Options & Borland.Vcl.TGridOptions.goEditing) != 0)
                            {
                                this.FPopupD.Items[8].Caption = "Disable Editing";
                                this.FPopupD.Items[8].Bitmap.LoadFromResourceName("CROSS", "BelvoRo",
                                    System.Reflection.Assembly.GetExecutingAssembly(), null);
                            }
                            else
                            {
                                this.FPopupD.Items[8].Caption = "Enable Editing";
                                this.FPopupD.Items[8].Bitmap.LoadFromResourceName("CHECKMRK", "BelvoRo",
                                    System.Reflection.Assembly.GetExecutingAssembly(), null);
                            }
                            P1 = this.GetClientOrigin();                   
                            // The popup appears 10 pixels right of and 20 pixels above the click,
                            // converted to screen coordinates through the client origin.
                            FPopupD.Popup(X + P1.X + 10, Y + P1.Y - 20);
                        }
                        // A left click moves the header highlight to the clicked cell and redraws
                        // the position label, as KeyDown does for keys.
                        if (Button == Borland.Vcl.TMouseButton.mbLeft)
                        {
                            if ((this.FLastCellX > -1) || (this.FLastCellY > -1))
                                this.HighLightSelCell(FLastCellX, FLastCellY);
                            FLastCellX = Units.BelvoRo.GridCell.X;
                            FLastCellY = Units.BelvoRo.GridCell.Y;
                            this.HighLightSelCell(FLastCellX, FLastCellY);
                            R1 = this.CellRect(0, 0);
                            base.Canvas.Brush.Color = clWindow;
                            base.Canvas.Font.Color = this.FColorNormal;
                            base.Canvas.TextRect(
                                                    R1,
                                                    R1.Left + 3,
                                                    R1.Top + 2,
                                                    Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Left - FColOffset) + ":" + Borland.Vcl.Units.SysUtils.IntToStr(this.Selection.Top - this.FRowOffset));

                        }
                    }
                    else
                    {
                        // A right click on the corner cell opens the comment memo over the grid,
                        // right of the name column, 80 pixels high and 20 pixels narrower than the
                        // rest of the control, preloaded with the current comment.
                        if ((Units.BelvoRo.GridCell.X == 0) && (Units.BelvoRo.GridCell.Y == 0) && (Button == Borland.Vcl.TMouseButton.mbRight))
                        {

                            R1 = this.CellRect(0, 0);
                            base.Canvas.Brush.Color = clTeal;
                            base.Canvas.Font.Color = clWhite;
                            base.Canvas.TextRect(R1, R1.Left + 3, R1.Top + 2, "Comment:");
                            this.FCommentMM.Left =  this.get_ColWidths(0);
                            this.FCommentMM.Top =  0;
                            this.FCommentMM.Width =  base.Width - this.get_ColWidths(0) - 20;
                            this.FCommentMM.Height =  80;
                            this.FCommentMM.Text =  Data.Comment;
                            this.FCommentMM.Color =  clTeal;
                            this.FCommentMM.Font.Color =  clWhite;
                            this.FCommentMM.Show();
                            this.FCommentMM.SetFocus();
                            this.FCommentMMActive =  true;
                        }
                        // Any other header cell outside the top-left fixed block opens the header
                        // popup. The precision item is enabled only for column headers, since
                        // decimals belong to a data column.
                        if ((Units.BelvoRo.GridCell.X > this.FColOffset) || (Units.BelvoRo.GridCell.Y > this.FRowOffset))
                        {
                            if ((this.PopupMenu == null) &&
                                (Button == Borland.Vcl.TMouseButton.mbRight))
                            {
                                this.FPopupH.Items[0].Enabled = true;
                                if (Units.BelvoRo.GridCell.X <= this.FColOffset)
                                    this.FPopupH.Items[1].Enabled = false;
                                else
                                    this.FPopupH.Items[1].Enabled = true;
                                R1 = this.CellRect(Units.BelvoRo.GridCell.X, Units.BelvoRo.GridCell.Y);
                                // The cell outline is drawn with pmNot before the popup and again
                                // after Popup returns and pending messages are processed; each
                                // pair of such draws over the same rectangle cancels out.
                                base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmNot;
                                base.Canvas.Rectangle(
                                                        R1.Left, 
                                                        R1.Top,
                                                        R1.Right + 1,
                                                        R1.Bottom + 1);
                                base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmCopy;
                                P1 = this.GetClientOrigin();
                                this.FPopupH.Popup(P1.X + R1.Left + 20, P1.Y + R1.Top + 20);
                                Borland.Vcl.Units.Forms.Application.ProcessMessages();
                                base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmNot;
                                base.Canvas.Rectangle(R1.Left,
                                                      R1.Top,
                                                      R1.Right + 1,
                                                      R1.Bottom + 1);
                                base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmCopy;
                            }
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Starts with the attribute column shown and the attribute row hidden, holds painting until
    /// the end, sizes Data from the grid's current counts, gives each column 3 decimals, wires
    /// Data's events and builds both popup menus. The name editor and the comment memo are created
    /// only outside design mode.
    /// </summary>
    public TNTabEd(Component  AOwner) : base(AOwner)
    {

        this.FSuppressPaint = false;
        this.FInternSuppPaint = true;
        this.FClipUseFullPrec = true;
        this.FixedCols = 2;
        this.FColOffset = 1;
        this.FRowOffset = 0;
        this.FClassColWidth = 32;
        this.FColorMarked1 = clRed;
        this.FColorMarked2 = clBlue;
        this.FColorMarkedBoth = (Borland.Vcl.TColor)0xCC00BB;
        this.FColorNormal = (Borland.Vcl.TColor)0x002000;
        this.FColorSelected = clRed;
        this.FNameEdActive = false;
        this.FCommentMMActive = false;
        this.FBoldMarks = true;
        // Destroy frees the name editor and the memo under the same design-mode test.
        if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
        {
            this.FNameEd = new Borland.Vcl.TEdit(this);
            this.FNameEd.Parent =  this;
            this.FNameEd.OnKeyPress =  NameEdKeyPress;
            this.FNameEd.Hide();
            this.FCommentMM = new Borland.Vcl.TMemo(this);
            this.FCommentMM.Parent =  this;
            this.FCommentMM.OnKeyPress =  CommentMemoKeyPress;
            this.FCommentMM.Hide();
        }
        base.set_ColWidths(1, this.FClassColWidth);
        base.set_ColWidths(0, 80);
        this.FNumWidth = 1;
        this.FAutoAdvance = false;

        int i = default(int);
        int j = default(int);
        
        
        bool setupOk = false;

        this.FDataCopy = new QuameRa.TMatrix(null);
        this.FDataCopyAvail = false;
        this.Data = new TDataTable(null);
        // Grid columns less the name and attribute columns, and grid rows less the name row, give
        // the table size, matching FColOffset 1 and FRowOffset 0 set above.
        this.Data.Resize(base.ColCount - 2, base.RowCount - 1);
        this.Data.set_OnSortExchange(this.ExchangeDuringSort);
        this.FExtMatAssigned = false;
        
        if (this.Data != null)
        {
            setupOk = true;
            this.Data.NumericData.Fill(0.0);
            try
            {
                int length;

                if (Data.NrOfColumns < 0)
                    length = 0;
                else
                    length = Data.NrOfColumns;

                // FDecP is still null here, so the rebuild yields a zeroed array as wide as the
                // table, which the loop then sets to 3.
                sbyte[] newDecP = new sbyte[length];

                if (Data.NrOfColumns > 0 && this.FDecP != null)
                {
                    var count = this.FDecP.Length;

                    if (count > Data.NrOfColumns)
                        count = Data.NrOfColumns;

                    if (count > 0)
                        System.Array.Copy(this.FDecP, newDecP, count);
                }
                this.FDecP = newDecP;
                for (i = 1; i <= Data.NrOfColumns; i++)
                    this.FDecP[i - 1] = 3;
            }
            catch (Exception)
            {
                setupOk = false;

            }
        }
        // On failure Data is freed, since FExtMatAssigned was set false above, and construction
        // stops with EBelvoRoError.
        if (!setupOk)
        {
            if (this.FExtMatAssigned == false)
                this.Data.Free();
            throw new EBelvoRoError("Component \"" + this.Name + "\": failed to initialize table editor (out of memory)");

        }
        // Data's resize and change events are hooked only after setup, so the sizing and filling
        // above reach no grid handler.
        this.Data.set_OnResize(this.DataHasBeenResized);
        this.Data.set_OnChange(this.DataHasChanged);
        // Menu items are created in shared arrays on Units.BelvoRo, so each new instance replaces
        // the items that an earlier one created.
        this.FPopupMMask = 0x7FFFFFFF;
        // The mark-A and mark-B submenus use the same four captions; only their handlers differ.
        for (i = 1; i <= 4; i++)
            Units.BelvoRo.PopupM1Items[i - 1] = Borland.Vcl.Units.Menus.NewItem(ShortStrToString(Units.BelvoRo.PopUpMCmds[i - 1]), 0, false, true, null, 0, "M1It" + Borland.Vcl.Units.SysUtils.IntToStr(i));
        Units.BelvoRo.PopupM1Items[0].OnClick =  this.PopupMenuClickMarkARange;
        Units.BelvoRo.PopupM1Items[1].OnClick =  this.PopupMenuClickMarkAColumn;
        Units.BelvoRo.PopupM1Items[2].OnClick =  this.PopupMenuClickMarkARow;
        Units.BelvoRo.PopupM1Items[3].OnClick =  this.PopupMenuClickMarkAAll;
        for (i = 1; i <= 4; i++)
            Units.BelvoRo.PopupM2Items[i - 1] = Borland.Vcl.Units.Menus.NewItem(ShortStrToString(Units.BelvoRo.PopUpMCmds[i - 1]), 0, false, true, null, 0, "M2It" + Borland.Vcl.Units.SysUtils.IntToStr(i));
        Units.BelvoRo.PopupM2Items[0].OnClick =  this.PopupMenuClickMarkBRange;
        Units.BelvoRo.PopupM2Items[1].OnClick =  this.PopupMenuClickMarkBColumn;
        Units.BelvoRo.PopupM2Items[2].OnClick =  this.PopupMenuClickMarkBRow;
        Units.BelvoRo.PopupM2Items[3].OnClick =  this.PopupMenuClickMarkBAll;
        this.FPopupUMask = 0x7FFFFFFF;
        // The unmark submenus are built the same way from the unmark captions.
        for (i = 1; i <= 4; i++)
            Units.BelvoRo.PopupU1Items[i - 1] = Borland.Vcl.Units.Menus.NewItem(ShortStrToString(Units.BelvoRo.PopupUCmds[i - 1]), 0, false, true, null, 0, "U1It" + Borland.Vcl.Units.SysUtils.IntToStr(i));
        Units.BelvoRo.PopupU1Items[0].OnClick =  this.PopupMenuClickUnMarkARange;
        Units.BelvoRo.PopupU1Items[1].OnClick =  this.PopupMenuClickUnMarkAColumn;
        Units.BelvoRo.PopupU1Items[2].OnClick =  this.PopupMenuClickUnMarkARow;
        Units.BelvoRo.PopupU1Items[3].OnClick =  this.PopupMenuClickUnMarkAAll;
        for (i = 1; i <= 4; i++)
            Units.BelvoRo.PopupU2Items[i - 1] = Borland.Vcl.Units.Menus.NewItem(ShortStrToString(Units.BelvoRo.PopupUCmds[i - 1]), 0, false, true, null, 0, "U2It" + Borland.Vcl.Units.SysUtils.IntToStr(i));
        Units.BelvoRo.PopupU2Items[0].OnClick =  this.PopupMenuClickUnMarkBRange;
        Units.BelvoRo.PopupU2Items[1].OnClick =  this.PopupMenuClickUnMarkBColumn;
        Units.BelvoRo.PopupU2Items[2].OnClick =  this.PopupMenuClickUnMarkBRow;
        Units.BelvoRo.PopupU2Items[3].OnClick =  this.PopupMenuClickUnMarkBAll;


        // Bit 7 is clear, so item 8, the paste item, starts disabled until PopupMenuDLoadPopup
        // sees a copy.
        this.FPopupDMask = 0x7FFFFF7F;
        j = 1;

        // j doubles with each item, so items 1 to 4 (j = 1, 2, 4, 8) become the mark A, mark B,
        // unmark A and unmark B submenus, and items 5 to 10 are plain items enabled by their mask
        // bit.
        for (i = 1; i <= 10; i++)
        {
            switch (j)
            {
                case 0x01:
                    Units.BelvoRo.PopupDItems[i - 1] = Borland.Vcl.Units.Menus.NewSubMenu(ShortStrToString(Units.BelvoRo.PopUpDCmds[i - 1]), 0, "DIt" + Borland.Vcl.Units.SysUtils.IntToStr(i),
                                                            Units.BelvoRo.PopupM1Items, true);
                    break;
                case 0x02:
                    Units.BelvoRo.PopupDItems[i - 1] = Borland.Vcl.Units.Menus.NewSubMenu(ShortStrToString(Units.BelvoRo.PopUpDCmds[i - 1]), 0, "DIt" + Borland.Vcl.Units.SysUtils.IntToStr(i),
                                                            Units.BelvoRo.PopupM2Items, true);
                    break;
                case 0x04:
                    Units.BelvoRo.PopupDItems[i - 1] = Borland.Vcl.Units.Menus.NewSubMenu(ShortStrToString(Units.BelvoRo.PopUpDCmds[i - 1]), 0, "DIt" + Borland.Vcl.Units.SysUtils.IntToStr(i),
                                                            Units.BelvoRo.PopupU1Items, true);
                    break;
                case 0x08:
                    Units.BelvoRo.PopupDItems[i - 1] = Borland.Vcl.Units.Menus.NewSubMenu(ShortStrToString(Units.BelvoRo.PopUpDCmds[i - 1]), 0, "DIt" + Borland.Vcl.Units.SysUtils.IntToStr(i),
                                                            Units.BelvoRo.PopupU2Items, true);
                    break;
                default:
                {
                    bool enabled = (this.FPopupDMask & j) != 0;
                    Units.BelvoRo.PopupDItems[i - 1] = Borland.Vcl.Units.Menus.NewItem(ShortStrToString(Units.BelvoRo.PopUpDCmds[i - 1]), 0, false, enabled, null, 0, "DIt" + Borland.Vcl.Units.SysUtils.IntToStr(i));
                    break;
                }
            }
            j = j << 1;
        }
        // Plain items by index: 4 unmark all, 5 clear, 6 copy, 7 paste, 8 edit toggle, 9 external
        // clipboard. MouseDown and PopupMenuDLoadPopup rely on indices 8 and 7.
        Units.BelvoRo.PopupDItems[4].OnClick =  this.PopupMenuClickUnMarkAll;
        Units.BelvoRo.PopupDItems[5].OnClick =  this.PopupMenuClickClear;
        Units.BelvoRo.PopupDItems[6].OnClick =  this.PopupMenuClickCopy;
        Units.BelvoRo.PopupDItems[7].OnClick =  this.PopupMenuClickPaste;
        Units.BelvoRo.PopupDItems[8].OnClick =  this.PopupMenuClickEdit;
        Units.BelvoRo.PopupDItems[9].OnClick =  this.PopupMenuClickExtClip;
        this.FPopupD = Borland.Vcl.Units.Menus.NewPopupMenu(this, "PopupDTAction", Borland.Vcl.TPopupAlignment.paLeft, true, Units.BelvoRo.PopupDItems);
        this.FPopupD.OnPopup =  this.PopupMenuDLoadPopup;
        this.FPopupHMask = 0x7FFFFFFF;
        for (i = 1; i <= 2; i++)
            Units.BelvoRo.PopupHItems[i - 1] = Borland.Vcl.Units.Menus.NewItem(ShortStrToString(Units.BelvoRo.PopUpHCmds[i - 1]), 0, false, true, null, 0, "HIt" + Borland.Vcl.Units.SysUtils.IntToStr(i));
        Units.BelvoRo.PopupHItems[0].OnClick =  this.PopupMenuClickChangeID;
        Units.BelvoRo.PopupHItems[1].OnClick =  this.PopupMenuClickPrecision;
        // The header popup holds change ID at index 0 and precision at index 1, the indices
        // MouseDown enables.
        this.FPopupH = Borland.Vcl.Units.Menus.NewPopupMenu(this, "PopupHTAction", Borland.Vcl.TPopupAlignment.paLeft, true, Units.BelvoRo.PopupHItems);
        this.FColorBkgnd = clWindow;
        this.FColorFixed = clBtnFace;
        base.FixedColor = this.FColorFixed;
        base.Color =  this.FColorBkgnd;
        // Painting is allowed again only once Data, FDecP, the menus and the colours all exist.
        this.FInternSuppPaint = false;
    }

	/// <summary>
	/// Runs once per instance, guarded by Disposed_. Data is freed only while this editor owns it;
	/// otherwise just its change handler is detached. The popups and the copy buffer are freed too.
	/// </summary>
	public override void  Destroy()
	{
        if (!Disposed_)
        {
            if (this.FExtMatAssigned == false && this.Data != null)
            {
                this.Data.Free();
                this.Data = null;
            }
            else
                this.Data.set_OnChange(null);
            this.FPopupD.Free();
            this.FPopupH.Free();
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
                this.FNameEd.Free();
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) == 0)
                this.FCommentMM.Free();
            if (this.FDataCopy != null)
                this.FDataCopy.Free();
            this.FDataCopy = null;
            base.Destroy();
            Disposed_ = true;
        }
	}

    /// <summary>
    /// Always raises ESDLError; the editor keeps the table it created.
    /// </summary>
    public void AssignAnotherDataMatrix(TDataTable NewDTab)
    {
        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.AssignAnotherDataMatrix"));
    }

    /// <summary>
    /// Sets a column to its widest text plus 8 pixels and Addon. ColNr 0 measures the row names
    /// against the label sample 999:9999; 1..NrOfColumns measures the optional name, the attribute
    /// and every formatted value; -1 sizes the attribute column by Attrib or 255.
    /// </summary>
    public void AutoColWidth(int ColNr, bool IncludeHeader, int Addon)
    {
        int w = default(int);
        int textWidth = default(int);
        int i = default(int);

        if (ColNr != -1)
        {
            if (ColNr == 0)
            {
                w = base.Canvas.TextWidth("999:9999");
                for (i = 1; i <= Data.NrOfRows; i++)
                {
                    textWidth = base.Canvas.TextWidth(ShortStrToString(Data.get_RowName(i).Data));
                    if (textWidth > w) w = textWidth;
                }
            }
            else if ((ColNr > 0) && (ColNr <= (Data.NrOfColumns)))
            {
                if (IncludeHeader == true)
                    w = base.Canvas.TextWidth(ShortStrToString(Data.get_ColName(ColNr).Data));
                else
                    w = 0;
                textWidth = base.Canvas.TextWidth(ZaldeVia.Units.ZaldeVia.strff(GetColAttrib(ColNr), 1, 0));
                if (textWidth > w) w = textWidth; string s = null;
                for (i = 1; i <= Data.NrOfRows; i++)
                {

                    s = Units.BelvoRo.FormatData(Data[ColNr, i],
                                                    this.FNumWidth,
                                                    this.FDecP[ColNr - 1]);
                    textWidth = base.Canvas.TextWidth(s);
                    if (textWidth > w) w = textWidth;
                }
            }
        }
        else
        {
            if (IncludeHeader == true)
                w = base.Canvas.TextWidth("Attrib");
            else
                w = base.Canvas.TextWidth("255");
        }
        // Widest text 40 with Addon 2 gives 50; the width never goes below 4. A ColNr outside
        // those cases measures nothing, giving 8 + Addon, and SetColWidths then applies its own
        // index rules.
        w = (8 + w) + Addon;
        if (w < 4)
            w = 4;
        this.SetColWidths(ColNr, w);
        this.FLastCellX = this.Selection.Left;
        this.FLastCellY = this.Selection.Top;
    }

    /// <summary>
    /// Raises OnChange for content changes; it hides the base grid's Changed.
    /// </summary>
    public new void Changed()
    {
        if (this.FOnChange != null)
            this.FOnChange(this);
    }

    /// <summary>
    /// Resets the remembered highlight cell to the current selection, then raises OnChangeSetup.
    /// </summary>
    public new void ChangedSetup()
    {
        this.FLastCellX = this.Selection.Left;
        this.FLastCellY = this.Selection.Top;
        if (this.FOnChangeSetup != null)
            this.FOnChangeSetup(this);
    }

    /// <summary>
    /// Sets every value; the editor adds no event or repaint here.
    /// </summary>
    public void Fill(double value)
    {

        Data.NumericData.Fill(value);
    }

    
    #region "Indexed properties"
    /// <summary>
    /// Elem gives 1-based data-coordinate access to the values through GetElem and SetElem.
    /// </summary>
    [System.Runtime.CompilerServices.IndexerName("Elem")]
    [Browsable(false)]
    public double this[int ACol, int ARow]
    {
        get
        {

            return this.GetElem(ACol, ARow);
        }
        [param: In]
        set
        {
            this.SetElem(ACol, ARow, value);
        }
    }

    public byte get_CellState(int ACol, int ARow)
    {

        return this.GetCellState(ACol, ARow);
    }

    public void set_CellState(int ACol, int ARow, [In] byte Value)
    {

        this.SetCellState(ACol, ARow, Value);
    }

    public bool get_ElemMarkedA(int ACol, int ARow)
    {

        return this.GetElemMarkedA(ACol, ARow);
    }

    public void set_ElemMarkedA(int ACol, int ARow, [In] bool Value)
    {

        this.SetElemMarkedA(ACol, ARow, Value);
    }

    public bool get_ElemMarkedB(int ACol, int ARow)
    {

        return  this.GetElemMarkedB(ACol, ARow);
    }

    public void set_ElemMarkedB(int ACol, int ARow, [In] bool Value)
    {

        this.SetElemMarkedB(ACol, ARow, Value);
    }

    #endregion


    /// <summary>
    /// Resizes both dimensions in one Data.Resize, then fits ColCount and RowCount, gives added
    /// columns and rows the old last width and height, and extends FDecP with the old last column's
    /// decimals. Painting is held during these steps and released after the setup change is
    /// reported.
    /// </summary>
    public void Redimension(int NrCols, int NrRows)
    {
        this.FInternSuppPaint = true;

        int w = default(int);
        int h = default(int);
        int i = default(int);
        int OldCols = default(int);
        int OldRows = default(int);
        sbyte OldDec = default(sbyte);
        int keepCount = default(int);

        w = base.get_ColWidths(this.ColCount - 1);
        OldCols = Data.NrOfColumns;
        OldRows = Data.NrOfRows;
        // Read before FDecP is replaced; a table without columns gives its new ones 3 decimals.
        OldDec = OldCols > 0 ? this.FDecP[OldCols - 1] : (sbyte)3;
        try
        {
            Data.Resize(NrCols, NrRows);
        }
        catch (Exception)
        {
            throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.Redimension"));
        }
        this.ColCount = NrCols + this.FColOffset + 1;
        for (i = OldCols; i <= NrCols; i++)
            base.set_ColWidths(i + this.FColOffset, w);
        h = this.get_RowHeights(this.RowCount - 1);
        this.RowCount = NrRows + this.FRowOffset + 1;
        for (i = OldRows; i <= NrRows; i++)
            this.set_RowHeights(i + this.FRowOffset, h);

        try
        {
            int length;

            if (Data.NrOfColumns < 0)
                length = 0;
            else
                length = Data.NrOfColumns;

            sbyte[] newDecP = new sbyte[length];

            if (Data.NrOfColumns > 0 && this.FDecP != null)
            {
                var count = this.FDecP.Length;

                if (count > Data.NrOfColumns)
                    count = Data.NrOfColumns;

                if (count > 0)
                    Array.Copy(this.FDecP, newDecP, count);
            }
            this.FDecP = newDecP;
            if (OldCols < Data.NrOfColumns)
                keepCount = OldCols;
            else
                keepCount = Data.NrOfColumns;
            for (i = keepCount + 1; i <= Data.NrOfColumns; i++)
                this.FDecP[i - 1] = OldDec;
            this.ChangedSetup();
            this.FInternSuppPaint = false;
        }
        catch (Exception)
        {
            throw new EBelvoRoError("Component \"" + this.Name + "\": not enough memory on heap");
        }
    }

    public byte get_RowAttrib(int RowNr)
    {

        return this.GetRowAttrib(RowNr);
    }

    public void set_RowAttrib(int RowNr, byte Attrib)
    {

        this.SetRowAttrib(RowNr, Attrib);
    }

    public byte get_ColAttrib(int ColNr)
    {

        return this.GetColAttrib(ColNr);
    }

    public void set_ColAttrib(int ColNr, byte Attrib)
    {

        this.SetColAttrib(ColNr, Attrib);
    }

    /// <summary>
    /// ORs the states of all cells in the column and tests the mark bits, so one marked cell is
    /// enough. A column outside range gives false; IfRowMarked does the same along a row.
    /// </summary>
    public bool IfColumnMarked(int col)
    {
        int i = default(int);
        byte code = default(byte);

        if ((col >= 1) && (col <= (this.NrOfColumns)))
        {
            code = 0;
            for (i = 1; i <= (this.NrOfRows); i++)
                code |= Data.get_CellState(col, i);
            return (code & 0xC0) != 0;
        }
        else
            return false;
    }

    public bool IfRowMarked(int row)
    {
        int j = default(int);
        byte code = default(byte);


        if ((row >= 1) && (row <= (this.NrOfRows)))
        {
            code = 0;
            for (j = 1; j <= (this.NrOfColumns); j++)
                code |= Data.get_CellState(j, row);
            return (code & 0xC0) != 0;
        }
        else
            return false;
    }

    public bool IfAnyMarked()
    {
        int row = default(int);
        bool marked = false;

        // row is incremented before IfRowMarked(row), so rows 1..NrOfRows are tested and the loop
        // stops at the first marked one.
        for (row = 0; ((marked == false) && (row < (NrOfRows))); row++, marked = IfRowMarked(row)) ;
        return marked;
    }

    /// <summary>
    /// Resets names to C-1..C-n and R-1..R-n, every column to 3 decimals, all states to 0, the
    /// comment to empty and all values to 0, keeping the table's size.
    /// </summary>
    public void Clear()
    {
        int i = default(int);

        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            TDTNameStr name = new TDTNameStr();
            byte[] buffer = new byte[256];

            StringToShortStr(ref buffer, 255, "C-" + ZaldeVia.Units.ZaldeVia.strff(i, 1, 0));
            name.Data = buffer;
            Data.set_ColName(i, name);
        }
        for (i = 1; i <= Data.NrOfRows; i++)
        {
            TDTNameStr name = new TDTNameStr();
            byte[] buffer = new byte[256];
            
            StringToShortStr(ref buffer, 255, "R-" + ZaldeVia.Units.ZaldeVia.strff(i, 1, 0));
            name.Data = buffer;
            Data.set_RowName(i, name);
        }
        for (i = 1; i <= Data.NrOfColumns; i++)
            this.FDecP[i - 1] = 3;
        Data.SetAllCellStates(0);
        Data.Comment = "";
        Data.NumericData.Fill(0.0);
    }

    /// <summary>
    /// Copies GetColName's result once more into a new 51-byte buffer, so each caller gets a buffer
    /// of its own.
    /// </summary>
    public TDTNameStr get_ColName(int ColNr)
    {
        TDTNameStr Result;

        Result.Data = new byte[51];

        CopyShortStr(ref Result.Data, this.GetColName(ColNr).Data, 50);
        return Result;
    }

    public void set_ColName(int ColNr, TDTNameStr HLine)
    {

        this.SetColName(ColNr, HLine);
    }

    public int get_ColWidths(int Index)
    {

        return this.GetColWidths(Index);
    }

    public void set_ColWidths(int Index, int Value)
    {

        this.SetColWidths(Index, Value);
    }

    public void CopyContentsFrom(TNTabEd ExtTab)
    {
        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.CopyContentsFrom"));
    }

    /// <summary>
    /// Zeroes every value in the selected block. Selection is in grid coordinates and is shifted by
    /// the offsets to data cells. Painting is held and Data's change handler detached during the
    /// loop, then both are restored, so one repaint and one OnChange follow instead of one per
    /// cell.
    /// </summary>
    public void PopupMenuClickClear(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        Data.set_OnChange(null);
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data[i, j] = 0;
        }
        Data.set_OnChange(this.DataHasChanged);
        this.FInternSuppPaint = false;
        this.Paint();
        this.Changed();
    }



    /// <summary>
    /// Sets mark A on each cell of the selected block. The mark handlers differ only in the bit (A
    /// or B), whether it is set or cleared, and the range: the block, all rows of the selected
    /// columns, all columns of the selected rows, or the whole table. Each holds painting during
    /// its loop and reports through OnChangeSetup, not OnChange.
    /// </summary>
    public void PopupMenuClickMarkARange(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    /// <summary>
    /// Row range: every data column of the rows from Selection.Top to Selection.Bottom.
    /// </summary>
    public void PopupMenuClickMarkARow(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = (Selection.Top - this.FRowOffset); j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    public void PopupMenuClickMarkAAll(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    /// <summary>
    /// Column range: every data row of the columns from Selection.Left to Selection.Right.
    /// </summary>
    public void PopupMenuClickMarkAColumn(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    public void PopupMenuClickMarkBRange(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickMarkBRow(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    public void PopupMenuClickMarkBAll(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    public void PopupMenuClickMarkBColumn(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }



    /// <summary>
    /// Clearing ANDs with the complement of the A bit, so mark B and any other bits stay.
    /// </summary>
    public void PopupMenuClickUnMarkARange(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkARow(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkAAll(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkAColumn(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkBRange(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkBRow(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = Selection.Top - this.FRowOffset; j <= (Selection.Bottom - this.FRowOffset); j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkBAll(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= Data.NrOfColumns; i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    public void PopupMenuClickUnMarkBColumn(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = Selection.Left - this.FColOffset; i <= (Selection.Right - this.FColOffset); i++)
        {
            for (j = 1; j <= Data.NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.Paint();
        this.ChangedSetup();
    }

    /// <summary>
    /// Sets every state to 0, which removes both marks and any other state bits such as NAN.
    /// </summary>
    public void PopupMenuClickUnMarkAll(System.Object Sender)
    {

        Data.SetAllCellStates(0);
        this.Paint();
        this.ChangedSetup();
    }

    /// <summary>
    /// Stores the selected block in FDataCopy at 1-based positions and puts the same values on the
    /// clipboard as text, each value preceded by a space and each row ended with CR LF. With
    /// FColOffset 1 and Selection.Left 3, data column 2 lands in FDataCopy column 2 - 3 + 1 + 1 =
    /// 1.
    /// </summary>
    public void PopupMenuClickCopy(System.Object Sender)
    {
        int j = default(int);

        int k = default(int);

        // The selection's size in grid cells equals its size in data cells, so it sizes the buffer
        // directly.
        FDataCopy.Resize(
                            Selection.Right - Selection.Left + 1,
                            Selection.Bottom - Selection.Top + 1);
        string clipText = "";
        for (k = Selection.Top - this.FRowOffset; k <= (Selection.Bottom - this.FRowOffset); k++)
        {
            for (j = Selection.Left - this.FColOffset; j <= (Selection.Right - this.FColOffset); j++)
            {
                this.FDataCopy[(j - Selection.Left) + this.FColOffset + 1, (k - Selection.Top) + this.FRowOffset + 1] = Data[j, k];
                if (this.FClipUseFullPrec)
                    clipText = clipText + " " + ZaldeVia.Units.ZaldeVia.strff(Data[j, k], 22, -1);
                else
                    clipText = clipText + " " + ZaldeVia.Units.ZaldeVia.strff(Data[j, k], 1, this.FDecP[j - 1]);
            }
            clipText += "\x0D\x0A";
        }
        Borland.Vcl.Units.Clipbrd.Clipboard().AsText = clipText;
        this.FDataCopyAvail = true;
    }

    /// <summary>
    /// Writes FDataCopy into Data with its top-left at the selected top-left cell, then selects the
    /// pasted block: a copy 3 columns wide and 2 rows high pasted at grid cell (4,2) selects grid
    /// columns 4 to 6 and rows 2 to 3. Painting and the change handler are held as in
    /// PopupMenuClickClear.
    /// </summary>
    public void PopupMenuClickPaste(System.Object Sender)
    {
        int i = default(int);
        int j = default(int);

        Borland.Vcl.TRect NewSel = default(Borland.Vcl.TRect);


        this.FInternSuppPaint = true;
        Data.set_OnChange(null);
        for (i = 1; i <= FDataCopy.NrOfColumns; i++)
        {
            for (j = 1; j <= FDataCopy.NrOfRows; j++)
                Data[((Selection.Left - this.FColOffset - 1) + i),
                     ((Selection.Top - this.FRowOffset - 1) + j)] =
                     FDataCopy[i, j];
        }
        NewSel.Right = (FDataCopy.NrOfColumns + Selection.Left - 1);
        NewSel.Bottom = (FDataCopy.NrOfRows + Selection.Top - 1);
        NewSel.Left = Selection.Left;
        NewSel.Top = Selection.Top;
        Data.set_OnChange(this.DataHasChanged);
        this.FInternSuppPaint = false;
        this.Paint();
        this.Changed();
        // The new selection is set after the repaint and the change event.
        Selection = NewSel;
    }

    public void PopupMenuClickEdit(System.Object Sender)
    {
        if ((this.Options & Borland.Vcl.TGridOptions.goEditing) != 0)
            this.Options = (this.Options & ~Borland.Vcl.TGridOptions.goEditing);
        else
            this.Options = this.Options | Borland.Vcl.TGridOptions.goEditing;
        this.ChangedSetup();
    }

    /// <summary>
    /// Reads numbers from clipboard text into the table starting at the selected top-left cell:
    /// tabs and CRs count as spaces, each number fills the next column, and each LF starts the next
    /// row. Nothing happens unless the clipboard holds text.
    /// </summary>
    public void PopupMenuClickExtClip(System.Object Sender)
    {
        if (Borland.Vcl.Units.Clipbrd.Clipboard().HasFormat(Borland.Vcl.TClipboard.CF_TEXT))
        {
            this.FInternSuppPaint = true;
            Data.set_OnChange(null);

            int pos = default(int);
            int col = default(int);
            int row = default(int);
            int nc = 0;
            int nr = 0;
            double ScanVal = default(double);
            Borland.Vcl.TRect NewSel = default(Borland.Vcl.TRect);

            string ClipText = Units.BelvoRo.ReplaceCharInString(Borland.Vcl.Units.Clipbrd.Clipboard().AsText, '\x09', ' ');
            ClipText = Units.BelvoRo.ReplaceCharInString(ClipText, '\x0D', ' ');
            // The trailing space gives text that ends in a number one more character for the
            // scanning loop to step onto.
            ClipText += " ";
            col = 0; row = 0;
            pos = 1;
            // Text before the first sign, dot or digit is skipped.
            while ((pos <= (ClipText == null ? 0 : ClipText.Length)) && !IsNumChar(ClipText[pos - 1]))
                pos++;

            while (pos <= (ClipText == null ? 0 : ClipText.Length))
            {
                if ((pos >= (ClipText == null ? 0 : ClipText.Length)) &&
                    ((ClipText[pos - 1] < '0') || (ClipText[pos - 1] > '9')))
                {
                    pos++;
                }
                else
                {
                    // ScanFPNum advances pos past the parsed number. Each value fills the next
                    // column in the current row, and an LF moves to the start of the next row.
                    ScanVal = ZaldeVia.Units.ZaldeVia.ScanFPNum(ClipText, true, 3, ref pos);
                    Data[Selection.Left - this.FColOffset + col,
                         Selection.Top - this.FRowOffset + row] =
                         ScanVal;
                    col++;
                    // nc ends as the longest row's value count and nr as one more than the row of
                    // the last value: after a value stored in column 2 of row 1, both 0-based, col
                    // is 3, nc is at least 3 and nr is 2.
                    nc = System.Math.Max(nc, col);
                    nr = row + 1;
                    // Steps over separators to the next character IsNumChar accepts; an LF on the
                    // way moves to column 0 of the next row. The loop also stops at the end of the
                    // text.
                    while (true)
                    {
                        if (pos < (ClipText == null ? 0 : ClipText.Length))
                            pos++;
                        if (ClipText[pos - 1] == '\x0A')
                        {
                            if (pos < (ClipText == null ? 0 : ClipText.Length))
                                pos++;
                            col = 0;
                            row++;
                        }
                        if (pos >= (ClipText == null ? 0 : ClipText.Length))
                            break;
                        if (IsNumChar(ClipText[pos - 1]))
                            break;
                    }
                }
            }

            // The selection grows to the pasted block only when at least one value was read.
            NewSel.Right = (nc + Selection.Left - 1);
            NewSel.Bottom = (nr + Selection.Top - 1);
            NewSel.Left = Selection.Left;
            NewSel.Top = Selection.Top;
            Data.set_OnChange(this.DataHasChanged);
            this.FInternSuppPaint = false;
            this.Paint();
            this.Changed();
            if (nc > 0)
                Selection = NewSel;
        }
    }

    /// <summary>
    /// Opens the name editor 30 pixels right of the header cell in GridCell and 5 below it, filled
    /// with the column name, column attribute, row name or row attribute by the same split
    /// NameEdKeyPress uses to store it. The inverted outline drawn here stays until the editor
    /// closes.
    /// </summary>
    public void PopupMenuClickChangeID(System.Object Sender)
    {
        if ((Units.BelvoRo.GridCell.X > this.FColOffset) || (Units.BelvoRo.GridCell.Y > this.FRowOffset))
        {
            var R1 = this.CellRect(Units.BelvoRo.GridCell.X, Units.BelvoRo.GridCell.Y);
            base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmNot;
            base.Canvas.Rectangle(R1.Left, R1.Top, R1.Right + 1, R1.Bottom + 1);
            base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmCopy;
            this.FNameEd.Left = R1.Left + 30;
            this.FNameEd.Top = R1.Bottom + 5;
            if (Units.BelvoRo.GridCell.X > this.FColOffset)
            {
                if (Units.BelvoRo.GridCell.Y == 0)
                    this.FNameEd.Text = ShortStrToString(get_ColName(Units.BelvoRo.GridCell.X - FColOffset).Data);
                else
                    this.FNameEd.Text = ZaldeVia.Units.ZaldeVia.strff(get_ColAttrib(Units.BelvoRo.GridCell.X - this.FColOffset), 1, 0);
            }
            else if (Units.BelvoRo.GridCell.X == 0)
                this.FNameEd.Text = ShortStrToString(get_RowName(Units.BelvoRo.GridCell.Y - FRowOffset).Data);
            else
                this.FNameEd.Text = ZaldeVia.Units.ZaldeVia.strff(this.get_RowAttrib(Units.BelvoRo.GridCell.Y - this.FRowOffset), 1, 0);
            this.FNameEd.Show();
            this.FNameEd.SetFocus();
            this.FNameEdActive = true;
        }
    }
    /// <summary>
    /// Lowers the clicked column's decimals by one and then reopens the header popup at the same
    /// cell, so repeated choices keep stepping down; the cell outline is inverted only while the
    /// popup is open.
    /// </summary>
    public void PopupMenuClickPrecision(System.Object Sender)
    {
        sbyte Dp = default(sbyte);
        Borland.Vcl.TRect R1 = default(Borland.Vcl.TRect);
        Borland.Vcl.TPoint P1 = default(Borland.Vcl.TPoint);

        Dp = get_Precision(Units.BelvoRo.GridCell.X - FColOffset);
        --Dp;
        // Wraps from below -1 to 8: 3 becomes 2, 0 becomes -1, and -1 becomes 8.
        if (Dp < -1)
            Dp = 8;
        this.set_Precision(Units.BelvoRo.GridCell.X - FColOffset, Dp);
        R1 = this.CellRect(Units.BelvoRo.GridCell.X, Units.BelvoRo.GridCell.Y);
        base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmNot;
        base.Canvas.Rectangle(R1.Left, R1.Top, R1.Right + 1, R1.Bottom + 1);
        base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmCopy;
        P1 = this.GetClientOrigin();
        this.FPopupH.Popup(P1.X + R1.Left + 20, P1.Y + R1.Top + 20);
        base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmNot;
        base.Canvas.Rectangle(R1.Left, R1.Top, R1.Right + 1, R1.Bottom + 1);
        base.Canvas.Pen.Mode = Borland.Vcl.TPenMode.pmCopy;
        this.ChangedSetup();
    }

    /// <summary>
    /// Decimals of a data column, 0 for a column outside range.
    /// </summary>
    public sbyte get_Precision(int ColNr)
    {

        return (this.GetDecPlaces(ColNr));
    }

    public void set_Precision(int ColNr, sbyte Dp)
    {

        this.SetDecPlaces(ColNr, Dp);
    }

    public TDTNameStr get_RowName(int RowNr)
    {
        TDTNameStr Result;

        Result.Data = new byte[51];


        CopyShortStr(ref Result.Data, this.GetRowName(RowNr).Data, 50);
        return Result;
    }

    public void set_RowName(int RowNr, TDTNameStr HLine)
    {

        this.SetRowName(RowNr, HLine);
    }

    public int get_RowHeights(int Index)
    {

        return base.get_RowHeights(Index);
    }

    public void set_RowHeights(int Index, int Value)
    {

        base.set_RowHeights(Index, Value);
    }

    /// <summary>
    /// In grid coordinates with fixed cells counted; handlers subtract FColOffset and FRowOffset to
    /// reach data cells.
    /// </summary>
    [Browsable(false)]
    public new Borland.Vcl.TRect Selection
    {
        get
        {
            return base.Selection;
        }
        set
        {
            base.Selection = value;
        }
    }

    /// <summary>
    /// Both sort methods always raise ESDLError.
    /// </summary>
    public void SortCols(int SortRowIx, bool Ascending, int LowCol, int LowRow, int HighCol, int HighRow, bool IncludeHeaders)
    {
        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.SortCols"));
    }

    public void SortRows(int SortColIx, bool Ascending, int LowCol, int LowRow, int HighCol, int HighRow, bool IncludeHeaders)
    {
        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.SortRows"));
    }

    /// <summary>
    /// Sets the A bit on every cell with painting held during the loop and reports through
    /// OnChangeSetup; MarkAllElemsB does the same for B.
    /// </summary>
    public void MarkAllElemsA()
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= NrOfColumns; i++)
        {
            for (j = 1; j <= NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedA));
        }
        this.FInternSuppPaint = false;
        this.ChangedSetup();
    }

    public void MarkAllElemsB()
    {
        int i = default(int);
        int j = default(int);

        this.FInternSuppPaint = true;
        for (i = 1; i <= NrOfColumns; i++)
        {
            for (j = 1; j <= NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) | GalroLix.Units.GalroLix.csMarkedB));
        }
        this.FInternSuppPaint = false;
        this.ChangedSetup();
    }

    /// <summary>
    /// Clears both mark bits (0xC0) and keeps every other state bit, unlike
    /// PopupMenuClickUnMarkAll, which sets states to 0.
    /// </summary>
    public void UnMarkAllElems()
    {
        int i = default(int);
        int j = default(int);


        this.FInternSuppPaint = true;
        for (i = 1; i <= NrOfColumns; i++)
        {
            for (j = 1; j <= NrOfRows; j++)
                Data.set_CellState(i, j, (byte)(Data.get_CellState(i, j) & ~0xC0));
        }
        this.FInternSuppPaint = false;
        this.ChangedSetup();
    }

    /// <summary>
    /// Counts cells with the A bit set, cells that also carry B included; NrOfMarkedDataB counts
    /// the B bit the same way.
    /// </summary>
    public int NrOfMarkedDataA()
    {
        int j = default(int);
        int i = default(int);
        int count = 0;

        for (i = 1; i <= (NrOfColumns); i++)
        {
            for (j = 1; j <= (NrOfRows); j++)
            {
                if ((Data.get_CellState(i, j) & GalroLix.Units.GalroLix.csMarkedA) != 0)
                    count++;
            }
        }
        return count;
    }

    public int NrOfMarkedDataB()
    {
        int j = default(int);
        int i = default(int);
        int count = default(int);

        count = 0;
        for (i = 1; i <= (NrOfColumns); i++)
        {
            for (j = 1; j <= (NrOfRows); j++)
            {
                if ((Data.get_CellState(i, j) & GalroLix.Units.GalroLix.csMarkedB) != 0)
                    count++;
            }
        }
        return count;
    }



    /// <summary>
    /// Clones the argument and then always raises ESDLError; FindRowIndex does the same.
    /// </summary>
    public int FindColIndex(TDTNameStr ColID)
    {

        ColID.Data = (byte[]) ColID.Data.Clone();
        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.FindColIndex"));
    }

    public int FindRowIndex(TDTNameStr RowID)
    {

        RowID.Data = (byte[]) RowID.Data.Clone();
        throw new ESDLError(Units.BelvoRo.GetLightEdMsg("TNTabEd.FindRowIndex"));
    }

    [Browsable(false)]
    public bool SuppressPaint
    {
        get
        {

            return this.FSuppressPaint;
        }
        set
        {

            SetSuppressPaint(value);
        }
    }

    /// <summary>
    /// Reading gives the stored mask, including bits that match no item.
    /// </summary>
    [Browsable(false)]
    public int PopupDMask
    {
        get
        {

            return this.FPopupDMask;
        }
        set
        {

            SetPopupDMask(value);
        }
    }

    [Browsable(false)]
    public int PopupHMask
    {
        get
        {

            return this.FPopupHMask;
        }
        set
        {

            SetPopupHMask(value);
        }
    }


    [DefaultValue((short)0)]
    [Browsable(true)]
    public Borland.Vcl.TAlign Align
    {
        get
        {

            return base.Align;
        }
        set
        {

            base.Align = value;
        }
    }

    [Browsable(true)]
    public bool AutoAdvance
    {
        get
        {

            return this.FAutoAdvance;
        }
        set
        {

            this.FAutoAdvance = value;
        }
    }

    /// <summary>
    /// AttribRowVisible controls the attribute column at grid column 1, which shows row attributes;
    /// AttribColVisible controls the attribute row at grid row 1, which shows column attributes.
    /// </summary>
    [Browsable(true)]
    public bool AttribRowVisible
    {
        get
        {

            return this.GetRowAttVis();
        }
        set
        {

            this.SetRowAttVis(value);
        }
    }

    [Browsable(true)]
    public bool AttribColVisible
    {
        get
        {

            return this.GetColAttVis();
        }
        set
        {

            this.SetColAttVis(value);
        }
    }

    /// <summary>
    /// Writing goes through SetComment, which strips control characters; reading returns
    /// Data.Comment as stored.
    /// </summary>
    [Browsable(true)]
    public string Comment
    {
        get
        {

            return this.GetComment();
        }
        set
        {

            this.SetComment(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorBackground
    {
        get
        {

            return this.FColorBkgnd;
        }
        set
        {

            this.SetColorBackground(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorFixed
    {
        get
        {

            return this.FColorFixed;
        }
        set
        {

            this.SetColorFixed(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorNormal
    {
        get
        {

            return this.FColorNormal;
        }
        set
        {

            this.SetColorNormal(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorSelected
    {
        get
        {

            return this.FColorSelected;
        }
        set
        {

            this.SetColorSelected(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorMarkedA
    {
        get
        {

            return this.FColorMarked1;
        }
        set
        {

            this.SetColorMarkedA(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorMarkedB
    {
        get
        {

            return this.FColorMarked2;
        }
        set
        {

            this.SetColorMarkedB(value);
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TColor ColorMarkedBoth
    {
        get
        {

            return this.FColorMarkedBoth;
        }
        set
        {

            this.SetColorMarkedBoth(value);
        }
    }

    [Browsable(true)]
    public int DefaultColWidth
    {
        get
        {

            return this.GetDefColWidth();
        }
        set
        {

            this.SetDefColWidth(value);
        }
    }

    [Browsable(true)]
    [DefaultValue(24)]
    public int DefaultRowHeight
    {
        get
        {
            return base.DefaultRowHeight;
        }
        set
        {
            base.DefaultRowHeight = value;
        }
    }

    public Borland.Vcl.TFont get_Font()
    {

        return base.Font;
    }

    public void set_Font(Borland.Vcl.TFont Value)
    {

        base.Font = Value;
    }

    public new bool stored_Font()
    {

        return base.stored_Font();
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public bool ParentFont
    {
        get
        {
            return base.ParentFont;
        }
        set
        {
            base.ParentFont = value;
        }
    }

    [Browsable(true)]
    public Borland.Vcl.TPopupMenu PopupMenu
    {
        get {
            return base.PopupMenu;
            }	
        set {
            base.PopupMenu = value;
            }
    }

    [Browsable(true)]
    public bool BoldMarks
    {
        get
        {
            return this.FBoldMarks;
        }
        set
        {

            SetBoldMarks(value);
        }
    }

    [Browsable(true)]
    public bool ClipboardUseFullPrec
    {
        get
        {
            return this.FClipUseFullPrec;
        }
        set
        {

            this.FClipUseFullPrec = value;
        }
    }

    /// <summary>
    /// Setting resizes the table through SetNrCols; reading asks Data.
    /// </summary>
    [Browsable(true)]
    public int NrOfColumns
    {
        get
        {
            return GetNrCols();
        }
        set
        {

            SetNrCols(value);
        }
    }

    [Browsable(true)]
    public int NrOfRows
    {
        get
        {
            return GetNrRows();
        }
        set
        {

            SetNrRows(value);
        }
    }

    [Browsable(true)]
    public int NumWidth
    {
        get
        {
            return this.FNumWidth;
        }
        set
        {

            SetNumWidth(value);
        }
    }

    public Borland.Vcl.TGridOptions get_Options()
    {

        return base.Options;
    }

    public void set_Options(Borland.Vcl.TGridOptions Value)
    {

        base.Options = Value;
    }

    /// <summary>
    /// Options are always reported as stored.
    /// </summary>
    public new bool stored_Options()
    {

        return true;
    }

    public bool get_Visible()
    {
        return base.Visible;
    }

    public void set_Visible(bool Value)
    {

        base.Visible = Value;
    }

    public new bool stored_Visible()
    {

        return base.stored_Visible();
    }

    


    public Borland.Vcl.TGetEditEvent get_OnGetEditText()
    {

        return FOnGetEditText;
    }
    public void set_OnGetEditText(Borland.Vcl.TGetEditEvent Value)
    {

        FOnGetEditText = Value;
    }
    /// <summary>
    /// Only one handler is kept: add replaces any handler already set, and remove clears it only
    /// when the given delegate is the stored one.
    /// </summary>
    public event Borland.Vcl.TGetEditEvent OnGetEditText
    {
        add
        {
            set_OnGetEditText(value);
        }
        remove
        {
            if ((object)get_OnGetEditText() == (object)value)
                set_OnGetEditText(null);
        }
    }



    public Borland.Vcl.TSetEditEvent get_OnSetEditText()
    {

        return FOnSetEditText;
    }
    public void set_OnSetEditText(Borland.Vcl.TSetEditEvent Value)
    {

        FOnSetEditText = Value;
    }
    public event Borland.Vcl.TSetEditEvent OnSetEditText
    {
        add
        {
            set_OnSetEditText(value);
        }
        remove
        {
            if ((object)get_OnSetEditText() == (object)value)
                set_OnSetEditText(null);
        }
    }


    public Borland.Vcl.TMouseEvent get_OnMouseDown()
    {

        return base.OnMouseDown;
    }
    public void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
    {
        base.OnMouseDown = Value;
    }

    public Borland.Vcl.TMouseEvent get_OnMouseUp()
    {
        return base.OnMouseUp;
    }
    public void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
    {

        base.OnMouseUp = Value;
    }

    public Borland.Vcl.TNotifyEvent get_OnClick()
    {

        return base.OnClick;
    }
    public void set_OnClick(Borland.Vcl.TNotifyEvent Value)
    {
        base.OnClick = Value;
    }
    public new bool stored_OnClick()
    {

        return base.stored_OnClick();
    }


    public Borland.Vcl.TNotifyEvent get_OnChange()
    {

        return FOnChange;
    }
    public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
    {

        FOnChange = Value;
    }
    /// <summary>
    /// Same single-handler rule as OnGetEditText; Changed invokes the stored handler.
    /// </summary>
    public event Borland.Vcl.TNotifyEvent OnChange
    {
        add
        {
            set_OnChange(value);
        }
        remove
        {
            if ((object)get_OnChange() == (object)value)
                set_OnChange(null);
        }
    }

    public Borland.Vcl.TNotifyEvent get_OnChangeSetup()
    {

        return FOnChangeSetup;
    }
    public void set_OnChangeSetup(Borland.Vcl.TNotifyEvent Value)
    {

        FOnChangeSetup = Value;
    }
    public event Borland.Vcl.TNotifyEvent OnChangeSetup
    {
        add
        {
            set_OnChangeSetup(value);
        }
        remove
        {
            if ((object)get_OnChangeSetup() == (object)value)
                set_OnChangeSetup(null);
        }
    }

    public Borland.Vcl.TNotifyEvent get_OnDblClick()
    {
        return base.OnDblClick;
    }
    public void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
    {
        base.OnDblClick = Value;
    }

    public Borland.Vcl.TKeyEvent get_OnKeyDown()
    {

        return base.OnKeyDown;
    }
    public void set_OnKeyDown(Borland.Vcl.TKeyEvent Value)
    {
        base.OnKeyDown = Value;
    }

    public Borland.Vcl.TKeyPressEvent get_OnKeyPress()
    {
        return base.OnKeyPress;
    }
    public void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value)
    {
        base.OnKeyPress = Value;
    }

    public Borland.Vcl.TKeyEvent get_OnKeyUp()
    {
        return base.OnKeyUp;
    }
    public void set_OnKeyUp(Borland.Vcl.TKeyEvent Value)
    {
        base.OnKeyUp = Value;
    }
}

}
