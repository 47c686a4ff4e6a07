/*
 * Exercises the TNTabEd grid through its properties, the BelvoRo unit's shared popup items and
 * window messages sent with Perform, with no window on screen. Helpers build a sized grid,
 * length-prefixed names and clicks aimed at a cell's centre. Assertions read back the data, the
 * selection, the clipboard and the text calls recorded on the grid's canvas. Typed keys go to
 * Forms.Screen.ActiveControl, which keeps whichever control last took the focus, even across
 * tests.
 */
using System.Linq;
using System.Text;
using BelsaRel;
using BelvoRo;
using Borland.Vcl;
using GalroLix;
using Xunit;
using Forms = Borland.Vcl.Units.Forms;
using Unit = BelvoRo.Units.BelvoRo;

public class BelvoRoTests
{
	// A grid placed large enough to show every cell, as a form would place it.
	static TNTabEd NewGrid()
	{
		TNTabEd g = new TNTabEd(null);
		g.Width = 600;
		g.Height = 400;
		return g;
	}

	/// <summary>
	/// Byte 0 holds the length and bytes 1 to 50 the ASCII characters, so s must be ASCII and at
	/// most 50 characters long or CopyTo throws; "Mass" gives 4, 'M', 'a', 's', 's', then zeros.
	/// </summary>
	static TDTNameStr Name(string s)
	{
		TDTNameStr n;
		n.Data = new byte[51];
		n.Data[0] = (byte)s.Length;
		Encoding.ASCII.GetBytes(s).CopyTo(n.Data, 1);
		return n;
	}

	static string Text(TDTNameStr n)
	{
		return Encoding.ASCII.GetString(n.Data, 1, n.Data[0]);
	}

	// The last text the canvas received inside grid cell (c, r).
	static TCanvasCall Shown(TNTabEd g, int c, int r)
	{
		// Last picks the newest matching call, so the latest paint wins; it throws if the cell
		// never received text.
		TRect cell = g.CellRect(c, r);
		return g.Canvas.Calls.Last(k => k.Kind == "TextRect" && k.Rect.Left >= cell.Left && k.Rect.Left < cell.Right
			&& k.Rect.Top >= cell.Top && k.Rect.Top < cell.Bottom);
	}

	// Keys holds the mouse message's key flags: MK_LBUTTON 1, MK_SHIFT 4.
	static void Click(TNTabEd g, int msg, int c, int r, int Keys = 0)
	{
		TRect cell = g.CellRect(c, r);
		// Following the Win32 mouse message layout, y goes in the high 16 bits and x in the low
		// ones; a cell spanning x 80..144 and y 24..48 gives (36 << 16) | 112.
		g.Perform(msg, Keys, (((cell.Top + cell.Bottom) / 2) << 16) | ((cell.Left + cell.Right) / 2));
	}

	static void Type(string keys)
	{
		// TCustomEdit runs each WM_CHAR through KeyPress before typing it, so Enter and Escape in
		// these strings reach the focused control's key handling.
		foreach (char k in keys)
			Forms.Screen.ActiveControl.Perform(TControl.WM_CHAR, k, 0);
	}

	static TRect Sel(int l, int t, int r, int b)
	{
		return new TRect(l, t, r, b);
	}

