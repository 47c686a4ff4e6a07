// Stand-in for Borland's Delphi for .NET runtime: the System unit's char-to-string routine, which
// the edition-notice decoders reach under its hashed name, setting a character, and Delphi's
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

		/// <summary>Sets the character at the 0-based index0.</summary>
		public static void SetCharAt(ref string s, int index0, char c)
		{
			char[] chars = s.ToCharArray();
			chars[index0] = c;
			s = new string(chars);
		}

		/// <summary>Stores src in dest as a ShortString of at most maxLen characters.</summary>
		public static void SetShortString(ref byte[] dest, int maxLen, string src)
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
		public static void InsertShortString(byte[] src, ref byte[] dest, int destSize, int index)
		{
			string s = ShortStringToString(dest);
			Insert(ShortStringToString(src), ref s, index);
			SetShortString(ref dest, destSize - 1, s);
		}

		/// <summary>A ShortString as a string: byte 0 is the length.</summary>
		public static string ShortStringToString(byte[] shortStr)
		{
			char[] chars = new char[shortStr[0]];
			for (int i = 0; i < chars.Length; i++)
				chars[i] = (char)shortStr[i + 1];
			return new string(chars);
		}
	}
}
