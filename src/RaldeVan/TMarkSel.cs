/*
 * Draws a selectable grid of up to 48 markers, numbered 0 to 47, and turns mouse input into marker
 * picks. Paint builds the whole picture in an offscreen bitmap through DrawMarks, which also
 * recomputes the cell sizes and stores the centre of each visible marker in FMarkCoords. Mouse
 * move, click and double click read those centres to find the nearest visible marker. The hover
 * highlight is drawn straight onto the control's canvas by HiLite and undone by ResetLastHiLite,
 * so any repaint wipes it, and FLastHiLite records which cell holds it. Each property setter
 * checks its value, stores it and repaints at once.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using BelsaRel;

using BelsaRel.Units;

namespace RaldeVan
{
	public class TMarkSel : Borland.Vcl.TGraphicControl
	{
		internal const int WM_LBUTTONUP = 0x0202;
		internal const int WM_LBUTTONDBLCLK = 0x0203;

		internal TColor FColorBG;
		internal TColor FColorFG;
		internal TColor FColorSelFG;
		internal TColor FColorSelBG;
		/// <summary>
		/// Index of the selected marker, where -1 means none; the constructor starts it at -1.
		/// </summary>
		internal int FSelected;
		internal TFrameStyle FFrameStyle;
		/// <summary>
		/// Marker whose cell carries the hover highlight on screen; HiLite sets it and
		/// ResetLastHiLite restores that cell.
		/// </summary>
		internal int FLastHiLite;
		internal TColor FColorHiLite;
		internal TColor FColorHiSymb;
		internal int FNrCols;
		internal int FNrRows;
		/// <summary>
		/// Cell width and height, with margins of half a cell so that stored coordinates are cell
		/// centres; DrawMarks recomputes all four on every paint, so they hold no useful values
		/// before the first Paint.
		/// </summary>
		internal int FMarkMarginHorz;
		internal int FMarkMarginVert;
		internal int FMarkDistHorz;
		internal int FMarkDistVert;
		internal TMarkClickEvent FOnMarkClick;
		internal TMarkClickEvent FOnMarkDblClick;
		internal Borland.Vcl.TNotifyEvent FOnPaint;
		/// <summary>
		/// FMarkCoords[m, 0] and [m, 1] are the x and y of marker m's centre, without the 2-pixel
		/// offset that is added when drawing; entries of hidden markers keep stale values, which
		/// every loop skips by checking FMarkVis.
		/// </summary>
		internal bool[] FMarkVis = new bool[48];
		internal int[,] FMarkCoords = new int[48,2];

		/// <summary>
		/// An out-of-range index reads marker 0's flag instead of throwing, e.g. GetVis(50) returns
		/// FMarkVis[0].
		/// </summary>
		internal bool GetVis(int ix)
		{
			if (ix < 0) ix = 0;
			if (ix > 47) ix = 0;
			return FMarkVis[ix];
		}


		/// <summary>
		/// Index 0 and out-of-range indexes are ignored silently, so marker 0's visibility can't be
		/// changed here or through the indexer.
		/// </summary>
		internal void SetVis(int ix, bool Value)
		{
			if ((ix >= 1) && (ix <= 47))
			{
				FMarkVis[ix] = Value;
				Paint();
			}
		}


		/// <summary>
		/// A value equal to the current one or outside 1..47 is dropped without a repaint; the
		/// lower bound also keeps the divisions in DrawMarks off zero.
		/// </summary>
		internal void SetNrCols(int Value)
		{
			if ((Value != FNrCols) && (Value >= 1) && (Value <= 47))
			{
				FNrCols = Value;
				Paint();
			}
		}

		/// <summary>
		/// FNrRows only sets the cell height in DrawMarks; which row a marker lands in comes from
		/// FNrCols alone.
		/// </summary>
		internal void SetNrRows(int Value)
		{
			if ((Value != FNrRows) && (Value >= 1) && (Value <= 47))
			{
				FNrRows = Value;
				Paint();
			}
		}

		/// <summary>
		/// -1 clears the selection; visibility isn't checked, and a hidden selected marker simply
		/// shows no selection box.
		/// </summary>
		internal void SetSelected(int Value)
		{    
			if ((Value != FSelected) && (Value >= -1) && (Value <= 47))
			{
				FSelected = Value; 
				Paint();
			}
		}


		/// <summary>
		/// Like the other color setters, an unchanged value skips the full repaint.
		/// </summary>
		internal void SetColorBG(TColor Value)
		{
			if (Value != FColorBG)
			{
				FColorBG = Value; 
				Paint();
			}
		}


		internal void SetColorFG(TColor Value)
		{
			if (Value != FColorFG)
				{
				FColorFG = Value; 
					Paint();
			}
		}


		internal void SetColorSelBG(TColor Value)
		{
			if (Value != FColorSelBG)
			   {
				FColorSelBG = Value; 
					Paint();
			}
		}


		internal void SetColorSelFG(TColor Value)
		{
			if (Value != FColorSelFG)
				{
				FColorSelFG = Value; 
					Paint();
			}
		}


		internal void SetColorHilite(TColor Value)
		{
			if (Value != FColorHiLite)
			{
				FColorHiLite = Value; 
				Paint();
			}
		}


		internal void SetColorHiSymb(TColor Value)
		{
			if (Value != FColorHiSymb)
			{
				FColorHiSymb = Value; 
				Paint();
			}
		}


		internal void SetFrameStyle(TFrameStyle value)
		{
			if (value != FFrameStyle)
			{
				FFrameStyle = value; 
				Paint();
			}
		}


		/// <summary>
		/// Restores the highlighted cell the way DrawMarks painted it: the selection box in
		/// selection colors for the selected marker, or else a background-colored rectangle that
		/// erases the highlight, then the symbol in the matching pen. It draws on the control's
		/// canvas using FMarkCoords and the cell sizes from the last DrawMarks.
		/// </summary>
		internal void ResetLastHiLite()
		{
			if (FLastHiLite == FSelected)
			{
				Canvas.Pen.Color = FColorSelFG;
				Canvas.Brush.Color = FColorSelBG;
			}
			else
			{
				Canvas.Pen.Color = FColorBG;
				Canvas.Brush.Color = FColorBG;
			}
			// With 29-pixel cells and a centre at 43: xl = 2+43-14 = 31 and xr = 2+43+14 = 59, so
			// the rectangle spans 32 to 60, matching the selection box in DrawMarks.
			int xl = 2 + FMarkCoords[FLastHiLite, 0] - FMarkDistHorz / 2;
			int xr = 2 + FMarkCoords[FLastHiLite, 0] + FMarkDistHorz / 2;
			int yu = 2 + FMarkCoords[FLastHiLite, 1] - FMarkDistVert / 2;
			int yo = 2 + FMarkCoords[FLastHiLite, 1] + FMarkDistVert / 2;
			Canvas.Rectangle(xl + 1, yu + 1, xr + 1, yo + 1);

			if (FLastHiLite == FSelected)
			{
				Canvas.Pen.Color = FColorSelFG;
			}
			else
			{
				Canvas.Pen.Color = FColorFG;
			}
			// Nothing in this class hides marker 0, so it always takes slot 0, the top-left cell,
			// and its cross is drawn from fixed corner coordinates rather than from FMarkCoords.
			if (FLastHiLite == 0)
			{
				Canvas.MoveTo(4, 4);
				Canvas.LineTo(FMarkDistHorz + 1, FMarkDistVert + 1);
				Canvas.MoveTo(4, FMarkDistVert);
				Canvas.LineTo(FMarkDistHorz + 1, 3);
			}
			else
			{
				BelsaRel.Units.BelsaRel.DrawMarkOnCanvas(Canvas, (byte)FLastHiLite, 
					2 + FMarkCoords[FLastHiLite, 0], 2 + FMarkCoords[FLastHiLite, 1]);
			}
		}


		/// <summary>
		/// Stores ix in FLastHiLite first, so the next ResetLastHiLite knows which cell to restore.
		/// The fill is inset one pixel more at left and top and one less at right and bottom than
		/// the selection box, e.g. 33 to 59 against 32 to 60.
		/// </summary>
		internal void HiLite(int ix)
		{
			FLastHiLite = ix;
			Canvas.Pen.Color = FColorHiLite;
			Canvas.Brush.Color = FColorHiLite;
			int xl = 2 + FMarkCoords[ix, 0] - FMarkDistHorz / 2;
			int xr = 2 + FMarkCoords[ix, 0] + FMarkDistHorz / 2;
			int yu = 2 + FMarkCoords[ix, 1] - FMarkDistVert / 2;
			int yo = 2 + FMarkCoords[ix, 1] + FMarkDistVert / 2;
			Canvas.Rectangle(xl + 2, yu + 2, xr, yo);
			Canvas.Pen.Color = FColorHiSymb;
			if (ix == 0)
			{
				Canvas.MoveTo(4, 4);
				Canvas.LineTo(FMarkDistHorz + 1, FMarkDistVert + 1);
				Canvas.MoveTo(4, FMarkDistVert);
				Canvas.LineTo(FMarkDistHorz + 1, 3);
			}
			else
			{
				BelsaRel.Units.BelsaRel.DrawMarkOnCanvas(Canvas, (byte)ix, 
					2 + FMarkCoords[ix, 0], 2 + FMarkCoords[ix, 1]);
			}
		}

		/// <summary>
		/// Only a message with both coordinates at -1 is skipped. FSelected is set directly,
		/// bypassing SetSelected, so clicking the already selected marker still repaints.
		/// OnMarkClick runs before the repaint, so the handler sees the new selection while the
		/// screen shows the old one.
		/// </summary>
		[MessageMethod(WM_LBUTTONUP)]
public virtual void WMMarkClick(ref TWMMouse Msg)
		{
			base.WMLButtonUp(ref Msg);
			if ((Msg.XPos != -1) || (Msg.YPos != -1))
			{
				int delta, mark;
				double d, dmin;
				int nearest = 0;
				dmin = 10000000000.0;
				// Nearest visible centre by squared distance wins, and ties go to the lower index.
				// If no marker is visible, nearest stays 0.
				for (mark = 0;mark <= 47;mark++)
				{
					if (FMarkVis[mark])
					{
						delta = Msg.XPos-FMarkCoords[mark, 0];
						int dxSquared = delta*delta;
						delta = Msg.YPos-FMarkCoords[mark, 1];
						int dySquared = delta*delta;
						d = dxSquared+dySquared;
						if (d < dmin)
						{
							nearest = mark;
							dmin = d;
						}
					}
				}
				FSelected = nearest;
				if (FOnMarkClick != null)
									FOnMarkClick(this, Msg.XPos, Msg.YPos, nearest);
				// Paint must come before HiLite, because Paint overwrites the whole canvas and
				// would wipe a highlight drawn earlier.
				Paint();
				HiLite(nearest);
			}
		}

		/// <summary>
		/// Same nearest-marker search, selection and paint order as WMMarkClick, but fires
		/// OnMarkDblClick.
		/// </summary>
		[MessageMethod(WM_LBUTTONDBLCLK)]
public virtual void WMMarkDblClick(ref TWMMouse Msg)
		{
			base.WMLButtonDblClk(ref Msg);
			if ((Msg.XPos != -1) || (Msg.YPos != -1))
			{
				int delta, mark;
				double d, dmin;
				int nearest = 0;
				dmin = 10000000000.0;
				for (mark = 0;mark <= 47;mark++)
				{
					if (FMarkVis[mark])
					{
						delta = Msg.XPos-FMarkCoords[mark, 0];
						int dxSquared = delta*delta;
						delta = Msg.YPos-FMarkCoords[mark, 1];
						int dySquared = delta*delta;
						d = dxSquared+dySquared;
						if (d < dmin)
						{
							nearest = mark;
							dmin = d;
						}
					}
				}
				FSelected = nearest;
				if (FOnMarkDblClick != null)
									FOnMarkDblClick(this, Msg.XPos, Msg.YPos, nearest);
				Paint();
				HiLite(nearest);
			}
		}

		/// <summary>
		/// A fresh bitmap is built and copied in one Draw call on each paint, so the canvas
		/// receives the finished picture at once; this also removes any hover highlight, and
		/// OnPaint fires only after the copy.
		/// </summary>
		protected internal override void Paint()
		{
			TBitmap Bmp = new TBitmap();
			Bmp.Width = Width;
			Bmp.Height = Height;
			DrawMarks(ref Bmp);
			Canvas.Draw(0, 0, Bmp);
			Bmp.Free();
			if (FOnPaint != null)
									FOnPaint(this);
		}

		/// <summary>
		/// Runs on every move, but redraws only when the nearest visible marker changes, using the
		/// same search and tie rule as the click handlers.
		/// </summary>
		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);
			int delta, mark;
			double d, dmin;
			int nearest = 0;
			dmin = 10000000000.0;
			for (mark = 0;mark <= 47;mark++)
			{
				if (FMarkVis[mark])
				{
					delta = X-FMarkCoords[mark, 0];
					int dxSquared = delta*delta;
					delta = Y-FMarkCoords[mark, 1];
					int dySquared = delta*delta;
					d = dxSquared+dySquared;
					if (d < dmin)
					{
						nearest = mark;
						dmin = d;
					}
				}
			}
			if (nearest != FLastHiLite)
			{
				// A marker hidden since it was highlighted has no cell to restore.
				if (FMarkVis[FLastHiLite])
					ResetLastHiLite();
				HiLite(nearest);
				FLastHiLite = nearest;
			}
		}

		/// <summary>
		/// With the defaults (236 by 178, 8 by 6): DistHorz = (236-4)/8 = 29, DistVert = (178-4)/6
		/// = 29, margins 14. The visible marker in slot 9 gets col 1 and row 1, so its centre is
		/// (14+29, 14+29) = (43, 43).
		/// </summary>
		protected internal void DrawMarks(ref TBitmap bmp)
		{
			// The background fill must come first: cells that aren't selected get no rectangle of
			// their own.
			bmp.Canvas.Pen.Color = FColorBG;
			bmp.Canvas.Brush.Color = FColorBG;
			bmp.Canvas.Rectangle(0, 0, Width, Height);
			bmp.Canvas.Pen.Color = FColorFG;
			bmp.Canvas.Pen.Style = TPenStyle.psSolid;
			bmp.Canvas.Pen.Mode = TPenMode.pmCopy;
			FMarkDistHorz = (Width - 4) / FNrCols;
			FMarkDistVert = (Height - 4) / FNrRows;
			FMarkMarginHorz = FMarkDistHorz / 2;
			FMarkMarginVert = FMarkDistVert / 2;
			int mark;
			int nr = 0;
			for (mark = 0;mark <= 47;mark++)
			{
				if (FMarkVis[mark])
				{
					// nr counts only visible markers, which gives the cell slot. mark is the marker
					// index that is stored and drawn.
					int col = nr % FNrCols;
					int row = nr / FNrCols;
					FMarkCoords[mark, 0] = FMarkMarginHorz + col * FMarkDistHorz;
					FMarkCoords[mark, 1] = FMarkMarginVert + row * FMarkDistVert;
					// Only the selected marker gets a boxed cell; the others draw just the symbol
					// over the background.
					if (mark == FSelected)
					{
						bmp.Canvas.Pen.Color = FColorSelFG;
						bmp.Canvas.Brush.Color = FColorSelBG;
						int xl = 2 + FMarkCoords[FSelected, 0] - FMarkDistHorz / 2;
						int xr = 2 + FMarkCoords[FSelected, 0] + FMarkDistHorz / 2;
						int yu = 2 + FMarkCoords[FSelected, 1] - FMarkDistVert / 2;
						int yo = 2 + FMarkCoords[FSelected, 1] + FMarkDistVert / 2;
						bmp.Canvas.Rectangle(xl + 1, yu + 1, xr + 1, yo + 1);
					}
					else
					{
						bmp.Canvas.Pen.Color = FColorFG;
						bmp.Canvas.Brush.Color = FColorBG;
					}
					if (mark == 0)
					{
						bmp.Canvas.MoveTo(4, 4);
						bmp.Canvas.LineTo(FMarkDistHorz + 1, FMarkDistVert + 1);
						bmp.Canvas.MoveTo(4, FMarkDistVert);
						bmp.Canvas.LineTo(FMarkDistHorz + 1, 3);
					}
					else
					{
						BelsaRel.Units.BelsaRel.DrawMarkOnCanvas(bmp.Canvas, (byte)mark, 
							2 + FMarkCoords[mark, 0], 2 + FMarkCoords[mark, 1]);
					}
					nr++;
				}
			}
			// The frame is drawn last so that it lies over any cell reaching the edge.
			BelsaRel.Units.BelsaRel.DrawFrame(bmp.Canvas, FFrameStyle, 0, 0, Width - 1, Height - 1,
				TColor.clWhite, (TColor)(0xC0C0C0), (TColor)(0x808080), TColor.clBlack, FColorFG);
		}

		/// <summary>
		/// The default 8 by 6 grid gives 48 cells, one for each marker, and every marker starts
		/// visible.
		/// </summary>
		public TMarkSel(Component AOwner) : base(AOwner)
		{
			Height = 178;
			Width = 236;
			FNrCols = 8;
			FNrRows = 6;
			FSelected = -1;
			FColorSelFG = (TColor)0x800000;
			FColorSelBG = TColor.clWhite;
			FColorFG = TColor.clBlack;
			FColorBG = TColor.clBtnFace;
			FFrameStyle = TFrameStyle.fsInset;
			FOnMarkClick = null;
			FLastHiLite = 0;
			FColorHiLite = TColor.clRed;
			FColorHiSymb = TColor.clWhite;
			for (int i = 0; i <= 47; i++)
				FMarkVis[i] = true;
		}

		/// <summary>
		/// Exposed as MarkVisible and hidden from the designer; reads clamp through GetVis and
		/// writes go through SetVis.
		/// </summary>
		[IndexerName("MarkVisible")]
        [Browsable(false)]
        public bool this[int ix]
		{
			get { return GetVis(ix); }
			set { SetVis(ix, value); }
		}


		/// <summary>
		/// Starts at 1, so marker 0 stays visible; FSelected isn't reset.
		/// </summary>
		public void HideAllMarks()
		{
			for (int i = 1; i <= 47; i++)
				FMarkVis[i] = false;
			Paint();
		}

		public void ShowAllMarks()
		{
			for (int i = 1; i <= 47; i++)
				FMarkVis[i] = true;
			Paint();
		}

		/// <summary>
		/// These members republish inherited ones unchanged, only adding designer attributes or,
		/// further down, synchronized accessors.
		/// </summary>
		[DefaultValue(TAlign.alNone)]
        [Browsable(true)]
        public new TAlign Align
		{
			get { return base.Align; }
			set { base.Align = value; }
		}

		[DefaultValue(true)]
        [Browsable(true)]
        public new bool ParentShowHint
		{
			get { return base.ParentShowHint; }
			set { base.ParentShowHint = value; }
		}

		public new bool ShowHint
		{
			get { return base.ShowHint; }
			set { base.ShowHint = value; }
		}

		public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}

		public new bool Visible
		{
			get { return base.Visible; }
			set { base.Visible = value; }
		}

		public new bool stored_Visible()
		{
			return base.stored_Visible();
		}


		[Browsable(true)]
        public int NrOfColumns
		{
			get { return FNrCols; }
			set { SetNrCols(value); }
		}


		[Browsable(true)]
        public int NrOfRows
		{
			get { return FNrRows; }
			set { SetNrRows(value); }
		}


		[Browsable(true)]
        public TColor ColorBackGnd
		{
			get { return FColorBG; }
			set { SetColorBG(value); }
		}


		[Browsable(true)]
        public TColor ColorMarks
		{
			get { return FColorFG; }
			set { SetColorFG(value); }
		}


		[Browsable(true)]
        public TColor ColorHiLiteBG
		{
			get { return FColorHiLite; }
			set { SetColorHilite(value); }
		}


		[Browsable(true)]
        public TColor ColorHiLiteSymbol
		{
			get { return FColorHiSymb; }
			set { SetColorHiSymb(value); }
		}


		[Browsable(true)]
        public TColor ColorSelBG
		{
			get { return FColorSelBG; }
			set { SetColorSelBG(value); }
		}


		[Browsable(true)]
        public TColor ColorSelFG
		{
			get { return FColorSelFG; }
			set { SetColorSelFG(value); }
		}


		[Browsable(true)]
        public TFrameStyle FrameStyle
		{
			get { return FFrameStyle; }
			set { SetFrameStyle(value); }
		}


		/// <summary>
		/// Reading returns -1 while nothing is selected.
		/// </summary>
		[Browsable(true)]
        public int Selected
		{
			get { return FSelected; }
			set { SetSelected(value); }
		}

		public new Borland.Vcl.TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnClick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnClick = value; }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}

		public new Borland.Vcl.TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnDblClick; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnDblClick = value; }
		}

		public new Borland.Vcl.TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseDown; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseDown = value; }
		}

		public new Borland.Vcl.TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseMove; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseMove = value; }
		}

		public new Borland.Vcl.TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			get { return base.OnMouseUp; }
			[MethodImpl(MethodImplOptions.Synchronized)]
			set { base.OnMouseUp = value; }
		}

		/// <summary>
		/// Holds one handler only: add replaces any earlier handler, and remove clears it only when
		/// given that same handler.
		/// </summary>
		public event TMarkClickEvent OnMarkClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnMarkClick(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnMarkClick() == (object)value) set_OnMarkClick(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMarkClickEvent get_OnMarkClick()
        {
			return FOnMarkClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMarkClick(TMarkClickEvent Value)
		{
			FOnMarkClick = Value; 
		}

		public event TMarkClickEvent OnMarkDblClick
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnMarkDblClick(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnMarkDblClick() == (object)value) set_OnMarkDblClick(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TMarkClickEvent get_OnMarkDblClick()
		{
			return FOnMarkDblClick;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnMarkDblClick(TMarkClickEvent Value)
		{
			FOnMarkDblClick = Value; 
		}

		public event Borland.Vcl.TNotifyEvent OnPaint
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnPaint(value); }
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove { if ((object)get_OnPaint() == (object)value) set_OnPaint(null); }
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnPaint()
		{
			return FOnPaint;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPaint(Borland.Vcl.TNotifyEvent Value)
		{
			FOnPaint = Value; 
		}

	}
	// TMarkSel




}  // RaldeVan
