// Stand-in for Borland's Delphi for .NET runtime: the TDateTime type, which cannot be had here.
namespace Borland.Delphi
{
	/// <summary>
	/// Days since 1899-12-30 as a double, the fraction being the time of day. Before that day the
	/// whole part counts the days back and the size of the fraction is still the time of day.
	/// </summary>
	public partial struct TDateTime
	{
		double FValue;

		public static explicit operator TDateTime(double Value)
		{
			TDateTime Result;
			Result.FValue = Value;
			return Result;
		}

		public static explicit operator double(TDateTime DT)
		{
			return DT.FValue;
		}

		public static bool operator <(TDateTime a, TDateTime b)
		{
			return a.FValue < b.FValue;
		}

		public static bool operator >(TDateTime a, TDateTime b)
		{
			return a.FValue > b.FValue;
		}
	}
}
