/*
 * Static helpers for file-system work, string scanning and a few small text-file formats, all on
 * one sealed class with no instance state. Path helpers wrap the SysUtils search-record calls
 * (FindFirst, FindNext, FindClose) and System.IO. Text-file helpers use Delphi-style Text file
 * records, and most of their I/O steps are followed by ThrowPending. ScanDecimal and ScanFPNum
 * take a 1-based index by ref and leave it on the first character they did not consume, so calls
 * can be chained along one string. ScanFilesToStrList seeds a TScanFilesRec that
 * ScanFilesRecursive threads by ref through every directory level. The static constructor fills
 * the lookup tables and forces the listed units' type initializers to run before any helper is
 * used.
 */
using System;
using System.IO;

namespace SyriTia.Units
{
	public sealed class SyriTia
	{
		public const string SDLVersionInfo = "filesys_r900_lighted";
		public const bool IsLightEd = true;
		public const ushort Release = 900;

		/// <summary>
		/// Holds the state of one ScanFilesToStrList call. It is passed by ref through
		/// ScanFilesRecursive, so the target list, the file count and the last search result are
		/// shared by all recursion levels.
		/// </summary>
		internal struct TScanFilesRec
		{
			/// <summary>
			/// Called once on entry to each directory visited, with that directory's path and the
			/// count so far; may be null.
			/// </summary>
			public TScanFilesFeedback Feedback;
			public Borland.Vcl.TStringList SL;
			public bool SubDirs;
			/// <summary>
			/// Running count of files added to SL over the whole scan, not per directory.
			/// </summary>
			public int FCnt;
			/// <summary>
			/// Result of the last FindFirst or FindNext call; 0 means an entry was found.
			/// </summary>
			public int DosErr;
		}

