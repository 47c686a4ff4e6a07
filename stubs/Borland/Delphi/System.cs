// Stand-in for Borland's Delphi for .NET runtime: the System unit's routines that the library
// calls (1-based strings that clamp and never throw, Val, Str, text files with deferred errors).
using System;
using System.Globalization;
using System.IO;

namespace Borland.Delphi.Units
{
	public sealed partial class System
	{
		/// <summary>The exception being handled (Delphi's ExceptObject).</summary>
		public static object LastException;

		static int InOutRes;

		public static class Operators
		{
			/// <summary>Ordinal comparison; null counts as "".</summary>
			public static int CompareString(string a, string b)
			{
				return string.CompareOrdinal(a ?? "", b ?? "");
			}
		}

		/// <summary>1-based substring, clamped to the string; "" when nothing is left.</summary>
		public static string Copy(string s, int index, int count)
		{
			s = s ?? "";
			if (index < 1)
				index = 1;
			if (count <= 0 || index > s.Length)
				return "";
			if (count > s.Length - index + 1)
				count = s.Length - index + 1;
			return s.Substring(index - 1, count);
		}

		/// <summary>1-based position of the first occurrence of sub in s, or 0.</summary>
		public static int Pos(string sub, string s)
		{
			if (string.IsNullOrEmpty(sub) || string.IsNullOrEmpty(s))
				return 0;
			return s.IndexOf(sub, StringComparison.Ordinal) + 1;
		}

		/// <summary>Removes count characters from the 1-based index on; out of range does nothing.</summary>
		public static void Delete(ref string s, int index, int count)
		{
			s = s ?? "";
			if (index < 1 || index > s.Length || count <= 0)
				return;
			if (count > s.Length - index + 1)
				count = s.Length - index + 1;
			s = s.Remove(index - 1, count);
		}

		/// <summary>Inserts source at the 1-based index; past the end it is appended.</summary>
		public static void Insert(string source, ref string dest, int index)
		{
			dest = dest ?? "";
			if (index < 1)
				index = 1;
			if (index > dest.Length + 1)
				index = dest.Length + 1;
			dest = dest.Insert(index - 1, source ?? "");
		}

		public static char UpCase(char c)
		{
			return c >= 'a' && c <= 'z' ? (char)(c - 32) : c;
		}

		/// <summary>
		/// Delphi Val for an Integer: leading blanks are skipped, '$' starts a hex number. code is 0
		/// on success, else the 1-based position of the first character that does not fit.
		/// </summary>
		public static int Val(string s, ref int code)
		{
			s = s ?? "";
			bool neg;
			int i = SkipBlanksAndSign(s, out neg);
			bool hex = false;
			if (i < s.Length && s[i] == '$')
			{
				hex = true;
				i++;
			}
			long value = 0;
			int start = i;
			while (i < s.Length)
			{
				int d = HexValue(s[i]);
				if (d < 0 || (!hex && d > 9))
					break;
				value = value * (hex ? 16 : 10) + d;
				if (value > 0x80000000L)
					break;
				i++;
			}
			if (i < s.Length || i == start)
			{
				code = i + 1;
				return 0;
			}
			code = 0;
			return (int)(neg ? -value : value);
		}

		/// <summary>The index behind the leading blanks of s and the sign after them; neg tells a '-'.</summary>
		static int SkipBlanksAndSign(string s, out bool neg)
		{
			int i = 0;
			while (i < s.Length && s[i] == ' ')
				i++;
			neg = i < s.Length && s[i] == '-';
			if (i < s.Length && (s[i] == '-' || s[i] == '+'))
				i++;
			return i;
		}

		static int HexValue(char c)
		{
			if (c >= '0' && c <= '9') return c - '0';
			if (c >= 'a' && c <= 'f') return c - 'a' + 10;
			if (c >= 'A' && c <= 'F') return c - 'A' + 10;
			return -1;
		}

		/// <summary>
		/// Delphi Val for an Extended, with '.' as the decimal point. code is 0 on success, else the
		/// 1-based position of the first character that does not fit. Overflow gives an infinity.
		/// </summary>
		public static double ValExt(string s, ref int code)
		{
			s = s ?? "";
			bool neg;
			int i = SkipBlanksAndSign(s, out neg);
			int start = i;
			int digits = 0;
			while (i < s.Length && char.IsAsciiDigit(s[i])) { i++; digits++; }
			if (i < s.Length && s[i] == '.')
			{
				i++;
				while (i < s.Length && char.IsAsciiDigit(s[i])) { i++; digits++; }
			}
			if (digits > 0 && i < s.Length && (s[i] == 'e' || s[i] == 'E'))
			{
				int e = i + 1;
				if (e < s.Length && (s[e] == '-' || s[e] == '+'))
					e++;
				int expStart = e;
				while (e < s.Length && char.IsAsciiDigit(s[e]))
					e++;
				if (e == expStart)
				{
					code = e + 1;
					return 0;
				}
				i = e;
			}
			if (digits == 0 || i < s.Length)
			{
				code = i + 1;
				return 0;
			}
			code = 0;
			double Result = double.Parse(s.Substring(start), NumberStyles.Float, CultureInfo.InvariantCulture);
			return neg ? -Result : Result;
		}