	[Fact]
	public void TableSizeValuesAndComment()
	{
		TNTabEd g = NewGrid();
		// Grid size is data size plus two columns and one row, so the default 3 by 4 data gives 5
		// by 5.
		Assert.Equal((3, 4, 5, 5), (g.NrOfColumns, g.NrOfRows, g.ColCount, g.RowCount));
		g.NrOfColumns = 5;
		g.NrOfRows = 6;
		Assert.Equal((5, 6, 7, 7), (g.Data.NrOfColumns, g.Data.NrOfRows, g.ColCount, g.RowCount));
		g.Redimension(2, 3);
		Assert.Equal((2, 3, 4, 4), (g.Data.NrOfColumns, g.Data.NrOfRows, g.ColCount, g.RowCount));
		g.Fill(1.5);
		g[1, 2] = 7;
		g.Data[2, 1] = 4;
		// Indexing is column then row, and the grid indexer and Data reach the same cells; Fill
		// leaves (2, 3) at 1.5.
		Assert.Equal((1.5, 7.0, 4.0), (g[2, 3], g.Data[1, 2], g[2, 1]));
		g.set_ColName(1, Name("Mass"));
		g.Comment = "two\r\nlines";
		// The comment keeps no line breaks: CR and LF are dropped.
		Assert.Equal("twolines", g.Comment);
		g.Clear();
		Assert.Equal((0.0, "C-1", "R-3", ""), (g[1, 2], Text(g.get_ColName(1)), Text(g.get_RowName(3)), g.Comment));
		g.NrOfColumns = 0;
		g.NrOfColumns = 1;
		g.Redimension(0, 3);
		g.Redimension(2, 3);
		// After shrinking to no columns and growing back, each column is expected to return to the
		// default of three decimals.
		Assert.Equal((2, 3, 3), (g.Data.NrOfColumns, (int)g.get_Precision(1), (int)g.get_Precision(2)));
	}

	[Fact]
	public void HeadersAndAttributeRowAndColumn()
	{
		TNTabEd g = NewGrid();
		g.set_ColName(2, Name("Mass"));
		g.set_RowName(3, Name("Third"));
		g.set_ColAttrib(1, 7);
		g.set_RowAttrib(2, 9);
		g[1, 1] = 5;
		Assert.Equal(("Mass", "Third", 7, 9), (Text(g.get_ColName(2)), Text(g.get_RowName(3)), (int)g.get_ColAttrib(1), (int)g.get_RowAttrib(2)));
		g.AttribColVisible = true;
		g.Perform(TCustomGrid.WM_PAINT, 0, 0);
		// The attribute row adds a second fixed row, so data row 1 is painted at grid row 2 with
		// the column attribute above it.
		Assert.Equal((6, 2, "5.000", "7", "Mass"), (g.RowCount, g.FixedRows, Shown(g, 2, 2).Text, Shown(g, 2, 1).Text, Shown(g, 3, 0).Text));
		g.AttribRowVisible = false;
		g.Perform(TCustomGrid.WM_PAINT, 0, 0);
		// Hiding the attribute column leaves one fixed column, so data column 1 moves to grid
		// column 1.
		Assert.Equal((4, 1, "5.000", "Third"), (g.ColCount, g.FixedCols, Shown(g, 1, 2).Text, Shown(g, 0, 4).Text));
		Assert.Equal(5.0, g[1, 1]);
	}

	[Fact]
	public void MarksThroughThePopupItems()
	{
		TNTabEd g = NewGrid();
		// Grid column c holds data column c - 1 and grid row r data row r, so this covers data
		// columns 1..2 and rows 1..2: four cells.
		g.Selection = Sel(2, 1, 3, 2);
		Unit.PopupDItems[0][0].Click();	// mark A, range
		Assert.Equal((4, true, false), (g.NrOfMarkedDataA(), g.get_ElemMarkedA(2, 2), g.get_ElemMarkedA(3, 1)));
		Unit.PopupDItems[1][2].Click();	// mark B, rows
		// Marking rows spans all three columns of rows 1..2: six cells.
		Assert.Equal((6, true, false), (g.NrOfMarkedDataB(), g.IfColumnMarked(3), g.IfRowMarked(3)));
		Unit.PopupDItems[2][3].Click();	// unmark A, all
		Unit.PopupDItems[0][1].Click();	// mark A, columns
		Assert.Equal(8, g.NrOfMarkedDataA());
		Unit.PopupDItems[3][0].Click();	// unmark B, range
		// Unmarking B over the 2 by 2 range leaves 6 - 4 = 2.
		Assert.Equal(2, g.NrOfMarkedDataB());
		g.MarkAllElemsB();
		Assert.Equal(12, g.NrOfMarkedDataB());
		g.UnMarkAllElems();
		Assert.False(g.IfAnyMarked());
		g.set_ElemMarkedB(3, 4, true);
		Assert.True(g.IfAnyMarked());
		Unit.PopupDItems[4].Click();	// unmark all
		Assert.Equal(0, g.NrOfMarkedDataB());
	}

