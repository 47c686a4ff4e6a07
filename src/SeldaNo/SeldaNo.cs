/*
 * Holds display enums, small state structs and a mouse-over event signature, plus a static class
 * whose constructor fills three byte tables, forces its dependency units' class constructors in a
 * fixed order and then calls Initialize. Its working routine, ClipLineEndPointBox, pulls both ends
 * of a line inward to the edge of a box around each end, keeping the line's direction, with
 * CheckFinite and RoundToInt guarding its floating-point steps.
 */
using Borland.Delphi;
using Borland.Vcl;
using BelsaRel;
using GARLETOR_math1;
using EvreVel;
using GARLETOR_CData;
using System;
namespace SeldaNo
{
	[TUnitName("SeldaNo")]
	public enum TCGDispMode : byte
	{
		dmSkeleton,	// 0
		dmHeteroOnly,	// 1
		dmAllAtoms,	// 2
		dmNumbers,	// 3
	}
	[TUnitName("SeldaNo")]
	public enum TDirection : byte
	{
		diLeft,	// 0
		diTop,	// 1
		diRight,	// 2
		diBottom,	// 3
	}
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct DrawContext
	{
		public int deltax;
		public int deltay;
		public TCanvas Canvas;
	}
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct TabPointInfo
	{
		public int TabPoi;
	}
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct IdealDistanceInfo
	{
		public int IdealDist;
	}
	[TUnitName("SeldaNo")]
	public delegate void TMoveOverStructEvent(	object Sender,int ClosestAtom,double Dist,TShiftState Shift,double rMousePosX,double rMousePosY);
}
namespace SeldaNo.Units
{
	public sealed class SeldaNo
	{
		/// <summary>
		/// Distinct bit values, so bold, invert and italic can be combined with OR; vaNormal (0)
		/// means none is set.
		/// </summary>
		public const byte vaNormal = 0;
		public const byte vaBold = 1;
		public const byte vaInvert = 2;
		public const byte vaItalic = 4;
		public const global::System.String GARLETORVersionInfo = @"chemgrph_r900_lighted";
		public const bool IsLightEd = true;
		public const ushort Release = 900;
		/// <summary>
		/// One two-byte row for each of the 256 possible byte values.
		/// </summary>
		internal static byte[,] CharTable;
		internal static byte[] LEMsg1;
		internal static byte[] LEMsg2;
		/// <summary>
		/// Fills the tables first, then forces the listed units' class constructors in this order
		/// so their statics are ready before Initialize runs.
		/// </summary>
		static SeldaNo()
		{
			CharTable = new byte[256,2]; // DECODE_TABLE_PLACEHOLDER
			LEMsg1 = new byte[]{222,240,78,101,37,59,64,27,199,223,240,141,222,139,120,38,195,57,148,139,125,222,240,78,76,152,157,221,30,240,37,76,152,221,155,240,76,157,37,157,27,223,101,27,125,240,19,74,155,240,37,91,76,240,11,27,240,157,27,152,123,199,37,228,240,59,159,152,135,199,37,101,101,27,135,240,37,91,76,240,157,152,240,37,59,64,159,59,152,159,228,159,240,122,59,157,27,240,123,152,240,91,135,152,91,12,240,157,27,152,76,135,157,221,11,240,159,240,37,123,221,240,27,76,240,123,37,152,199,76,240,199,27,240,157,27,152,76,152,229,148,240,76,91,128,152,19,240,37,37,199,11,240,37,91,76,240,11,27,240,123,76,152,101,152,59,240,37,91,76,240,11,27,240,37,157,27,240,123,229,37,37,135,112,37,240,101,159,199,128,27,199,223,240,199,221,27,164};
			LEMsg2 = new byte[]{55,143,157,27,152,76,159,101,199,27,11,157,152,240,37,199,27,101,240,199,27,11,240,222,101,27,135,55,199,37,128,157,152,157,91,27,59,55,12,12,12,222,37,37,123,70,240,157,27,152,76,152,229,37,240,59,159,152,135,199,37,101,101,27,135,240,37,91,76,240,37,123,159,91,135,199,221,223,240,27,76,240,37,229,152,135,37,229,240,221,27,122,240,11,152,240,122,223,223,159,91,240,37,64,240,229,59,221,27,12,240,37,12,240,141,37,123,159,135,240,122,157,159,240,157,154,240,55,143,222,123,37,199,221,76,159,37,28,240,11,27,240,157,27,123,152,199,159,223,101,27,125,222,240,135,152,223,27,76,70,240,37,59,152,11,240,223,59,37,91,240,37,91,76,240,37,37,123,240,37,123,159,37,59,223,240,157,27,152,76,152,229,148,240,76,91,128,152,19,240,37,91,76,240,11,27,240,123,157,27,152,76,135,152,199,76,123,37,199,240,37,91,76,240,157,27,240,157,27,152,76,159,101,199,27,11,157,152,240,37,199,27,101,240,199,27,28,240,55,52,222};
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvreVel.Units.EvreVel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_univconst.Units.GARLETOR_univconst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_math1.Units.GARLETOR_math1).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_CData.Units.GARLETOR_CData).TypeHandle);
			Initialize();
		}
		/// <summary>
		/// Moves (x1,y1) and (x2,y2) toward each other along the line so each ends on the border of
		/// its box, with (dx1,dy1) and (dx2,dy2) as the box half-extents. Example: (0,0)-(100,50)
		/// with all half-extents 10 becomes (10,5)-(90,45).
		/// </summary>
		internal static void ClipLineEndPointBox(ref int x1,ref int y1,ref int x2,ref int y2,int dx1,int dy1,int dx2,int dy2)
		{
			// Flips signs so subtracting dx1/dy1 moves the first point toward the second and
			// dx2/dy2 moves the second toward the first; with x2 > x1, dx1 = 10 becomes -10 and x1
			// -= dx1 adds 10.
			if (x2 - x1 > 0)
				dx1 = -dx1;
			else
				dx2 = -dx2;
			if (y2 - y1 > 0)
				dy1 = -dy1;
			else
				dy2 = -dy2;
			// Vertical and horizontal lines shift only along their own axis, which also avoids
			// dividing by zero.
			if (x2 == x1)
			{
				y1 -= dy1;
				y2 -= dy2;
			}
			else if (y1 == y2)
			{
				x1 -= dx1;
				x2 -= dx2;
			}
			else if (dx1 != 0 || dy1 != 0 || dx2 != 0 || dy2 != 0)
			{
				double slope,offset;
				// Cross-multiplied steepness test: if |dy/dx| is at most |dy1/dx1| the line leaves
				// through a left or right side, so x moves by dx1 and y is recomputed on the line;
				// otherwise top or bottom, so y moves and x is recomputed.
				if (System.Math.Abs(dy1 * (x2 - x1)) >= System.Math.Abs(dx1 * (y2 - y1)))
				{
					slope = CheckFinite((double)(y2 - y1) / (x2 - x1));
					offset = CheckFinite(y1 - slope * x1);
					y1 = RoundToInt(slope * (x1 - dx1) + offset);
					x1 -= dx1;
				}
				else
				{
					slope = CheckFinite((double)(x2 - x1) / (y2 - y1));
					offset = CheckFinite(x1 - slope * y1);
					x1 = RoundToInt(slope * (y1 - dy1) + offset);
					y1 -= dy1;
				}
				// Uses the already moved first point, so this slope comes from the rounded new x1,
				// y1; if that point now shares the second's column or row, the second point is
				// left where it is.
				if (System.Math.Abs(dy2 * (x2 - x1)) >= System.Math.Abs(dx2 * (y2 - y1)))
				{
					if (x2 != x1)
					{
						slope = CheckFinite((double)(y2 - y1) / (x2 - x1));
						offset = CheckFinite(y2 - slope * x2);
						y2 = RoundToInt(slope * (x2 - dx2) + offset);
						x2 -= dx2;
					}
				}
				else if (y2 != y1)
				{
					slope = CheckFinite((double)(x2 - x1) / (y2 - y1));
					offset = CheckFinite(x2 - slope * y2);
					x2 = RoundToInt(slope * (y2 - dy2) + offset);
					y2 -= dy2;
				}
			}
		}
		/// <summary>
		/// Throws OverflowException for NaN or infinite slope or offset, so such a value never
		/// reaches rounding.
		/// </summary>
		private static double CheckFinite(double value)
		{
			if (double.IsNaN(value) || double.IsInfinity(value))
				throw new System.OverflowException();
			return value;
		}
		private static int RoundToInt(double value)
		{
			// Math.Round sends midpoints to even (2.5 gives 2); the checked cast to long throws
			// OverflowException outside long range before the value is narrowed to int.
			return (int)checked((long)System.Math.Round(value));
		}
		/// <summary>
		/// Called last by the static constructor, after every listed unit's class constructor has
		/// run.
		/// </summary>
		public static void Initialize()
		{}
	}
}