		internal static byte[,] CTDcd;
		internal static byte[] LEMsg1;
		internal static byte[] LEMsg2;
		/// <summary>
		/// Indexed by a nibble value 0..15 in Hex.
		/// </summary>
		internal static char[] HexDigits;
		internal static char[] OctDigits;
		/// <summary>
		/// Set to true by AbortAnyFileCopying; nothing in this class resets it.
		/// </summary>
		internal static bool CopyFileAbort;
		/// <summary>
		/// Six entries, matching SecureRandom(6) in InventPassword; 'y' is treated as a vowel here.
		/// </summary>
		internal static char[] Vowels;
		/// <summary>
		/// Twenty entries, matching SecureRandom(20) in InventPassword.
		/// </summary>
		internal static char[] Consonants;
		/// <summary>
		/// Fills the tables first. It then forces the class constructors of the listed units to run
		/// in the order shown, so their static state is ready before InitUnit and before any helper
		/// here runs.
		/// </summary>
		static SyriTia()
		{
			CTDcd = new byte[256, 2]{{0x00, 0x27}, {0x05, 0x7a}, {0xc4, 0x86},
				{0x82, 0xe4}, {0xe4, 0xf7}, {0x97, 0x31},
				{0xad, 0x6c}, {0x2a, 0x06}, {0xdc, 0xe9},
				{0x6e, 0xad}, {0xa1, 0x6e}, {0x60, 0x39},
				{0x55, 0x72}, {0xa3, 0xe9}, {0x61, 0xd0},
				{0x5a, 0x32}, {0x8c, 0xca}, {0x0c, 0x3b},
				{0x56, 0x25}, {0x18, 0x2c}, {0xbb, 0xc4},
				{0x53, 0xb4}, {0x75, 0x3a}, {0x0b, 0x3e},
				{0x02, 0xcd}, {0x96, 0x43}, {0xba, 0xa9},
				{0x49, 0xd2}, {0xd3, 0xd4}, {0x8e, 0x8b},
				{0x88, 0xf7}, {0xd1, 0xf8}, {0xaf, 0x3d},
				{0xf4, 0xaa}, {0x13, 0x6d}, {0x2f, 0x56},
				{0x94, 0x12}, {0x4a, 0x72}, {0x5b, 0x1e},
				{0x24, 0xe4}, {0x4f, 0x0a}, {0x1a, 0xc7},
				{0x6c, 0xb6}, {0x44, 0xc0}, {0xff, 0x38},
				{0x1f, 0x2b}, {0x80, 0x11}, {0x3f, 0xc5},
				{0xce, 0x64}, {0xb4, 0xa1}, {0x78, 0xbc},
				{0xd2, 0xbb}, {0x1c, 0x59}, {0xbd, 0x7a},
				{0x62, 0xc9}, {0xfc, 0x33}, {0xfa, 0xbd},
				{0xd7, 0xb7}, {0xa5, 0xab}, {0xf7, 0x7c},
				{0x9b, 0x3a}, {0x77, 0xfb}, {0xcd, 0xfe},
				{0x07, 0x42}, {0x95, 0x03}, {0xdf, 0x5f},
				{0xb0, 0x6b}, {0xd0, 0xaf}, {0x0e, 0x02},
				{0x45, 0x81}, {0x36, 0x15}, {0x9e, 0x3c},
				{0x51, 0x3d}, {0xe9, 0xaf}, {0xe8, 0x37},
				{0xb8, 0x75}, {0x42, 0x39}, {0xa8, 0x0b},
				{0x8f, 0xe2}, {0xf1, 0x66}, {0xc2, 0x6e},
				{0x6f, 0xfa}, {0x8b, 0x07}, {0x16, 0x76},
				{0xec, 0x12}, {0x52, 0x4b}, {0x2c, 0x39},
				{0x29, 0xda}, {0xde, 0xca}, {0x70, 0xdb},
				{0x6b, 0xcd}, {0x79, 0xfd}, {0x04, 0x0b},
				{0xac, 0xb3}, {0xd8, 0x51}, {0x1b, 0x6b},
				{0x6d, 0x3c}, {0x06, 0xd0}, {0x7a, 0x79},
				{0x63, 0x2c}, {0xf0, 0xdb}, {0x54, 0x20},
				{0x0f, 0xf5}, {0xf2, 0xa0}, {0x23, 0x3d},
				{0x1e, 0x66}, {0x47, 0xd8}, {0x4d, 0x39},
				{0xe2, 0xac}, {0xbe, 0x06}, {0xcc, 0x84},
				{0xee, 0xb9}, {0x9a, 0xf5}, {0x57, 0xf3},
				{0x19, 0x3a}, {0xf8, 0xbd}, {0x14, 0xac},
				{0x0a, 0x39}, {0x21, 0xc6}, {0x10, 0xc8},
				{0xcf, 0xb7}, {0x1d, 0xe5}, {0x9f, 0xec},
				{0x20, 0x15}, {0xc8, 0xeb}, {0x11, 0x3f},
				{0x3a, 0x88}, {0xb5, 0xd9}, {0xb2, 0xc2},
				{0x32, 0x9b}, {0xd9, 0x83}, {0x67, 0xcf},
				{0xed, 0x83}, {0xbf, 0x33}, {0xea, 0x14},
				{0x76, 0x26}, {0xeb, 0x56}, {0xfb, 0xd0},
				{0x83, 0xf3}, {0x26, 0x2e}, {0xc9, 0x1e},
				{0xc3, 0x37}, {0xca, 0x6c}, {0x39, 0x64},
				{0xbc, 0x1d}, {0x68, 0x98}, {0xae, 0x7b},
				{0xf9, 0xb4}, {0x17, 0xba}, {0xb1, 0x7b},
				{0xe6, 0x62}, {0xaa, 0x15}, {0x5e, 0xde},
				{0xda, 0xeb}, {0xd4, 0x5e}, {0x37, 0xc8},
				{0xa6, 0xcf}, {0x65, 0xcf}, {0x72, 0x73},
				{0x7d, 0xf3}, {0xe7, 0x82}, {0x28, 0xbf},
				{0x50, 0x6a}, {0x2b, 0x5d}, {0x7b, 0xb7},
				{0x01, 0xc3}, {0xe5, 0x7e}, {0x73, 0x68},
				{0x2d, 0x6c}, {0x69, 0xb8}, {0x74, 0x56},
				{0xdd, 0xb9}, {0x3b, 0x6e}, {0x3c, 0x61},
				{0x81, 0x42}, {0x86, 0x11}, {0x35, 0x1d},
				{0x58, 0x5c}, {0x91, 0xe6}, {0x6a, 0x43},
				{0x64, 0xa0}, {0xe1, 0x6d}, {0xb9, 0xb2},
				{0xd5, 0x5b}, {0xdb, 0x28}, {0x40, 0xe8},
				{0xab, 0xea}, {0xcb, 0x5e}, {0x4e, 0x02},
				{0x89, 0x35}, {0xc5, 0x14}, {0x34, 0x28},
				{0x03, 0x7c}, {0x92, 0xa1}, {0xb3, 0x04},
				{0x9d, 0x5f}, {0x7c, 0x05}, {0x0d, 0xfd},
				{0x85, 0xf3}, {0x38, 0x84}, {0xc6, 0xf4},
				{0xa7, 0xca}, {0x09, 0x43}, {0xf3, 0x86},
				{0x12, 0xd3}, {0x25, 0xea}, {0x84, 0xe4},
				{0xb6, 0x71}, {0xf6, 0x3f}, {0x7f, 0x16},
				{0x08, 0x8a}, {0x33, 0x14}, {0x7e, 0x97},
				{0xa2, 0x8b}, {0x87, 0x11}, {0x30, 0xbd},
				{0xc0, 0x17}, {0xd6, 0xbb}, {0x3e, 0xcd},
				{0xe0, 0x65}, {0xa0, 0x22}, {0x8d, 0xeb},
				{0x43, 0xa2}, {0xfd, 0xe7}, {0x22, 0xc6},
				{0x90, 0x09}, {0xa4, 0x1a}, {0x9c, 0x22},
				{0x66, 0xd1}, {0xb7, 0x31}, {0xef, 0xe7},
				{0x5c, 0x1b}, {0x4b, 0xf7}, {0x99, 0x97},
				{0x5d, 0x70}, {0xa9, 0x83}, {0x27, 0xd3},
				{0xf5, 0xdb}, {0x41, 0x61}, {0x48, 0x36},
				{0x8a, 0xe2}, {0x31, 0xff}, {0xc1, 0x69},
				{0x4c, 0x97}, {0x46, 0xae}, {0x5f, 0x7a},
				{0xe3, 0x8c}, {0x2e, 0xdc}, {0x59, 0xbe},
				{0xc7, 0x28}, {0xfe, 0xb7}, {0x71, 0xac},
				{0x98, 0x21}, {0x3d, 0x0b}, {0x15, 0x87},
				{0x93, 0xa7}};

			LEMsg1 = new byte[]{0xe0, 0x7b, 0x7e, 0x60, 0x9d, 0x2a, 0x36,
				0x51, 0x9e, 0x59, 0x7b, 0x56, 0xe0, 0x15, 0xf8, 0x15,
				0x45, 0xf3, 0x1b, 0xf4, 0xe0, 0x7b, 0x7e, 0xaa, 0xa9,
				0x09, 0x16, 0x26, 0x7b, 0x9d, 0xaa, 0xa9, 0x16, 0x15,
				0x7b, 0xaa, 0x09, 0x9d, 0x09, 0x51, 0x59, 0x60, 0x51,
				0xde, 0x7b, 0xf3, 0x2b, 0x15, 0x7b, 0x9d, 0x91, 0xaa,
				0x7b, 0xe4, 0x51, 0x7b, 0x09, 0x51, 0xa9, 0xa7, 0x9e,
				0x9d, 0x87, 0x7b, 0x2a, 0x0e, 0xa9, 0x63, 0x9e, 0x9d,
				0x60, 0x60, 0x51, 0x63, 0x7b, 0x9d, 0x91, 0xaa, 0x7b,
				0x09, 0xa9, 0x7b, 0x9d, 0x2a, 0x36, 0x0e, 0x2a, 0xa9,
				0x0e, 0x87, 0x0e, 0x7b, 0x5b, 0x2a, 0x09, 0x51, 0x7b,
				0xa7, 0xa9, 0x7b, 0x91, 0x63, 0xa9, 0x91, 0x3d, 0x7b,
				0x09, 0x51, 0xa9, 0xaa, 0x63, 0x09, 0x16, 0xe4, 0x7b,
				0x0e, 0x7b, 0x9d, 0xa7, 0x16, 0x7b, 0x51, 0xaa, 0x7b,
				0xa7, 0x9d, 0xa9, 0x9e, 0xaa, 0x7b, 0x9e, 0x51, 0x7b,
				0x09, 0x51, 0xa9, 0xaa, 0xa9, 0xb4, 0x45, 0x7b, 0xaa,
				0x91, 0x83, 0xa9, 0xf3, 0x7b, 0x9d, 0x9d, 0x9e, 0xe4,
				0x7b, 0x9d, 0x91, 0xaa, 0x7b, 0xe4, 0x51, 0x7b, 0xa7,
				0xaa, 0xa9, 0x60, 0xa9, 0x2a, 0x7b, 0x9d, 0x91, 0xaa,
				0x7b, 0xe4, 0x51, 0x7b, 0x9d, 0x09, 0x51, 0x7b, 0xa7,
				0xb4, 0x9d, 0x9d, 0x63, 0x32, 0x9d, 0x7b, 0x60, 0x0e,
				0x9e, 0x83, 0x51, 0x9e, 0x59, 0x7b, 0x9e, 0x16, 0x51,
				0xf8};
			LEMsg2 = new byte[]{0xf7, 0x57, 0x09, 0x51, 0xa9, 0xaa, 0x0e,
				0x60, 0x9e, 0x51, 0xe4, 0x09, 0xa9, 0x7b, 0x9d, 0x9e,
				0x51, 0x60, 0x7b, 0x9e, 0x51, 0xe4, 0x7b, 0xe0, 0x60,
				0x51, 0x63, 0xf7, 0x9e, 0x9d, 0x83, 0x09, 0xa9, 0x09,
				0x91, 0x51, 0x2a, 0xf7, 0x3d, 0x3d, 0x3d, 0xe0, 0x9d,
				0x9d, 0xa7, 0xa1, 0x7b, 0x09, 0x51, 0xa9, 0xaa, 0xa9,
				0xb4, 0x9d, 0x7b, 0x2a, 0x0e, 0xa9, 0x63, 0x9e, 0x9d,
				0x60, 0x60, 0x51, 0x63, 0x7b, 0x9d, 0x91, 0xaa, 0x7b,
				0x9d, 0xa7, 0x0e, 0x91, 0x63, 0x9e, 0x16, 0x59, 0x7b,
				0x51, 0xaa, 0x7b, 0x9d, 0xb4, 0xa9, 0x63, 0x9d, 0xb4,
				0x7b, 0x16, 0x51, 0x5b, 0x7b, 0xe4, 0xa9, 0x7b, 0x5b,
				0x59, 0x59, 0x0e, 0x91, 0x7b, 0x9d, 0x36, 0x7b, 0xb4,
				0x2a, 0x16, 0x51, 0x3d, 0x7b, 0x9d, 0x3d, 0x7b, 0x56,
				0x9d, 0xa7, 0x0e, 0x63, 0x7b, 0x5b, 0x09, 0x0e, 0x7b,
				0x09, 0x1b, 0x7b, 0xf7, 0x57, 0xe0, 0xa7, 0x9d, 0x9e,
				0x16, 0xaa, 0x0e, 0x9d, 0xf4, 0x7b, 0xe4, 0x51, 0x7b,
				0x09, 0x51, 0xa7, 0xa9, 0x9e, 0x0e, 0x59, 0x60, 0x51,
				0xde, 0xe0, 0x7b, 0x63, 0xa9, 0x59, 0x51, 0xaa, 0xa1,
				0x7b, 0x9d, 0x2a, 0xa9, 0xe4, 0x7b, 0x59, 0x2a, 0x9d,
				0x91, 0x7b, 0x9d, 0x91, 0xaa, 0x7b, 0x9d, 0x9d, 0xa7,
				0x7b, 0x9d, 0xa7, 0x0e, 0x9d, 0x2a, 0x59, 0x7b, 0x09,
				0x51, 0xa9, 0xaa, 0xa9, 0xb4, 0x45, 0x7b, 0xaa, 0x91,
				0x83, 0xa9, 0xf3, 0x7b, 0x9d, 0x91, 0xaa, 0x7b, 0xe4,
				0x51, 0x7b, 0xa7, 0x09, 0x51, 0xa9, 0xaa, 0x63, 0xa9,
				0x9e, 0xaa, 0xa7, 0x9d, 0x9e, 0x7b, 0x9d, 0x91, 0xaa,
				0x7b, 0x09, 0x51, 0x7b, 0x09, 0x51, 0xa9, 0xaa, 0x0e,
				0x60, 0x9e, 0x51, 0xe4, 0x09, 0xa9, 0x7b, 0x9d, 0x9e,
				0x51, 0x60, 0x7b, 0x9e, 0x51, 0xf4, 0x7b, 0xf7, 0xea,
				0xe0};
			HexDigits = new char[16]{'0', '1', '2', '3', '4', '5', '6', '7', '8',
				'9', 'A', 'B', 'C', 'D', 'E', 'F'};
			OctDigits = new char[8]{'0', '1', '2', '3', '4', '5', '6', '7'};
			Vowels = new char[6]{'a', 'e', 'i', 'o', 'u', 'y'};
			Consonants = new char[20]{'b', 'c', 'd', 'f', 'g', 'h', 'j', 'k', 'l',
				'm', 'n', 'p', 'q', 'r', 's', 't', 'v', 'w', 'x', 'z'};
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(SDL_streams.Units.SDL_streams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(BelsaRel.Units.BelsaRel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.ShellAPI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.CommDlg).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(EvraNix.Units.EvraNix).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers
				.RunClassConstructor(
				typeof(GARLETOR_univconst.Units.GARLETOR_univconst).TypeHandle);
			// InitUnit has an empty body; work placed there runs after all the units above have
			// been initialized.
			InitUnit();
		}

		/// <summary>
		/// Trims only ' ' characters, not tabs, from both ends, using 1-based First and Last
		/// indices. Example: "  ab " gives First=3 and Last=4, and Copy(3, 2) returns "ab". Null or
		/// empty input returns "".
		/// </summary>
		internal static string StripLTBlanks(string Instring)
		{
			int First, Last;
			string result = "";
			if ((Instring != null? Instring.Length: 0) > 0)
			{
				First = 1;
				// First stops at the last character at the latest and Last stops at 1, so an
				// all-blank string leaves the two crossed or equal.
				while (First < Instring.Length && Instring[First - 1] == ' ')
				{
					First ++;
				}
				Last = Instring.Length;
				while (Last > 1 && Instring[Last - 1] == ' ')
				{
					Last --;
				}
				// For "   ", First=3 and Last=1, so Last < First yields "". A single " " gives
				// First=Last=1 on a blank and also yields "".
				if (Last < First)
					result = "";
				else
					if (Last == First && Instring[First - 1] == ' ')
						result = "";
					else
						result = Borland.Delphi.Units.System.Copy(Instring,
							First, Last - First + 1);
			}
			return result;
		}

		/// <summary>
		/// Cuts the file-name part at its first dot and keeps the directory part intact, so
		/// "C:\a.b\x.tar.gz" becomes "C:\a.b\x". The count of 255 removes everything after the dot
		/// for any name shorter than that.
		/// </summary>
		public static string StripExtension(string FName)
		{
			int p;
			string s
				=
				Borland.Vcl.Units.SysUtils.ExtractFilePath(FName);
			string f
				= Borland.Vcl.Units.SysUtils.ExtractFileName(FName);
			p =
				Borland.Delphi.Units.System.Pos(".", f);
			if (p > 0) Borland.Delphi.Units.System.Delete(ref  f, p, 255);
			return s + f;
		}

		/// <summary>
		/// Parses an optional sign and decimal digits from the 1-based Idx, skipping leading
		/// blanks. Idx ends on the first non-digit, or at Length+1 if the digits run to the end.
		/// Example: "  -42x" with Idx=1 skips to Idx 3, '-' sets Neg, the digits give 42, and 'x'
		/// stops the scan with Idx=6, returning -42. Null or empty input returns 0 and leaves Idx
		/// unchanged.
		/// </summary>
		internal static int ScanDecimal(string Instring, ref int Idx)
		{
			int Digit;
			int result = 0;
			char c;
			bool Err;
			if ((Instring != null? Instring.Length: 0) > 0)
			{
				Err = false;
				// Blank skipping stops at the last character at the latest, before the sign test
				// reads Instring[Idx - 1].
				while (Idx < Instring.Length && Instring[Idx - 1] == ' ')
				{
					Idx ++;
				}
				bool Neg;
				Neg = false;
				if (Instring[Idx - 1] == '-')
				{
					Idx ++;
					Neg = true;
				}
				else
					if (Instring[Idx - 1] == '+')
					{
						Idx ++;
					}
				while (!(Idx > Instring.Length || Err))
				{
					// UpCase does not change digits. Any non-digit sets Err and steps Idx back so
					// the caller sees the stopping character; "12 34" stops at the blank with 12.
					c = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
					Idx ++;
					// Subtracting the code of '0' (48) maps '0'..'9' to 0..9; every other
					// character falls outside that range.
					Digit = Convert.ToInt32(c) - 48;
					if (Digit <= 9 && Digit >= 0)
					{
						result = 10 * result + Digit;
					}
					else
					{
						Err = true;
						Idx --;
					}
				}
				if (Neg)
				{
					result = - result;
				}
			}
			return result;
		}

		/// <summary>
		/// Reads a floating-point number from the 1-based Idx with a state machine. The states are:
		/// 1 start (blanks skipped), 2 after a sign, 3 integer digits, 4 just after the separator,
		/// 5 fraction digits, 6 after E, 7 after the exponent sign, 8 exponent digits, 9 accept, -1
		/// reject. DecPChar chooses the separator: 1 for '.', 2 for ',', 3 for either. Accepted
		/// text is gathered in NumStr and converted with ValExt; a rejected number returns 0. Idx
		/// ends on the character that stopped the scan.
		/// </summary>
		internal static double ScanFPNum(string Instring, bool AllowExp, int
			DecPChar, ref int Idx)
		{
			int ValErr = 0;
			char c;
			double result = 0.0;
			sbyte St;
			sbyte NextSt = -1;
			St = 1;
			string NumStr = "";
			string ExpStr = "";
			while (St > 0 && St != 9)
			{
				// Past the end a 'Z' is fed in, which matches no class. States 3, 4, 5 and 8 then
				// accept and the others reject: "12" is accepted in state 3, while "12E" is
				// rejected in state 6.
				if (Idx > (Instring != null? Instring.Length: 0))
					c = 'Z';
				else
					c = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
				Idx ++;
				switch (St)
				{
					default:
						break;
					
					case 0:
						break;
					
					case 1:
							// A separator with no digits before it is allowed, so ".5" moves to
							// state 4 and then to the fraction digits.
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								NextSt = 4;
							}
							else
								if (c == ' ')
								{
									NextSt = 1;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = 2;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 3;
										}
										else
											if (c == 'E')
											{
												// A leading E has the same outcome as any other
												// stray character: rejection.
												NextSt = -1;
											}
											else
												NextSt = -1;
						break;
					
					case 2:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								NextSt = 4;
							}
							else
								if (c == ' ')
								{
									// After a sign only a digit or a separator may follow, so "-
									// 5" with a blank between them is rejected.
									NextSt = -1;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = -1;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 3;
										}
										else
											if (c == 'E')
											{
												NextSt = -1;
											}
											else
												NextSt = -1;
						break;
					
					case 3:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								NextSt = 4;
							}
							else
								if (c == ' ')
								{
									// In the integer part, a blank or a sign ends the number. E
									// continues into the exponent only when AllowExp is true;
									// otherwise it also ends the number, so "3E5" yields 3 and
									// leaves Idx on 'E'.
									NextSt = 9;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = 9;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 3;
										}
										else
											if (c == 'E')
											{
												if (AllowExp)
													NextSt = 6;
												else
													NextSt = 9;
											}
											else
												NextSt = 9;
						break;
					
					case 4:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								// A second separator straight after the first, as in "1..",
								// rejects the number.
								NextSt = - 1;
							}
							else
								if (c == ' ')
								{
									NextSt = 9;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = 9;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 5;
										}
										else
											if (c == 'E')
											{
												if (AllowExp)
													NextSt = 6;
												else
													NextSt = 9;
											}
											else
												NextSt = 9;
						break;
					