	[Fact]
	public void PaintShowsValuesMarksNamesAndSelection()
	{
		TNTabEd g = NewGrid();
		g[1, 1] = 1.25;
		g[2, 2] = -2.34;
		g.set_Precision(2, 1);
		g.Data.set_CellState(1, 3, 1);
		g.set_ElemMarkedA(3, 1, true);
		g.set_ElemMarkedB(3, 2, true);
		g.set_ElemMarkedA(3, 3, true);
		g.set_ElemMarkedB(3, 3, true);
		g.set_ColName(1, Name("Mass"));
		g.set_RowName(1, Name("First"));
		g.Selection = Sel(3, 2, 3, 2);
		g.Canvas.Calls.Clear();
		g.Perform(TCustomGrid.WM_PAINT, 0, 0);
		// Column 2's precision of 1 rounds -2.34 to "-2.3", cell state 1 is shown as "NAN", and
		// the corner cell shows the current data column and row.
		Assert.Equal(("1.250", "-2.3", "NAN", "Mass", "First", "2:2"),
			(Shown(g, 2, 1).Text, Shown(g, 3, 2).Text, Shown(g, 2, 3).Text, Shown(g, 2, 0).Text, Shown(g, 0, 1).Text, Shown(g, 0, 0).Text));
		Assert.Equal((g.ColorMarkedA, g.ColorMarkedB, g.ColorMarkedBoth, TFontStyles.fsBold),
			(Shown(g, 4, 1).FontColor, Shown(g, 4, 2).FontColor, Shown(g, 4, 3).FontColor, Shown(g, 4, 1).FontStyle));
		Assert.Equal(g.ColorNormal, Shown(g, 2, 1).FontColor);
		g.set_Precision(1, 0);
		g.NumWidth = 4;
		g.Perform(TCustomGrid.WM_PAINT, 0, 0);
		// With no decimals and NumWidth 4 the value is right-aligned in four characters.
		Assert.Equal("   1", Shown(g, 2, 1).Text);
		g.DefaultColWidth = 50;
		Assert.Equal((80, 32, 50), (g.get_ColWidths(0), g.get_ColWidths(-1), g.get_ColWidths(2)));
	}

	[Fact]
	public void AutoColWidthMeasuresEveryDataRow()
	{
		TNTabEd g = NewGrid();
		g.AttribColVisible = true;
		g[1, 4] = 123456.5;
		g.AutoColWidth(1, false, 0);
		// Width is 8 plus 7 per character of the widest value, found in data row 4: 8 + 7 * 10 =
		// 78.
		Assert.Equal(8 + 7 * "123456.500".Length, g.get_ColWidths(1));
		g.set_ColName(1, Name("A very long column name"));
		g.AutoColWidth(1, true, 2);
		// With names included and an extra of 2 the base grows to 10, and the 23-character name is
		// widest: 10 + 161 = 171.
		Assert.Equal(10 + 7 * 23, g.get_ColWidths(1));
	}

	[Fact]
	public void SortWithHeadersMovesTheDecimals()
	{
		TNTabEd g = NewGrid();
		g[1, 1] = 3;
		g[2, 1] = 1;
		g.set_Precision(1, 5);
		g.Data.SortCols(1, true, 1, 1, 2, 4, true);
		// Sorting swaps columns 1 and 2, and the precision of 5 moves with its column.
		Assert.Equal((1.0, 3, 5), (g[1, 1], (int)g.get_Precision(1), (int)g.get_Precision(2)));
	}

