// Stand-in for Borland's Delphi for .NET runtime: the System unit's character routines (a char
// as a one-character string, and writing one character of a string).
namespace Borland.Delphi.Units
{
	public sealed partial class System
	{
		/// <summary>The char as a one-character string (Delphi's implicit Char to String).</summary>
		public static string __n52585a4b315c98648166f32b(char c)
		{
			return c.ToString();
		}

		/// <summary>Replaces the character at the 0-based index0; an index outside s changes nothing.</summary>
		public static void SetCharAt(ref string s, int index0, char c)
		{
			if (s == null || index0 < 0 || index0 >= s.Length)
				return;
			char[] chars = s.ToCharArray();
			chars[index0] = c;
			s = new string(chars);
		}
	}
}