					case 5:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								// A separator among the fraction digits rejects the whole number:
								// "1.2.3" returns 0 with Idx on the second dot.
								NextSt = - 1;
							}
							else
								if (c == ' ')
								{
									NextSt = 9;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = 9;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 5;
										}
										else
											if (c == 'E')
											{
												if (AllowExp)
													NextSt = 6;
												else
													NextSt = 9;
											}
											else
												NextSt = 9;
						break;
					
					case 6:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								NextSt = - 1;
							}
							else
								if (c == ' ')
								{
									// After E only a digit or a sign may follow. ExpStr restarts
									// with the first exponent digit and never holds the sign, so
									// only the exponent's magnitude is tracked.
									NextSt = -1;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = 7;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 8;
											ExpStr = (c == ' ' ? "" :
												Convert.ToString(c));
										}
										else
											if (c == 'E')
											{
												NextSt = -1;
											}
											else
												NextSt = -1;
						break;
					
					case 7:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								NextSt = - 1;
							}
							else
								if (c == ' ')
								{
									NextSt = -1;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = -1;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 8;
											ExpStr = (c == ' ' ? "" :
												Convert.ToString(c));
										}
										else
											if (c == 'E')
											{
												NextSt = -1;
											}
											else
												NextSt = -1;
						break;
					
					case 8:
							if (DecPChar == 1 && c == '.' || DecPChar == 2
								&& c == ',' || DecPChar == 3 && (c == ',' || c
								== '.'))
							{
								// Among the exponent digits, any non-digit (including another E or
								// a separator) ends the number.
								NextSt = 9;
							}
							else
								if (c == ' ')
								{
									NextSt = 9;
								}
								else
									if (c == '+' || c == '-')
									{
										NextSt = 9;
									}
									else
										if (c >= '0' && c <= '9')
										{
											NextSt = 8;
											ExpStr = ExpStr + (c == ' ' ? "" :
												Convert.ToString(c));
										}
										else
											if (c == 'E')
											{
												NextSt = 9;
											}
											else
												NextSt = 9;
						break;
					
				}
				// A character is appended only while the new state is still live, so the
				// terminator that leads to state 9 never enters NumStr.
				St = NextSt;
				if (St > 0 && St != 9)
				{
					// A comma separator is stored as '.', so ValExt always sees a dot. Blanks
					// skipped in state 1 are dropped by the test below.
					if (c == ',')
					{
						c = '.';
					}
					// Exponent digits are appended only while their value stays within 4200.
					// Example: for "1E4201", ExpStr reaches "4201" on the last digit, which is not
					// appended, so NumStr is "1E420" and the value is clamped further down.
					int Exponent = Borland.Delphi.Units.System.Val(ExpStr, ref ValErr);
					if (Math.Abs(Exponent) <= 4200)
						NumStr = NumStr + (c == ' ' ? "" : Convert.ToString( c));
				}
			}
			// A trailing separator gets a "0" appended, so "5." converts as "5.0".
			if (St == 9)
			{
				if ((NumStr != null? NumStr.Length: 0) > 0)
				{
					if (NumStr[NumStr.Length - 1] == '.')
					{
						NumStr = NumStr + "0";
					}
				}
				result = Borland.Delphi.Units.System.ValExt(NumStr, ref ValErr);
			}
			// Idx was advanced past the stopping character. Stepping back leaves it on that
			// character, or on Length+1 when the scan ran off the end.
			Idx --;
			// Values beyond ±uc_MaxDouble are clamped to that bound.
			if (result > GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble)
			{
				result = GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble;
			}
			if (result < - GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble)
			{
				result = - GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble;
			}
			return result;
		}

		/// <summary>
		/// Formats the low 4*places bits of innum as upper-case hex with leading zeros, with places
		/// clamped to 1..8. Hex(255, 4) gives "00FF" and Hex(0x1234, 2) gives "34". The shift is
		/// arithmetic, so Hex(-1, 8) gives "FFFFFFFF".
		/// </summary>
		internal static string Hex(int innum, byte places)
		{
			int n;
			string result = "";
			if (places > 8)
				places = 8;
			if (places < 1)
				places = 1;
			n = places;
			while (n > 0)
			{
				// Each digit is prepended, so the least significant nibble ends up rightmost.
				result = Convert.ToString(HexDigits[innum & 15]) + result;
				innum >>= 4;
				--n;
			}
			return result;
		}

		public static void AbortAnyFileCopying()
		{
			CopyFileAbort = true;
		}

		/// <summary>
		/// Looks up the expanded name with FindFirst and returns the size from the search record,
		/// or -1 when nothing matches. Mask 63 covers attribute bits 0x01 to 0x20, so hidden,
		/// system and directory entries also match. A wildcard name returns the size of the first
		/// match.
		/// </summary>
		public static int GetFileSize(string FileName)
		{
			int result;
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			if (Borland.Vcl.Units.SysUtils.FindFirst(Borland.Vcl.Units.SysUtils
				.ExpandFileName(FileName), 63, ref SearchRec) == 0)
				result = (int)SearchRec.Size;
			else
				result = -1;
			Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			return result;
		}

		/// <summary>
		/// Deletes path together with all its contents. It returns "" on success and path itself on
		/// any exception, so a non-empty result names the tree that could not be removed.
		/// </summary>
		public static string DelDirTree(string path)
		{
			string result = "";
			try
			{
				System.IO.Directory.Delete(path, true);
			}
			catch (System.Exception e)
			{
				var E = e is
					System.Runtime.CompilerServices.RuntimeWrappedException ?
					(e as
					System.Runtime.CompilerServices.RuntimeWrappedException)
					.WrappedException : e;
				// The exception is recorded in LastException and cleared again, so nothing
				// propagates to the caller.
				Borland.Delphi.Units.System.LastException = E;
				result = path;
				Borland.Delphi.Units.System.LastException = null;
			}
			return result;
		}

		/// <summary>
		/// Probes by creating a scratch file in Dir. If Rewrite succeeds, the file is closed and
		/// erased and the result is false; otherwise the directory counts as read-only. A trailing
		/// backslash is added when it is missing.
		/// </summary>
		public static bool DirIsReadOnly(string Dir)
		{
			bool result;
			Borland.Delphi.Text fil = default(Borland.Delphi.Text);
			if (Dir[Dir.Length - 1] != '\\')
			{
				Dir = Dir + "\\";
			}
			Borland.Delphi.Units.System.AssignFile(ref fil, Dir + "$%$LO%$.$$$"
				);
			Borland.Delphi.Units.System.Rewrite(fil);
			// The outcome of Rewrite is read through IOResult instead of ThrowPending; a non-zero
			// code means the file could not be created.
			if (Borland.Delphi.Units.System.IOResult() == 0)
			{
				Borland.Delphi.Units.System.CloseFile(fil);
				Borland.Delphi.Units.System.ThrowPending();
				Borland.Delphi.Units.System.Erase(ref fil);
				result = false;
			}
			else
			{
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Drive is 0-based: the letter is chr(65 + Drive), so 0 is "A:" and 2 is "C:". The method
		/// creates, closes and erases a probe file in the drive root. Any exception during those
		/// steps returns true.
		/// </summary>
		public static bool DiskIsReadOnly(byte Drive)
		{
			bool result;
			Borland.Delphi.Text fil = default(Borland.Delphi.Text);
			Borland.Delphi.Units.System.AssignFile(ref fil, Convert.ToString(
				Convert.ToChar(65 + Drive)) + ":\\$%$LO%$.$$$");
			try
			{
				Borland.Delphi.Units.System.Rewrite(fil);
				Borland.Delphi.Units.System.ThrowPending();
				Borland.Delphi.Units.System.CloseFile(fil);
				Borland.Delphi.Units.System.ThrowPending();
				Borland.Delphi.Units.System.Erase(ref fil);
				result = false;
			}
			catch (System.Exception e)
			{
				var E = e is
						System.Runtime.CompilerServices.RuntimeWrappedException ?
						(e as
						System.Runtime.CompilerServices.RuntimeWrappedException)
						.WrappedException : e;
				Borland.Delphi.Units.System.LastException = E;
				result = true;
				Borland.Delphi.Units.System.LastException = null;
			}
			return result;
		}

		/// <summary>
		/// True only when the trimmed path has at most three characters and its ":\" starts at the
		/// second character. "c:\" and "  D:\ " return true, while "c:" and "c:\x" return false.
		/// </summary>
		public static bool IsRootDir(string path)
		{
			bool result = false;
			path = SyriTia.StripLTBlanks(Borland.Vcl.Units.SysUtils
				.LowerCase(path));
			if ((path != null? path.Length: 0) <= 3 && path.IndexOf(":\\") + 1
				== 2)
				result = true;
			return result;
		}

		/// <summary>
		/// Returns only the file-name part; unlike StripExtension, it keeps the extension.
		/// </summary>
		public static string StripPath(string FName)
		{
			return Borland.Vcl.Units.SysUtils.ExtractFileName(FName);
		}

		/// <summary>
		/// Deletes each plain file matching FileMask and returns how many deletions succeeded.
		/// Names starting with '.', volume-label entries (attribute 8) and directories (0x10) are
		/// skipped. The search uses the expanded mask, but the deletion path is built from the
		/// directory part of the mask as given.
		/// </summary>
		public static int DeleteFiles(string FileMask)
		{
			int result = 0;
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			try
			{
				if (Borland.Vcl.Units.SysUtils.FindFirst(Borland.Vcl.Units
					.SysUtils.ExpandFileName(FileMask), 63, ref SearchRec) == 0)
				{
					do
					{
						if (SearchRec.Name[0] != '.' && (SearchRec.Attr & 8) !=
							8 && (SearchRec.Attr & 0x10) != 0x10)
						{
							if (Borland.Vcl.Units.SysUtils.DeleteFile(Borland.Vcl.Units.SysUtils
								.ExtractFilePath(FileMask) + SearchRec.Name))
								result = result + 1;
						}
					}
					while (!(Borland.Vcl.Units.SysUtils.FindNext(ref SearchRec) !=
						0));
				}
			}
			finally
			{
				// Runs in finally, so the search handle is released even if a deletion throws.
				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			}
			return result;
		}

		/// <summary>
		/// Returns a value in 0..Range-1 by reducing four bytes of RNGCryptoServiceProvider output
		/// modulo Range; Range must be positive.
		/// </summary>
		static int SecureRandom(int Range)
		{
			byte[] buf = new byte[4];
			using (var rng = new
				System.Security.Cryptography.RNGCryptoServiceProvider())
			{
				rng.GetBytes(buf);
			}
			return (int)(BitConverter.ToUInt32(buf, 0) % (uint)Range);
		}

		/// <summary>
		/// Builds a password of exactly NChars characters, with NChars clamped to 4..14. An odd
		/// length starts with a vowel, then NChars/2-1 consonant-vowel pairs follow, and a
		/// two-digit number 00..99 is inserted at position 7. For NChars=7, a vowel plus two pairs
		/// gives five letters; Insert past the end appends the digits, for seven characters. At 13
		/// or 14 the digits land after the sixth letter.
		/// </summary>
		public static string InventPassword(int NrChars)
		{
			int C, i;
			int NChars = NrChars;
			if (NChars > 14)
				NChars = 14;
			if (NChars < 4)
				NChars = 4;
			string Password;
			if (NChars % 2 == 1)
				Password = Convert.ToString(Vowels[1 + (SecureRandom(6)) - 1]);
			else
				Password = "";
			for (i = 1; i <= NChars / 2 - 1; i++)
			{
				C = (SecureRandom(20)) + 1;
				Password = Password + Convert.ToString(Consonants[C - 1]);
				C = (SecureRandom(6)) + 1;
				Password = Password + Convert.ToString(Vowels[C - 1]);
			}
			C = SecureRandom(100);
			string PwdAppend = Borland.Vcl.Units.SysUtils.IntToStr(C);
			// The zero padding keeps the number at two digits, which keeps the length at NChars.
			if (C < 10)
				PwdAppend = "0" + PwdAppend;
			Borland.Delphi.Units.System.Insert(PwdAppend, ref Password, 7);
			return Password;
		}

		/// <summary>
		/// Finds the first file matching FileMask. It looks in the mask's own directory first, then
		/// walks subdirectories depth-first, and returns the found path with its directory part
		/// upper-cased, or "" if nothing matches. The file search uses attribute mask 32. The walk
		/// only enters entries whose attributes are exactly 16, so a directory that also has bits
		/// such as hidden or read-only is not searched.
		/// </summary>
		public static string FileDetect(string FileMask)
		{
			int DosErr;
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			string Path, SomeFileName;
			string Mask = "";
			FileMask = Borland.Vcl.Units.SysUtils.UpperCase(FileMask);
			SomeFileName = Borland.Vcl.Units.SysUtils.ExtractFileName(FileMask);
			Path = Borland.Vcl.Units.SysUtils.ExtractFilePath(FileMask);
			DosErr = Borland.Vcl.Units.SysUtils.FindFirst(FileMask, 32, ref
				SearchRec);
			if (DosErr == 0)
			{
				Mask = Path + SearchRec.Name;
			}
			else
			{
				DosErr = Borland.Vcl.Units.SysUtils.FindFirst(Path + "*.*", 16,
					ref SearchRec);
				// The walk stops as soon as a recursive call returns a non-empty match.
				while (DosErr == 0 && (Mask != null? Mask.Length: 0) == 0)
				{
					if (SearchRec.Attr == 16 && Borland.Delphi.Units.System.Operators.
					CompareString(SearchRec.Name, ".") != 0 && Borland.Delphi.Units
					.System.Operators.CompareString(SearchRec.Name, "..") != 0)
						Mask = FileDetect(Path + SearchRec.Name + "\\" +
							SomeFileName);
					DosErr = Borland.Vcl.Units.SysUtils.FindNext(ref
						SearchRec);
				}
			}
			Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			return Mask;
		}

		/// <summary>
		/// Rebuilds an expanded path one component at a time, replacing each component with the
		/// name FindData.cFileName reports for it; a short-form component therefore comes back in
		/// its long spelling. It starts from the drive, for example "C:". If a component cannot be
		/// found, the loop stops and returns the unresolved remainder from that component onward,
		/// not a full path.
		/// </summary>
		public static string DOSToWinPath(string DOSPath)
		{
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			DOSPath = Borland.Vcl.Units.SysUtils.ExpandFileName(DOSPath);
			int p = DOSPath.IndexOf(":") + 1;
			// With p at the position of ':', Copy keeps "C:", and deleting p+1 characters also
			// drops the following backslash.
			string FolderList = Borland.Delphi.Units.System.Copy(DOSPath, 1, p);
			Borland.Delphi.Units.System.Delete(ref DOSPath, 1, p + 1);
			do
			{
				// p is the 1-based position of the next backslash, or 0 when only the last
				// component remains; 0 also ends the loop.
				p = DOSPath.IndexOf("\\") + 1;
				if (p != 0)
				{
					if (Borland.Vcl.Units.SysUtils.FindFirst(FolderList +
						"\\" + Borland.Delphi.Units.System.Copy(DOSPath, 1, p
						- 1), 16, ref SearchRec) != 0)
					{
						FolderList = DOSPath;
						break;
					}
				}
				else
				{
					if (Borland.Vcl.Units.SysUtils.FindFirst(FolderList + "\\"
						+ DOSPath, 16, ref SearchRec) != 0)
					{
						FolderList = DOSPath;
						break;
					}
				}
				// The found entry's own name is appended. The consumed component and its backslash
				// are then cut from DOSPath.
				FolderList = FolderList + "\\" + SearchRec.FindData.cFileName;
				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
				DOSPath = Borland.Delphi.Units.System.Copy(DOSPath, p + 1,
					DOSPath.Length);
			}
			while (!(p == 0));
			return FolderList;
		}

		/// <summary>
		/// Returns the 0-based drive number of an "X:..." path, so "d:\x" gives 3. It returns -1
		/// when the second character is not ':', and 0 when the first character is not a letter
		/// A..Z, the same value as drive A. Path must have at least two characters.
		/// </summary>
		public static int ExtractDrive(string Path)
		{
			char C;
			int result;
			if (Path[1] != ':')
			{
				result = -1;
			}
			else
			{
				C = Borland.Delphi.Units.System.UpCase(Path[0]);
				if (C < 0x41 || C >= 0x5b)
					result = 0;
				else
					result = Convert.ToInt32(C) - 65;
			}
			return result;
		}

		/// <summary>
		/// True when the directory holds no entries other than "." and "..". A trailing backslash
		/// is added when missing. If FindFirst fails, res stays true, so a directory that cannot be
		/// listed also reports as empty.
		/// </summary>
		public static bool DirEmpty(string DirName)
		{
			int DosErr;
			bool res = true;
			if ((DirName != null? DirName.Length: 0) > 0)
			{
				if (DirName[DirName.Length - 1] != '\\')
					DirName = DirName + "\\";
			}
			Borland.Vcl.TSearchRec SRec = default(Borland.Vcl.TSearchRec);
			DosErr = Borland.Vcl.Units.SysUtils.FindFirst(DirName + "*.*", 63, ref
				SRec);
			// & on two bools evaluates both sides but gives the same result as &&; the loop ends
			// at the first real entry.
			while(DosErr  == 0 & res) 
			{
				if ((SRec.Name != null? SRec.Name.Length: 0) > 0)
				{
					if (Borland.Delphi.Units.System.Operators.
						CompareString(SRec.Name, ".") != 0 &&
						Borland.Delphi.Units.System.Operators.
						CompareString(SRec.Name, "..") != 0)
					{
						res = false;
					}
				}
				DosErr = Borland.Vcl.Units.SysUtils.FindNext(ref SRec);
			}Borland.Vcl.Units.SysUtils.FindClose(ref SRec);
			return res;
		}

		/// <summary>
		/// Directory.Exists returns false instead of throwing for a missing, invalid or
		/// inaccessible path.
		/// </summary>
		public static bool DirExists(string DirName)
		{
			return System.IO.Directory.Exists(DirName);
		}

		/// <summary>
		/// Adds each non-directory entry matching FSpec to SL, as the upper-cased path plus the
		/// name as found. When SubDirs is set, it then recurses into every subdirectory with the
		/// same file pattern. Feedback runs on entry to each directory, before that directory's
		/// files are counted. A directory's files always come before those of its subdirectories.
		/// </summary>
		internal static void ScanFilesRecursive(ref TScanFilesRec ScanFilesRec,
			string FSpec)
		{
			FSpec = Borland.Vcl.Units.SysUtils.UpperCase(FSpec);
			Borland.Vcl.TSearchRec SearchRec = default(Borland.Vcl.TSearchRec);
			string Path;
			string F = Borland.Vcl.Units.SysUtils.ExtractFileName(FSpec);
			Path = Borland.Vcl.Units.SysUtils.ExtractFilePath(FSpec);
			if (ScanFilesRec.Feedback != null)
				ScanFilesRec.Feedback(Path, ScanFilesRec.FCnt);
			// Mask 63 also returns hidden, system and directory entries; directories are filtered
			// out by the 0x10 test below.
			ScanFilesRec.DosErr = Borland.Vcl.Units.SysUtils.FindFirst(FSpec,
				63, ref SearchRec);
			if (ScanFilesRec.DosErr == 0)
			{
				do
				{
					if ((SearchRec.Attr & 0x10) != 0x10)
					{
						ScanFilesRec.SL.Add(Path + SearchRec.Name);
						ScanFilesRec.FCnt = ScanFilesRec.FCnt + 1;
					}
					ScanFilesRec.DosErr = Borland.Vcl.Units.SysUtils.FindNext(ref
						SearchRec);
				}
				while (!(ScanFilesRec.DosErr != 0));
			}
			// Closes the first search before SearchRec is reused for the directory walk.
			Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			if (ScanFilesRec.SubDirs)
			{
				// This second search lists "*.*" with attribute 16, so subdirectories are found
				// whatever the pattern is. "C:\DATA\*.TXT" still descends into every folder under
				// C:\DATA, skipping "." and "..".
				ScanFilesRec.DosErr = Borland.Vcl.Units.SysUtils.FindFirst(Path +
					"*.*", 16, ref SearchRec);
				if (ScanFilesRec.DosErr == 0)
				{
					do
					{
						if ((SearchRec.Attr & 0x10) == 0x10 && (Borland.Delphi.Units.System.
						Operators.CompareString(SearchRec.Name, ".")) != 0 && (Borland
						.Delphi.Units.System.Operators.CompareString(SearchRec.Name,
						"..")) != 0)
						{
							ScanFilesRecursive(ref ScanFilesRec, Path + SearchRec.Name + "\\" +
								F);
						}
						// Nested calls overwrite the shared DosErr, but this FindNext resets it
						// before the loop test, so this level's walk continues correctly.
						ScanFilesRec.DosErr = Borland.Vcl.Units.SysUtils.FindNext(ref
							SearchRec);
					}
					while (!(ScanFilesRec.DosErr != 0));
				}
				Borland.Vcl.Units.SysUtils.FindClose(ref SearchRec);
			}
		}

		/// <summary>
		/// Appends matching paths to SL without clearing it first. With a null SL nothing is
		/// scanned and Feedback is never called. FCnt starts at 0 on each call.
		/// </summary>
		public static void ScanFilesToStrList(string FileMask, bool
			SubDirs, Borland.Vcl.TStringList SL, TScanFilesFeedback Feedback)
		{
			TScanFilesRec ScanFilesRec = new TScanFilesRec();
			ScanFilesRec.Feedback = Feedback;
			ScanFilesRec.SL = SL;
			ScanFilesRec.SubDirs = SubDirs;
			if (ScanFilesRec.SL != null)
			{
				ScanFilesRec.FCnt = 0;
				SyriTia.ScanFilesRecursive(ref ScanFilesRec, FileMask);
			}
		}

		public static string GetSystemDir()
		{
			return System.Environment.SystemDirectory;
		}

		public static string GetTempDir()
		{
			// Reads only the TEMP variable; the result is null when TEMP is not set.
			return System.Environment.GetEnvironmentVariable("TEMP");
		}

		public static string GetEnviroVar(string VarName)
		{
			return System.Environment.GetEnvironmentVariable(VarName);
		}

		/// <summary>
		/// Opens FName for appending, or creates it with Rewrite when Append throws, as it does for
		/// a missing file. It then writes Text as one line and closes the file.
		/// </summary>
		public static void AppendToTextFile(string FName, string Text)
		{
			Borland.Delphi.Text fil = default(Borland.Delphi.Text);
			Borland.Delphi.Units.System.AssignFile(ref fil, FName);
			try
			{
				Borland.Delphi.Units.System.Append(fil);
				Borland.Delphi.Units.System.ThrowPending();
			}
			catch (System.Exception e)
			{
				var E = e is
					System.Runtime.CompilerServices.RuntimeWrappedException ?
					(e as
					System.Runtime.CompilerServices.RuntimeWrappedException)
					.WrappedException : e;
				Borland.Delphi.Units.System.LastException = E;
				Borland.Delphi.Units.System.Rewrite(fil);
				Borland.Delphi.Units.System.ThrowPending();
				Borland.Delphi.Units.System.LastException = null;
			}
			fil.WriteWideString(Text, 0).WriteLn();
			Borland.Delphi.Units.System.ThrowPending();
			Borland.Delphi.Units.System.CloseFile(fil);
			Borland.Delphi.Units.System.ThrowPending();
		}

		/// <summary>
		/// Uses the same open-or-create step, then writes each string of SL as its own line, in
		/// list order. An empty list still opens or creates the file and closes it.
		/// </summary>
		public static void AppendToTextFile(string FName,
			Borland.Vcl.TStringList SL)
		{
			int k, i;
			Borland.Delphi.Text fil = default(Borland.Delphi.Text);
			Borland.Delphi.Units.System.AssignFile(ref fil, FName);
			try
			{
				Borland.Delphi.Units.System.Append(fil);
				Borland.Delphi.Units.System.ThrowPending();
			}
			catch (System.Exception e)
			{
				var E = e is
					System.Runtime.CompilerServices.RuntimeWrappedException ?
					(e as
					System.Runtime.CompilerServices.RuntimeWrappedException)
					.WrappedException : e;
				Borland.Delphi.Units.System.LastException = E;
				Borland.Delphi.Units.System.Rewrite(fil);
				Borland.Delphi.Units.System.ThrowPending();
				Borland.Delphi.Units.System.LastException = null;
			}
			// k starts as Count. With at least one string, k becomes Count+1 and i runs from 1 to
			// Count, read as index i-1; three strings write indices 0, 1 and 2.
			k = ((SL.Count) - 1) + 1;
			i = 1;
			if (k >= i)
			{
				k++;
				do
				{
					fil.WriteWideString((SL.get_Strings(i - 1)), 0).WriteLn();
					Borland.Delphi.Units.System.ThrowPending();
					++i;
				}
				while (!(i == k));
			}
			Borland.Delphi.Units.System.CloseFile(fil);
			Borland.Delphi.Units.System.ThrowPending();
		}

		/// <summary>
		/// Counts lines by reading until Eof. It calls Reset before and after, so the file is left
		/// positioned at its start. FVar must already be assigned. A last line without a line break
		/// still counts, and an empty file gives 0.
		/// </summary>
		public static int CountLinesInTextFile(Borland.Delphi.Text FVar)
		{
			int result;
			Borland.Delphi.Units.System.Reset(FVar);
			Borland.Delphi.Units.System.ThrowPending();
			result = 0;
			// The lambda evaluates Eof and runs ThrowPending inside the loop condition.
			while (!(new Func<bool>(() => { Borland.Delphi.Text target =
				FVar; bool ret = target.Eof(); Borland.Delphi.Units.System
				.ThrowPending(); return ret; })()))
			{
				FVar.ReadWideString();
				FVar.ReadLn();
				Borland.Delphi.Units.System.ThrowPending();
				result++;
			}
			Borland.Delphi.Units.System.Reset(FVar);
			Borland.Delphi.Units.System.ThrowPending();
			return result;
		}

		/// <summary>
		/// Assigns and opens FName, hands the counting to the Text overload and closes the file;
		/// that overload repeats this Reset.
		/// </summary>
		public static int CountLinesInTextFile(string FName)
		{
			int result;
			Borland.Delphi.Text TextFile = default(Borland.Delphi.Text);
			Borland.Delphi.Units.System.AssignFile(ref TextFile, FName);
			Borland.Delphi.Units.System.Reset(TextFile);
			Borland.Delphi.Units.System.ThrowPending();
			result = CountLinesInTextFile(TextFile);
			Borland.Delphi.Units.System.CloseFile(TextFile);
			Borland.Delphi.Units.System.ThrowPending();
			return result;
		}

		/// <summary>
		/// Reads a header of four lines: a comment, the feature count, the object count, and a line
		/// of three TRUE/FALSE words for ClInf, NamFeat and NamObj, in that order. Returns 0 on
		/// success, -1 when NFeat cannot be read, -2 when NObj cannot be read, -3 for a word other
		/// than TRUE or FALSE, and -4 when the comment contains a line feed.
		/// </summary>
		public static int ReadHeaderOfASC(string FName, ref string
			Comment, ref int NFeat, ref int NObj, ref bool ClInf, ref bool
			NamFeat, ref bool NamObj)
		{
			int result = 0;
			Borland.Delphi.Text _file = default(Borland.Delphi.Text);
			Borland.Delphi.Units.System.AssignFile(ref _file, FName);
			Borland.Delphi.Units.System.Reset(_file);
			Borland.Delphi.Units.System.ThrowPending();
			Comment = _file.ReadWideString();
			_file.ReadLn();
			Borland.Delphi.Units.System.ThrowPending();
			// A -4 still lets NFeat be read, and a failure there replaces it with -1. Any non-zero
			// code skips the rest of the parsing.
			if (Borland.Delphi.Units.System.Pos("\n", Comment) > 0)
				result = -4;
			try
			{
				NFeat = _file.ReadInteger();
				_file.ReadLn();
				Borland.Delphi.Units.System.ThrowPending();
			}
			catch (System.Exception e)
			{
				var E = e is
					System.Runtime.CompilerServices.RuntimeWrappedException ?
					(e as
					System.Runtime.CompilerServices.RuntimeWrappedException)
					.WrappedException : e;
				Borland.Delphi.Units.System.LastException = E;
				result = -1;
				Borland.Delphi.Units.System.LastException = null;
			}
			if (result == 0)
			{
				try
				{
					NObj = _file.ReadInteger();
					_file.ReadLn();
					Borland.Delphi.Units.System.ThrowPending();
				}
				catch (System.Exception e)
				{
					var E = e is
							System.Runtime.CompilerServices.RuntimeWrappedException ?
							(e as
							System.Runtime.CompilerServices.RuntimeWrappedException)
							.WrappedException : e;
					Borland.Delphi.Units.System.LastException = E;
					result = -2;
					Borland.Delphi.Units.System.LastException = null;
				}
			}
			if (result == 0)
			{
				// The three flags are reset only after both counts were read; on earlier failures
				// they keep the caller's values.
				ClInf = false;
				NamFeat = false;
				NamObj = false;
				string S = _file.ReadWideString();
				_file.ReadLn();
				Borland.Delphi.Units.System.ThrowPending();
				S = SyriTia.StripLTBlanks(Borland.Vcl.Units.SysUtils
					.UpperCase(S));
				// The line is upper-cased and compared by prefix: "true false TRUE" becomes "TRUE
				// FALSE TRUE". TRUE sets ClInf, four characters are cut, and trimming leaves
				// "FALSE TRUE". FALSE clears NamFeat, five characters go, and "TRUE" sets NamObj.
				// "TRUEX" also passes as TRUE.
				if (Borland.Delphi.Units.System.Operators.CompareString(Borland.Delphi.Units.System
					.Copy(S, 1, 4), "TRUE") == 0)
				{
					ClInf = true;
				}
				else
					if (Borland.Delphi.Units.System.Operators.CompareString(Borland.Delphi.Units.System
						.Copy(S, 1, 5), "FALSE") == 0)
					{
						ClInf = false;
					}
					else
						result = -3;
				if (result == 0)
				{
					if (ClInf)
					{
						Borland.Delphi.Units.System.Delete(ref  S, 1, 4);
					}
					else
					{
						Borland.Delphi.Units.System.Delete(ref  S, 1, 5);
					}
					S = SyriTia.StripLTBlanks(S);
					if (Borland.Delphi.Units.System.Operators.
						CompareString(Borland.Delphi.Units.System.Copy(S, 1, 4), "TRUE") == 0)
					{
						NamFeat = true;
					}
					else
						if (Borland.Delphi.Units.System.Operators.
							CompareString(Borland.Delphi.Units.System.Copy(S, 1, 5), "FALSE") ==
							0)
						{
							NamFeat = false;
						}
						else
							result = -3;
					if (result == 0)
					{
						if (NamFeat)
						{
							Borland.Delphi.Units.System.Delete(ref  S, 1, 4);
						}
						else
						{
							Borland.Delphi.Units.System.Delete(ref  S, 1, 5);
						}
						S = SyriTia.StripLTBlanks(S);
						if (Borland.Delphi.Units.System.Operators.
							CompareString(Borland.Delphi.Units.System.Copy(S, 1, 4), "TRUE") ==
							0)
						{
							NamObj = true;
						}
						else
							if (Borland.Delphi.Units.System.Operators.
								CompareString(Borland.Delphi.Units.System.Copy(S, 1, 5), "FALSE")
								== 0)
							{
								NamObj = false;
							}
							else
								result = -3;
					}
				}
			}
			// Parse errors come back as return codes, so the file is closed whatever the result.
			Borland.Delphi.Units.System.CloseFile(_file);
			Borland.Delphi.Units.System.ThrowPending();
			return result;
		}

		/// <summary>
		/// Parses the same header from InStream, with these differences: the counts come from
		/// ScanStreamDecimal, so no -1 or -2 codes occur, and NObj and the flags are read only when
		/// the comment has no line feed. The line read after each count is discarded, because S is
		/// overwritten.
		/// </summary>
		public static int ReadHeaderOfASC(Borland.Vcl.TStream InStream,
			ref string Comment, ref int NFeat, ref int NObj, ref bool
			ClInf, ref bool NamFeat, ref bool NamObj)
		{
			int result = 0;
			bool Eoln = false;
			Comment = EvviTix.Units.EvviTix.ReadLnStream(InStream, ref
				Eoln, 0);
			if (Borland.Delphi.Units.System.Pos("\n", Comment) > 0)
				result = -4;
			NFeat = SDL_streams.Units.SDL_streams.ScanStreamDecimal(InStream);
			string S = EvviTix.Units.EvviTix.ReadLnStream(InStream, ref
				Eoln, 0);
			if (result == 0)
			{
				NObj = SDL_streams.Units.SDL_streams.ScanStreamDecimal(
					InStream);
				S = EvviTix.Units.EvviTix.ReadLnStream(InStream, ref
					Eoln, 0);
			}
			if (result == 0)
			{
				ClInf = false;
				NamFeat = false;
				NamObj = false;
				// The flags come from the line read after the one that follows NObj.
				S = EvviTix.Units.EvviTix.ReadLnStream(InStream, ref
					Eoln, 0);
				S = SyriTia.StripLTBlanks(Borland.Vcl.Units.SysUtils
					.UpperCase(S));
				if (Borland.Delphi.Units.System.Operators.CompareString(Borland.Delphi.Units.System
					.Copy(S, 1, 4), "TRUE") == 0)
				{
					ClInf = true;
				}
				else
					if (Borland.Delphi.Units.System.Operators.CompareString(Borland.Delphi.Units.System
						.Copy(S, 1, 5), "FALSE") == 0)
					{
						ClInf = false;
					}
					else
						result = -3;
				if (result == 0)
				{
					if (ClInf)
					{
						Borland.Delphi.Units.System.Delete(ref  S, 1, 4);
					}
					else
					{
						Borland.Delphi.Units.System.Delete(ref  S, 1, 5);
					}
					S = SyriTia.StripLTBlanks(S);
					if (Borland.Delphi.Units.System.Operators.
						CompareString(Borland.Delphi.Units.System.Copy(S, 1, 4), "TRUE") == 0)
					{
						NamFeat = true;
					}
					else
						if (Borland.Delphi.Units.System.Operators.
							CompareString(Borland.Delphi.Units.System.Copy(S, 1, 5), "FALSE") ==
							0)
						{
							NamFeat = false;
						}
						else
							result = -3;
					if (result == 0)
					{
						if (NamFeat)
						{
							Borland.Delphi.Units.System.Delete(ref  S, 1, 4);
						}
						else
						{
							Borland.Delphi.Units.System.Delete(ref  S, 1, 5);
						}
						S = SyriTia.StripLTBlanks(S);
						if (Borland.Delphi.Units.System.Operators.
							CompareString(Borland.Delphi.Units.System.Copy(S, 1, 4), "TRUE") ==
							0)
						{
							NamObj = true;
						}
						else
							if (Borland.Delphi.Units.System.Operators.
								CompareString(Borland.Delphi.Units.System.Copy(S, 1, 5), "FALSE")
								== 0)
							{
								NamObj = false;
							}
							else
								result = -3;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Adds Ext only when Ext is non-empty and FName has no extension. Ext may be given with or
		/// without its dot: ("data", "txt") and ("data", ".txt") both give "data.txt", while
		/// "data.csv" comes back unchanged.
		/// </summary>
		public static string EnsureDefaultFileExt(string FName, string Ext)
		{
			string result = FName;
			if ((Ext != null? Ext.Length: 0) > 0)
			{
				if (Borland.Delphi.Units.System.Operators.CompareString(Borland.Vcl.Units.SysUtils.ExtractFileExt(FName), "") == 0)
				{
					FName = SyriTia.StripExtension(FName);
					if (Ext[0] == '.')
					{
						result = FName + Ext;
					}
					else
					{
						result = FName + "." + Ext;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns the 1-based character offset of the first match of SearchString, counted across
		/// lines without counting line breaks. Returns 0 when there is no match within MaxLength.
		/// With lines "abc" and "xxfoo" and the search "foo", line one adds 3 and the match at
		/// position 3 of line two gives 6. IgnoreCase lowercases both the pattern and each line.
		/// </summary>
		public static int DetectStringInFile(string FName, string
			SearchString, bool IgnoreCase, int MaxLength)
		{
			Borland.Delphi.Text _file = default(Borland.Delphi.Text);
			int result = 0, p;
			bool found = false;
			if (IgnoreCase)
				SearchString = Borland.Vcl.Units.SysUtils.LowerCase
					(SearchString);
			Borland.Delphi.Units.System.AssignFile(ref _file, FName);
			Borland.Delphi.Units.System.Reset(_file);
			Borland.Delphi.Units.System.ThrowPending();
			// Reading stops at Eof, on a match, or once the scanned length reaches MaxLength, so
			// the rest of the file is not read.
			while (!(new Func<bool>(() => { Borland.Delphi.Text target =
				_file; bool ret = target.Eof(); Borland.Delphi.Units.System
				.ThrowPending(); return ret; })() || found || result >=
				MaxLength))
			{
				string S = _file.ReadWideString();
				_file.ReadLn();
				Borland.Delphi.Units.System.ThrowPending();
				if (IgnoreCase)
				{
					S = Borland.Vcl.Units.SysUtils.LowerCase(S);
				}
				p = Borland.Delphi.Units.System.Pos
					(SearchString, S);
				if (p > 0)
				{
					result = result + p;
					// A match whose offset exceeds MaxLength is not accepted. The loop then ends
					// on the length test, and 0 is returned.
					if (result <= MaxLength)
					{
						found = true;
					}
				}
				else
				{
					result = result + (S != null? S.Length: 0);
				}
			}
			Borland.Delphi.Units.System.CloseFile(_file);
			Borland.Delphi.Units.System.ThrowPending();
			if (!found)
			{
				result = 0;
			}
			return result;
		}

		/// <summary>
		/// Has an empty body; the static constructor calls it last.
		/// </summary>
		public static void InitUnit()
		{
		}
	}
}
