/*
 * Provides numeric helpers for plotting: choosing the tick spacing and first tick for an axis
 * range, formatting numbers into fixed-width text, and measuring a point's angle from the x axis,
 * plus building a message string from byte tables. The static constructor fills the tables and
 * logarithm constants before any method runs. CalcScalePars depends on those constants, and strff
 * builds on FloatStr.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Globalization;

namespace ValroLia.Units
{
	public sealed class ValroLia
	{
		public const double defWidth = 10;
public const string GARLETORVersionInfo = "meter_r900_lighted";
public const bool IsLightEd = true;
public const ushort Release = 900;
		/// <summary>
		/// Each byte of LEMsg1 and LEMsg2 is used as a row index into this table, and only column 0
		/// is read.
		/// </summary>
		internal static byte[,] CTDcd;
		internal static byte[] LEMsg1;
		internal static byte[] LEMsg2;
		static ValroLia()
		{
			CTDcd = new byte[256, 2]; // decoding table placeholder
LEMsg1 = new byte[] {80, 132, 206, 85, 44, 175, 236, 247, 88, 203, 132, 52, 80, 230, 104, 74, 104, 195, 80, 132, 206, 34, 110, 90, 117, 170, 132, 44, 34, 110, 117, 122, 132, 34, 90, 44, 90, 247, 203, 85, 247, 45, 132, 12, 14, 122, 132, 44, 150, 34, 132, 43, 247, 132, 90, 247, 110, 13, 88, 44, 228, 132, 175, 220, 110, 188, 88, 44, 85, 85, 247, 188, 132, 44, 150, 34, 132, 90, 110, 132, 44, 175, 236, 220, 175, 110, 220, 228, 220, 132, 166, 175, 90, 247, 132, 13, 110, 132, 150, 188, 110, 150, 121, 132, 90, 247, 110, 34, 188, 90, 117, 43, 132, 220, 132, 44, 13, 117, 132, 247, 34, 132, 13, 44, 110, 88, 34, 132, 88, 247, 132, 90, 247, 110, 34, 110, 81, 104, 132, 34, 150, 176, 110, 12, 132, 44, 44, 88, 43, 132, 44, 150, 34, 132, 43, 247, 132, 13, 34, 110, 85, 110, 175, 132, 44, 150, 34, 132, 43, 247, 132, 44, 90, 247, 132, 13, 81, 44, 44, 188, 174, 44, 132, 85, 220, 88, 176, 247, 88, 203, 132, 88, 117, 247, 155};
LEMsg2 = new byte[] {21, 211, 90, 247, 110, 34, 220, 85, 88, 247, 43, 90, 110, 132, 44, 88, 247, 85, 132, 88, 247, 43, 132, 80, 85, 247, 188, 21, 88, 44, 176, 90, 110, 90, 150, 247, 175, 21, 121, 121, 121, 80, 44, 44, 13, 168, 132, 90, 247, 110, 34, 110, 81, 44, 132, 175, 220, 110, 188, 88, 44, 85, 85, 247, 188, 132, 44, 150, 34, 132, 44, 13, 220, 150, 188, 88, 117, 203, 132, 247, 34, 132, 44, 81, 110, 188, 44, 81, 132, 117, 247, 166, 132, 43, 110, 132, 166, 203, 203, 220, 150, 132, 44, 236, 132, 81, 175, 117, 247, 121, 132, 44, 121, 132, 52, 44, 13, 220, 188, 132, 166, 90, 220, 132, 90, 238, 132, 21, 211, 80, 13, 44, 88, 117, 34, 220, 44, 144, 132, 43, 247, 132, 90, 247, 13, 110, 88, 220, 203, 85, 247, 45, 80, 132, 188, 110, 203, 247, 34, 168, 132, 44, 175, 110, 43, 132, 203, 175, 44, 150, 132, 44, 150, 34, 132, 44, 44, 13, 132, 44, 13, 220, 44, 175, 203, 132, 90, 247, 110, 34, 110, 81, 104, 132, 34, 150, 176, 110, 12, 132, 44, 150, 34, 132, 43, 247, 132, 13, 90, 247, 110, 34, 188, 110, 88, 34, 13, 44, 88, 132, 44, 150, 34, 132, 90, 247, 132, 90, 247, 110, 34, 220, 85, 88, 247, 43, 90, 110, 132, 44, 88, 247, 85, 132, 88, 247, 144, 132, 21, 129, 80};
// Ln10 is ln 10, so Math.Log(y)/Ln10 is log10(y); Log10Of2 and Log10Of5 are log10 2 and log10 5,
// the thresholds for the 2 and 5 steps.
Ln10 = GARLETOR_univconst.Units.GARLETOR_univconst.uc_ln10;
Log10Of2 = 0.3010299956639812;
Log10Of5 = 0.6989700043360189;
InitUnit();
		}
		public static void  InitUnit(){}
		internal static string GetLightEdMsg(string RName)
		{
			int I;
string Result = "";

// Reads LEMsg1 from its 195th entry back to its first, so the table is stored in reverse order;
// after RName is appended, the first 251 entries of LEMsg2 are read the same way.
I = 195;
do {
Result = Result + (char)CTDcd[LEMsg1[I-1], 0];
I = I - 1;
} while (I != 0);
Result = Result + RName;
I = 251;
do {
Result = Result + (char)CTDcd[LEMsg2[I-1], 0];
I = I - 1;
} while (I != 0);
return Result;
		}
		internal static double Ln10;
internal static double Log10Of2;
internal static double Log10Of5;
		internal static void  CalcScalePars(int Ntick, double LowVal, double HighVal, ref double LowTick, ref double Distance, ref ushort Divi)
		{
			int direction;
double logStep;
double rawStep;
// Equal bounds give no usable step, so the tick sits on the value, the spacing is zero and one
// division is reported.
if (HighVal == LowVal)
{
LowTick = LowVal;
Distance = 0;
Divi = 1;
}
else
{
double fraction;
if (HighVal > LowVal)
{
direction = 1;
}
else
{
direction = -1;
}
// Picks a step of 1, 2 or 5 times a power of ten at or below range/Ntick. For example, 0..15 with
// 5 ticks gives rawStep 3 and fraction 0.477, so the step is 2 with Divi 4.
rawStep = (Math.Abs(HighVal - LowVal) / Ntick);
logStep = Math.Log(rawStep) / Ln10;
fraction = (logStep - Math.Truncate(logStep));
// Snaps log values within 1e-10 of an integer, so that rounding error does not push exact powers
// of ten into the wrong band.
if ((Math.Abs(fraction) < 1E-10) || (Math.Abs(fraction) > 0.9999999999))
{
fraction = 0;
logStep = Math.Round(logStep);
}
// For negative fractional logs, Truncate rounds toward zero; stepping down one and lifting fraction
// into 0..1 makes it a true floor.
if ((logStep < 0) && (fraction != 0))
{
logStep = (logStep - 1);
}
if (fraction < 0)
{
fraction = (fraction + 1);
}
if (fraction < (Log10Of2+1E-10))
{
logStep = Math.Truncate(logStep);
Divi = 5;
}
if (fraction < (Log10Of5+1E-10) && fraction >= (Log10Of2+1E-10))
{
logStep = (Math.Truncate(logStep)+Log10Of2);
Divi = 4;
}
if (fraction >= (Log10Of5+1E-10))
{
logStep = (Math.Truncate(logStep)+Log10Of5);
Divi = 5;
}
// Distance carries the sign of the range, so descending axes step downward.
Distance = (direction * Math.Exp(logStep * Ln10));
// Starts one step below the truncated multiple and walks forward until the tick is at or just past
// LowVal, within 0.001 of a step. For 0..7 with 5 ticks, Distance is 1 and LowTick goes from -1 to
// 0.
LowTick = (Distance*(Math.Truncate(((LowVal / Distance)))-1));
while (((direction * (LowVal-LowTick)) > (0.001*Math.Abs(Distance))))
{
LowTick = (LowTick + Distance);
}
}
		}
		private static string FloatStr(double Value, int Width, int Decimals)
		{
			string s;
// A negative Decimals selects scientific notation with Width-7 significant digits, kept within
// 2..18, and a four-digit exponent. Non-negative values get a leading space so that signs line up.
if (Decimals < 0)
{
int Digits = Width - 7;
if (Digits < 2)
{
Digits = 2;
}
if (Digits > 18)
{
Digits = 18;
}
s = Value.ToString("0." + new string('0', Digits - 1) + "E+0000", CultureInfo.InvariantCulture);
if (Value >= 0)
{
s = " " + s;
}
}
else {
s = Value.ToString("F" + Decimals.ToString(CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
}
return s.PadLeft(Width);
		}
		internal static string strff(double r, int FieldWidth, int DecP)
		{
			int I;
int J;
string s;
if (DecP == -2)
{
// Widens the field by two to make room for the exponent digits cut below.
s = FloatStr(r, Math.Abs(FieldWidth)+2, DecP);
 I = (2+(s.IndexOf('E')+1));
if ((s.Length-I) == (3))
{
if ((s[I-1]== '0') && (s[I+1-1]== '0'))
{
s = s.Remove(I-1, 2);
}
else {
s = s.Remove(I-1, 2);
 J = s.Length;
for (I = 1;I<=J;I++) {
s = s.Remove(I-1, 1).Insert(I-1, "*");
}
}
}
}
else {
s = FloatStr(r, Math.Abs(FieldWidth), DecP);
}
// A negative FieldWidth zero-pads: leading spaces become zeros and a minus sign moves to the
// front, so '   -1.50' becomes '-0001.50'.
if (FieldWidth < 0)
{
I = 1;
while (s[I-1] == ' ') {
s = s.Remove(I-1, 1).Insert(I-1, "0");
 I = (I+1);
};
if ((I <= s.Length) && (s[I-1] == '-'))
{
s = s.Remove(I-1, 1).Insert(I-1, "0");
s = s.Remove(0, 1).Insert(0, "-");
}
}
return s;
		}
		internal static double AngleToXAxis(double x, double y)
		{
			double Result = 0.0d;
// Returns the counterclockwise angle of (x, y) from the positive x axis in radians, within 0..2π.
// On the y axis, y<=0 (including the origin) gives 3π/2.
if (x == 0)
{
if (y > 0)
{
Result = Math.PI/2;
}
else {
Result = 3 * Math.PI/2;
}
}
else if (x < 0)
{
Result = Math.PI + Math.Atan(y/x);
}
else {
Result = Math.Atan(y/x);
}
// Atan covers only -π/2..π/2, so the x<0 case adds π and negative results wrap by 2π. For example,
// (1, -1) gives -π/4, which becomes 7π/4.
if (Result < 0)
{
Result = Result + 2 * Math.PI;
}
if (Result > (2 * Math.PI))
{
Result = Result - 2 * Math.PI;
}
return Result;
		}
	}
}
