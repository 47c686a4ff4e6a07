/*
 * Parses map calibration data from an XML-like text file or memory stream into a TCalibData
 * record, and supplies the text scanners, formatters, geometry test and landmark drawing that go
 * with it. Both ParseCalibData overloads call ParseCalibDataIntern, which first scans whole lines
 * for a geomap header and then reads tags through SDL_streams. It hands those tags' attribute text
 * and content to NumberedPos, StripLTBlanks, StringIx, ScanDecimal and ScanFPNum. The static
 * constructor must fill xmlTagIds, xmlCalibModel and the byte tables before any parse or message
 * call, because tag and model numbers are positions in those arrays cast straight to enums.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelphiSystem = Borland.Delphi.Units.System;

namespace EvviTix.Units
{
	/// <summary>
	/// Holds only static members and constants, so all shared state lives in the static fields
	/// filled by the static constructor.
	/// </summary>
	public sealed class EvviTix
	{
		/// <summary>
		/// The parser checks point, line and quad counts against the lengths of the arrays inside
		/// TCalibData, not against these MAX constants.
		/// </summary>
		public const byte MAXCALPOINTS = 10;

		public const byte MAXCALLINES = 25;

		public const byte MAXCALQUADS = 200;

		public const byte MAXGMZOOMSTACK = 16;

		public const string GARLETORVersionInfo = "geomap_r900_lighted";

		public const bool IsLightEd = true;

		/// <summary>
		/// MINMAGNIFY and MAXMAGNIFY give a zoom range of 0.5 to 2.
		/// </summary>
		public const double MINMAGNIFY = 0.5;

		public const double MAXMAGNIFY = 2;

		public const uint MAXMAPSIZE = 3000000;

		public const ushort Release = 900;

		/// <summary>
		/// Runs once before the first use of any static member, so every table read below (tag ids,
		/// model names, byte tables) is filled before parsing or message building starts.
		/// </summary>
		static EvviTix()
		{
			// Nine names, listed in the same order as the landmark cases in
			// DrawLandMarkSymbolOnCanvas, ending with the user-defined kind.
			LMTypeNames = new string[] { "Cross", "Square", "Triangle", "Circle", "ArrowFrom", "ArrowTo", "CrossBox", "Spade", "User-Defined" };
			// placeholder decoding table
			CharLookup = new byte[256, 2];
			// LEMsg1 has 196 entries and LEMsg2 has 251, matching the loop start values in
			// GetLightEdMsg. Changing an array's length without changing its loop count would
			// index out of range or drop entries.
			LEMsg1 = new byte[]
			{
				110, 227, 232, 11, 109, 182, 193, 238, 176, 175, 227, 244, 110, 215, 30, 241, 221, 84, 114, 110,
				227, 232, 29, 211, 172, 37, 253, 227, 109, 29, 211, 37, 139, 227, 29, 172, 109, 172, 238, 175,
				11, 238, 146, 227, 144, 167, 139, 227, 109, 51, 29, 227, 21, 238, 227, 172, 238, 211, 250, 176,
				109, 72, 227, 182, 234, 211, 3, 176, 109, 11, 11, 238, 3, 227, 109, 51, 29, 227, 172, 211,
				227, 109, 182, 193, 234, 182, 211, 234, 72, 234, 227, 41, 182, 172, 238, 227, 250, 211, 227, 51,
				3, 211, 51, 94, 227, 172, 238, 211, 29, 3, 172, 37, 21, 227, 234, 227, 109, 250, 37, 227,
				238, 29, 227, 250, 109, 211, 176, 29, 227, 176, 238, 227, 172, 238, 211, 29, 211, 45, 84, 227,
				29, 51, 130, 211, 144, 227, 109, 109, 176, 21, 227, 109, 51, 29, 227, 21, 238, 227, 250, 29,
				211, 11, 211, 182, 227, 109, 51, 29, 227, 21, 238, 227, 109, 172, 238, 227, 250, 45, 109, 109,
				3, 108, 109, 227, 11, 234, 176, 130, 238, 176, 175, 227, 176, 37, 238, 73
			};
			LEMsg2 = new byte[]
			{
				54, 157, 172, 238, 211, 29, 234, 11, 176, 238, 21, 172, 211, 227, 109, 176, 238, 11, 227, 176,
				238, 21, 227, 110, 11, 238, 3, 54, 176, 109, 130, 172, 211, 172, 51, 238, 182, 54, 94, 94,
				94, 110, 109, 109, 250, 103, 227, 172, 238, 211, 29, 211, 45, 109, 227, 182, 234, 211, 3, 176,
				109, 11, 11, 238, 3, 227, 109, 51, 29, 227, 109, 250, 234, 51, 3, 176, 37, 175, 227, 238,
				29, 227, 109, 45, 211, 3, 109, 45, 227, 37, 238, 41, 227, 21, 211, 227, 41, 175, 175, 234,
				51, 227, 109, 193, 227, 45, 182, 37, 238, 94, 227, 109, 94, 227, 244, 109, 250, 234, 3, 227,
				41, 172, 234, 227, 172, 152, 227, 54, 157, 110, 250, 109, 176, 37, 29, 234, 109, 77, 227, 21,
				238, 227, 172, 238, 250, 211, 176, 234, 175, 11, 238, 146, 110, 227, 3, 211, 175, 238, 29, 103,
				227, 109, 182, 211, 21, 227, 175, 182, 109, 51, 227, 109, 51, 29, 227, 109, 109, 250, 227, 109,
				250, 234, 109, 182, 175, 227, 172, 238, 211, 29, 211, 45, 84, 227, 29, 51, 130, 211, 144, 227,
				109, 51, 29, 227, 21, 238, 227, 250, 172, 238, 211, 29, 3, 211, 176, 29, 250, 109, 176, 227,
				109, 51, 29, 227, 172, 238, 227, 172, 238, 211, 29, 234, 11, 176, 238, 21, 172, 211, 227, 109,
				176, 238, 11, 227, 176, 238, 77, 227, 54, 13, 110
			};
			// A tag number returned by the SDL_streams readers is cast straight to TGeoXmlTag, so
			// each position here is tied to an enum value. Entry 0 ("geomap") is also the name
			// looked for in the header line.
			xmlTagIds = new string[] { "geomap", "/geomap", "calline", "corners", "resolution", "gmlandmarks", "/gmlandmarks", "landmark", "calquads", "lmsymbols", "/lmsymbols", "symbol", "invalidtag" };
			// StringIx returns a 1-based position in this list, and ParseCalibDataIntern subtracts
			// one and casts the result to TCalibModel, so the order must follow that enum.
			xmlCalibModel = new string[] { "parabolicip", "biquadraticpn", "conicconformal", "millercylindrical" };
			InitializeUnits();
		}

		/// <summary>
		/// Builds a string in three parts: the LEMsg1 bytes read from last to first, then RName,
		/// then the LEMsg2 bytes read from last to first. Each byte selects a row of CharLookup,
		/// and column 0 of that row is passed through a DelphiSystem conversion.
		/// </summary>
		internal static string GetLightEdMsg(string RName)
		{
			// The loop reads index num - 1 while num goes from 196 down to 1, so it covers every
			// LEMsg1 entry exactly once, starting from the last one.
			int num = 196;
			string text = "";
			do
			{
				text += DelphiSystem.__n52585a4b315c98648166f32b((char)CharLookup[LEMsg1[num - 1], 0]);
				num--;
			}
			while (num != 0);
			text += RName;
			// The same backward walk, over all 251 LEMsg2 entries.
			num = 251;
			do
			{
				text += DelphiSystem.__n52585a4b315c98648166f32b((char)CharLookup[LEMsg2[num - 1], 0]);
				num--;
			}
			while (num != 0);
			string result = text;
			return result;
		}

		public static string[] LMTypeNames;

		/// <summary>
		/// Formats Value in a field of |FieldWidth| characters with DecP decimals, using
		/// DelphiSystem.FloatToStr. A negative FieldWidth asks for zero padding instead of blanks.
		/// DecP == -2 selects the exponent path, which narrows the exponent.
		/// </summary>
		internal static string FormatFloatField([Borland.Delphi.Extended] double Value, int FieldWidth, int DecP)
		{
			int ix;
			string s;
			if (DecP == -2)
			{
				// Formats two characters wider so that the two exponent digits removed below bring
				// the text back to the requested width.
				s = DelphiSystem.FloatToStr(Value, System.Math.Abs(FieldWidth) + 2, DecP);
				// expDigitPos is the 1-based position of the first exponent digit, past "E" and
				// its sign. In "-1.2E+0005", E is at 5, so expDigitPos is 7.
				int expDigitPos = 2 + DelphiSystem.Pos("E", s);
				// The branch is taken only when four exponent digits follow the sign. In the
				// example, the length is 10 and 10 - 7 = 3.
				if (s.Length - expDigitPos == 3)
				{
					// If the two leading exponent digits are both '0', removing them keeps the
					// value exact: "-1.2E+0005" becomes "-1.2E+05".
					if (s[expDigitPos - 1] == 48 && s[expDigitPos + 1 - 1] == 48)
					{
						DelphiSystem.Delete(ref s, expDigitPos, 2);
					}
					else
					{
						// If the exponent needs more than two digits, the text is still shortened,
						// but every character is then overwritten with '*' so that a wrong number
						// is never shown.
						DelphiSystem.Delete(ref s, expDigitPos, 2);
						ix = 1;
						int length = s.Length;
						if (ix <= length)
						{
							length++;
							do
							{
								DelphiSystem.SetCharAt(ref s, ix - 1, '*');
								ix++;
							}
							while (ix != length);
						}
					}
				}
			}
			else
			{
				s = DelphiSystem.FloatToStr(Value, System.Math.Abs(FieldWidth), DecP);
			}
			// Zero padding replaces each leading blank with '0'. If a '-' follows the blanks, the
			// '-' becomes '0' and the first character becomes '-', so "   -12.5" turns into
			// "-00012.5".
			if (FieldWidth < 0)
			{
				ix = 1;
				while (s[ix - 1] == 32)
				{
					DelphiSystem.SetCharAt(ref s, ix - 1, '0');
					ix++;
				}
				if (ix <= s.Length && s[ix - 1] == 45)
				{
					DelphiSystem.SetCharAt(ref s, ix - 1, '0');
					DelphiSystem.SetCharAt(ref s, 0, '-');
				}
			}
			return s;
		}

		/// <summary>
		/// Has 256 rows, so any byte value from LEMsg1 or LEMsg2 is a valid row index. Only column
		/// 0 is read.
		/// </summary>
		internal static byte[,] CharLookup;

		/// <summary>
		/// Linear search that returns the 1-based position of the first element equal to InString.
		/// If a value appears twice, the earlier position wins. Returns 0 when nothing matches or
		/// the array is empty, so callers treat 0 as "not found" and subtract one for 0-based
		/// enums.
		/// </summary>
		internal static int StringIx(string InString, params string[] SArray)
		{
			SArray = (string[])SArray.Clone();
			int ix;
			bool found = false;
			ix = -1;
			while (!found && ix < SArray.Length - 1)
			{
				ix++;
				if (DelphiSystem.Operators.CompareString(SArray[ix], InString) == 0)
				{
					found = true;
				}
			}
			int result;
			if (found)
			{
				result = ix + 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Format selects a spelling: 0 TRUE/FALSE, 1 T/F, 2 .T./.F., 3 1/0, 4 -1/0, 5 FF/00. Any
		/// other Format falls back to the spelling of Format 0.
		/// </summary>
		internal static string BoolToStr(bool ABool, int Format)
		{
			string text;
			switch (Format)
			{
				case 0:
					text = ((!ABool) ? "FALSE" : "TRUE");
					break;
				case 1:
					text = ((!ABool) ? "F" : "T");
					break;
				case 2:
					text = ((!ABool) ? ".F." : ".T.");
					break;
				case 3:
					text = ((!ABool) ? "0" : "1");
					break;
				case 4:
					text = ((!ABool) ? "0" : "-1");
					break;
				case 5:
					text = ((!ABool) ? "00" : "FF");
					break;
				default:
					text = ((!ABool) ? "FALSE" : "TRUE");
					break;
			}
			return text;
		}

		/// <summary>
		/// Returns the 1-based position in MainStr of the Count-th non-overlapping match of SubStr,
		/// counting from StartIx. It returns 0 when Count &lt;= 0 or when any of the searches
		/// fails. Example: for the quote character in id="ab" with StartIx 1 and Count 2, the first
		/// Pos gives 4. Deleting through that quote leaves ab", where the next Pos gives 3, so the
		/// result is 4 + 3 = 7.
		/// </summary>
		internal static int NumberedPos(string SubStr, string MainStr, int StartIx, int Count, bool IgnoreCase)
		{
			// Both strings are lowercased, so with IgnoreCase the match is case-insensitive in
			// both directions.
			if (IgnoreCase)
			{
				SubStr = SysUtils.LowerCase(SubStr);
				MainStr = SysUtils.LowerCase(MainStr);
			}
			// A StartIx below 1 is treated as the start of the string.
			if (StartIx < 1)
			{
				StartIx = 1;
			}
			int absPos;
			if (Count > 0)
			{
				// Starts one match length before StartIx. The first match then adds relPos + len -
				// 1, giving StartIx + relPos - 1, the absolute start of that match.
				absPos = StartIx - (SubStr?.Length ?? 0);
			}
			else
			{
				absPos = 0;
			}
			// Cuts off the first StartIx - 1 characters, so every Pos call searches only from
			// StartIx onward, and its result is relative to that cut.
			if (StartIx > 1)
			{
				DelphiSystem.Delete(ref MainStr, 1, StartIx - 1);
			}
			int relPos = 1;
			while (Count > 0 && relPos > 0)
			{
				relPos = DelphiSystem.Pos(SubStr, MainStr);
				Count--;
				absPos = absPos + relPos + (SubStr?.Length ?? 0) - 1;
				// Drops everything up to the end of the current match. The next Pos result plus
				// the match length - 1 then advances absPos to the next absolute start.
				DelphiSystem.Delete(ref MainStr, 1, relPos + (SubStr?.Length ?? 0) - 1);
			}
			// If the last search failed, earlier matches are discarded and 0 is returned, because
			// fewer than Count matches exist.
			if (relPos == 0)
			{
				absPos = 0;
			}
			return absPos;
		}

		/// <summary>
		/// Trims only the space character (code 32) from both ends; tabs and other blanks are kept.
		/// A null, empty or all-blank input gives "". For "  ab ", the two scans stop at 3 and 4,
		/// and the copy returns "ab".
		/// </summary>
		internal static string StripLTBlanks(string Instring)
		{
			string text = "";
			if ((Instring?.Length ?? 0) > 0)
			{
				int first;
				for (first = 1; first < Instring.Length && Instring[first - 1] == 32; first++)
				{
				}
				int last;
				for (last = Instring.Length; last > 1 && Instring[last - 1] == 32; last--)
				{
				}
				// When the string is all blanks, the forward scan stops at the last character and
				// the backward scan at the first. They cross (last < first), or for a single
				// character they meet on a blank; both cases give "".
				if (last < first)
				{
					text = "";
				}
				else if (last == first && Instring[first - 1] == 32)
				{
					text = "";
				}
				else
				{
					text = DelphiSystem.Copy(Instring, first, last - first + 1);
				}
			}
			return text;
		}

		/// <summary>
		/// Reads one line from Instream, calling Read for a count of 1 per step. Tabs and
		/// characters from space upward are kept. Other control characters are always dropped and
		/// may end the line, depending on EOLMode: 0 LF, 1 CR, 2 CR or LF, 3 LF then CR, 4 CR then
		/// LF. In mode 2 a CRLF pair ends one line at CR and then returns an empty line for the LF.
		/// A mode outside 0-4 never ends a line, so the call reads to the end of the stream.
		/// </summary>
		internal static string ReadLnStream(TStream Instream, ref bool eos, int EOLMode)
		{
			char c = '\0';
			bool lineEnd = false;
			eos = false;
			string line = "";
			char prevChar;
			int bytesRead;
			do
			{
				// prevChar keeps the previous character of this call only, so modes 3 and 4 detect
				// a two-character ending only when both characters are read within the same call.
				prevChar = c;
				bytesRead = Instream.Read(ref c, 1);
				if (bytesRead > 0)
				{
					if (c >= ' ' || c == '\t')
					{
						line += c;
					}
					else
					{
						switch (EOLMode)
						{
							case 0:
							{
								if (c == '\n')
								{
									lineEnd = true;
								}
								break;
							}
							case 1:
							{
								if (c == '\r')
								{
									lineEnd = true;
								}
								break;
							}
							case 2:
							{
								if (c == '\r' || c == '\n')
								{
									lineEnd = true;
								}
								break;
							}
							case 3:
							{
								if (c == '\r' && prevChar == '\n')
								{
									lineEnd = true;
								}
								break;
							}
							case 4:
							{
								if (c == '\n' && prevChar == '\r')
								{
									lineEnd = true;
								}
								break;
							}
						}
					}
				}
				else
				{
					// At end of stream, eos is set and the text collected so far is still
					// returned, so the last line is not lost when it has no line ending.
					eos = true;
				}
			}
			while (!lineEnd && !eos);
			return line;
		}

		/// <summary>
		/// Reads one name=value pair from AttrSet.Attributes, starting at the 1-based Poi, and leaves Poi
		/// after the value. Return codes: 0 pair read, 1 quote inside a name, 2 second '=', 3 '='
		/// inside an unquoted value, 4 Poi already past the end. The name is trimmed of blanks. A
		/// quoted value may contain blanks and '='.
		/// </summary>
		internal static int ReadNextXmlAttribute(ref MapAttributeSet AttrSet, ref int Poi, ref string name, ref string value)
		{
			TokenKind state = TokenKind.Identifier;
			char c;
			TokenKind nextState = TokenKind.Identifier;
			// 4 stays the result only when Poi is already past the end. Any scan that starts
			// returns 0 unless a state below sets an error code.
			int result = 4;
			name = "";
			value = "";
			if (Poi <= (AttrSet.Attributes?.Length ?? 0))
			{
				result = 0;
				while (state != TokenKind.asEnd && state != TokenKind.asError)
				{
					c = AttrSet.Attributes[Poi - 1];
					switch (state)
					{
						case TokenKind.Identifier:
							switch (c)
							{
								// Blanks before or inside the name are collected, and only the
								// leading and trailing ones are removed by StripLTBlanks at the
								// end.
								case ' ':
									name += c;
									break;
								case '=':
									nextState = TokenKind.asAsgn;
									break;
								case '"':
									nextState = TokenKind.asError;
									result = 1;
									break;
								default:
									name += c;
									break;
							}
							break;
						case TokenKind.asAsgn:
							switch (c)
							{
								// Blanks between '=' and the value are skipped.
								case ' ':
									break;
								case '=':
									nextState = TokenKind.asError;
									result = 2;
									break;
								// The opening quote is consumed without being stored, so value
								// holds only the text between the quotes.
								case '"':
									nextState = TokenKind.asVal;
									break;
								default:
									nextState = TokenKind.asValNoQ;
									value += c;
									break;
							}
							break;
						case TokenKind.asVal:
							switch (c)
							{
								case ' ':
								case '=':
									value += c;
									break;
								case '"':
									nextState = TokenKind.asEnd;
									break;
								default:
									value += c;
									break;
							}
							break;
						case TokenKind.asValNoQ:
							switch (c)
							{
								// An unquoted value ends at the first blank or quote.
								case ' ':
								case '"':
									nextState = TokenKind.asEnd;
									break;
								case '=':
									nextState = TokenKind.asError;
									result = 3;
									break;
								default:
									value += c;
									break;
							}
							break;
					}
					// Poi moves past the character just handled, including a closing quote or
					// terminator, so the next call starts right after this pair. Example: with
					// a="x y" b=2, the first call ends with Poi 8, and the second call reads name
					// "b" and value "2".
					Poi++;
					state = nextState;
					// Reaching the end of the text ends the scan with the current result. An
					// unclosed quote or a name without '=' therefore still returns 0 with whatever
					// was collected.
					if (Poi > (AttrSet.Attributes?.Length ?? 0))
					{
						state = TokenKind.asEnd;
					}
				}
			}
			name = EvviTix.StripLTBlanks(name);
			return result;
		}

		/// <summary>
		/// Returns the value of the first attribute whose name matches AttribName, ignoring case in
		/// the names only. Returns "" when no name matches or when ReadNextXmlAttribute reports any
		/// error first. The loop ends because, after the last pair, the next call finds Poi past
		/// the end and returns 4.
		/// </summary>
		internal static string ScanForXMLAttrib(string Attributes, string AttribName)
		{
			MapAttributeSet attrSet;
			attrSet.Attributes = Attributes;
			bool done;
			string attrValue;
			int pos = 1;
			attrValue = "";
			done = false;
			AttribName = SysUtils.LowerCase(AttribName);
			string name = default(string);
			string value = default(string);
			while (!done)
			{
				if (EvviTix.ReadNextXmlAttribute(ref attrSet, ref pos, ref name, ref value) != 0)
				{
					done = true;
				}
				else if (DelphiSystem.Operators.CompareString(SysUtils.LowerCase(name), AttribName) == 0)
				{
					done = true;
					attrValue = value;
				}
			}
			return attrValue;
		}

		internal static string[] xmlTagIds;

		internal static string[] xmlCalibModel;

		/// <summary>
		/// Reads an optionally signed decimal integer starting at the 1-based Idx. It skips leading
		/// spaces, stops at the first non-digit and leaves Idx on that character. Example: " -42,7"
		/// from Idx 1 returns -42 with Idx on the comma (5). A null or empty string returns 0 with
		/// Idx unchanged, and a sign with no digits returns 0.
		/// </summary>
		internal static int ScanDecimal(string Instring, ref int Idx)
		{
			int digit;
			int value = 0;
			char c;
			bool done;
			if ((Instring?.Length ?? 0) > 0)
			{
				done = false;
				// Skipping stops before the last character, so the reads of Instring[Idx - 1]
				// below stay inside the string when the input is all blanks.
				while (Idx < Instring.Length && Instring[Idx - 1] == ' ')
				{
					Idx++;
				}
				bool negative = false;
				if (Instring[Idx - 1] == '-')
				{
					Idx++;
					negative = true;
				}
				else if (Instring[Idx - 1] == '+')
				{
					Idx++;
				}
				while (Idx <= Instring.Length && !done)
				{
					c = DelphiSystem.UpCase(Instring[Idx - 1]);
					Idx++;
					digit = c - 48;
					if (digit <= 9 && digit >= 0)
					{
						value = 10 * value + digit;
					}
					else
					{
						done = true;
						Idx--;
					}
				}
				if (negative)
				{
					value = -value;
				}
			}
			return value;
		}

		/// <summary>
		/// State machine that reads a floating-point number from the 1-based Idx. States: 1 start
		/// (blanks allowed), 2 after a sign, 3 integer digits, 4 after the decimal point, 5
		/// fraction digits, 6 after E, 7 after the exponent sign, 8 exponent digits, 9 accepted, -1
		/// rejected. DecPChar picks the decimal point: 1 '.', 2 ',', 3 either. A rejected number
		/// returns 0.
		/// </summary>
		internal static double ScanFPNum(string Instring, bool AllowExp, int DecPChar, ref int Idx)
		{
			int code = default(int);
			int state = 1;
			int nextState = -1;
			double value = 0;
			string numStr = "";
			string expStr = "";
			while (state > 0 && state != 9)
			{
				char c;
				// Past the end of the string the scanner sees 'Z'. That accepts a number ending in
				// states 3, 4, 5 or 8 and rejects one ending anywhere else.
				if (Idx > (Instring?.Length ?? 0))
				{
					c = 'Z';
				}
				else
				{
					c = DelphiSystem.UpCase(Instring[Idx - 1]);
				}
				Idx++;
				switch (state)
				{
					case 0:
						break;
					case 1:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = 4;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 3;
								break;
							}

							switch (c)
							{
								case 'E':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = 2;
									break;
								}
								case ' ':
								{
									nextState = 1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						break;
					}
					case 2:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = 4;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 3;
								break;
							}

							switch (c)
							{
								case 'E':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = -1;
									break;
								}
								case ' ':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						break;
					}
					case 3:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = 4;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 3;
								break;
							}

							switch (c)
							{
								case 'E':
								{
									// 'E' starts an exponent only when AllowExp is set. Otherwise
									// it ends the number, the way any other non-digit does.
									if (AllowExp)
									{
										nextState = 6;
									}
									else
									{
										nextState = 9;
									}
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = 9;
									break;
								}
								case ' ':
								{
									nextState = 9;
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						break;
					}
					case 4:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = -1;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 5;
								break;
							}

							switch (c)
							{
								case 'E':
								{
									if (AllowExp)
									{
										nextState = 6;
									}
									else
									{
										nextState = 9;
									}
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = 9;
									break;
								}
								case ' ':
								{
									nextState = 9;
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						break;
					}
					case 5:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ','))
						{
							nextState = -1;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 5;
								break;
							}

							switch (c)
							{
								case 'E':
								{
									if (AllowExp)
									{
										nextState = 6;
									}
									else
									{
										nextState = 9;
									}
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = 9;
									break;
								}
								case ' ':
								{
									nextState = 9;
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						break;
					}
					case 6:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = -1;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 8;
								// expStr collects only the exponent digits, without their sign, so
								// that the magnitude can be checked as each digit arrives.
								expStr = c.ToString();
								break;
							}

							switch (c)
							{
								case 'E':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = 7;
									break;
								}
								case ' ':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						break;
					}
					case 7:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = -1;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 8;
								expStr = c.ToString();
								break;
							}

							switch (c)
							{
								case 'E':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = -1;
									break;
								}
								case ' ':
								{
									nextState = -1;
									break;
								}
								default:
									nextState = -1;
									break;
							}
						}
						break;
					}
					case 8:
					{
						if ((DecPChar == 1 && c == '.') || (DecPChar == 2 && c == ',') || (DecPChar == 3 && (c == ',' || c == '.')))
						{
							nextState = 9;
						}
						else if (c >= '0')
						{
							if (c <= '9')
							{
								nextState = 8;
								expStr += c;
								break;
							}

							switch (c)
							{
								case 'E':
								{
									nextState = 9;
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						else
						{
							switch (c)
							{
								case '+':
								case '-':
								{
									nextState = 9;
									break;
								}
								case ' ':
								{
									nextState = 9;
									break;
								}
								default:
									nextState = 9;
									break;
							}
						}
						break;
					}
				}
				// Each character that moves to a continuing state is appended to numStr, with ','
				// rewritten as '.' so that ValExt always sees a point.
				state = nextState;
				if (state > 0 && state != 9)
				{
					if (c == ',')
					{
						c = '.';
					}

					// An exponent digit is not appended once the exponent digits so far read as
					// more than 4200. For example, "1E5000" is kept as "1E500".
					int expValue = DelphiSystem.Val(expStr, ref code);
					if (System.Math.Abs(expValue) <= 4200)
					{
						numStr += c;
					}
				}
			}
			if (state == 9)
			{
				if (numStr.Length > 0)
				{
					// A number ending in its decimal point, such as "12.", gets a "0" appended
					// before conversion, giving "12.0".
					if (numStr[numStr.Length - 1] == '.')
					{
						numStr += "0";
					}
				}

				value = DelphiSystem.ValExt(numStr, ref code);
			}
			// Idx was advanced past the character that stopped the scan, so stepping back leaves
			// it on that character. For "12.5,3" with DecPChar 1, the result is 12.5 and Idx
			// points at the comma.
			Idx--;
			// The converted value is clamped to the range ±uc_MaxDouble.
			if (value > GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble)
			{
				value = GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble;
			}
			if (value < -GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble)
			{
				value = -GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble;
			}
			return value;
		}

		/// <summary>
		/// Decides whether a point lies inside a quadrilateral given as corner coordinates indexed
		/// by TCorners. refSide is the 2D cross product that places the point relative to the edge
		/// from Corners[0] to Corners[3]. Each edge from Corners[c] to Corners[c + 1], for c from
		/// gcoTopLeft up to but not including gcoTopRight, must put the point strictly on the same
		/// side. A point on an edge, where the product is 0, counts as outside.
		/// </summary>
		public static bool PositionInMap(double Latit, double Longit, TCoords[] Corners)
		{
			Corners = (TCoords[])Corners.Clone();
			TCorners corner;
			double side;
			bool inside = true;
			double refSide = (Corners[3].Latit - Corners[0].Latit) * (0.0 - Longit + Corners[0].Longit) + (Corners[3].Longit - Corners[0].Longit) * (Latit - Corners[0].Latit);
			corner = TCorners.gcoTopLeft;
			do
			{
				side = (Corners[(int)corner].Latit - Corners[(int)corner + 1].Latit) * (0.0 - Longit + Corners[(int)corner + 1].Longit) + (Corners[(int)corner].Longit - Corners[(int)corner + 1].Longit) * (Latit - Corners[(int)corner + 1].Latit);
				if (side * refSide <= 0)
				{
					inside = false;
				}
				corner = (TCorners)((byte)corner + 1);
			}
			while (corner != TCorners.gcoTopRight);
			return inside;
		}

		/// <summary>
		/// Draws one landmark symbol centred at (x, y). size is the half-width or radius, dir is a
		/// compass angle in degrees (0 points up, 90 right, because screen y grows downward), and
		/// leng is the arrow shaft length. transp draws outlines only, and otherwise the shape is
		/// filled or backed with colorBG.
		/// </summary>
		public static void DrawLandMarkSymbolOnCanvas(TCanvas cv, int x, int y, TLandMarkElement LMType, TColor colorFG, TColor colorBG, int size, int dir, int leng, bool transp)
		{
			int dy;
			int dx;
			double angle;
			int x1;
			int x2;
			int y1;
			int y2;
			switch (LMType)
			{
				case TLandMarkElement.lmCross:
				{
					// A non-transparent cross is first drawn nine times in colorBG at offsets
					// -1..1 in x and y. This gives a background halo three pixels wide, and the
					// foreground cross is then drawn on top.
					if (!transp)
					{
						cv.Pen.Color = colorBG;
						dx = -1;
						do
						{
							dy = -1;
							do
							{
								cv.MoveTo(x + dx, y + dy - size);
								cv.LineTo(x + dx, y + dy + size + 1);
								cv.MoveTo(x + dx - size, y + dy);
								cv.LineTo(x + dx + size + 1, y + dy);
								dy = dy + 1;
							}
							while (dy != 2);
							dx = dx + 1;
						}
						while (dx != 2);
					}
					cv.Pen.Color = colorFG;
					cv.MoveTo(x, y - size);
					// GDI LineTo does not paint its end point, so the + 1 makes each arm reach
					// exactly size pixels on both sides.
					cv.LineTo(x, y + size + 1);
					cv.MoveTo(x - size, y);
					cv.LineTo(x + size + 1, y);
					break;
				}
				case TLandMarkElement.lmSquare:
				{
					if (transp)
					{
						cv.Pen.Color = colorFG;
						cv.MoveTo(x - size, y - size);
						cv.LineTo(x - size, y + size);
						cv.LineTo(x + size, y + size);
						cv.LineTo(x + size, y - size);
						cv.LineTo(x - size, y - size);
					}
					else
					{
						// The outline is drawn in colorBG at the full size. Then Rectangle draws a
						// colorFG border filled with colorBG, inset by one pixel; GDI leaves out
						// its right and bottom edges, so x + size and y + size fit inside the
						// outline.
						cv.Pen.Color = colorBG;
						cv.MoveTo(x - size, y - size);
						cv.LineTo(x - size, y + size);
						cv.LineTo(x + size, y + size);
						cv.LineTo(x + size, y - size);
						cv.LineTo(x - size, y - size);
						cv.Pen.Color = colorFG;
						cv.Brush.Color = colorBG;
						cv.Rectangle(x - (size - 1), y - (size - 1), x + size, y + size);
					}
					break;
				}
				case TLandMarkElement.lmTriangle:
				{
					// The vertices lie on a circle of radius size at dir and at dir ± 120° (2π/3).
					// With size 10 and dir 0, they are (x, y-10), (x+9, y+5) and (x-9, y+5).
					angle = dir / 180.0 * System.Math.PI;
					x1 = (int)System.Math.Round(size * DelphiSystem.Sin(angle) + x);
					y1 = (int)System.Math.Round(-size * DelphiSystem.Cos(angle) + y);
					x2 = (int)System.Math.Round(size * DelphiSystem.Sin(angle + 2.0943951023931957) + x);
					y2 = (int)System.Math.Round(-size * DelphiSystem.Cos(angle + 2.0943951023931957) + y);
					int x3 = (int)System.Math.Round(size * DelphiSystem.Sin(angle - 2.0943951023931957) + x);
					int y3 = (int)System.Math.Round(-size * DelphiSystem.Cos(angle - 2.0943951023931957) + y);
					cv.Pen.Color = colorFG;
					cv.Brush.Color = colorBG;
					if (transp)
					{
						cv.MoveTo(x1, y1);
						cv.LineTo(x2, y2);
						cv.LineTo(x3, y3);
						cv.LineTo(x1, y1);
					}
					else
					{
						cv.Polygon(new TPoint[3]
						{
							Types.Point(x1, y1),
							Types.Point(x2, y2),
							Types.Point(x3, y3)
						});
					}
					break;
				}
				case TLandMarkElement.lmCircle:
				{
					cv.Pen.Color = colorFG;
					cv.Brush.Color = colorBG;
					if (transp)
					{
						// bsClear leaves the circle's interior unpainted, so only the pen outline
						// shows.
						cv.Brush.Style = TBrushStyle.bsClear;
					}
					cv.Ellipse(x - size, y - size, x + size, y + size);
					break;
				}
				case TLandMarkElement.lmArrowFrom:
				{
					cv.Pen.Color = colorFG;
					cv.Brush.Color = colorBG;
					// The arrow's tip is at (x1, y2), leng pixels from (x, y) in direction dir.
					// Two barbs of length size point back from the tip at ±20° (0.349 rad).
					angle = dir / 180.0 * System.Math.PI;
					x1 = (int)System.Math.Round(leng * DelphiSystem.Sin(angle) + x);
					y2 = (int)System.Math.Round(-leng * DelphiSystem.Cos(angle) + y);
					cv.MoveTo(x, y);
					cv.LineTo(x1, y2);
					if (transp)
					{
						cv.LineTo(x1 - (int)System.Math.Round(size * DelphiSystem.Sin(angle + 0.3490658503988659)), y2 + (int)System.Math.Round(size * DelphiSystem.Cos(angle + 0.3490658503988659)));
						cv.MoveTo(x1, y2);
						cv.LineTo(x1 - (int)System.Math.Round(size * DelphiSystem.Sin(angle - 0.3490658503988659)), y2 + (int)System.Math.Round(size * DelphiSystem.Cos(angle - 0.3490658503988659)));
					}
					else
					{
						cv.Polygon(new TPoint[3]
						{
							Types.Point(x1, y2),
							Types.Point(x1 - (int)System.Math.Round(size * DelphiSystem.Sin(angle + 0.3490658503988659)), y2 + (int)System.Math.Round(size * DelphiSystem.Cos(angle + 0.3490658503988659))),
							Types.Point(x1 - (int)System.Math.Round(size * DelphiSystem.Sin(angle - 0.3490658503988659)), y2 + (int)System.Math.Round(size * DelphiSystem.Cos(angle - 0.3490658503988659)))
						});
					}
					break;
				}
				case TLandMarkElement.lmArrowTo:
				{
					cv.Pen.Color = colorFG;
					cv.Brush.Color = colorBG;
					angle = dir / 180.0 * System.Math.PI;
					// For ArrowTo the tip is at (x, y), and the tail starts leng pixels away in
					// direction dir, so the head points back toward the given position.
					x1 = (int)System.Math.Round(leng * DelphiSystem.Sin(angle) + x);
					y2 = (int)System.Math.Round(-leng * DelphiSystem.Cos(angle) + y);
					cv.MoveTo(x1, y2);
					cv.LineTo(x, y);
					if (transp)
					{
						cv.LineTo(x + (int)System.Math.Round(size * DelphiSystem.Sin(angle + 0.3490658503988659)), y - (int)System.Math.Round(size * DelphiSystem.Cos(angle + 0.3490658503988659)));
						cv.MoveTo(x, y);
						cv.LineTo(x + (int)System.Math.Round(size * DelphiSystem.Sin(angle - 0.3490658503988659)), y - (int)System.Math.Round(size * DelphiSystem.Cos(angle - 0.3490658503988659)));
					}
					else
					{
						cv.Polygon(new TPoint[3]
						{
							Types.Point(x, y),
							Types.Point(x + (int)System.Math.Round(size * DelphiSystem.Sin(angle + 0.3490658503988659)), y - (int)System.Math.Round(size * DelphiSystem.Cos(angle + 0.3490658503988659))),
							Types.Point(x + (int)System.Math.Round(size * DelphiSystem.Sin(angle - 0.3490658503988659)), y - (int)System.Math.Round(size * DelphiSystem.Cos(angle - 0.3490658503988659)))
						});
					}
					break;
				}
				case TLandMarkElement.lmCrossBox:
				{
					if (transp)
					{
						cv.Pen.Color = colorFG;
						cv.MoveTo(x - size, y - size);
						cv.LineTo(x - size, y + size);
						cv.LineTo(x + size, y + size);
						cv.LineTo(x + size, y - size);
						cv.LineTo(x - size, y - size);
						cv.LineTo(x + size, y + size);
						cv.MoveTo(x - size, y + size);
						cv.LineTo(x + size, y - size);
					}
					else
					{
						cv.Pen.Color = colorBG;
						cv.MoveTo(x - size, y - size);
						cv.LineTo(x - size, y + size);
						cv.LineTo(x + size, y + size);
						cv.LineTo(x + size, y - size);
						cv.LineTo(x - size, y - size);
						cv.Pen.Color = colorFG;
						cv.Brush.Color = colorBG;
						cv.Rectangle(x - (size - 1), y - (size - 1), x + size, y + size);
						// After the filled box is drawn, both diagonals are drawn, kept one pixel
						// inside the corners near the bottom so that they stay within the filled
						// area.
						cv.MoveTo(x - size + 1, y + size - 1);
						cv.LineTo(x + size, y - size);
						cv.MoveTo(x + size - 1, y + size - 1);
						cv.LineTo(x - size, y - size);
					}
					break;
				}
				case TLandMarkElement.lmSpade:
				{
					cv.Pen.Color = colorFG;
					cv.Brush.Color = colorBG;
					if (transp)
					{
						// The spade is a diamond whose four vertices lie size pixels up, right,
						// down and left of the centre.
						cv.MoveTo(x, y - size);
						cv.LineTo(x + size, y);
						cv.LineTo(x, y + size);
						cv.LineTo(x - size, y);
						cv.LineTo(x, y - size);
					}
					else
					{
						cv.Polygon(new TPoint[4]
						{
							Types.Point(x + size, y),
							Types.Point(x, y + size),
							Types.Point(x - size, y),
							Types.Point(x, y - size)
						});
					}
					break;
				}
				case TLandMarkElement.lmUserDef:
					// User-defined symbols draw nothing here.
					break;
				default:
				{
					// Any other kind draws a fixed cross reaching 4 pixels each way, whatever size
					// is.
					cv.Pen.Color = colorFG;
					cv.MoveTo(x - 4, y);
					cv.LineTo(x + 4 + 1, y);
					cv.MoveTo(x, y - 4);
					cv.LineTo(x, y + 4 + 1);
					break;
				}
			}
		}

		/// <summary>
		/// LEMsg1 and LEMsg2 are read only by GetLightEdMsg.
		/// </summary>
		internal static byte[] LEMsg1;

		internal static byte[] LEMsg2;

		/// <summary>
		/// Looks for a header line containing both "&lt;geomap" and "sdlcsuite" and, when DataID is
		/// not empty, an id equal to it. It then reads tags until "/geomap" or an invalid tag.
		/// Returns true only when such a header was found. Count mismatches and table overflow
		/// raise EEvviTixError.
		/// </summary>
		internal static bool ParseCalibDataIntern(bool SrcIsFile, TStream InStream, string FName, string DataID, ref TCalibData CalibData, ref TCalibModel CalibModel)
		{
			string Params = default(string);
			string ResultStr = default(string);
			Text Tf = default(Text);
			string IdStr = default(string);
			int pos;
			bool isHeader;
			int number;
			TGeoXmlTag Tag;
			bool found = false;
			string workStr;
			int idx;
			int secondNum;
			int nRead;
			int firstNum;
			string modelName;
			TCoords corner;
			bool opened;
			// The file path assigns and resets a Delphi text file and counts it as opened only
			// when IOResult reports 0. The stream path needs only a non-null stream, and reading
			// starts at the stream's current position.
			if (SrcIsFile)
			{
				DelphiSystem.AssignFile(ref Tf, FName);
				DelphiSystem.Reset(Tf);
				opened = (DelphiSystem.IOResult() == 0);
			}
			else
			{
				opened = (InStream != null);
			}
			if (opened)
			{
				// DataID is lowercased because it is compared with ids taken from the lowercased
				// header line.
				DataID = SysUtils.LowerCase(DataID);
				bool eos = false;
				bool searchDone;
				do
				{
					string rawLine;
					if (SrcIsFile)
					{
						// ReadWideString takes the rest of the line, and ReadLn then moves past
						// its line ending. The stream path uses ReadLnStream in LF mode, so CR
						// characters are dropped.
						rawLine = Tf.ReadWideString();
						Tf.ReadLn();
						DelphiSystem.ThrowPending();
					}
					else
					{
						rawLine = EvviTix.ReadLnStream(InStream, ref eos, 0);
					}
					workStr = SysUtils.LowerCase(rawLine);
					// Matching uses the lowercased line. Attribute positions found in it also
					// apply to rawLine because lowercasing keeps the length, and that is what lets
					// the caption keep its original case.
					isHeader = (DelphiSystem.Pos("<" + EvviTix.xmlTagIds[0], workStr) > 0);
					if (isHeader)
					{
						isHeader = (DelphiSystem.Pos("sdlcsuite", workStr) > 0);
					}
					if (isHeader)
					{
						IdStr = "";
						// The id is the text between `id="` (4 characters) and the second quote
						// counted from that match, which is the id's closing quote.
						pos = DelphiSystem.Pos("id=\"", workStr);
						if (pos > 0)
						{
							secondNum = NumberedPos("\"", workStr, pos, 2, false);
							IdStr = StripLTBlanks(DelphiSystem.Copy(workStr, pos + 4, secondNum - pos - 4));
						}
						// An empty DataID accepts the first geomap header. A different id makes
						// the search go on, but MapFName, Caption and CalibModel are still set
						// from the rejected header below. If no header matches, they keep the
						// values of the last header seen.
						if (DelphiSystem.Operators.CompareString(DataID, "") != 0 && DelphiSystem.Operators.CompareString(IdStr, DataID) != 0)
						{
							isHeader = false;
						}
						CalibData.MapFName = "";
						pos = DelphiSystem.Pos("map=\"", workStr);
						if (pos > 0)
						{
							secondNum = NumberedPos("\"", workStr, pos, 2, false);
							CalibData.MapFName = StripLTBlanks(DelphiSystem.Copy(workStr, pos + 5, secondNum - pos - 5));
						}
						CalibData.Caption = "";
						pos = DelphiSystem.Pos("caption=\"", workStr);
						if (pos > 0)
						{
							secondNum = NumberedPos("\"", workStr, pos, 2, false);
							CalibData.Caption = StripLTBlanks(DelphiSystem.Copy(rawLine, pos + 9, secondNum - pos - 9));
						}
						// Without a model attribute, or with a name not in the list, the model
						// defaults to biquadratic. Otherwise the 1-based StringIx result is
						// shifted to the 0-based enum.
						CalibModel = TCalibModel.cmBiquadraticPn;
						pos = DelphiSystem.Pos("model=\"", workStr);
						if (pos > 0)
						{
							secondNum = NumberedPos("\"", workStr, pos, 2, false);
							modelName = StripLTBlanks(DelphiSystem.Copy(workStr, pos + 7, secondNum - pos - 7));
							number = StringIx(modelName, EvviTix.xmlCalibModel);
							if (number > 0)
							{
								CalibModel = (TCalibModel)(number - 1);
							}
						}
					}
					// The search ends at a header that was accepted or at the end of the input.
					// With no accepted header, found stays false and no tags are read.
					if (SrcIsFile)
					{
						searchDone = isHeader;
						if (!isHeader)
						{
							searchDone = Tf.Eof();
							DelphiSystem.ThrowPending();
						}
					}
					else
					{
						searchDone = isHeader | eos;
					}
				}
				while (!searchDone);
				try
				{
					if (isHeader)
					{
						found = true;
						// NumCalLines is reset for each parse. Corners, CalQuads, NumCalQuads and
						// Resolution change only when their tags appear.
						CalibData.NumCalLines = 0;
						// Starting at xmlGeoMapBegin makes the loop run. It stops at /geomap or an
						// invalid tag, and tags not handled in the switch below are read and
						// skipped.
						Tag = TGeoXmlTag.xmlGeoMapBegin;
						while (Tag != TGeoXmlTag.xmlGeoMapEnd && Tag != TGeoXmlTag.xmlInvalid)
						{
							if (SrcIsFile)
							{
								// Params is used below as the tag's attribute text, and ResultStr
								// as its content holding the bracketed values.
								Tag = (TGeoXmlTag)SDL_streams.Units.SDL_streams.ReadNextTagInTextFile(Tf, EvviTix.xmlTagIds, ref Params, ref ResultStr);
							}
							else
							{
								Tag = (TGeoXmlTag)SDL_streams.Units.SDL_streams.ReadNextTagInStream(InStream, EvviTix.xmlTagIds, ref Params, ref ResultStr);
							}
							switch (Tag)
							{
								case TGeoXmlTag.xmlGeoMapCalLine:
								{
									// Rejects a further graticule line once every slot of CalLines
									// is in use, before NumCalLines is raised.
									if (CalibData.NumCalLines < 0 || CalibData.NumCalLines >= CalibData.CalLines.Length)
									{
										throw new EEvviTixError("ParseCalibData: too many graticule lines");
									}
									CalibData.NumCalLines = CalibData.NumCalLines + 1;
									// The line type runs from just after `type="` up to the next
									// quote, and is compared in lowercase.
									idx = DelphiSystem.Pos("type=\"", Params) + 6;
									pos = NumberedPos("\"", Params, idx, 1, true);
									workStr = SysUtils.LowerCase(DelphiSystem.Copy(Params, idx, pos - idx));
									if (DelphiSystem.Operators.CompareString(workStr, "parallel") == 0)
									{
										CalibData.CalLines[CalibData.NumCalLines - 1].LineType = TGratLineKind.gtlParallel;
									}
									else
									{
										if (DelphiSystem.Operators.CompareString(workStr, "meridian") != 0)
										{
											throw new EEvviTixError("ParseCalibData: invalid type of graticule line: type=\"" + workStr + "\"");
										}
										CalibData.CalLines[CalibData.NumCalLines - 1].LineType = TGratLineKind.gtlMeridian;
									}
									idx = DelphiSystem.Pos("value=\"", Params) + 7;
									// The value may use either '.' or ',' as its decimal point
									// (DecPChar 3).
									CalibData.CalLines[CalibData.NumCalLines - 1].LineValue = ScanFPNum(Params, true, 3, ref idx);
									idx = DelphiSystem.Pos("npoints=\"", Params) + 9;
									number = ScanDecimal(Params, ref idx);
									CalibData.CalLines[CalibData.NumCalLines - 1].NumPoints = number;
									nRead = 0;
									// Consumes one "[x,y]" pair per pass, removing text up to its
									// ']'. The loop stops when no well-formed bracket pair is
									// left. For "[10,20][30,40]", the points (10,20) and (30,40)
									// are stored and nRead ends at 2.
									while (DelphiSystem.Operators.CompareString(ResultStr, "") != 0)
									{
										idx = DelphiSystem.Pos("[", ResultStr);
										pos = DelphiSystem.Pos("]", ResultStr);
										if (pos > idx && idx > 0)
										{
											workStr = DelphiSystem.Copy(ResultStr, idx + 1, pos - idx - 1);
											DelphiSystem.Delete(ref ResultStr, 1, pos);
											idx = 1;
											firstNum = ScanDecimal(workStr, ref idx);
											idx = DelphiSystem.Pos(",", workStr) + 1;
											secondNum = ScanDecimal(workStr, ref idx);
											if (nRead >= CalibData.CalLines[CalibData.NumCalLines - 1].CalPoints.Length)
											{
												throw new EEvviTixError("ParseCalibData: too many calibration points in graticule line");
											}
											nRead = nRead + 1;
											CalibData.CalLines[CalibData.NumCalLines - 1].CalPoints[nRead - 1].X = firstNum;
											CalibData.CalLines[CalibData.NumCalLines - 1].CalPoints[nRead - 1].Y = secondNum;
										}
										else
										{
											ResultStr = "";
										}
									}
									// The number of points read must equal the npoints attribute,
									// or the parse fails with an exception.
									if (nRead != number)
									{
										throw new EEvviTixError("ParseCalibData: specified number of calibration points and actual number does not match");
									}
									break;
								}
								case TGeoXmlTag.xmlExtents:
								{
									nRead = 0;
									while (DelphiSystem.Operators.CompareString(ResultStr, "") != 0)
									{
										idx = DelphiSystem.Pos("[", ResultStr);
										pos = DelphiSystem.Pos("]", ResultStr);
										if (pos > idx && idx > 0)
										{
											workStr = DelphiSystem.Copy(ResultStr, idx + 1, pos - idx - 1);
											DelphiSystem.Delete(ref ResultStr, 1, pos);
											// In each bracket the value after the comma becomes
											// Longit. The text from the comma onward is then cut
											// off, and what remains becomes Latit, so the brackets
											// read "[lat,long]".
											idx = DelphiSystem.Pos(",", workStr) + 1;
											pos = idx;
											corner.Longit = ScanFPNum(workStr, true, 3, ref idx);
											DelphiSystem.Delete(ref workStr, pos - 1, 255);
											idx = 1;
											corner.Latit = ScanFPNum(workStr, true, 3, ref idx);
											// Corners are stored in reading order and are not
											// compared with any declared count. If fewer brackets
											// appear than slots exist, the later corners keep
											// their earlier values.
											if (nRead >= CalibData.Corners.Length)
											{
												throw new EEvviTixError("ParseCalibData: too many corner points");
											}
											CalibData.Corners[(byte)nRead] = corner;
											nRead = nRead + 1;
										}
										else
										{
											ResultStr = "";
										}
									}
									break;
								}
								case TGeoXmlTag.xmlCalQuads:
								{
									// The npoints attribute gives the expected number of quads,
									// and it is stored before the brackets are read.
									idx = DelphiSystem.Pos("npoints=\"", Params) + 9;
									CalibData.NumCalQuads = ScanDecimal(Params, ref idx);
									nRead = 0;
									while (DelphiSystem.Operators.CompareString(ResultStr, "") != 0)
									{
										idx = DelphiSystem.Pos("[", ResultStr);
										pos = DelphiSystem.Pos("]", ResultStr);
										if (pos > idx && idx > 0)
										{
											workStr = DelphiSystem.Copy(ResultStr, idx + 1, pos - idx - 1);
											DelphiSystem.Delete(ref ResultStr, 1, pos);
											if (nRead >= CalibData.CalQuads.Length)
											{
												throw new EEvviTixError("ParseCalibData: too many calibration points");
											}
											nRead = nRead + 1;
											idx = 1;
											// Calibration quads are "[lat,long,x,y]". The comma is the
											// field separator here, so only '.' is accepted as decimal
											// point, and each "idx++" steps over a comma.
											CalibData.CalQuads[nRead - 1].Latitude = ScanFPNum(workStr, false, 1, ref idx);
											idx++;
											CalibData.CalQuads[nRead - 1].Longitude = ScanFPNum(workStr, false, 1, ref idx);
											idx++;
											CalibData.CalQuads[nRead - 1].MapX = ScanDecimal(workStr, ref idx);
											idx++;
											CalibData.CalQuads[nRead - 1].MapY = ScanDecimal(workStr, ref idx);
										}
										else
										{
											ResultStr = "";
										}
									}
									// A quad count that differs from npoints fails the parse after
									// the quads have been stored.
									if (nRead != CalibData.NumCalQuads)
									{
										throw new EEvviTixError("ParseCalibData: specified number of calibration points and actual number does not match");
									}
									break;
								}
								case TGeoXmlTag.xmlResolution:
								{
									// The resolution is the number at the start of the tag
									// content, with either decimal separator allowed.
									idx = 1;
									CalibData.Resolution = ScanFPNum(ResultStr, true, 3, ref idx);
									break;
								}
							}
						}
					}
				}
				finally
				{
					if (SrcIsFile)
					{
						// Closes the text file that was opened at the start, also when a tag
						// check throws.
						DelphiSystem.CloseFile(Tf);
						DelphiSystem.ThrowPending();
					}
				}
			}
			return found;
		}

		/// <summary>
		/// File overload; it passes no stream, so only FName is used.
		/// </summary>
		public static bool ParseCalibData(string FName, string DataID, ref TCalibData CalibData, ref TCalibModel CalibModel)
		{
			return EvviTix.ParseCalibDataIntern(true, null, FName, DataID, ref CalibData, ref CalibModel);
		}

		/// <summary>
		/// Stream overload; FName is empty, and reading starts wherever InStream is positioned.
		/// </summary>
		public static bool ParseCalibData(TMemoryStream InStream, string DataID, ref TCalibData CalibData, ref TCalibModel CalibModel)
		{
			return EvviTix.ParseCalibDataIntern(false, InStream, "", DataID, ref CalibData, ref CalibModel);
		}

		/// <summary>
		/// Returns the default landmark symbol: a black cross of size 8 on red, not transparent.
		/// The Direction of 90 and Length of 40 would give an arrow kind a 40-pixel shaft pointing
		/// right.
		/// </summary>
		public static TSymbol DefaultSymbolRecord()
		{
			TSymbol result = default(TSymbol);
			// __Initialize__ runs before any field is written, so that the record's inner members
			// exist before Properties and Name are set.
			result.__Initialize__();
			result.Properties.Kind = TLandMarkElement.lmCross;
			result.Properties.Size = 8;
			result.Properties.FGColor = TColor.clBlack;
			result.Properties.BGColor = TColor.clRed;
			result.Properties.Transparent = false;
			result.Properties.Direction = 90;
			result.Properties.Length = 40;
			// Only the first element of Name is set to 0; Category is also set to 0.
			result.Name[0] = 0;
			result.Category = 0;
			return result;
		}

		public static void InitializeUnits()
		{
		}
	}
}
