// Stand-in for VCL.NET's SysUtils date encoding and Delphi's TDateTime arithmetic, which cannot be
// had here.
using System;

namespace Borland.Delphi
{
	public partial struct TDateTime
	{
		public static TDateTime operator +(TDateTime a, TDateTime b)
		{
			return (TDateTime)((double)a + (double)b);
		}
	}
}

namespace Borland.Vcl
{
	/// <summary>A value that cannot be converted, such as a date that does not exist.</summary>
	public class EConvertError : Exception
	{
		public EConvertError(string Msg) : base(Msg)
		{
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		/// <summary>
		/// A two-digit year is taken to lie within the 100 years that start this many years before
		/// the current one; 0 puts it in the current century.
		/// </summary>
		public static int TwoDigitYearCenturyWindow = 50;

		public static int CurrentYear()
		{
			return DateTime.Now.Year;
		}

		/// <summary>The day as a TDateTime; an invalid date raises EConvertError.</summary>
		public static Borland.Delphi.TDateTime EncodeDate(ushort Year, ushort Month, ushort Day)
		{
			if (Year < 1 || Year > 9999 || Month < 1 || Month > 12 || Day < 1 || Day > DateTime.DaysInMonth(Year, Month))
				throw new Borland.Vcl.EConvertError("Invalid argument to date encode");
			return (Borland.Delphi.TDateTime)new DateTime(Year, Month, Day).ToOADate();
		}

		/// <summary>The time of day as a fraction of a day; an invalid time raises EConvertError.</summary>
		public static Borland.Delphi.TDateTime EncodeTime(ushort Hour, ushort Min, ushort Sec, ushort MSec)
		{
			if (Hour > 23 || Min > 59 || Sec > 59 || MSec > 999)
				throw new Borland.Vcl.EConvertError("Invalid argument to time encode");
			return (Borland.Delphi.TDateTime)((((Hour * 60 + Min) * 60 + Sec) * 1000 + MSec) / 86400000.0);
		}
	}
}