		/// <summary>
		/// Delphi Str(r:width:decimals). decimals >= 0 gives fixed point; decimals < 0 gives the
		/// scientific form: a sign place, one digit, the point, width - 9 decimals (at least one),
		/// "E", the exponent's sign and four digits. The text is right-justified in width.
		/// </summary>
		public static string strf(double r, int width, int decimals)
		{
			string s;
			if (double.IsNaN(r))
				s = "Nan";
			else if (double.IsInfinity(r))
				s = r > 0 ? "+Inf" : "-Inf";
			else if (decimals >= 0)
				s = (decimals > 15 ? r : Math.Round(r, decimals, MidpointRounding.AwayFromZero))
					.ToString("F" + decimals, CultureInfo.InvariantCulture);
			else
			{
				int places = width - 9;
				if (places < 1)
					places = 1;
				if (places > 17)
					places = 17;
				string e = Math.Abs(r).ToString("E" + places, CultureInfo.InvariantCulture);
				int ePos = e.IndexOf('E');
				int exponent = int.Parse(e.Substring(ePos + 1), CultureInfo.InvariantCulture);
				s = (r < 0 ? "-" : " ") + e.Substring(0, ePos) + "E"
					+ (exponent < 0 ? "-" : "+") + Math.Abs(exponent).ToString("0000", CultureInfo.InvariantCulture);
			}
			return s.PadLeft(width);
		}

		public static string FloatToStr(double r, int width, int decimals)
		{
			return strf(r, width, decimals);
		}

		public static void SetIOError(int code)
		{
			InOutRes = code;
		}

		/// <summary>Returns the pending I/O error code and clears it.</summary>
		public static int IOResult()
		{
			int result = InOutRes;
			InOutRes = 0;
			return result;
		}

		/// <summary>Throws the pending I/O error, if there is one, and clears it.</summary>
		public static void ThrowPending()
		{
			int code = IOResult();
			if (code != 0)
				throw new Borland.Vcl.EInOutError(code);
		}

		public static void AssignFile(ref Text f, string name)
		{
			if (f == null)
				f = new Text();
			f.FileName = name;
		}

		static void Open(Text f, Func<string, StreamWriter> openWriter, bool mustExist)
		{
			f.Close();
			try
			{
				string path = Borland.Vcl.FileNames.Resolve(f.FileName);
				if (mustExist && !File.Exists(path))
				{
					SetIOError(Directory.Exists(Path.GetDirectoryName(path) ?? ".") ? 2 : 3);
					return;
				}
				if (openWriter == null)
					f.Content = File.ReadAllText(path, Text.FileEncoding);
				else
					f.Writer = openWriter(path);
			}
			catch (Exception e)
			{
				SetIOError(Borland.Vcl.FileNames.ErrorCode(e));
			}
		}

		/// <summary>Opens for reading, or rewinds a file that is open.</summary>
		public static void Reset(Text f)
		{
			Open(f, null, true);
		}

		/// <summary>Creates or empties the file and opens it for writing.</summary>
		public static void Rewrite(Text f)
		{
			Open(f, path => new StreamWriter(path, false, Text.FileEncoding), false);
		}

		/// <summary>Opens an existing file for writing at its end.</summary>
		public static void Append(Text f)
		{
			Open(f, path => new StreamWriter(path, true, Text.FileEncoding), true);
		}

		public static void CloseFile(Text f)
		{
			if (f == null || (f.Writer == null && f.Content == null))
			{
				SetIOError(103);
				return;
			}
			try
			{
				f.Close();
			}
			catch (Exception e)
			{
				SetIOError(Borland.Vcl.FileNames.ErrorCode(e));
			}
		}

		public static void Erase(ref Text f)
		{
			try
			{
				string path = Borland.Vcl.FileNames.Resolve(f.FileName);
				if (!File.Exists(path))
					SetIOError(2);
				else
					File.Delete(path);
			}
			catch (Exception e)
			{
				SetIOError(Borland.Vcl.FileNames.ErrorCode(e));
			}
		}
	}
}
