using System;

namespace GARLETOR_math1.Units
{
	public sealed class GARLETOR_math1
	{
		/// <summary>Swaps the values of a and b.</summary>
		public static void ExChange(ref int a, ref int b)
		{
			int t = a;
			a = b;
			b = t;
		}

		/// <summary>Swaps the values of a and b.</summary>
		public static void ExChange(ref double a, ref double b)
		{
			double t = a;
			a = b;
			b = t;
		}

		/// <summary>Sorts Data in place, ascending or descending.</summary>
		public static void SortArray(ref double[] Data, bool Ascending)
		{
			Array.Sort(Data);
			if (!Ascending)
				Array.Reverse(Data);
		}
	}
}
