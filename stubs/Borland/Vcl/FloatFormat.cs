// Stand-in for VCL.NET's SysUtils.FloatToStrF, which cannot be had here.
using System;
using System.Globalization;

namespace Borland.Vcl
{
	public enum TFloatFormat { ffGeneral }
}

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>
		/// Delphi's FloatToStrF for ffGeneral: Value rounded to Precision significant digits,
		/// trailing zeros dropped. Fixed point while the digits before the point are no more than
		/// Precision and the value is at least 0.00001; else d.dddE-x, the exponent having at
		/// least Digits (0 to 4) digits and a sign only when negative.
		/// </summary>
		public static string FloatToStrF(double Value, Borland.Vcl.TFloatFormat Format, int Precision, int Digits)
		{
			if (double.IsNaN(Value))
				return "NAN";
			if (double.IsInfinity(Value))
				return Value > 0 ? "INF" : "-INF";
			if (Format != Borland.Vcl.TFloatFormat.ffGeneral)
				throw new NotSupportedException("FloatToStrF: only ffGeneral");
			Precision = global::System.Math.Max(1, global::System.Math.Min(Precision, 17));
			Digits = global::System.Math.Max(0, global::System.Math.Min(Digits, 4));
			if (Value == 0)
				return "0";
			string e = global::System.Math.Abs(Value).ToString("E" + (Precision - 1), CultureInfo.InvariantCulture);
			int ePos = e.IndexOf('E');
			string mantissa = e.Substring(0, ePos).Replace(".", "").TrimEnd('0');
			int exponent = int.Parse(e.Substring(ePos + 1), CultureInfo.InvariantCulture);
			string sign = Value < 0 ? "-" : "";
			if (exponent < Precision && global::System.Math.Abs(Value) >= 0.00001)
			{
				if (exponent < 0)
					return sign + "0." + new string('0', -exponent - 1) + mantissa;
				if (mantissa.Length <= exponent + 1)
					return sign + mantissa + new string('0', exponent + 1 - mantissa.Length);
				return sign + mantissa.Substring(0, exponent + 1) + "." + mantissa.Substring(exponent + 1);
			}
			string text = mantissa.Length > 1 ? mantissa.Substring(0, 1) + "." + mantissa.Substring(1) : mantissa;
			return sign + text + "E" + (exponent < 0 ? "-" : "")
				+ global::System.Math.Abs(exponent).ToString(new string('0', global::System.Math.Max(Digits, 1)), CultureInfo.InvariantCulture);
		}
	}
}