	[Fact]
	public void CopyPasteAndPasteExternal()
	{
		TNTabEd g = NewGrid();
		g[1, 1] = 1;
		g[2, 1] = 2;
		g[1, 2] = 3;
		g[2, 2] = 4;
		g.ClipboardUseFullPrec = false;
		g.Selection = Sel(2, 1, 3, 2);
		g.PopupMenuClickCopy(null);
		// Without full precision each value is copied as displayed, each preceded by a space, each
		// row ended by CRLF.
		Assert.Equal(" 1.000 2.000\r\n 3.000 4.000\r\n", Borland.Vcl.Units.Clipbrd.Clipboard().AsText);
		g.Selection = Sel(3, 3, 3, 3);
		g.PopupMenuClickPaste(null);
		Assert.Equal((1.0, 2.0, 3.0, 4.0), (g[2, 3], g[3, 3], g[2, 4], g[3, 4]));
		// Pasting at one cell widens the selection to the pasted 2 by 2 block.
		Assert.Equal(Sel(3, 3, 4, 4), g.Selection);
		Borland.Vcl.Units.Clipbrd.Clipboard().AsText = "head\r\n5\t6 9\r\n7\t8 -1.5e1\r\n";
		g.Selection = Sel(2, 1, 2, 1);
		g.PopupMenuClickExtClip(null);
		// The text line is skipped, tabs and spaces both separate values, and exponent notation is
		// read.
		Assert.Equal((5.0, 6.0, 9.0, 7.0, 8.0, -15.0), (g[1, 1], g[2, 1], g[3, 1], g[1, 2], g[2, 2], g[3, 2]));
		Assert.Equal(Sel(2, 1, 4, 2), g.Selection);
	}

	[Fact]
	public void MouseAndKeys()
	{
		TNTabEd g = NewGrid();
		int downs = 0;
		string edited = null;
		g.set_OnMouseDown((s, b, sh, x, y) => downs++);
		g.set_OnSetEditText((s, c, r, v) => edited = c + "," + r + "=" + v);
		Click(g, TControl.WM_LBUTTONDOWN, 3, 2);
		// A left click selects the cell, focuses the grid and raises OnMouseDown once.
		Assert.Equal((Sel(3, 2, 3, 2), 1, (TWinControl)g), (g.Selection, downs, Forms.Screen.ActiveControl));

		Click(g, TControl.WM_RBUTTONDOWN, 2, 4);
		TPopupMenu data = (TPopupMenu)Unit.PopupDItems[8].GetParentMenu();
		Assert.Equal(("Enable Editing", Sel(3, 2, 3, 2)), (Unit.PopupDItems[8].Caption, g.Selection));
		// A right click leaves the selection alone; the popup's Y is expected at the cell's top +
		// 12 - 20.
		Assert.Equal(g.CellRect(2, 4).Top + 12 - 20, data.PopupPoint.Y);
		// Item 8 toggles editing, so its caption reads "Disable Editing" when the menu is raised
		// again.
		Unit.PopupDItems[8].Click();
		Click(g, TControl.WM_RBUTTONDOWN, 2, 4);
		Assert.Equal("Disable Editing", Unit.PopupDItems[8].Caption);

		Click(g, TControl.WM_RBUTTONDOWN, 3, 0);
		Unit.PopupHItems[0].Click();	// change ID
		Assert.Equal("C-2", ((TEdit)Forms.Screen.ActiveControl).Text);
		Type("Mass\r");
		Click(g, TControl.WM_RBUTTONDOWN, 0, 3);
		Unit.PopupHItems[0].Click();
		Type("Other\x1B");
		// Enter commits the edited name; Escape drops it, so row 3 keeps its default.
		Assert.Equal(("Mass", "R-3"), (Text(g.get_ColName(2)), Text(g.get_RowName(3))));

		Click(g, TControl.WM_RBUTTONDOWN, 0, 0);
		Type("my table\r");
		Assert.Equal("my table", g.Comment);

		// Virtual keys 39 (right) and 38 (up) move from grid cell (3, 2) to (4, 1), shown as data
		// "3:1".
		g.Perform(TControl.WM_KEYDOWN, 39, 0);
		g.Perform(TControl.WM_KEYDOWN, 38, 0);
		Assert.Equal("3:1", Shown(g, 0, 0).Text);
		g.AutoAdvance = true;
		Type("12,5\r");
		// OnSetEditText receives grid coordinates and the raw typed text, and AutoAdvance moves
		// down one row.
		Assert.Equal((12.5, "4,1=12,5", Sel(4, 2, 4, 2)), (g[3, 1], edited, g.Selection));
	}

