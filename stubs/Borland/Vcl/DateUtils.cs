// Stand-in for VCL.NET's SysUtils.FormatDateTime, which cannot be had here. Month names are the
// English ones.
using System;
using System.Globalization;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>
		/// Formats DT by the date patterns that MideVio passes: dd; mm, mmm; yy, yyyy. Text in double
		/// or single quotes is copied as it stands, and so is any other character.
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
					result.Append(date.Day.ToString("00"));
				else if (letter == 'm')
					result.Append(run == 3 ? names.AbbreviatedMonthNames[date.Month - 1] : date.Month.ToString("00"));
				else if (letter == 'y')
					result.Append(run <= 2 ? (date.Year % 100).ToString("00") : date.Year.ToString("0000"));
				else
					result.Append(c);
				i += run;
			}
			return result.ToString();
		}
	}
}
