using System;

namespace EvraNix.Units
{
	public sealed class EvraNix
	{
		/// <summary>
		/// The 1-based position of the Count-th occurrence of SubStr in MainStr, counting from
		/// position StartIx on; occurrences do not overlap. 0 when there are fewer than Count, when
		/// Count is below 1 or SubStr is empty. IgnoreCase compares A..Z and a..z as equal.
		/// </summary>
		public static int NumberedPos(string SubStr, string MainStr, int StartIx, int Count, bool IgnoreCase)
		{
			SubStr = SubStr ?? "";
			MainStr = MainStr ?? "";
			if (IgnoreCase)
			{
				SubStr = Borland.Vcl.Units.SysUtils.LowerCase(SubStr);
				MainStr = Borland.Vcl.Units.SysUtils.LowerCase(MainStr);
			}
			if (SubStr.Length == 0 || Count < 1)
				return 0;
			int ix = Math.Max(StartIx, 1) - 1;
			int found = -1;
			while (Count > 0 && ix <= MainStr.Length)
			{
				found = MainStr.IndexOf(SubStr, ix, StringComparison.Ordinal);
				if (found < 0)
					return 0;
				ix = found + SubStr.Length;
				Count--;
			}
			return Count == 0 ? found + 1 : 0;
		}
	}
}