	[Fact]
	public void DragAndShiftClickSelectTheRangeThatMarkAUses()
	{
		TNTabEd g = NewGrid();
		Click(g, TControl.WM_LBUTTONDOWN, 2, 1, 1);
		Click(g, TControl.WM_MOUSEMOVE, 3, 2, 1);
		// Key flag 1 means the left button is held, so the selection ends at the release cell; the
		// move after release changes nothing.
		Click(g, TControl.WM_LBUTTONUP, 4, 2);
		Click(g, TControl.WM_MOUSEMOVE, 4, 4);
		Assert.Equal(Sel(2, 1, 4, 2), g.Selection);
		Unit.PopupDItems[0][0].Click();	// mark A, range
		Assert.Equal(6, g.NrOfMarkedDataA());
		// Flags 5 add Shift, extending from the anchor (2, 1) to (3, 4).
		Click(g, TControl.WM_LBUTTONDOWN, 3, 4, 5);
		Assert.Equal(Sel(2, 1, 3, 4), g.Selection);
	}

	[Fact]
	public void NameEditorStartsAfreshOnItsSecondUse()
	{
		TNTabEd g = NewGrid();
		foreach (string name in new[] { "Third", "Last" })
		{
			Click(g, TControl.WM_RBUTTONDOWN, 0, 3);
			Unit.PopupHItems[0].Click();	// change ID
			Type(name + "\r");
		}
		// Had the earlier text stayed, "Last" would be added to it instead of replacing it.
		Assert.Equal("Last", Text(g.get_RowName(3)));
	}

	[Fact]
	public void ChangeAndSetupNotifications()
	{
		TNTabEd g = NewGrid();
		int changes = 0, setups = 0;
		g.OnChange += s => changes++;
		g.OnChangeSetup += s => setups++;
		g[1, 1] = 3;
		Assert.Equal(1, changes);
		Assert.Equal(0, setups);
		g.set_Precision(1, 2);
		g.AttribColVisible = true;
		g.set_ElemMarkedA(1, 1, true);
		// The precision, attribute visibility and mark changes each raise OnChangeSetup once; the
		// data write raises only OnChange.
		Assert.Equal(3, setups);
	}

	[Fact]
	public void EditionNoticeEntriesStillThrow()
	{
		TNTabEd g = NewGrid();
		Assert.Contains("TNTabEd.CellState", Assert.Throws<ESDLError>(() => g.set_CellState(1, 1, 0)).Message);
		Assert.Throws<ESDLError>(() => g.AssignAnotherDataMatrix(g.Data));
		Assert.Throws<ESDLError>(() => g.CopyContentsFrom(g));
		Assert.Throws<ESDLError>(() => g.SortCols(1, true, 1, 1, 3, 4, false));
		Assert.Throws<ESDLError>(() => g.SortRows(1, true, 1, 1, 3, 4, false));
		Assert.Throws<ESDLError>(() => g.FindColIndex(Name("C-1")));
		Assert.Throws<ESDLError>(() => g.FindRowIndex(Name("R-1")));
	}
}
