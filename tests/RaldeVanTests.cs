using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Borland.Vcl;
using RaldeVan;
using Xunit;

public class RaldeVanTests
{
	const int WM_PAINT = 0x000F, WM_MOUSEMOVE = 0x0200, WM_LBUTTONUP = 0x0202, WM_LBUTTONDBLCLK = 0x0203;

	static int At(int X, int Y)
	{
		return X | (Y << 16);
	}

	/// <summary>The centre of cell (col, row) as the default 236 x 178 picker with 8 x 6 cells hit-tests it.</summary>
	static int Cell(int col, int row)
	{
		return At(14 + 29 * col, 14 + 29 * row);
	}

	[Fact]
	public void PaintsVisibleMarksInCellsAndFrame()
	{
		TMarkSel sel = new TMarkSel(null);
		int painted = 0;
		sel.OnPaint += s => painted++;
		sel.NrOfColumns = 4;
		sel.NrOfRows = 2;
		sel.HideAllMarks();
		sel[5] = true;
		sel[6] = true;
		sel.Canvas.Calls.Clear();
		sel.Perform(WM_PAINT, 0, 0);
		// Each of the five changes above repainted, and so did WM_PAINT.
		Assert.Equal(6, painted);
		List<TCanvasCall> calls = sel.Canvas.Calls;
		Assert.Equal("Draw", calls[0].Kind);
		// Cells are (236-4)/4 = 58 by (178-4)/2 = 87; marks 0, 5, 6 fill slots 0, 1, 2 of row 0.
		TCanvasCall cross = calls.First(c => c.Kind == "LineTo");
		Assert.Equal(new TRect(4, 4, 59, 88), cross.Rect);
		TCanvasCall mark6 = calls.First(c => c.Kind == "Rectangle" && c.Rect.Left == 2 + 29 + 2 * 58 - 3);
		Assert.Equal(new TRect(144, 42, 151, 49), mark6.Rect);
		Assert.Equal(TColor.clBlack, mark6.PenColor);
		// The inset frame ends the picture: its last line is the bottom edge of the inner ring.
		TCanvasCall last = calls[calls.Count - 1];
		Assert.Equal(new TRect(234, 176, 0, 176), last.Rect);
		Assert.Equal((TColor)0xC0C0C0, last.PenColor);
	}

	[Fact]
	public void ClickAndDoubleClickPickNearestVisibleMark()
	{
		TMarkSel sel = new TMarkSel(null);
		List<int> clicked = new List<int>(), dblClicked = new List<int>();
		int plainClicks = 0;
		sel.OnMarkClick += (s, x, y, mark) => clicked.Add(mark);
		sel.OnMarkDblClick += (s, x, y, mark) => dblClicked.Add(mark);
		sel.OnClick = s => plainClicks++;
		sel.Perform(WM_PAINT, 0, 0);
		sel.Perform(WM_LBUTTONUP, 0, Cell(3, 1) + 3);
		Assert.Equal(11, sel.Selected);
		sel[11] = false;
		sel.Perform(WM_PAINT, 0, 0);
		sel.Perform(WM_LBUTTONDBLCLK, 0, Cell(3, 1));
		Assert.Equal(12, sel.Selected);
		sel.HideAllMarks();
		sel.Perform(WM_LBUTTONUP, 0, Cell(7, 5));
		sel.ShowAllMarks();
		sel.Perform(WM_LBUTTONUP, 0, Cell(7, 5));
		Assert.Equal(new[] { 11, 0, 47 }, clicked);
		Assert.Equal(new[] { 12 }, dblClicked);
		Assert.Equal(3, plainClicks);
		sel.Selected = 20;
		Assert.Equal(20, sel.Selected);
		sel.Selected = 48;
		Assert.Equal(20, sel.Selected);
	}

	[Fact]
	public void MouseMoveHighlightsNearestMark()
	{
		TMarkSel sel = new TMarkSel(null);
		sel.Perform(WM_PAINT, 0, 0);
		sel.Canvas.Calls.Clear();
		sel.Perform(WM_MOUSEMOVE, 0, Cell(1, 0));
		// Cell 0 is restored, then mark 1 is drawn on a highlight box in ColorHiLiteSymbol.
		TCanvasCall box = sel.Canvas.Calls.Last(c => c.Kind == "Rectangle" && c.BrushColor == sel.ColorHiLiteBG);
		Assert.Equal(new TRect(33, 4, 59, 30), box.Rect);
		Assert.Equal(sel.ColorHiLiteSymbol, sel.Canvas.Calls[sel.Canvas.Calls.Count - 1].PenColor);
		int count = sel.Canvas.Calls.Count;
		sel.Perform(WM_MOUSEMOVE, 0, Cell(1, 0) + 2);
		Assert.Equal(count, sel.Canvas.Calls.Count);
	}

	[Fact]
	public void ChecksReportListHeaderInFileAndStream()
	{
		string header = "<?xml version=\"1.0\"?>\r\n<RepList sdlcsuite id=\" Parts \">\r\n<numcols>2</numcols>\r\n";
		string dir = Path.Combine(Path.GetTempPath(), "RaldeVanTests" + Guid.NewGuid().ToString("N"));
		Directory.CreateDirectory(dir);
		try
		{
			string list = Path.Combine(dir, "parts.xml"), other = Path.Combine(dir, "other.xml");
			File.WriteAllText(list, header);
			File.WriteAllText(other, "<replist id=\"parts\">\r\n");
			Assert.True(NorsaRen.Units.NorsaRen.CheckIfValidReplist(list, "PARTS"));
			Assert.True(NorsaRen.Units.NorsaRen.CheckIfValidReplist(list, ""));
			Assert.False(NorsaRen.Units.NorsaRen.CheckIfValidReplist(list, "tools"));
			Assert.False(NorsaRen.Units.NorsaRen.CheckIfValidReplist(other, ""));
		}
		finally
		{
			Directory.Delete(dir, true);
		}
		Func<string, string, bool> inStream = (text, id) =>
		{
			TMemoryStream stream = new TMemoryStream();
			byte[] bytes = System.Text.Encoding.Latin1.GetBytes(text);
			stream.Write(bytes, bytes.Length);
			stream.Position = 0;
			return NorsaRen.Units.NorsaRen.CheckIfValidReplist(stream, id);
		};
		Assert.True(inStream(header, "parts"));
		Assert.True(inStream("<replist sdlcsuite>", ""));
		Assert.False(inStream(header, "tools"));
		Assert.False(inStream("<numcols>2</numcols>\n", ""));
	}

	static (double Date, int Error) ScanDateTime(string text, string format)
	{
		object[] args = { text, format, BelsaRel.TLanguage.lgEnglish, 0 };
		object result = typeof(NorsaRen.Units.NorsaRen).GetMethod("ScanDateTime", System.Reflection.BindingFlags.NonPublic
			| System.Reflection.BindingFlags.Static).Invoke(null, args);
		return ((double)(Borland.Delphi.TDateTime)result, (int)args[3]);
	}

	[Fact]
	public void ScanDateTimeReadsAClosingLiteralAndRejectsABadTwoDigitYear()
	{
		double christmas = (double)Borland.Vcl.Units.SysUtils.EncodeDate(2020, 12, 24) + 18.0 / 24;
		Assert.Equal((christmas, 0), ScanDateTime("24.12.2020 18 Uhr", "dd.MM.yyyy HH' Uhr'"));
		Assert.Equal((0.0, -3), ScanDateTime("ab-12-24", "yy-MM-dd"));
	}
}
