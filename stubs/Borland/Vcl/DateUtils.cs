// Stand-in for VCL.NET's SysUtils.FormatDateTime, which cannot be had here. Month and day names are
// the English ones.
using System;
using System.Globalization;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>
		/// Formats DT by Delphi's date pattern letters: d, dd, ddd, dddd; m, mm, mmm, mmmm; yy,
		/// yyyy. Text in double or single quotes is copied as it stands, and so is any other
		/// character.
		/// </summary>
		public static string FormatDateTime(string Format, TDateTime DT)
		{
			DateTime date = DateTime.FromOADate((double)DT);
			DateTimeFormatInfo names = CultureInfo.InvariantCulture.DateTimeFormat;
			StringBuilder result = new StringBuilder();
			Format = Format ?? "";
			int i = 0;
			while (i < Format.Length)
			{
				char c = Format[i];
				if (c == '"' || c == '\'')
				{
					int end = Format.IndexOf(c, i + 1);
					if (end < 0)
						end = Format.Length;
					result.Append(Format, i + 1, end - i - 1);
					i = end + 1;
					continue;
				}
				char letter = char.ToLowerInvariant(c);
				int run = 1;
				if (letter == 'd' || letter == 'm' || letter == 'y')
					while (i + run < Format.Length && char.ToLowerInvariant(Format[i + run]) == letter)
						run++;
				if (letter == 'd')
				{
					if (run == 1)
						result.Append(date.Day);
					else if (run == 2)
						result.Append(date.Day.ToString("00"));
					else if (run == 3)
						result.Append(names.AbbreviatedDayNames[(int)date.DayOfWeek]);
					else
						result.Append(names.DayNames[(int)date.DayOfWeek]);
				}
				else if (letter == 'm')
				{
					if (run == 1)
						result.Append(date.Month);
					else if (run == 2)
						result.Append(date.Month.ToString("00"));
					else if (run == 3)
						result.Append(names.AbbreviatedMonthNames[date.Month - 1]);
					else
						result.Append(names.MonthNames[date.Month - 1]);
				}
				else if (letter == 'y')
				{
					if (run <= 2)
						result.Append((date.Year % 100).ToString("00"));
					else
						result.Append(date.Year.ToString("0000"));
				}
				else
					result.Append(c);
				i += run;
			}
			return result.ToString();
		}
	}
}
