using System;

namespace SDL_streams.Units
{
	public sealed class SDL_streams
	{
		/// <summary>
		/// Reads an optionally signed decimal integer from InStream, after skipping blanks, tabs
		/// and line breaks. The character after the number is left unread, so the stream stands
		/// right behind the last digit.
		/// </summary>
		public static int ScanStreamDecimal(Borland.Vcl.TStream InStream)
		{
			char c = '\0';
			int result = 0;
			bool neg = false;
			bool more = InStream.Read(ref c, 1) > 0;
			while (more && (c == ' ' || c == '\t' || c == '\r' || c == '\n'))
				more = InStream.Read(ref c, 1) > 0;
			if (more && (c == '-' || c == '+'))
			{
				neg = c == '-';
				more = InStream.Read(ref c, 1) > 0;
			}
			while (more && c >= '0' && c <= '9')
			{
				result = result * 10 + (c - '0');
				more = InStream.Read(ref c, 1) > 0;
			}
			if (more)
				InStream.Position = InStream.Position - 1;
			if (neg)
				result = -result;
			return result;
		}

		/// <summary>
		/// Reads the next tag from the text file f, as ReadNextTagInStream does from a stream.
		/// </summary>
		public static int ReadNextTagInTextFile(Borland.Delphi.Text f, string[] TagIds, ref string Params, ref string Content)
		{
			return ReadNextTag(null, f, TagIds, ref Params, ref Content);
		}

		/// <summary>
		/// Reads forward to the next tag and returns the 0-based index of its name in TagIds (names
		/// compared without regard to case; a closing tag is found under "/name"). An unknown tag,
		/// or the end of the stream, gives the last index. Params returns the text after the name
		/// up to the closing '&gt;'. For an opening tag that does not end in "/&gt;", Content returns
		/// the text up to its matching end tag, which is read too, so the stream stands behind
		/// the element.
		/// </summary>
		public static int ReadNextTagInStream(Borland.Vcl.TStream InStream, string[] TagIds, ref string Params, ref string Content)
		{
			return ReadNextTag(InStream, null, TagIds, ref Params, ref Content);
		}

		/// <summary>Reads one character from InStream, or from f when InStream is nil; false at the end.</summary>
		static bool ReadTagChar(Borland.Vcl.TStream InStream, Borland.Delphi.Text f, ref char c)
		{
			if (InStream != null)
				return InStream.Read(ref c, 1) > 0;
			if (f.Eof())
				return false;
			c = f.ReadWideChar();
			return true;
		}

		static int ReadNextTag(Borland.Vcl.TStream InStream, Borland.Delphi.Text f, string[] TagIds, ref string Params, ref string Content)
		{
			char c = '\0';
			string name = "";
			int result = TagIds.Length - 1;
			Params = "";
			Content = "";
			bool more = ReadTagChar(InStream, f, ref c);
			while (more && c != '<')
				more = ReadTagChar(InStream, f, ref c);
			if (more)
				more = ReadTagChar(InStream, f, ref c);
			while (more && c > ' ' && c != '>' && (c != '/' || name.Length == 0))
			{
				name = name + c;
				more = ReadTagChar(InStream, f, ref c);
			}
			while (more && c != '>')
			{
				Params = Params + c;
				more = ReadTagChar(InStream, f, ref c);
			}
			if (!more)
				return result;
			name = name.ToLowerInvariant();
			int ix = Array.IndexOf(TagIds, name);
			if (ix >= 0)
				result = ix;
			if (Params.EndsWith("/"))
				Params = Params.Substring(0, Params.Length - 1);
			else if (!name.StartsWith("/"))
			{
				string endTag = "</" + name + ">";
				while (more && !Content.EndsWith(endTag, StringComparison.OrdinalIgnoreCase))
				{
					more = ReadTagChar(InStream, f, ref c);
					if (more)
						Content = Content + c;
				}
				if (more)
					Content = Content.Substring(0, Content.Length - endTag.Length);
			}
			return result;
		}
	}
}
