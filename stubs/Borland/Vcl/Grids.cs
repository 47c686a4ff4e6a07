// Stand-in for VCL.NET's Grids unit, which cannot be had here. TCustomGrid keeps the VCL's
// defaults (5 x 5 cells, one fixed row and column, columns 64 and rows 24 pixels, grid lines 1
// pixel), its geometry (cells laid out from the top left, visible while they start inside the
// control) and its selection rules (a current cell and an anchor, arrow keys, left clicks and
// drags move them). Paint, which Perform(WM_PAINT) runs, draws every visible cell through
// DrawCell; with goEditing an in-place editor takes the typed text and hands it to SetEditText
// when it closes.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
	[Flags]
	public enum TGridOptions
	{
		goFixedVertLine = 0x01,
		goFixedHorzLine = 0x02,
		goVertLine = 0x04,
		goHorzLine = 0x08,
		goRangeSelect = 0x10,
		goEditing = 0x400
	}

	[Flags]
	public enum TGridDrawState { gdSelected = 1, gdFocused = 2, gdFixed = 4 }

	public delegate void TGetEditEvent(object Sender, int ACol, int ARow, ref string Value);

	public delegate void TSetEditEvent(object Sender, int ACol, int ARow, string Value);

	public class EInvalidGridOperation : Exception
	{
		public EInvalidGridOperation(string message) : base(message)
		{
		}
	}

	/// <summary>The grid's editor: the keys it receives pass through the grid's KeyPress first.</summary>
	public class TInplaceEdit : TEdit
	{
		readonly TCustomGrid FGrid;

		public TInplaceEdit(TCustomGrid AOwner) : base(AOwner)
		{
			FGrid = AOwner;
			Parent = AOwner;
		}

		protected internal override void KeyPress(ref char Key)
		{
			FGrid.KeyPress(ref Key);
			if (Key == '\t' || Key == '\x1B' || Key == '\r')
				Key = '\0';
			if (Key != '\0')
				base.KeyPress(ref Key);
		}
	}

	public class TCustomGrid : TWinControl
	{
		const int VK_END = 35;
		const int VK_HOME = 36;
		const int VK_LEFT = 37;
		const int VK_UP = 38;
		const int VK_RIGHT = 39;
		const int VK_DOWN = 40;
		const TColor clHighlight = (TColor)(-16777203);
		const TColor clHighlightText = (TColor)(-16777202);

		readonly List<int> FColWidths = new List<int>();
		readonly List<int> FRowHeights = new List<int>();
		readonly TCanvas FCanvas = new TCanvas();
		int FFixedCols = 1;
		int FFixedRows = 1;
		int FDefaultColWidth = 64;
		int FDefaultRowHeight = 24;
		int FGridLineWidth = 1;
		TPoint FCurrent;
		TPoint FAnchor;
		bool FEditorMode;
		bool FSelecting;
		TInplaceEdit FInplaceEdit;
		int FInplaceCol = -1;
		int FInplaceRow = -1;
		public TColor FixedColor = TColor.clBtnFace;
		public TGridOptions Options = TGridOptions.goFixedVertLine | TGridOptions.goFixedHorzLine | TGridOptions.goVertLine
			| TGridOptions.goHorzLine | TGridOptions.goRangeSelect;

		public TCustomGrid(Component AOwner) : base(AOwner)
		{
			Color = TColor.clWindow;
			ChangeSize(5, 5);
			Width = 5 * FDefaultColWidth;
			Height = 5 * FDefaultRowHeight;
			Initialize();
		}

		public TCanvas Canvas
		{
			get { return FCanvas; }
		}

		public int ColCount
		{
			get { return FColWidths.Count; }
			set { ChangeSize(CountAboveFixed(value, ref FFixedCols), RowCount); }
		}

		public int RowCount
		{
			get { return FRowHeights.Count; }
			set { ChangeSize(ColCount, CountAboveFixed(value, ref FFixedRows)); }
		}

		/// <summary>A new count of columns or rows: at least 1, and the fixed ones become fewer.</summary>
		static int CountAboveFixed(int Count, ref int Fixed)
		{
			Count = Math.Max(Count, 1);
			Fixed = Math.Min(Fixed, Count - 1);
			return Count;
		}

		public int FixedCols
		{
			get { return FFixedCols; }
			set { SetFixed(ref FFixedCols, value, ColCount, "column"); }
		}

		public int FixedRows
		{
			get { return FFixedRows; }
			set { SetFixed(ref FFixedRows, value, RowCount, "row"); }
		}

		void SetFixed(ref int Fixed, int Value, int Count, string Kind)
		{
			if (Value < 0 || Value >= Count)
				throw new EInvalidGridOperation("Fixed " + Kind + " count must be less than " + Kind + " count");
			Fixed = Value;
			Initialize();
		}

		/// <summary>Setting it gives every column this width.</summary>
		public int DefaultColWidth
		{
			get { return FDefaultColWidth; }
			set { SetDefaultSize(FColWidths, ref FDefaultColWidth, value); }
		}

		/// <summary>Setting it gives every row this height.</summary>
		public int DefaultRowHeight
		{
			get { return FDefaultRowHeight; }
			set { SetDefaultSize(FRowHeights, ref FDefaultRowHeight, value); }
		}

		static void SetDefaultSize(List<int> sizes, ref int Default, int Value)
		{
			Default = Value;
			for (int i = 0; i < sizes.Count; i++)
				sizes[i] = Value;
		}

		public int get_ColWidths(int Index)
		{
			return Index < FColWidths.Count ? FColWidths[Index] : FDefaultColWidth;
		}

		public void set_ColWidths(int Index, int Value)
		{
			SetSize(FColWidths, Index, Value);
		}

		public int get_RowHeights(int Index)
		{
			return Index < FRowHeights.Count ? FRowHeights[Index] : FDefaultRowHeight;
		}

		public void set_RowHeights(int Index, int Value)
		{
			SetSize(FRowHeights, Index, Value);
		}

		static void SetSize(List<int> sizes, int Index, int Value)
		{
			if (Index >= sizes.Count)
				throw new EInvalidGridOperation("Grid index out of range");
			sizes[Index] = Value;
		}

		/// <summary>The selected range, from the anchor to the current cell, in grid cells.</summary>
		public TRect Selection
		{
			get
			{
				return new TRect(Math.Min(FAnchor.X, FCurrent.X), Math.Min(FAnchor.Y, FCurrent.Y),
					Math.Max(FAnchor.X, FCurrent.X), Math.Max(FAnchor.Y, FCurrent.Y));
			}
			set
			{
				FAnchor = new TPoint(value.Left, value.Top);
				FCurrent = new TPoint(value.Right, value.Bottom);
			}
		}

		/// <summary>Width of the cells drawn, up to the control's width.</summary>
		public int GridWidth
		{
			get { return Math.Min(Width, Extent(FColWidths, FColWidths.Count)); }
		}

		public int GridHeight
		{
			get { return Math.Min(Height, Extent(FRowHeights, FRowHeights.Count)); }
		}

		/// <summary>Pixels taken by the first Count columns or rows with their grid lines.</summary>
		int Extent(List<int> sizes, int Count)
		{
			int Result = 0;
			for (int i = 0; i < Count; i++)
				Result += sizes[i] + FGridLineWidth;
			return Result;
		}

		bool IsCellVisible(int ACol, int ARow)
		{
			return ACol >= 0 && ACol < ColCount && ARow >= 0 && ARow < RowCount
				&& Extent(FColWidths, ACol) < Width && Extent(FRowHeights, ARow) < Height;
		}

		/// <summary>The cell's rectangle without its grid lines; empty if the cell is not visible.</summary>
		public TRect CellRect(int ACol, int ARow)
		{
			if (!IsCellVisible(ACol, ARow))
				return new TRect();
			int left = Extent(FColWidths, ACol);
			int top = Extent(FRowHeights, ARow);
			return new TRect(left, top, left + FColWidths[ACol], top + FRowHeights[ARow]);
		}

		/// <summary>The cell under the point (X, Y), the grid line right or below it included; (-1, -1) outside.</summary>
		public TPoint MouseCoord(int X, int Y)
		{
			TPoint Result = new TPoint(LineAt(FColWidths, X, Width), LineAt(FRowHeights, Y, Height));
			if (Result.X < 0 || Result.Y < 0)
				Result = new TPoint(-1, -1);
			return Result;
		}

		int LineAt(List<int> sizes, int Pos, int Limit)
		{
			int start = 0;
			if (Pos < 0 || Pos >= Limit)
				return -1;
			for (int i = 0; i < sizes.Count; i++)
			{
				start += sizes[i] + FGridLineWidth;
				if (Pos < start)
					return i;
			}
			return -1;
		}

		void ChangeSize(int NewColCount, int NewRowCount)
		{
			Resize(FColWidths, NewColCount, FDefaultColWidth);
			Resize(FRowHeights, NewRowCount, FDefaultRowHeight);
			FCurrent = new TPoint(Math.Min(FCurrent.X, NewColCount - 1), Math.Min(FCurrent.Y, NewRowCount - 1));
			FAnchor = new TPoint(Math.Min(FAnchor.X, NewColCount - 1), Math.Min(FAnchor.Y, NewRowCount - 1));
		}

		static void Resize(List<int> sizes, int Count, int Default)
		{
			if (sizes.Count > Count)
				sizes.RemoveRange(Count, sizes.Count - Count);
			while (sizes.Count < Count)
				sizes.Add(Default);
		}

		/// <summary>The current cell and the anchor go to the first cell that is not fixed.</summary>
		void Initialize()
		{
			FCurrent = new TPoint(FFixedCols, FFixedRows);
			FAnchor = FCurrent;
		}

		/// <summary>Makes (ACol, ARow) the current cell; the anchor follows unless a range is extended.</summary>
		void MoveCurrent(int ACol, int ARow, bool MoveAnchor)
		{
			HideEditor();
			FCurrent = new TPoint(ACol, ARow);
			if (MoveAnchor || (Options & TGridOptions.goRangeSelect) == 0)
				FAnchor = FCurrent;
		}

		/// <summary>
		/// Draws every visible cell through DrawCell: fixed cells on FixedColor, selected cells
		/// (other than the focused one) in the highlight colours, the others on Color. The cell
		/// under an open editor is left to the editor.
		/// </summary>
		protected internal override void Paint()
		{
			TRect Sel = Selection;
			for (int r = 0; r < RowCount; r++)
			{
				for (int c = 0; c < ColCount; c++)
				{
					if (!IsCellVisible(c, r))
						continue;
					TGridDrawState DrawState = 0;
					FCanvas.Font.Color = Font.Color;
					FCanvas.Font.Style = Font.Style;
					if (c < FFixedCols || r < FFixedRows)
					{
						DrawState = TGridDrawState.gdFixed;
						FCanvas.Brush.Color = FixedColor;
					}
					else
					{
						if (c == FCurrent.X && r == FCurrent.Y && Focused())
							DrawState |= TGridDrawState.gdFocused;
						if (c >= Sel.Left && c <= Sel.Right && r >= Sel.Top && r <= Sel.Bottom)
							DrawState |= TGridDrawState.gdSelected;
						if (DrawState == TGridDrawState.gdSelected)
						{
							FCanvas.Brush.Color = clHighlight;
							FCanvas.Font.Color = clHighlightText;
						}
						else
							FCanvas.Brush.Color = Color;
						if ((DrawState & TGridDrawState.gdFocused) != 0 && FEditorMode)
							continue;
					}
					DrawCell(c, r, CellRect(c, r), DrawState);
				}
			}
		}

		protected internal virtual void DrawCell(int ACol, int ARow, TRect ARect, TGridDrawState AState)
		{
		}

		protected internal virtual string GetEditText(int ACol, int ARow)
		{
			return "";
		}

		protected internal virtual void SetEditText(int ACol, int ARow, string Value)
		{
		}

		/// <summary>Opens the in-place editor on the current cell, with GetEditText's text, when goEditing is on.</summary>
		public void ShowEditor()
		{
			if ((Options & TGridOptions.goEditing) == 0)
				return;
			if (FEditorMode)
			{
				FInplaceEdit.SetFocus();
				return;
			}
			if (FInplaceEdit == null)
				FInplaceEdit = new TInplaceEdit(this);
			FEditorMode = true;
			FInplaceCol = FCurrent.X;
			FInplaceRow = FCurrent.Y;
			TRect R = CellRect(FInplaceCol, FInplaceRow);
			FInplaceEdit.Left = R.Left;
			FInplaceEdit.Top = R.Top;
			FInplaceEdit.Width = R.Right - R.Left;
			FInplaceEdit.Height = R.Bottom - R.Top;
			FInplaceEdit.Text = GetEditText(FInplaceCol, FInplaceRow);
			FInplaceEdit.Show();
			FInplaceEdit.SetFocus();
		}

		/// <summary>Closes the in-place editor and hands its text to SetEditText.</summary>
		public void HideEditor()
		{
			if (!FEditorMode)
				return;
			FEditorMode = false;
			bool focused = FInplaceEdit.Focused();
			SetEditText(FInplaceCol, FInplaceRow, FInplaceEdit.Text);
			FInplaceEdit.Hide();
			FInplaceCol = -1;
			FInplaceRow = -1;
			if (focused)
				SetFocus();
		}

		/// <summary>With goEditing a typed character opens the editor and goes into it.</summary>
		protected override void DefaultHandler(int Msg, int WParam, ref TWMMouse Message)
		{
			if (Msg == WM_CHAR && (Options & TGridOptions.goEditing) != 0 && (WParam == 8 || WParam >= 32))
			{
				ShowEditor();
				FInplaceEdit.Perform(WM_CHAR, WParam, 0);
			}
			else
				base.DefaultHandler(Msg, WParam, ref Message);
		}

		/// <summary>Enter opens the editor, or closes it when it is open, and is consumed.</summary>
		protected internal override void KeyPress(ref char Key)
		{
			base.KeyPress(ref Key);
			if (Key == '\r')
			{
				if (FEditorMode)
					HideEditor();
				else
					ShowEditor();
				Key = '\0';
			}
		}

		/// <summary>Arrow keys move the current cell, Home and End to the first and last column; Shift extends the range.</summary>
		protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
		{
			base.KeyDown(ref Key, Shift);
			TPoint NewCurrent = FCurrent;
			switch (Key)
			{
				case VK_UP:
					NewCurrent.Y--;
					break;
				case VK_DOWN:
					NewCurrent.Y++;
					break;
				case VK_LEFT:
					NewCurrent.X--;
					break;
				case VK_RIGHT:
					NewCurrent.X++;
					break;
				case VK_HOME:
					NewCurrent.X = FFixedCols;
					break;
				case VK_END:
					NewCurrent.X = ColCount - 1;
					break;
			}
			NewCurrent.X = Math.Max(FFixedCols, Math.Min(NewCurrent.X, ColCount - 1));
			NewCurrent.Y = Math.Max(FFixedRows, Math.Min(NewCurrent.Y, RowCount - 1));
			if (NewCurrent.X != FCurrent.X || NewCurrent.Y != FCurrent.Y)
				MoveCurrent(NewCurrent.X, NewCurrent.Y, (Shift & TShiftState.ssShift) == 0);
		}

		/// <summary>
		/// The grid takes the focus; a left click on a cell that is not fixed makes it current, or
		/// opens the editor when it already is and goEditing is on.
		/// </summary>
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			SetFocus();
			if (Button == TMouseButton.mbLeft)
			{
				TPoint CellHit = MouseCoord(X, Y);
				if (CellHit.X >= FFixedCols && CellHit.Y >= FFixedRows)
				{
					if ((Options & TGridOptions.goEditing) != 0 && CellHit.X == FCurrent.X && CellHit.Y == FCurrent.Y)
						ShowEditor();
					else
					{
						MoveCurrent(CellHit.X, CellHit.Y, (Shift & TShiftState.ssShift) == 0);
						FSelecting = (Options & TGridOptions.goRangeSelect) != 0;
					}
				}
			}
			base.MouseDown(Button, Shift, X, Y);
		}

		/// <summary>While a left press selects, the range reaches from the anchor to the cell under the mouse.</summary>
		void ExtendSelection(int X, int Y)
		{
			TPoint CellHit = MouseCoord(X, Y);
			if (FSelecting && CellHit.X >= FFixedCols && CellHit.Y >= FFixedRows && (CellHit.X != FCurrent.X || CellHit.Y != FCurrent.Y))
				MoveCurrent(CellHit.X, CellHit.Y, false);
		}

		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			ExtendSelection(X, Y);
			base.MouseMove(Shift, X, Y);
		}

		/// <summary>The release ends the selection at the cell under the mouse.</summary>
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			ExtendSelection(X, Y);
			FSelecting = false;
			base.MouseUp(Button, Shift, X, Y);
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Grids
	{
	}
}
