// Stand-in for Borland's Delphi for .NET runtime, which cannot be had here: reading a text file
// one character at a time, Delphi's Read(f, c).
namespace Borland.Delphi
{
	public partial class Text
	{
		/// <summary>
		/// Reads the next character; line breaks are read as their characters. At the end of the
		/// file it returns Ctrl+Z (#26), as Delphi does.
		/// </summary>
		public char ReadWideChar()
		{
			if (!CheckInput() || Position >= Content.Length)
				return (char)26;
			return Content[Position++];
		}
	}
}
