// Stand-in for Borland's Delphi for .NET runtime: the System unit's routines that the compiled
// units reach under hashed names. Each one is the named routine it stands for, or Delphi's
// ShortString handling (a length byte, then one Latin-1 byte a character).
namespace Borland.Delphi.Units
{
	public sealed partial class System
	{
		/// <summary>A char as a one-character string.</summary>
		public static string __n52585a4b315c98648166f32b(char c)
		{
			return c.ToString();
		}

		/// <summary>Delete.</summary>
		public static void __n69a0037439630d3c9fbaef53(ref string s, int index, int count)
		{
			Delete(ref s, index, count);
		}

		/// <summary>Sets the character at the 0-based index0.</summary>
		public static void __ncafe2d68e7e29d260da0ace1(ref string s, int index0, char c)
		{
			SetCharAt(ref s, index0, c);
		}

		/// <summary>Sets the character at the 0-based index0.</summary>
		public static void SetCharAt(ref string s, int index0, char c)
		{
			char[] chars = s.ToCharArray();
			chars[index0] = c;
			s = new string(chars);
		}

		/// <summary>Stores src in dest as a ShortString of at most maxLen characters.</summary>
		public static void __nf957b88e6f47dace8bdf982e(ref byte[] dest, int maxLen, string src)
		{
			src = src ?? "";
			int n = global::System.Math.Min(global::System.Math.Min(src.Length, maxLen), dest.Length - 1);
			dest[0] = (byte)n;
			for (int i = 0; i < n; i++)
				dest[i + 1] = (byte)src[i];
		}

		/// <summary>
		/// Inserts the ShortString src into the ShortString dest at the 1-based index; dest holds
		/// at most destSize - 1 characters, and what does not fit is dropped.
		/// </summary>
		public static void __n16f26cc57650704c2e89215f(byte[] src, ref byte[] dest, int destSize, int index)
		{
			string s = __n433a4fb8f6cf7cb9320e9275(dest);
			Insert(__n433a4fb8f6cf7cb9320e9275(src), ref s, index);
			__nf957b88e6f47dace8bdf982e(ref dest, destSize - 1, s);
		}

		/// <summary>A ShortString as a string: byte 0 is the length.</summary>
		public static string __n433a4fb8f6cf7cb9320e9275(byte[] shortStr)
		{
			char[] chars = new char[shortStr[0]];
			for (int i = 0; i < chars.Length; i++)
				chars[i] = (char)shortStr[i + 1];
			return new string(chars);
		}

		/// <summary>Operators.CompareString.</summary>
		public static int __n5c13c701d68c16d38d30a747(string a, string b)
		{
			return Operators.CompareString(a, b);
		}

		/// <summary>Copy.</summary>
		public static string __n96faef23f3f411bd0cf79c45(string s, int index, int count)
		{
			return Copy(s, index, count);
		}

		/// <summary>Val for an Integer.</summary>
		public static int __ndd13dd50ccc03bb80af9f485(string s, ref int code)
		{
			return Val(s, ref code);
		}

		/// <summary>Val for an Extended.</summary>
		public static double __nc2c159e84b433db553fafc5e(string s, ref int code)
		{
			return ValExt(s, ref code);
		}

		/// <summary>AssignFile.</summary>
		public static void __na044272106ae1f054dd32890(ref Text f, string fileName)
		{
			AssignFile(ref f, fileName);
		}

		/// <summary>Reset.</summary>
		public static void __n35bc455062a619f2579e4bdf(Text f)
		{
			Reset(f);
		}

		/// <summary>ThrowPending.</summary>
		public static void __n59b97438b7f5db8dad1b3afd()
		{
			ThrowPending();
		}

		/// <summary>CloseFile.</summary>
		public static void __nd73bff9837e11f3bfecdee3e(Text f)
		{
			CloseFile(f);
		}

		/// <summary>LastException.</summary>
		public static object __n27183e02080b4dd4d85181a9
		{
			set { LastException = value; }
		}
	}
}
