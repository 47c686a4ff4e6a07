// Stand-in for VCL.NET's Graphics unit, which cannot be had here. It replaces the renderer: a
// TCanvas draws no pixels; it keeps its pen, brush, font and pen position, and records each drawing
// call it receives, with the pen, brush and font in force, in Calls, so what was drawn can be read.
using System;
using System.Collections.Generic;

namespace Borland.Vcl
{
	/// <summary>A colour as $00BBGGRR; negative values are system colours.</summary>
	public enum TColor : int
	{
		clBlack = 0x000000,
		clRed = 0x0000FF,
		clWhite = 0xFFFFFF,
		clBtnFace = -16777201,
		clWindow = -16777211,
		clWindowText = -16777208
	}

	public enum TPenStyle { psSolid }

	public enum TPenMode { pmCopy, pmNot }

	public enum TBrushStyle { bsSolid, bsClear }

	[Flags]
	public enum TFontStyles { fsBold = 1 }

	public struct TPoint
	{
		public int X;
		public int Y;

		public TPoint(int X, int Y)
		{
			this.X = X;
			this.Y = Y;
		}
	}

	public struct TRect
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;

		public TRect(int Left, int Top, int Right, int Bottom)
		{
			this.Left = Left;
			this.Top = Top;
			this.Right = Right;
			this.Bottom = Bottom;
		}
	}

	public class TPen
	{
		public TColor Color = TColor.clBlack;
		public TPenStyle Style = TPenStyle.psSolid;
		public TPenMode Mode = TPenMode.pmCopy;
	}

	public class TBrush
	{
		TColor FColor = TColor.clWhite;
		public TBrushStyle Style = TBrushStyle.bsSolid;

		/// <summary>As in the VCL, setting a colour makes a clear brush solid again.</summary>
		public TColor Color
		{
			get { return FColor; }
			set
			{
				FColor = value;
				if (Style == TBrushStyle.bsClear)
					Style = TBrushStyle.bsSolid;
			}
		}
	}

	public class TFont
	{
		public TColor Color = TColor.clWindowText;
		public TFontStyles Style;
	}

	/// <summary>One drawing call that a canvas received, with the drawing tools in force then.</summary>
	public class TCanvasCall
	{
		public string Kind;
		public TRect Rect;
		public TPoint[] Points;
		public string Text;
		public TColor PenColor;
		public TColor BrushColor;
		public TBrushStyle BrushStyle;
		public TColor FontColor;
		public TFontStyles FontStyle;

		internal TCanvasCall Clone()
		{
			return (TCanvasCall)MemberwiseClone();
		}

		public override string ToString()
		{
			return Kind + "(" + Rect.Left + "," + Rect.Top + "," + Rect.Right + "," + Rect.Bottom + ")"
				+ (Text == null ? "" : " \"" + Text + "\"");
		}
	}

	public class TCanvas
	{
		public TPen Pen = new TPen();
		public TBrush Brush = new TBrush();
		public TFont Font = new TFont();
		public TPoint PenPos;
		/// <summary>Every drawing call received, oldest first.</summary>
		public readonly List<TCanvasCall> Calls = new List<TCanvasCall>();

		/// <summary>Each character counts this many pixels in TextWidth.</summary>
		public const int CharWidth = 7;

		TCanvasCall Record(string kind, int left, int top, int right, int bottom)
		{
			TCanvasCall call = new TCanvasCall();
			call.Kind = kind;
			call.Rect = new TRect(left, top, right, bottom);
			call.PenColor = Pen.Color;
			call.BrushColor = Brush.Color;
			call.BrushStyle = Brush.Style;
			call.FontColor = Font.Color;
			call.FontStyle = Font.Style;
			Calls.Add(call);
			return call;
		}

		public void MoveTo(int X, int Y)
		{
			PenPos = new TPoint(X, Y);
		}

		/// <summary>A line from the pen position to (X, Y), which is not drawn itself.</summary>
		public void LineTo(int X, int Y)
		{
			Record("LineTo", PenPos.X, PenPos.Y, X, Y);
			PenPos = new TPoint(X, Y);
		}

		public void Rectangle(int X1, int Y1, int X2, int Y2)
		{
			Record("Rectangle", X1, Y1, X2, Y2);
		}

		public void Ellipse(int X1, int Y1, int X2, int Y2)
		{
			Record("Ellipse", X1, Y1, X2, Y2);
		}

		public void Polygon(TPoint[] Points)
		{
			int left = int.MaxValue, top = int.MaxValue, right = int.MinValue, bottom = int.MinValue;
			foreach (TPoint p in Points)
			{
				left = Math.Min(left, p.X);
				top = Math.Min(top, p.Y);
				right = Math.Max(right, p.X);
				bottom = Math.Max(bottom, p.Y);
			}
			Record("Polygon", left, top, right, bottom).Points = (TPoint[])Points.Clone();
		}

		public void TextRect(TRect Rect, int X, int Y, string Text)
		{
			Record("TextRect", Rect.Left, Rect.Top, Rect.Right, Rect.Bottom).Text = Text;
		}

		public int TextWidth(string Text)
		{
			return CharWidth * (Text ?? "").Length;
		}

		/// <summary>
		/// Copies a bitmap onto this canvas at (X, Y): a Draw call, then the calls the bitmap's
		/// canvas received, moved by (X, Y).
		/// </summary>
		public void Draw(int X, int Y, TBitmap Graphic)
		{
			Record("Draw", X, Y, X + Graphic.Width, Y + Graphic.Height);
			foreach (TCanvasCall call in Graphic.Canvas.Calls)
			{
				TCanvasCall moved = call.Clone();
				moved.Rect = new TRect(call.Rect.Left + X, call.Rect.Top + Y, call.Rect.Right + X, call.Rect.Bottom + Y);
				Calls.Add(moved);
			}
		}
	}

	public class TBitmap
	{
		public int Width;
		public int Height;
		public readonly TCanvas Canvas = new TCanvas();

		/// <summary>Loads a bitmap kept as a manifest resource named baseName.resName.bmp in asm.</summary>
		public void LoadFromResourceName(string resName, string baseName, System.Reflection.Assembly asm,
			System.Globalization.CultureInfo culture)
		{
			using (System.IO.Stream s = asm.GetManifestResourceStream(baseName + "." + resName + ".bmp"))
			{
				if (s == null)
					throw new ArgumentException("Resource " + resName + " not found");
				byte[] header = new byte[26];
				s.ReadExactly(header, 0, header.Length);
				Width = BitConverter.ToInt32(header, 18);
				Height = Math.Abs(BitConverter.ToInt32(header, 22));
			}
		}

		public void Free()
		{
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Types
	{
		public static Borland.Vcl.TPoint Point(int X, int Y)
		{
			return new Borland.Vcl.TPoint(X, Y);
		}
	}

	public sealed partial class Graphics
	{
	}
}
