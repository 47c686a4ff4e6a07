using System;
using Borland.Vcl;

namespace BelsaRel.Units
{
	public sealed class BelsaRel
	{
		/// <summary>
		/// Draws marker symbol Mark (1..47) centred at (X, Y) in the pen colour. Mark 1 is a dot,
		/// 2 to 5 are a small and a large '+', then a small and a large 'x'. From 6 on, seven
		/// outlines (square, circle, triangles pointing up, down, left and right, diamond) come
		/// open (filled with the brush), then filled with the pen colour, in three sizes.
		/// Other values draw nothing.
		/// </summary>
		public static void DrawMarkOnCanvas(TCanvas Canvas, byte Mark, int X, int Y)
		{
			TColor brushColor = Canvas.Brush.Color;
			if (Mark == 1)
			{
				Canvas.Brush.Color = Canvas.Pen.Color;
				Canvas.Rectangle(X - 1, Y - 1, X + 2, Y + 2);
			}
			else if (Mark >= 2 && Mark <= 5)
			{
				int r = (Mark % 2 == 0) ? 3 : 6;
				if (Mark <= 3)
				{
					Canvas.MoveTo(X - r, Y);
					Canvas.LineTo(X + r + 1, Y);
					Canvas.MoveTo(X, Y - r);
					Canvas.LineTo(X, Y + r + 1);
				}
				else
				{
					Canvas.MoveTo(X - r, Y - r);
					Canvas.LineTo(X + r + 1, Y + r + 1);
					Canvas.MoveTo(X - r, Y + r);
					Canvas.LineTo(X + r + 1, Y - r - 1);
				}
			}
			else if (Mark >= 6 && Mark <= 47)
			{
				int shape = (Mark - 6) % 7;
				if ((Mark - 6) / 7 % 2 == 1)
					Canvas.Brush.Color = Canvas.Pen.Color;
				int r = 3 + 2 * ((Mark - 6) / 14);
				switch (shape)
				{
					case 0:
						Canvas.Rectangle(X - r, Y - r, X + r + 1, Y + r + 1);
						break;
					case 1:
						Canvas.Ellipse(X - r, Y - r, X + r + 1, Y + r + 1);
						break;
					case 2:
						Canvas.Polygon(new TPoint[] { new TPoint(X, Y - r), new TPoint(X + r, Y + r), new TPoint(X - r, Y + r) });
						break;
					case 3:
						Canvas.Polygon(new TPoint[] { new TPoint(X, Y + r), new TPoint(X - r, Y - r), new TPoint(X + r, Y - r) });
						break;
					case 4:
						Canvas.Polygon(new TPoint[] { new TPoint(X - r, Y), new TPoint(X + r, Y - r), new TPoint(X + r, Y + r) });
						break;
					case 5:
						Canvas.Polygon(new TPoint[] { new TPoint(X + r, Y), new TPoint(X - r, Y + r), new TPoint(X - r, Y - r) });
						break;
					default:
						Canvas.Polygon(new TPoint[] { new TPoint(X, Y - r), new TPoint(X + r, Y), new TPoint(X, Y + r), new TPoint(X - r, Y) });
						break;
				}
			}
			Canvas.Brush.Color = brushColor;
		}

		/// <summary>
		/// Draws a frame whose outer edge is the rectangle Left..Right, Top..Bottom, both ends
		/// included. fsInset gives a sunken edge: cShadow on the outer top and left lines, cDark
		/// on the inner ones, cHilight on the outer bottom and right lines, cLight on the inner
		/// ones. The pen colour is restored afterwards.
		/// </summary>
		public static void DrawFrame(TCanvas Canvas, TFrameStyle Style, int Left, int Top, int Right, int Bottom,
			TColor cHilight, TColor cLight, TColor cShadow, TColor cDark, TColor cFlat)
		{
			TColor penColor = Canvas.Pen.Color;
			if (Style == TFrameStyle.fsInset)
			{
				DrawEdge(Canvas, Left, Top, Right, Bottom, cShadow, cHilight);
				DrawEdge(Canvas, Left + 1, Top + 1, Right - 1, Bottom - 1, cDark, cLight);
			}
			Canvas.Pen.Color = penColor;
		}

		/// <summary>One ring of a frame: the top and left lines in cTopLeft, the others in cBottomRight.</summary>
		static void DrawEdge(TCanvas Canvas, int Left, int Top, int Right, int Bottom, TColor cTopLeft, TColor cBottomRight)
		{
			Canvas.Pen.Color = cTopLeft;
			Canvas.MoveTo(Left, Bottom);
			Canvas.LineTo(Left, Top);
			Canvas.LineTo(Right, Top);
			Canvas.Pen.Color = cBottomRight;
			Canvas.LineTo(Right, Bottom);
			Canvas.LineTo(Left - 1, Bottom);
		}
	}
}
