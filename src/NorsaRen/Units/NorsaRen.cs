/*
 * Holds shared helpers built around a set of static lookup tables that are filled once when the
 * type is first used. Small text helpers handle trimming, signed decimal scanning and fixed-width
 * hex and decimal formatting. ScanDecimal and the name tables feed ScanDateTime, which walks a
 * format pattern and an input string together, consuming the front of each one token at a time.
 * The two CheckIfValidReplist overloads scan a file or a stream line by line for a header line
 * with an optional id filter. The tables are read here through indexes derived from byte values,
 * language values and month or day positions.
 */
using System;
using System.Drawing;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using _System = Borland.Delphi.Units.System;


namespace NorsaRen.Units
{
	/// <summary>
	/// Every member is static or const, and all the arrays are assigned once in the type
	/// initializer below before any method can run.
	/// </summary>
	public sealed class NorsaRen
	{
		
		/// <summary>
		/// NameWidth and ColFormatWidth are byte constants, so their values can never exceed 255.
		/// </summary>
		public const byte NameWidth = 50;
		public const byte ColFormatWidth = 80;
		/// <summary>
		/// GARLETORVersionInfo, IsLightEd and Release are const, so C# copies their values into any
		/// code built against them; changing one means rebuilding that code too.
		/// </summary>
		public const string GARLETORVersionInfo = "replist_r900_lighted";
		public const bool IsLightEd = true;
		public const ushort Release = 900;
		/// <summary>
		/// The array has 256 rows and 2 columns, so any byte value from LEMsg1 or LEMsg2 is a valid
		/// row index. GetLightEdMsg reads only column 0.
		/// </summary>
		internal static byte[,] CTDcd;
		/// <summary>
		/// GetLightEdMsg reads this array from index 196 down to 0, so it must hold at least 197
		/// bytes.
		/// </summary>
		internal static byte[] LEMsg1;
		/// <summary>
		/// GetLightEdMsg reads this array from index 250 down to 0, so it must hold at least 251
		/// bytes.
		/// </summary>
		internal static byte[] LEMsg2;
		internal static string[] xmlTagIds;
		/// <summary>
		/// Hex indexes this array with a four-bit value from 0 to 15. All sixteen entries must stay
		/// in this order so that each value selects its own digit.
		/// </summary>
		internal static char[] HexDigits;
		internal static char[] OctDigits;
		/// <summary>
		/// The first index is the language value cast to int and has 5 rows. The second index is
		/// the month, from 0 to 11. Each entry is a counted byte string whose first byte is its
		/// length.
		/// </summary>
		internal static byte[,][] ShortMonthNames;
		/// <summary>
		/// This table has the same shape as ShortMonthNames. For MMMM, ScanDateTime treats an
		/// entry's first byte as the number of input characters the name uses.
		/// </summary>
		internal static byte[,][] LongMonthNames;
		/// <summary>
		/// The first index is the language row and the second is the weekday, from 0 to 6.
		/// ScanDateTime uses this table for the ddd token.
		/// </summary>
		internal static byte[,][] ShortDayNames;
		/// <summary>
		/// This table has the same shape as ShortDayNames. ScanDateTime uses it for the dddd token.
		/// </summary>
		internal static byte[,][] LongDayNames;
		/// <summary>
		/// The table has 5 language rows of 13 counted entries each.
		/// </summary>
		internal static byte[,][] NumberNames;
		/// <summary>
		/// The table has 5 rows of 5 counted entries each.
		/// </summary>
		internal static byte[,][] LanguageNames;
		/// <summary>
		/// The type initializer runs once, before any member is first used. Every table is assigned
		/// before the RunClassConstructor calls and before InitUnit, so code started from those
		/// calls already sees the tables filled. The nested braces only limit the scope of each
		/// local.
		/// </summary>
		static NorsaRen()
		{
			// The row number is the byte being mapped. Only the column-0 values matter to
			// GetLightEdMsg.
			byte[,] table = new byte [256, 2] {{0, 243}, {164, 50}, {77, 63}, {190, 53}, {144, 125}, {88, 71}, {161, 191}, {143, 159}, {29, 88}, {8, 179}, {58, 16}, {136, 241}, {250, 43}, {170, 161}, {47, 145}, {246, 103}, {114, 209}, {127, 194}, {94, 88}, {128, 122}, {85, 163}, {181, 81}, {219, 207}, {6, 31}, {38, 124}, {120, 223}, {207, 253}, {91, 90}, {80, 167}, {70, 169}, {113, 197}, {48, 183}, {101, 37}, {105, 176}, {248, 177}, {84, 96}, {95, 250}, {99, 211}, {197, 6}, {46, 193}, {230, 98}, {26, 166}, {148, 57}, {89, 5}, {3, 42}, {179, 192}, {139, 19}, {52, 219}, {97, 136}, {147, 185}, {152, 254}, {158, 79}, {104, 43}, {146, 38}, {211, 95}, {30, 158}, {196, 106}, {25, 44}, {79, 247}, {174, 84}, {27, 188}, {82, 147}, {218, 155}, {154, 36}, {37, 235}, {141, 101}, {254, 218}, {194, 63}, {195, 166}, {171, 136}, {229, 78}, {96, 27}, {69, 99}, {102, 214}, {74, 168}, {223, 241}, {119, 194}, {22, 172}, {110, 203}, {199, 102}, {166, 204}, {220, 242}, {116, 123}, {225, 38}, {108, 211}, {42, 10}, {157, 105}, {10, 86}, {92, 196}, {123, 56}, {159, 177}, {137, 56}, {54, 49}, {227, 97}, {215, 16}, {243, 103}, {213, 99}, {18, 70}, {21, 94}, {67, 103}, {16, 64}, {39, 132}, {115, 27}, {142, 152}, {162, 213}, {55, 7}, {160, 22}, {5, 177}, {202, 189}, {124, 198}, {112, 130}, {129, 77}, {78, 212}, {87, 226}, {236, 252}, {23, 68}, {234, 213}, {64, 128}, {61, 87}, {206, 196}, {140, 225}, {134, 8}, {151, 46}, {2, 117}, {183, 12}, {1, 153}, {150, 151}, {178, 20}, {175, 94}, {131, 203}, {138, 117}, {238, 77}, {189, 253}, {169, 45}, {72, 67}, {107, 199}, {221, 103}, {212, 2}, {239, 80}, {103, 166}, {106, 223}, {126, 53}, {203, 210}, {9, 248}, {208, 139}, {204, 131}, {182, 68}, {73, 210}, {155, 223}, {19, 78}, {235, 235}, {135, 10}, {109, 73}, {200, 170}, {76, 133}, {165, 220}, {15, 73}, {168, 129}, {228, 116}, {53, 232}, {242, 97}, {153, 240}, {176, 235}, {188, 79}, {185, 133}, {184, 42}, {205, 240}, {59, 221}, {20, 251}, {11, 149}, {232, 55}, {133, 148}, {255, 220}, {100, 226}, {90, 42}, {245, 245}, {75, 146}, {216, 83}, {111, 167}, {231, 222}, {125, 19}, {43, 126}, {36, 56}, {28, 238}, {149, 183}, {7, 42}, {177, 224}, {121, 163}, {252, 215}, {214, 38}, {132, 193}, {65, 193}, {17, 168}, {50, 52}, {63, 31}, {81, 170}, {251, 244}, {33, 105}, {44, 160}, {49, 178}, {226, 169}, {35, 144}, {186, 191}, {71, 163}, {237, 92}, {34, 121}, {222, 207}, {51, 242}, {247, 59}, {198, 84}, {117, 17}, {66, 89}, {118, 8}, {68, 96}, {172, 167}, {240, 217}, {98, 30}, {192, 157}, {163, 127}, {86, 101}, {40, 154}, {253, 85}, {12, 107}, {249, 161}, {167, 30}, {180, 156}, {4, 5}, {187, 129}, {145, 217}, {130, 27}, {45, 37}, {217, 192}, {224, 185}, {24, 200}, {122, 241}, {191, 96}, {57, 254}, {233, 110}, {244, 215}, {241, 199}, {56, 143}, {201, 13}, {60, 254}, {41, 24}, {83, 199}, {93, 133}, {13, 245}, {173, 218}, {31, 161}, {210, 25}, {62, 181}, {14, 32}, {209, 103}, {156, 163}, {193, 52}, {32, 176}};
			CTDcd = table;
			LEMsg1 = new byte [] {205, 255, 10, 152, 32, 84, 216, 178, 16, 110, 255, 198, 205, 35, 244, 147, 154, 28, 72, 61, 205, 255, 10, 82, 33, 78, 210, 27, 255, 32, 82, 33, 210, 244, 255, 82, 78, 32, 78, 178, 110, 152, 178, 99, 255, 154, 213, 244, 255, 32, 52, 82, 255, 73, 178, 255, 78, 178, 33, 102, 16, 32, 212, 255, 84, 48, 33, 37, 16, 32, 152, 152, 178, 37, 255, 32, 52, 82, 255, 78, 33, 255, 32, 84, 216, 48, 84, 33, 48, 212, 48, 255, 187, 84, 78, 178, 255, 102, 33, 255, 52, 37, 33, 52, 76, 255, 78, 178, 33, 82, 37, 78, 210, 73, 255, 48, 255, 32, 102, 210, 255, 178, 82, 255, 102, 32, 33, 16, 82, 255, 16, 178, 255, 78, 178, 33, 82, 33, 173, 72, 255, 82, 52, 139, 33, 154, 255, 32, 32, 16, 73, 255, 32, 52, 82, 255, 73, 178, 255, 102, 82, 33, 152, 33, 84, 255, 32, 52, 82, 255, 73, 178, 255, 32, 78, 178, 255, 102, 173, 32, 32, 37, 25, 32, 255, 152, 48, 16, 139, 178, 16, 110, 255, 16, 210, 178, 43};
			LEMsg2 = new byte [] {39, 243, 78, 178, 33, 82, 48, 152, 16, 178, 73, 78, 33, 255, 32, 16, 178, 152, 255, 16, 178, 73, 255, 205, 152, 178, 37, 39, 16, 32, 139, 78, 33, 78, 52, 178, 84, 39, 76, 76, 76, 205, 32, 32, 102, 220, 255, 78, 178, 33, 82, 33, 173, 32, 255, 84, 48, 33, 37, 16, 32, 152, 152, 178, 37, 255, 32, 52, 82, 255, 32, 102, 48, 52, 37, 16, 210, 110, 255, 178, 82, 255, 32, 173, 33, 37, 32, 173, 255, 210, 178, 187, 255, 73, 33, 255, 187, 110, 110, 48, 52, 255, 32, 216, 255, 173, 84, 210, 178, 76, 255, 32, 76, 255, 198, 32, 102, 48, 37, 255, 187, 78, 48, 255, 78, 147, 255, 39, 243, 205, 102, 32, 16, 210, 82, 48, 32, 29, 255, 73, 178, 255, 78, 178, 102, 33, 16, 48, 110, 152, 178, 99, 205, 255, 37, 33, 110, 178, 82, 220, 255, 32, 84, 33, 73, 255, 110, 84, 32, 52, 255, 32, 52, 82, 255, 32, 32, 102, 255, 32, 102, 48, 32, 84, 110, 255, 78, 178, 33, 82, 33, 173, 72, 255, 82, 52, 139, 33, 154, 255, 32, 52, 82, 255, 73, 178, 255, 102, 78, 178, 33, 82, 37, 33, 16, 82, 102, 32, 16, 255, 32, 52, 82, 255, 78, 178, 255, 78, 178, 33, 82, 48, 152, 16, 178, 73, 78, 33, 255, 32, 16, 178, 152, 255, 16, 178, 29, 255, 39, 245, 205};
			xmlTagIds = new string [] {"numcols", "numrows", "colname", "checkedcolumn", "commonheader", "columnformat", "cell", "comment", "/replist", "invalidtag"};
			HexDigits = new char [] {'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
			OctDigits = new char [] {'0', '1', '2', '3', '4', '5', '6', '7'};
			{
				// Rows follow the order of the language values that ScanDateTime casts with
				// (int)Language. Reordering the rows changes which names each language value
				// matches.
				byte[,][] shortMonths = new byte [5, 12][] {{new byte [] {3, 77, 48, 49, 255}, new byte [] {3, 77, 48, 50, 255}, new byte [] {3, 77, 48, 51, 255}, new byte [] {3, 77, 48, 52, 255}, new byte [] {3, 77, 48, 53, 255}, new byte [] {3, 77, 48, 54, 255}, new byte [] {3, 77, 48, 55, 255}, new byte [] {3, 77, 48, 56, 255}, new byte [] {3, 77, 48, 57, 255}, new byte [] {3, 77, 49, 48, 255}, new byte [] {3, 77, 49, 49, 255}, new byte [] {3, 77, 49, 50, 255}}, {new byte [] {3, 74, 97, 110, 255}, new byte [] {3, 70, 101, 98, 255}, new byte [] {3, 77, 97, 114, 255}, new byte [] {3, 65, 112, 114, 255}, new byte [] {3, 77, 97, 121, 255}, new byte [] {3, 74, 117, 110, 255}, new byte [] {3, 74, 117, 108, 255}, new byte [] {3, 65, 117, 103, 255}, new byte [] {3, 83, 101, 112, 255}, new byte [] {3, 79, 99, 116, 255}, new byte [] {3, 78, 111, 118, 255}, new byte [] {3, 68, 101, 99, 255}}, {new byte [] {3, 74, 228, 110, 255}, new byte [] {3, 70, 101, 98, 255}, new byte [] {3, 77, 228, 114, 255}, new byte [] {3, 65, 112, 114, 255}, new byte [] {3, 77, 97, 105, 255}, new byte [] {3, 74, 117, 110, 255}, new byte [] {3, 74, 117, 108, 255}, new byte [] {3, 65, 117, 103, 255}, new byte [] {3, 83, 101, 112, 255}, new byte [] {3, 79, 107, 116, 255}, new byte [] {3, 78, 111, 118, 255}, new byte [] {3, 68, 101, 122, 255}}, {new byte [] {3, 106, 97, 110, 255}, new byte [] {3, 102, 233, 118, 255}, new byte [] {3, 109, 97, 114, 255}, new byte [] {3, 97, 118, 114, 255}, new byte [] {3, 109, 97, 105, 255}, new byte [] {4, 106, 117, 105, 110}, new byte [] {3, 106, 117, 108, 255}, new byte [] {3, 97, 111, 251, 255}, new byte [] {3, 115, 101, 112, 255}, new byte [] {3, 111, 99, 116, 255}, new byte [] {3, 110, 111, 118, 255}, new byte [] {3, 100, 233, 99, 255}}, {new byte [] {3, 69, 110, 101, 255}, new byte [] {3, 70, 101, 98, 255}, new byte [] {3, 77, 97, 114, 255}, new byte [] {3, 65, 98, 114, 255}, new byte [] {3, 77, 97, 121, 255}, new byte [] {3, 74, 117, 110, 255}, new byte [] {3, 74, 117, 108, 255}, new byte [] {3, 65, 103, 111, 255}, new byte [] {3, 83, 101, 112, 255}, new byte [] {3, 79, 99, 116, 255}, new byte [] {3, 78, 111, 118, 255}, new byte [] {3, 68, 105, 99, 255}}};
				ShortMonthNames = shortMonths;
				{
					// Some entries carry bytes after the counted name. The leading length byte
					// alone marks where the name ends, and ScanDateTime uses that same byte as the
					// count of input characters to remove.
					byte[,][] longMonths = new byte [5, 12][] {{new byte [] {3, 77, 48, 49, 255, 0, 0, 0, 9, 3, 0}, new byte [] {3, 77, 48, 50, 255, 0, 0, 0, 152, 176, 113}, new byte [] {3, 77, 48, 51, 255, 0, 0, 0, 228, 176, 113}, new byte [] {3, 77, 48, 52, 255, 169, 113, 4, 48, 177, 113}, new byte [] {3, 77, 48, 53, 255, 0, 0, 0, 124, 177, 113}, new byte [] {3, 77, 48, 54, 255, 0, 0, 0, 200, 177, 113}, new byte [] {3, 77, 48, 55, 255, 0, 0, 0, 20, 178, 113}, new byte [] {3, 77, 48, 56, 255, 0, 0, 0, 96, 178, 113}, new byte [] {3, 77, 48, 57, 255, 0, 0, 0, 172, 178, 113}, new byte [] {3, 77, 49, 48, 255, 0, 0, 0, 248, 178, 113}, new byte [] {3, 77, 49, 49, 255, 0, 0, 0, 68, 179, 113}, new byte [] {3, 77, 49, 50, 255, 173, 113, 4, 0, 0, 0}}, {new byte [] {7, 74, 97, 110, 117, 97, 114, 121, 255, 0, 0}, new byte [] {8, 70, 101, 98, 114, 117, 97, 114, 121, 176, 0}, new byte [] {5, 77, 97, 114, 99, 104, 0, 0, 152, 180, 113}, new byte [] {5, 65, 112, 114, 105, 108, 0, 0, 228, 180, 113}, new byte [] {3, 77, 97, 121, 255, 0, 0, 0, 48, 181, 113}, new byte [] {4, 74, 117, 110, 101, 0, 0, 0, 124, 181, 113}, new byte [] {4, 74, 117, 108, 121, 22, 0, 0, 200, 181, 113}, new byte [] {6, 65, 117, 103, 117, 115, 116, 0, 24, 182, 113}, new byte [] {9, 83, 101, 112, 116, 101, 109, 98, 101, 114, 0}, new byte [] {7, 79, 99, 116, 111, 98, 101, 114, 255, 0, 0}, new byte [] {8, 78, 111, 118, 101, 109, 98, 101, 114, 0, 0}, new byte [] {8, 68, 101, 99, 101, 109, 98, 101, 114, 16, 0}}, {new byte [] {6, 74, 228, 110, 110, 101, 114, 0, 192, 183, 113}, new byte [] {7, 70, 101, 98, 114, 117, 97, 114, 255, 0, 0}, new byte [] {4, 77, 228, 114, 122, 0, 0, 0, 88, 184, 113}, new byte [] {5, 65, 112, 114, 105, 108, 0, 4, 164, 184, 113}, new byte [] {3, 77, 97, 105, 255, 0, 0, 0, 240, 184, 113}, new byte [] {4, 74, 117, 110, 105, 0, 0, 0, 60, 185, 113}, new byte [] {4, 74, 117, 108, 105, 0, 0, 0, 136, 185, 113}, new byte [] {6, 65, 117, 103, 117, 115, 116, 0, 216, 185, 113}, new byte [] {9, 83, 101, 112, 116, 101, 109, 98, 101, 114, 0}, new byte [] {7, 79, 107, 116, 111, 98, 101, 114, 255, 0, 0}, new byte [] {8, 78, 111, 118, 101, 109, 98, 101, 114, 0, 0}, new byte [] {8, 68, 101, 122, 101, 109, 98, 101, 114, 246, 112}}, {new byte [] {7, 106, 97, 110, 118, 105, 101, 114, 255, 0, 0}, new byte [] {8, 102, 233, 118, 114, 105, 101, 114, 32, 0, 0}, new byte [] {4, 109, 97, 114, 115, 0, 0, 0, 28, 188, 113}, new byte [] {5, 97, 118, 114, 105, 108, 0, 0, 104, 188, 113}, new byte [] {3, 109, 97, 105, 255, 0, 0, 0, 180, 188, 113}, new byte [] {4, 106, 117, 105, 110, 0, 0, 0, 4, 189, 113}, new byte [] {7, 106, 117, 105, 108, 108, 101, 116, 255, 0, 0}, new byte [] {4, 97, 111, 251, 116, 26, 113, 4, 160, 189, 113}, new byte [] {9, 115, 101, 112, 116, 101, 109, 98, 114, 101, 0}, new byte [] {7, 111, 99, 116, 111, 98, 114, 101, 255, 0, 0}, new byte [] {8, 110, 111, 118, 101, 109, 98, 114, 101, 0, 0}, new byte [] {8, 100, 233, 99, 101, 109, 98, 114, 101, 205, 0}}, {new byte [] {5, 101, 110, 101, 114, 111, 113, 4, 72, 191, 113}, new byte [] {7, 102, 101, 98, 114, 101, 114, 111, 255, 0, 0}, new byte [] {5, 109, 97, 114, 122, 111, 117, 0, 224, 191, 113}, new byte [] {5, 97, 98, 114, 105, 108, 0, 0, 68, 128, 113}, new byte [] {3, 109, 97, 105, 255, 0, 0, 0, 144, 128, 113}, new byte [] {5, 106, 117, 110, 105, 111, 0, 0, 220, 128, 113}, new byte [] {5, 106, 117, 108, 105, 111, 117, 4, 40, 129, 113}, new byte [] {6, 97, 103, 111, 115, 116, 111, 0, 120, 129, 113}, new byte [] {10, 115, 101, 112, 116, 105, 101, 109, 98, 114, 101}, new byte [] {7, 111, 99, 116, 117, 98, 114, 101, 255, 0, 0}, new byte [] {9, 110, 111, 118, 105, 101, 109, 98, 114, 101, 113}, new byte [] {9, 100, 105, 99, 105, 101, 109, 98, 114, 101, 0}}};
					LongMonthNames = longMonths;
					{
						// ScanDateTime uses each entry's own length byte for ddd, so entries
						// shorter than three characters can still match and consume the right
						// amount of input.
						byte[,][] shortDays = new byte [5, 7][] {{new byte [] {3, 68, 48, 49}, new byte [] {3, 68, 48, 50}, new byte [] {3, 68, 48, 51}, new byte [] {3, 68, 48, 52}, new byte [] {3, 68, 48, 53}, new byte [] {3, 68, 48, 54}, new byte [] {3, 68, 48, 55}}, {new byte [] {3, 77, 111, 110}, new byte [] {3, 84, 117, 101}, new byte [] {3, 87, 101, 100}, new byte [] {3, 84, 104, 117}, new byte [] {3, 70, 114, 105}, new byte [] {3, 83, 97, 116}, new byte [] {3, 83, 117, 110}}, {new byte [] {2, 77, 111, 4}, new byte [] {2, 68, 105, 0}, new byte [] {2, 77, 105, 4}, new byte [] {2, 68, 111, 4}, new byte [] {2, 70, 114, 4}, new byte [] {2, 83, 97, 4}, new byte [] {2, 83, 111, 0}}, {new byte [] {3, 108, 117, 110}, new byte [] {3, 109, 97, 114}, new byte [] {3, 109, 101, 114}, new byte [] {3, 106, 101, 117}, new byte [] {3, 118, 101, 110}, new byte [] {3, 115, 97, 109}, new byte [] {3, 100, 105, 109}}, {new byte [] {3, 108, 117, 110}, new byte [] {3, 109, 97, 114}, new byte [] {3, 109, 105, 101}, new byte [] {3, 106, 117, 101}, new byte [] {3, 118, 105, 101}, new byte [] {3, 115, 97, 98}, new byte [] {3, 100, 111, 109}}};
						ShortDayNames = shortDays;
						{
							// Like the long month table, each entry's first byte gives the name
							// length used both for matching and for consuming input.
							byte[,][] longDays = new byte [5, 7][] {{new byte [] {3, 68, 48, 49, 255, 4, 71, 0, 144, 225, 119}, new byte [] {3, 68, 48, 50, 255, 0, 0, 0, 220, 225, 119}, new byte [] {3, 68, 48, 51, 255, 0, 0, 0, 40, 226, 119}, new byte [] {3, 68, 48, 52, 255, 215, 118, 4, 116, 226, 119}, new byte [] {3, 68, 48, 53, 255, 0, 0, 0, 192, 226, 119}, new byte [] {3, 68, 48, 54, 255, 226, 119, 4, 12, 227, 119}, new byte [] {3, 68, 48, 55, 255, 0, 0, 0, 0, 0, 0}}, {new byte [] {6, 77, 111, 110, 100, 97, 121, 0, 196, 227, 119}, new byte [] {7, 84, 117, 101, 115, 100, 97, 121, 255, 227, 119}, new byte [] {9, 87, 101, 100, 110, 101, 115, 100, 97, 121, 0}, new byte [] {8, 84, 104, 117, 114, 115, 100, 97, 121, 0, 118}, new byte [] {6, 70, 114, 105, 100, 97, 121, 0, 0, 229, 119}, new byte [] {8, 83, 97, 116, 117, 114, 100, 97, 121, 0, 118}, new byte [] {6, 83, 117, 110, 100, 97, 121, 0, 0, 0, 0}}, {new byte [] {6, 77, 111, 110, 116, 97, 103, 0, 4, 230, 119}, new byte [] {8, 68, 105, 101, 110, 115, 116, 97, 103, 0, 118}, new byte [] {8, 77, 105, 116, 116, 119, 111, 99, 104, 0, 0}, new byte [] {10, 68, 111, 110, 110, 101, 114, 115, 116, 97, 103}, new byte [] {7, 70, 114, 101, 105, 116, 97, 103, 255, 0, 0}, new byte [] {7, 83, 97, 109, 115, 116, 97, 103, 255, 0, 0}, new byte [] {7, 83, 111, 110, 110, 116, 97, 103, 255, 0, 0}}, {new byte [] {5, 108, 117, 110, 100, 105, 113, 0, 72, 232, 119}, new byte [] {5, 109, 97, 114, 100, 105, 0, 0, 152, 232, 119}, new byte [] {8, 109, 101, 114, 99, 114, 101, 100, 105, 0, 0}, new byte [] {5, 106, 101, 117, 100, 105, 0, 0, 52, 233, 119}, new byte [] {8, 118, 101, 110, 100, 114, 101, 100, 105, 0, 0}, new byte [] {6, 115, 97, 109, 101, 100, 105, 4, 208, 233, 119}, new byte [] {8, 100, 105, 109, 97, 110, 99, 104, 101, 0, 0}}, {new byte [] {5, 108, 117, 110, 101, 115, 0, 0, 132, 234, 119}, new byte [] {6, 109, 97, 114, 116, 101, 115, 0, 212, 234, 119}, new byte [] {9, 109, 105, 233, 114, 99, 111, 108, 101, 115, 0}, new byte [] {6, 106, 117, 101, 118, 101, 115, 0, 112, 235, 119}, new byte [] {7, 118, 105, 101, 114, 110, 101, 115, 255, 0, 0}, new byte [] {6, 115, 225, 98, 97, 100, 111, 4, 12, 236, 119}, new byte [] {7, 100, 111, 109, 105, 110, 103, 111, 255, 0, 0}}};
							LongDayNames = longDays;
							{
								// Each language row holds 13 counted names, indexed from 0 to 12.
								byte[,][] numberNames = new byte [5, 13][] {{new byte [] {3, 78, 48, 48, 255, 0, 0}, new byte [] {3, 78, 48, 49, 255, 0, 0}, new byte [] {3, 78, 48, 50, 255, 0, 0}, new byte [] {3, 78, 48, 51, 255, 0, 0}, new byte [] {3, 78, 48, 52, 255, 0, 0}, new byte [] {3, 78, 48, 53, 255, 175, 113}, new byte [] {3, 78, 48, 54, 255, 0, 0}, new byte [] {3, 78, 48, 55, 255, 247, 119}, new byte [] {3, 78, 48, 56, 255, 0, 0}, new byte [] {3, 78, 48, 57, 255, 8, 0}, new byte [] {3, 78, 49, 48, 255, 0, 0}, new byte [] {3, 78, 49, 49, 255, 180, 36}, new byte [] {3, 78, 49, 50, 255, 0, 0}}, {new byte [] {4, 122, 101, 114, 111, 0, 0}, new byte [] {3, 111, 110, 101, 255, 0, 0}, new byte [] {3, 116, 119, 111, 255, 0, 0}, new byte [] {5, 116, 104, 114, 101, 101, 0}, new byte [] {4, 102, 111, 117, 114, 14, 0}, new byte [] {4, 102, 105, 118, 101, 0, 0}, new byte [] {3, 115, 105, 120, 255, 134, 118}, new byte [] {5, 115, 101, 118, 101, 110, 0}, new byte [] {5, 101, 105, 103, 104, 116, 0}, new byte [] {4, 110, 105, 110, 101, 0, 0}, new byte [] {3, 116, 101, 110, 255, 8, 0}, new byte [] {6, 101, 108, 101, 118, 101, 110}, new byte [] {6, 116, 119, 101, 108, 118, 101}}, {new byte [] {4, 110, 117, 108, 108, 8, 87}, new byte [] {4, 101, 105, 110, 115, 0, 0}, new byte [] {4, 122, 119, 101, 105, 0, 0}, new byte [] {4, 100, 114, 101, 105, 142, 0}, new byte [] {4, 118, 105, 101, 114, 0, 0}, new byte [] {4, 102, 252, 110, 102, 147, 0}, new byte [] {5, 115, 101, 99, 104, 115, 0}, new byte [] {6, 115, 105, 101, 98, 101, 110}, new byte [] {4, 97, 99, 104, 116, 9, 0}, new byte [] {4, 110, 101, 117, 110, 0, 0}, new byte [] {4, 122, 101, 104, 110, 0, 0}, new byte [] {3, 101, 108, 102, 255, 0, 0}, new byte [] {5, 122, 119, 246, 108, 102, 0}}, {new byte [] {4, 122, 233, 114, 111, 0, 0}, new byte [] {5, 99, 101, 108, 117, 105, 0}, new byte [] {4, 100, 101, 117, 120, 8, 0}, new byte [] {5, 116, 114, 111, 105, 115, 0}, new byte [] {6, 113, 117, 97, 116, 114, 101}, new byte [] {4, 99, 105, 110, 113, 190, 0}, new byte [] {3, 115, 105, 120, 255, 0, 0}, new byte [] {4, 115, 101, 112, 116, 194, 116}, new byte [] {4, 104, 117, 105, 116, 0, 0}, new byte [] {4, 110, 101, 117, 102, 198, 0}, new byte [] {3, 100, 105, 120, 255, 9, 0}, new byte [] {4, 111, 110, 122, 101, 197, 0}, new byte [] {5, 100, 111, 117, 122, 101, 0}}, {new byte [] {4, 99, 101, 114, 111, 0, 0}, new byte [] {3, 117, 110, 111, 255, 0, 0}, new byte [] {3, 100, 111, 115, 255, 104, 116}, new byte [] {4, 116, 114, 101, 115, 8, 0}, new byte [] {6, 99, 117, 97, 116, 114, 111}, new byte [] {5, 99, 105, 110, 99, 111, 120}, new byte [] {4, 115, 101, 105, 115, 0, 0}, new byte [] {5, 115, 105, 101, 116, 101, 0}, new byte [] {4, 111, 99, 104, 111, 0, 116}, new byte [] {5, 110, 117, 101, 118, 101, 0}, new byte [] {4, 100, 105, 101, 122, 0, 0}, new byte [] {4, 111, 110, 99, 101, 0, 0}, new byte [] {4, 100, 111, 99, 101, 0, 0}}};
								NumberNames = numberNames;
								{
									byte[,][] languageNames = new byte [5, 5][] {{new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 92, 50, 120, 4, 244, 49, 120, 4}, new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 168, 50, 120, 4, 64, 50, 120, 4}, new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 244, 50, 120, 4, 140, 50, 120, 4}, new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 64, 51, 120, 4, 216, 50, 120, 4}, new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 0, 0, 0, 0, 36, 51, 120, 4}}, {new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 248, 51, 120, 4, 140, 51, 120, 4}, new byte [] {7, 69, 110, 103, 108, 105, 115, 104, 255, 0, 0, 0, 68, 52, 120, 4}, new byte [] {6, 71, 101, 114, 109, 97, 110, 0, 144, 52, 120, 4, 40, 52, 120, 4}, new byte [] {6, 70, 114, 101, 110, 99, 104, 4, 224, 52, 120, 4, 116, 52, 120, 4}, new byte [] {7, 83, 112, 97, 110, 105, 115, 104, 255, 0, 0, 0, 0, 0, 0, 0}}, {new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 152, 53, 120, 4, 44, 53, 120, 4}, new byte [] {8, 101, 110, 103, 108, 105, 115, 99, 104, 0, 0, 0, 232, 53, 120, 4}, new byte [] {7, 100, 101, 117, 116, 115, 99, 104, 255, 0, 0, 0, 60, 54, 120, 4}, new byte [] {11, 102, 114, 97, 110, 122, 246, 115, 105, 115, 99, 104, 255, 0, 0, 0}, new byte [] {8, 115, 112, 97, 110, 105, 115, 99, 104, 42, 0, 0, 0, 0, 0, 0}}, {new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 68, 55, 120, 4, 216, 54, 120, 4}, new byte [] {7, 97, 110, 103, 108, 97, 105, 115, 255, 0, 0, 0, 148, 55, 120, 4}, new byte [] {8, 97, 108, 108, 101, 109, 97, 110, 100, 0, 0, 0, 228, 55, 120, 4}, new byte [] {8, 102, 114, 97, 110, 231, 97, 105, 115, 0, 0, 0, 52, 56, 120, 4}, new byte [] {8, 101, 115, 112, 97, 103, 110, 111, 108, 0, 0, 0, 0, 0, 0, 0}}, {new byte [] {3, 63, 63, 63, 255, 0, 0, 0, 232, 56, 120, 4, 128, 56, 120, 4}, new byte [] {6, 105, 110, 103, 108, 233, 115, 0, 52, 57, 120, 4, 204, 56, 120, 4}, new byte [] {6, 97, 108, 101, 109, 225, 110, 0, 132, 57, 120, 4, 24, 57, 120, 4}, new byte [] {7, 102, 114, 97, 110, 99, 233, 115, 255, 0, 0, 0, 212, 57, 120, 4}, new byte [] {7, 101, 115, 112, 97, 241, 111, 108, 255, 0, 0, 0, 0, 0, 0, 0}}};
									LanguageNames = languageNames;
									// RunClassConstructor forces each listed type's static
									// initializer to run, in this order, before InitUnit. For a
									// type whose initializer has already run, the call does
									// nothing.
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Grids).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GalmeRix.Units.GalmeRix).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Clipbrd).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SDL_streams.Units.SDL_streams).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvraNix.Units.EvraNix).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ZaldeVia.Units.ZaldeVia).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyriTia.Units.SyriTia).TypeHandle);
									System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_htmlsupport.Units.GARLETOR_htmlsupport).TypeHandle);
									// InitUnit is called last, when every table and dependency is
									// ready. Its body is empty, so the only thing this line fixes
									// is the order for any setup placed there.
									InitUnit();
								}
							}
						}
					}
				}
			}
		}
		
		/// <summary>
		/// The method builds one string from three parts in order: LEMsg1 mapped through CTDcd,
		/// then RName unchanged, then LEMsg2 mapped the same way. Each message array is walked from
		/// its highest used index down to 0, so the byte stored last in an array comes out first.
		/// </summary>
		internal static string GetLightEdMsg(string RName)
		{
			
			int xq;
			string xresult;
			xresult = "";
			// Starting at 197 and stopping when xq reaches 0 reads LEMsg1[196] through LEMsg1[0].
			// An array with fewer elements would make the first access throw
			// IndexOutOfRangeException.
			xq = 197;
			do
			{
				// Each message byte selects a CTDcd row. The value in column 0 is cast to char,
				// passed through the _System helper, and appended.
				xresult = xresult + _System.__n52585a4b315c98648166f32b(((char) (CTDcd[LEMsg1[xq - 1], 0])));
				xq--;
			}
			while (!(xq == 0));
			// RName is inserted as given. A null RName adds nothing, because C# string
			// concatenation treats null as empty.
			xresult = xresult + RName;
			// Starting at 251 reads LEMsg2[250] down to LEMsg2[0] in the same back-to-front order.
			xq = 251;
			do
			{
				xresult = xresult + _System.__n52585a4b315c98648166f32b(((char) (CTDcd[LEMsg2[xq - 1], 0])));
				xq--;
			}
			while (!(xq == 0));
			return xresult;
		}
		
		/// <summary>
		/// Removes leading and trailing space characters only (not tabs or other whitespace),
		/// working with 1-based positions. Null or empty input returns an empty string. Example: "
		/// ab " has length 5; wstart moves from 1 to 3 at 'a', wend moves from 5 to 4 at 'b', and
		/// Copy(Instring, 3, 2) returns "ab".
		/// </summary>
		internal static string StripLTBlanks(string Instring)
		{
			
			int wstart;
			int wend;
			string stripped = "";
			if ((Instring?.Length ?? 0) > 0)
			{
				wstart = 1;
				// wstart never moves past the last position, so an all-blank string leaves it at
				// Length rather than beyond the end.
				while (wstart < (Instring?.Length ?? 0) && Instring[wstart - 1] == ' ')
				{
					wstart++;
				}
				wend = Instring?.Length ?? 0;
				// wend stops at 1 at the lowest, so the loop never indexes before the first
				// character.
				while (wend > 1 && Instring[wend - 1] == ' ')
				{
					wend--;
				}
				// For "   " the scans cross: wstart ends at 3 and wend at 1, so this branch
				// returns an empty string.
				if (wend < wstart)
				{
					stripped = "";
				}
				else if (wend == wstart && Instring[wstart - 1] == ' ')
				{
					// This is reached when both scans meet on the same single character. A lone "
					// " gives an empty string, while "a" falls through to the copy and is kept.
					stripped = "";
				}
				else
				{
					// Copy takes a 1-based start and a count, so wend - wstart + 1 keeps the
					// characters at both ends.
					stripped = _System.Copy(Instring, wstart, wend - wstart + 1);
				}
			}
			return stripped;
		}
		
		/// <summary>
		/// Parses an optional sign followed by decimal digits, starting at the 1-based position
		/// Idx, and leaves Idx on the first character it did not use. Example: "  -42x" with Idx 1
		/// skips to 3, takes '-' so Idx becomes 4, reads 4 and 2 for 42, stops at 'x' with Idx 6,
		/// and returns -42. Null or empty input returns 0 and leaves Idx unchanged. Input with no
		/// digits returns 0, with Idx placed after any blanks and sign.
		/// </summary>
		internal static int ScanDecimal(string Instring, ref int Idx)
		{
			
			int digit;
			int number = 0;
			char InChar;
			bool done;
			if ((Instring?.Length ?? 0) > 0)
			{
				done = false;
				// Idx must start between 1 and Length. The blank skip halts on the last character,
				// so the sign check below always has a character to read.
				while (Idx < (Instring?.Length ?? 0) && Instring[Idx - 1] == ' ')
				{
					Idx = Idx + 1;
				}
				var negative = false;
				// Only one leading '-' or '+' is taken. A '+' is simply stepped over.
				var signChar = Instring[Idx - 1];
				if (signChar == '-')
				{
					Idx = Idx + 1;
					negative = true;
				}
				else if (signChar == '+')
				{
					Idx = Idx + 1;
				}
				// The loop ends once Idx passes the end of the string or the first non-digit has
				// been met.
				while (!(Idx > (Instring?.Length ?? 0) || done))
				{
					// UpCase leaves digits unchanged. Any other character ends the number,
					// including '.', a second sign or a blank.
					InChar = _System.UpCase(Instring[Idx - 1]);
					Idx = Idx + 1;
					digit = InChar - '0';
					if (digit >= 0 && digit <= 9)
					{
						number = 10 * number + digit;
					}
					else
					{
						done = true;
						// This steps Idx back so it points at the character that ended the number,
						// not one past it.
						Idx = Idx - 1;
					}
				}
				// The sign is applied once at the end, so "-0" and a lone "-" both return 0.
				if (negative)
				{
					number = -( number);
				}
			}
			return number;
		}
		
		/// <summary>
		/// Formats the lowest places hex digits of innum, most significant first, with leading
		/// zeros; places is clamped to the range 1 to 8. Example: Hex(255, 4) takes the nibbles F,
		/// F, 0, 0 in turn and inserts each at the front, growing "F", "FF", "0FF", "00FF". Higher
		/// digits are dropped, so Hex(0x1234, 2) gives "34".
		/// </summary>
		internal static string Hex(int innum, byte places)
		{
			
			ushort place;
			byte[] digits;
			if (places > 8)
			{
				
				places = 8;
			}
			if (places < 1)
			{
				
				places = 1;
			}
			
			// This is a counted short-string buffer: byte 0 holds the length, starting at 0, with
			// room for at most eight characters after it.
			digits = new byte[8 + 1];
			digits[0] = 0;
			place = places;
			if (place >= 1)
			{
				// Each pass turns the low four bits into one HexDigits character and inserts it at
				// position 1, so the digit produced last ends up first.
				do
				{
					
					
					
					
					{ byte[] TempStr = new byte[255 + 1]; _System.SetShortString(ref TempStr, 255, HexDigits[innum & 15].ToString()); _System.InsertShortString(TempStr, ref digits, 8 + 1, 1); };
					// The shift must come after the insert so that the next pass reads the next
					// four bits. For a negative innum the arithmetic shift brings in 1 bits, so
					// Hex(-1, 8) gives "FFFFFFFF".
					innum = innum >> 4;
					place--;
				}
				while (!(place == 0));
			}
			return _System.ShortStringToString(digits);
		}
		
		/// <summary>
		/// Writes the absolute value of InNum as exactly Places digits with leading zeros, then
		/// prefixes '-' when the input was negative; a Places below 1 becomes 1. Example:
		/// Decimal(-42, 5) fills "     " from the right with '2', '4', '0', '0', '0' to make
		/// "00042", then returns "-00042". Digits beyond Places are lost, so Decimal(1234, 2) gives
		/// "34".
		/// </summary>
		internal static string Decimal(int InNum, byte Places)
		{
			ushort place;
			string digits = default(string);
			Boolean neg;
			neg = false;
			if (InNum < 0)
			{
				neg = true;
				InNum =  -InNum;
			}
			if (Places < 1)
			{
				
				Places = 1;
			}
			
			// digits always starts out null here, so only the first branch runs, giving Places
			// blanks that the loop then overwrites.
			int newLength = Places;
			if (digits == null) 
			{
				digits = string.Empty.PadRight(newLength);
			}
			else if (newLength > digits.Length) 
			{
				digits = digits.PadRight(newLength);
			}
			else 
			{
				digits = digits.Substring(0, newLength);
			}
			// place counts down from Places to 1, so index place - 1 walks from the last character
			// to the first.
			place = Places;
			if (place >= 1)
			{
				do
				{
					// InNum % 10 is the lowest remaining digit. Once InNum reaches 0, every
					// remaining position gets '0'.
					_System.SetCharAt(ref digits, place - 1, ((char) ('0' + InNum % 10)));
					InNum = InNum / 10;
					place--;
				}
				while (!(place == 0));
			}
			if (neg)
			{
				// The sign is added outside the Places width, so a negative result is one
				// character longer than Places.
				digits = "-" + digits;
			}
			return digits;
		}
		
		/// <summary>
		/// Parses InString against a pattern such as "dd.MM.yyyy HH:mm". Each pass takes the token
		/// at the front of Format, reads the matching front of InString, then deletes both. On
		/// return, error is 0 on success, -1 when literal text does not match, -2 when a run of
		/// pattern letters has no handler, and -3 when a number cannot be read or a name is not
		/// found. Any error makes the result 0.
		/// </summary>
		internal static TDateTime ScanDateTime(string InString, string Format, BelsaRel.TLanguage Language, ref int error)
		{
			
			int Code = default(int);
			bool sameLetter;
			bool tokenEnd;
			char patternChar;
			int i;
			int InStrPos;
			TDateTime Result;
			string Hit;
			string prefix;
			int Year;
			int Month;
			int Day;
			int Hour;
			int Minute;
			int Second;
			Boolean Is24HourClock;
			Boolean IsAM;
			// Is24HourClock stays true, meaning a 24-hour reading, unless an "h" or "hh" token is
			// met. IsAM is true when the marker read starts with "a", which gives the morning
			// half.
			Is24HourClock = true;
			IsAM = true;
			error = 0;
			InStrPos = 0;
			Year = 0;
			Month = 0;
			Day = 0;
			Hour = 0;
			Minute = 0;
			Second = 0;
			// The loop stops as soon as error is set, so later tokens are never examined.
			while ((Format?.Length ?? 0) > 0 && error == 0)
			{
				// The first character of what remains of Format decides the kind of token.
				patternChar = Format[0];
				Hit = patternChar.ToString();
				switch (patternChar)
				{
					case 'd': 

					case 'H': 

					case 'h': 

					case 'M': 

					case 'm': 

					case 's': 

					case 't': 

					case 'y': 
						// these need a counter
						i = 2;
						sameLetter = true;
						while (i <= (Format?.Length ?? 0) & sameLetter)
						{
							if (Format[i - 1] == patternChar)
							{
								Hit = Hit + patternChar;
								i++;
							}
							else
							{
								sameLetter = false;
							}
						}
						
						// year first
						
						if (_System.Operators.CompareString(Hit, "yyyy") == 0)
						{
							// Fixed-width fields always take exactly that many characters. Val
							// sets Code to non-zero when the text is not a whole number, for
							// example "20x3".
							InStrPos = 4;
							prefix = _System.Copy(InString, 1, InStrPos);
							Year = _System.Val(prefix, ref Code);
							if (Code != 0)
							{
								
								error = -3;
							}
						}
						else
						{
							if (_System.Operators.CompareString(Hit, "yy") == 0)
							{
								InStrPos = 2;
								prefix = _System.Copy(InString, 1, InStrPos);
								Year = _System.Val(prefix, ref Code);
								if (Code != 0)
								{
									error = -3;
								}
								//year is relative to "small-year centuries"
								int ThisCentury = SysUtils.CurrentYear() - SysUtils.TwoDigitYearCenturyWindow;
								Year = Year + ThisCentury / 100 * 100;
								if (SysUtils.TwoDigitYearCenturyWindow > 0 && Year < ThisCentury)
								{
									// adjust for rollover
									Year = Year + 100;
								}
							}
							else
							{
								if (_System.Operators.CompareString(Hit, "MMMM") == 0)
								{
									// The loop tries the language's names 0 to 11 and stops at the
									// first whose lowercased text begins the lowercased input. The
									// check is repeated afterwards because reaching i == 11 does
									// not by itself mean that index 11 matched.
									i = -1;
									do
									{
										i++;
									}
									while (!(i == 11 || _System.Pos(SysUtils.LowerCase(_System.ShortStringToString(LongMonthNames[(int)Language, i])), SysUtils.LowerCase(InString)) == 1));
									if (_System.Pos(SysUtils.LowerCase(_System.ShortStringToString(LongMonthNames[(int)Language, i])), SysUtils.LowerCase(InString)) == 1)
									{
										Month = i + 1;
										// The entry's first byte, its name length, is taken as the
										// number of input characters the name used.
										InStrPos = (int) (sbyte) (LongMonthNames[(int)Language, i][0]);
									}
									else
									{
										error = -3;
									}
								}
								else
								{
									if (_System.Operators.CompareString(Hit, "MMM") == 0)
									{
										// This branch takes exactly three input characters and
										// needs the whole short name to equal them, ignoring case.
										InStrPos = 3;
										prefix = SysUtils.LowerCase(_System.Copy(InString, 1, InStrPos));
										i = -1;
										do
										{
											i++;
										}
										while (!(i == 11 || _System.Operators.CompareString(prefix, SysUtils.LowerCase(_System.ShortStringToString(ShortMonthNames[(int)Language, i]))) == 0));
										
										if (_System.Operators.CompareString(prefix, SysUtils.LowerCase(_System.ShortStringToString(ShortMonthNames[(int)Language, i]))) == 0)
										{
											Month = i + 1;
										}
										else
										{
											error = -3;
										}
									}
									else
									{
										if (_System.Operators.CompareString(Hit, "MM") == 0)
										{
											InStrPos = 2;
											prefix = _System.Copy(InString, 1, InStrPos);
											Month = _System.Val(prefix, ref Code);
											if (Code != 0)
											{
												
												error = -3;
											}
										}
										else
										{
											if (_System.Operators.CompareString(Hit, "M") == 0)
											{
												// Single-letter fields read a variable number of
												// digits through ScanDecimal from position 1, so i -
												// 1 is the count of characters used. For "7/3", i
												// ends at 2 and one character is removed. If nothing
												// is used, InStrPos is 0 and the pass falls to the
												// literal check below, with Hit still "M".
												i = 1;
												Month = NorsaRen.ScanDecimal(InString, ref i);
												InStrPos = i - 1;
											}
											else
											{
												if (_System.Operators.CompareString(Hit, "mm") == 0)
												{
													InStrPos = 2;
													prefix = _System.Copy(InString, 1, InStrPos);
													Minute = _System.Val(prefix, ref Code);
													if (Code != 0)
													{
														
														error = -3;
													}
												}
												else
												{
													if (_System.Operators.CompareString(Hit, "m") == 0)
													{
														i = 1;
														Minute = NorsaRen.ScanDecimal(InString, ref i);
														InStrPos = i - 1;
													}
													else
													{
														if (_System.Operators.CompareString(Hit, "HH") == 0)
														{
															InStrPos = 2;
															prefix = _System.Copy(InString, 1, InStrPos);
															Hour = _System.Val(prefix, ref Code);
															if (Code != 0)
															{
																
																error = -3;
															}
														}
														else
														{
															if (_System.Operators.CompareString(Hit, "H") == 0)
															{
																i = 1;
																Hour = NorsaRen.ScanDecimal(InString, ref i);
																InStrPos = i - 1;
															}
															else
															{
																if (_System.Operators.CompareString(Hit, "hh") == 0)
																{
																	// Either h form turns on the AM/PM adjustment made
																	// after the loop. H and HH keep Hour as read.
																	Is24HourClock = false;
																	InStrPos = 2;
																	prefix = _System.Copy(InString, 1, InStrPos);
																	Hour = _System.Val(prefix, ref Code);
																	if (Code != 0)
																	{
																		
																		error = -3;
																	}
																}
																else
																{
																	if (_System.Operators.CompareString(Hit, "h") == 0)
																	{
																		Is24HourClock = false;
																		i = 1;
																		Hour = NorsaRen.ScanDecimal(InString, ref i);
																		InStrPos = i - 1;
																	}
																	else
																	{
																		if (_System.Operators.CompareString(Hit, "dddd") == 0)
																		{
																			// A matched weekday name is only consumed; Day is
																			// not set from it, so the day of the month has to
																			// come from a d or dd token.
																			i = -1;
																			do
																			{
																				i++;
																			}
																			while (!(i == 6 || _System.Pos(SysUtils.LowerCase(_System.ShortStringToString(LongDayNames[(int)Language, i])), SysUtils.LowerCase(InString)) == 1));
																			if (_System.Pos(SysUtils.LowerCase(_System.ShortStringToString(LongDayNames[(int)Language, i])), SysUtils.LowerCase(InString)) == 1)
																			{
																				InStrPos = (int) (sbyte) (LongDayNames[(int)Language, i][0]);
																			}
																			else
																			{
																				error = -3;
																			}
																		}
																		else
																		{
																			if (_System.Operators.CompareString(Hit, "ddd") == 0)
																			{
																				i = -1;
																				do
																				{
																					i++;
																				}
																				while (!(i == 6 || _System.Pos(SysUtils.LowerCase(_System.ShortStringToString(ShortDayNames[(int)Language, i])), SysUtils.LowerCase(InString)) == 1));
																				if (_System.Pos(SysUtils.LowerCase(_System.ShortStringToString(ShortDayNames[(int)Language, i])), SysUtils.LowerCase(InString)) == 1)
																				{
																					InStrPos = (int) (sbyte) (ShortDayNames[(int)Language, i][0]);
																				}
																				else
																				{
																					error = -3;
																				}
																			}
																			else
																			{
																				if (_System.Operators.CompareString(Hit, "dd") == 0)
																				{
																					InStrPos = 2;
																					prefix = _System.Copy(InString, 1, InStrPos);
																					Day = _System.Val(prefix, ref Code);
																					if (Code != 0)
																					{
																						
																						error = -3;
																					}
																				}
																				else
																				{
																					if (_System.Operators.CompareString(Hit, "d") == 0)
																					{
																						i = 1;
																						Day = NorsaRen.ScanDecimal(InString, ref i);
																						InStrPos = i - 1;
																					}
																					else
																					{
																						if (_System.Operators.CompareString(Hit, "t") == 0)
																						{
																							// Only the first input character is tested. Any
																							// character other than 'a' or 'A' counts as the
																							// afternoon half.
																							IsAM = _System.Operators.CompareString(SysUtils.LowerCase(InString[0].ToString()), "a") == 0;
																							InStrPos = 1;
																						}
																						else
																						{
																							if (_System.Operators.CompareString(Hit, "tt") == 0)
																							{
																								// The first two characters are compared with "am",
																								// ignoring case. Anything else, such as "pm", counts
																								// as the afternoon half.
																								IsAM = _System.Operators.CompareString(SysUtils.LowerCase(InString[0].ToString() + InString[1].ToString()), "am") == 0;
																								InStrPos = 2;
																							}
																							else
																							{
																								if (_System.Operators.CompareString(Hit, "ss") == 0)
																								{
																									InStrPos = 2;
																									prefix = _System.Copy(InString, 1, InStrPos);
																									Second = _System.Val(prefix, ref Code);
																									if (Code != 0)
																									{
																										
																										error = -3;
																									}
																								}
																								else
																								{
																									if (_System.Operators.CompareString(Hit, "s") == 0)
																									{
																										i = 1;
																										Second = NorsaRen.ScanDecimal(InString, ref i);
																										InStrPos = i - 1;
																									}
																									else
																									{
																										// A run of a known pattern letter with an
																										// unsupported length, such as "MMMMM" or "ttt",
																										// lands here.
																										error = -2;
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
						break;
					case '\'': 
						// just a char
						InStrPos = 0;
						i = 2;
						tokenEnd = false;
						while (!(i > (Format?.Length ?? 0) || tokenEnd))
						{
							if (Format[i - 1] == '\'')
							{
								Hit = Hit + "'";
								if ((Format?.Length ?? 0) >= i + 1 && Format[(i + 1) - 1] == '\'')
								{
									i += 2;
								}
								else
								{
									tokenEnd = true;
								}
							}
							else
							{
								Hit = Hit + Format[i - 1];
								i++;
							}
						}
						
						break;
					default: 
						// Literal characters are gathered until the next quote or pattern letter,
						// so ".", ", " or " - " becomes a single token. The test is i < Length, so
						// the last character of Format is never added here and is handled alone on
						// the next pass.
						InStrPos = 0;
						i = 2;
						tokenEnd = false;
						// consume literals up to next delimiter
						while (i < (Format?.Length ?? 0) && ! tokenEnd)
						{
							var nextChar = Format[i - 1];
							if (nextChar == '\'' || nextChar == 'd' || nextChar == 'm' || nextChar == 'M' || nextChar == 'y' || nextChar == 'h' || nextChar == 'H' || nextChar == 't' || nextChar == 's')
							{
								tokenEnd = true;
							}
							else
							{
								Hit = Hit + Format[i - 1];
								i++;
							}
						}
						break;
				}
				
				// Hit is found in Format and cut out of it. For letter tokens and plain literal
				// tokens Hit is Format's own prefix, so Pos returns 1.
				i = _System.Pos(Hit, Format);
				_System.Delete(ref Format, i, Hit?.Length ?? 0);
				// Enclosing quotes are removed before Hit is compared with InString, so only the
				// quoted text itself has to appear in the input.
				if (Hit[0] == '\'')
				{
					_System.Delete(ref Hit, 1, 1);
				}
				if (Hit[(Hit?.Length ?? 0) - 1] == '\'')
				{
					_System.Delete(ref Hit, Hit?.Length ?? 0, 1);
				}
				// Field tokens set InStrPos to the number of characters they used, and that many
				// are dropped from InString. Literal tokens leave InStrPos at 0 and must appear at
				// the very start of InString, or error becomes -1.
				if (InStrPos > 0)
				{
					i = InStrPos;
					_System.Delete(ref InString, 1, i);
				}
				else
				{
					i = _System.Pos(Hit, InString);
					if (i != 1)
					{
						error = -1;
					}
					else
					{
						_System.Delete(ref InString, 1, Hit?.Length ?? 0);
					}
				}
			}
			
			//done parsing the string
			Result = (TDateTime) 0;
			
			// check the 12hr clock
			if (! Is24HourClock)
			{
				// A 12-hour reading is mapped to 0–23: 12 AM becomes 0, 1 to 11 PM gain 12, and 12
				// PM stays 12. For example, "3" with "pm" gives 15. With no t or tt token IsAM
				// stays true, so an hour of 12 becomes 0.
				if (IsAM)
				{
					if (Hour == 12)
					{
						Hour = 0;
					}
				} // AM
				else
				{
					if (Hour != 12)
					{
						Hour += 12;
					}
				} // PM
			}
			// Result stays 0 whenever error was set, so callers must check error rather than the
			// returned value.
			if (error == 0)
			{
				if (Year == 0 && Month == 0 && Day == 0)
				{
					// only time has been entered
					Result = SysUtils.EncodeTime(((ushort) Hour), ((ushort) Minute), ((ushort) Second), ((ushort) 0));
				}
				else
				{
					// Date and time are simply added, because a TDateTime holds whole days in its
					// integer part and the time of day in its fraction.
					Result = (TDateTime) (SysUtils.EncodeDate(((ushort) Year), ((ushort) Month), ((ushort) Day)) + SysUtils.EncodeTime(((ushort) Hour), ((ushort) Minute), ((ushort) Second), ((ushort) 0)));
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Reads FName line by line and returns true at the first line that, once lowercased,
		/// contains "&lt;replist", contains the second required marker string, and carries an id
		/// equal to DataID. An empty DataID accepts any such line, even one without an id. If no
		/// line passes, it returns false after reading the last line.
		/// </summary>
		public static bool CheckIfValidReplist(string FName, string DataID)
		{
			// DataID is lowercased because every line is lowercased too, which makes the id
			// comparison case-insensitive.
			DataID = SysUtils.LowerCase(DataID);
			Borland.Delphi.Text f = default(Borland.Delphi.Text);
			string S = default(string);
			Boolean OK;
			bool eof;
			int p;
			int p2;
			_System.AssignFile(ref f, FName);
			_System.Reset(f);
			_System.ThrowPending();
			
			// The body runs at least once, so one line is read before Eof is first checked.
			do
			{
				S = f.ReadWideString();
				f.ReadLn();
				_System.ThrowPending();
				S = SysUtils.LowerCase(S);
				p = _System.Pos("<replist", S);
				OK = p > 0;
				if (OK)
				{
					OK = _System.Pos("sdlcsuite", S) > 0;
				}
				if (OK)
				{
					int p3;
					string EID = "";
					// p2 is the 1-based start of id=", and the value begins four characters later.
					// Copy treats p3 as the position of the closing quote. In 'id="ab"', the value
					// starts at p2+4 and p3 is p2+6, which gives a count of 2.
					p2 = _System.Pos("id=\"", S);
					if (p2 > 0)
					{
						p3 = EvviTix.Units.EvviTix.NumberedPos("\"", S, p2, 2, false);
						// Blanks around the id value are trimmed before it is compared with
						// DataID.
						EID = StripLTBlanks(_System.Copy(S, p2 + 4, p3 - p2 - 4));
					}
					if (_System.Operators.CompareString(DataID, "") != 0 && _System.Operators.CompareString(EID, DataID) != 0)
					{
						
						//search only specifics requested
						OK = false;
					}
				}
				if (OK)
				{
					// break leaves the loop with OK still true, and control still reaches
					// CloseFile below.
					break;
				}
				eof = f.Eof();
				_System.ThrowPending();
			}
			while (!eof); // break forces exit
			_System.CloseFile(f);
			_System.ThrowPending();
			return OK;
		}
		
		/// <summary>
		/// Applies the same test as the file overload, reading lines through EvviTix.ReadLnStream
		/// until a line passes or QuitWait becomes true. A line that passes is reported even if
		/// QuitWait is set on that same read. When QuitWait ends the loop with no match, the result
		/// is false.
		/// </summary>
		public static bool CheckIfValidReplist(TStream InStream, string DataID)
		{
			DataID = SysUtils.LowerCase(DataID);
			string S = default(string);
			bool OK;
			int p;
			int p2;
			bool QuitWait;
			int p3;
			QuitWait = false;
			do
			{
				// QuitWait and the 0 argument are passed straight to ReadLnStream. The loop has no
				// other exit when no line passes, so it depends on ReadLnStream setting QuitWait.
				S = EvviTix.Units.EvviTix.ReadLnStream(InStream, ref QuitWait, 0);
				S = SysUtils.LowerCase(S);
				p = _System.Pos("<replist", S);
				OK = p > 0;
				if (OK)
				{
					OK = _System.Pos("sdlcsuite", S) > 0;
				}
				if (OK)
				{
					string EID = "";
					p2 = _System.Pos("id=\"", S);
					if (p2 > 0)
					{
						p3 = EvviTix.Units.EvviTix.NumberedPos("\"", S, p2, 2, false);
						// This uses the same id extraction as the file overload: the value is
						// copied from p2 + 4 up to, but not including, the quote found at p3, then
						// trimmed.
						EID = StripLTBlanks(_System.Copy(S, p2 + 4, p3 - p2 - 4));
					}
					if (_System.Operators.CompareString(DataID, "") != 0 && _System.Operators.CompareString(EID, DataID) != 0)
					{
						//search only specifics requested
						OK = false;
					}
				}
			}
			while (!(OK || QuitWait));
			return OK;
		}
		
		/// <summary>
		/// Returns nr raised to at least nfix + 1. For example, nr 1 with nfix 1 gives 2, while nr
		/// 5 stays 5.
		/// </summary>
		internal static int EnsureMinRowCount(int nr, int nfix)
		{
			if (nr < nfix + 1)
			{
				nr = nfix + 1;
			}
			return nr;
		}
		/// <summary>
		/// The type initializer calls this method last. Because it is static, a call from outside
		/// first runs that initializer if it has not yet run. Its body is empty.
		/// </summary>
		public static void InitUnit()
		{}
	}
}
