// Stand-in for VCL.NET's SysUtils unit (its locale settings), which cannot be had here.
using System.Globalization;

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>The decimal separator in force, taken from the current culture at start.</summary>
		public static string DecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
	}
}
