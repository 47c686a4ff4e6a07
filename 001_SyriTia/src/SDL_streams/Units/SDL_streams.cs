using System;

namespace SDL_streams.Units
{
	public sealed class SDL_streams
	{
		/// <summary>
		/// Reads one line from the current position of InStream. EOLMode tells what ends it: 0 LF,
		/// 1 CR, 2 either, 3 LF then CR, 4 CR then LF, any other value the end of the stream.
		/// Control characters other than tab are left out, so the line break is not returned. eos
		/// becomes true when the stream has no more bytes; the text read so far is still returned.
		/// </summary>
		public static string ReadLnStream(Borland.Vcl.TStream InStream, ref bool eos, int EOLMode)
		{
			char c = '\0';
			char last;
			bool done = false;
			string result = "";
			eos = false;
			while (!done && !eos)
			{
				last = c;
				if (InStream.Read(ref c, 1) == 0)
					eos = true;
				else if (c >= ' ' || c == '\t')
					result = result + c;
				else
					done = (EOLMode == 0 && c == '\n') || (EOLMode == 1 && c == '\r')
						|| (EOLMode == 2 && (c == '\r' || c == '\n'))
						|| (EOLMode == 3 && c == '\r' && last == '\n')
						|| (EOLMode == 4 && c == '\n' && last == '\r');
			}
			return result;
		}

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
	}
}
