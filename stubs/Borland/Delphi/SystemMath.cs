// Stand-in for Borland's Delphi for .NET runtime: the System unit's arithmetic routines and the
// Math unit's ArcTan2.
namespace Borland.Delphi.Units
{
	public sealed partial class System
	{
		/// <summary>The fractional part, with the sign of x.</summary>
		public static double Frac(double x)
		{
			return x - global::System.Math.Truncate(x);
		}

		public static double Ln(double x)
		{
			return global::System.Math.Log(x);
		}

		public static double Exp(double x)
		{
			return global::System.Math.Exp(x);
		}

		public static double Sqrt(double x)
		{
			return global::System.Math.Sqrt(x);
		}

		public static double Sin(double x)
		{
			return global::System.Math.Sin(x);
		}

		public static double Cos(double x)
		{
			return global::System.Math.Cos(x);
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Math
	{
		public static double ArcTan2(double Y, double X)
		{
			return global::System.Math.Atan2(Y, X);
		}
	}
}
