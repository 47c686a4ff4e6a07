/*
 * Holds data-table limits, cell-state bit flags and text helpers. A static constructor fills a
 * byte translation table and two byte arrays, then calls an empty unit initialiser. GetLightEdMsg
 * rebuilds a message from those arrays around a caller's name. FormatFloatField fits a number to a
 * fixed width, and StripLTBlanks trims spaces from both ends. The resize delegate reports the old
 * and new column and row counts.
 */
using System;
using GalroLix.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using SyriTia.Units;
using EvraNix.Units;
using SDL_streams.Units;

namespace GalroLix {
public delegate void TDataTableResizeEvent (object Sender, int OldColumns, int OldRows, int NewColumns, int NewRows);

namespace Units {
	public sealed class GalroLix
	{
		public const  byte DT_NameWidth      = 50;
		public const  uint DT_MaxColOrRows   = 39215686;
		/// <summary>
		/// The cell-state values below are single bits from 1 to 128, so they can be OR-ed
		/// together; csReset and csNone are 0 with no bit set, and csAll, 255, sets all eight.
		/// </summary>
		public const  byte csReset           = 0;
		public const  byte csNAN             = 1;
		public const  byte csUndefined       = 2;
		public const  byte csUser1           = 4;
		public const  byte csUser2           = 8;
		public const  byte csUser3           = 16;
		public const  byte csUser4           = 32;
		public const  byte csMarkedA         = 64;
		public const  byte csMarkedB         = 128;
		public const  byte csNone            = 0;
		public const  byte csAll             = 255;

private struct TypeHolder {
   private TDTNameStr TDTNameStr;
   private EGalroLixError EGalroLixError;
   private TDataTableResizeEvent TDataTableResizeEvent;
};

public const  string SDLVersionInfo = "datatable_r900_lighted";
public const  bool IsLightEd = true;
public const  ushort Release = 900;
/// <summary>
/// Has one row for every byte value; GetLightEdMsg reads only column 0.
/// </summary>
internal static byte[,] CharTranslation;
internal static byte[] LEMsg1;
internal static byte[] LEMsg2;

static GalroLix ()
{
  CharTranslation = new byte[256, 2] {
    {0,122}, {154,53}, {128,160}, {37,71}, {144,69}, {105,174}, {233,43}, {184,22},
    {99,226}, {183,5}, {225,116}, {18,153}, {147,112}, {135,135}, {47,54}, {249,47},
    {53,24}, {42,34}, {79,134}, {215,99}, {3,242}, {82,30}, {116,136}, {83,31},
    {121,149}, {213,10}, {117,223}, {137,169}, {191,76}, {150,3}, {164,18}, {152,40},
    {39,73}, {4,220}, {58,64}, {254,232}, {15,93}, {68,225}, {197,216}, {38,175},
    {22,251}, {61,46}, {125,71}, {109,183}, {244,163}, {60,218}, {172,183}, {77,52},
    {216,239}, {66,111}, {124,96}, {214,130}, {71,213}, {226,110}, {234,1}, {26,75},
    {210,236}, {136,217}, {162,133}, {194,81}, {52,195}, {206,252}, {212,231}, {235,174},
    {107,133}, {138,248}, {55,212}, {101,162}, {142,145}, {56,200}, {11,176}, {75,93},
    {202,183}, {111,186}, {23,233}, {171,74}, {13,58}, {236,156}, {118,196}, {173,203},
    {2,215}, {175,22}, {250,22}, {31,115}, {88,100}, {180,240}, {98,135}, {45,35},
    {129,207}, {208,61}, {237,97}, {169,161}, {160,136}, {63,166}, {95,0}, {247,143},
    {84,171}, {187,92}, {30,90}, {65,201}, {91,103}, {62,86}, {80,82}, {24,159},
    {100,123}, {186,245}, {67,180}, {181,120}, {227,206}, {6,42}, {230,10}, {78,183},
    {217,119}, {166,189}, {251,192}, {131,13}, {41,174}, {10,73}, {221,51}, {192,137},
    {220,136}, {174,18}, {51,168}, {155,255}, {85,127}, {140,208}, {113,67}, {134,174},
    {103,13}, {151,255}, {35,131}, {240,52}, {132,246}, {195,99}, {92,212}, {70,60},
    {133,251}, {177,205}, {126,55}, {185,105}, {50,13}, {48,68}, {57,42}, {20,123},
    {43,75}, {205,42}, {193,42}, {201,170}, {33,85}, {76,1}, {228,148}, {153,166},
    {27,186}, {8,218}, {73,193}, {7,215}, {158,157}, {159,171}, {86,141}, {81,179},
    {89,207}, {145,251}, {106,182}, {19,65}, {36,234}, {207,170}, {167,188}, {29,58},
    {157,66}, {182,215}, {149,54}, {49,75}, {209,182}, {64,15}, {114,186}, {127,99},
    {112,162}, {74,76}, {130,211}, {97,39}, {242,142}, {9,134}, {40,171}, {161,226},
    {12,87}, {168,188}, {200,74}, {204,152}, {72,239}, {248,206}, {87,172}, {176,9},
    {223,236}, {165,143}, {141,11}, {239,207}, {25,130}, {46,201}, {232,7}, {219,232},
    {222,175}, {54,74}, {123,165}, {69,79}, {14,160}, {119,17}, {102,65}, {156,123},
    {5,160}, {93,51}, {243,240}, {34,230}, {224,35}, {203,40}, {146,239}, {190,236},
    {198,169}, {110,128}, {196,18}, {115,180}, {32,146}, {255,52}, {179,99}, {90,223},
    {1,48}, {21,30}, {143,81}, {241,65}, {189,148}, {231,69}, {108,38}, {59,212},
    {122,245}, {199,3}, {17,176}, {253,169}, {246,178}, {245,56}, {170,62}, {252,149},
    {188,59}, {178,20}, {44,103}, {120,206}, {96,114}, {104,31}, {94,73}, {148,184},
    {229,75}, {28,149}, {139,32}, {238,162}, {16,186}, {211,57}, {163,106}, {218,42}
  };
  LEMsg1 = new byte[] {211, 220, 34, 43, 67, 230, 86, 73, 174, 176, 220, 242, 211, 203, 149, 49, 99, 96, 99, 96, 99, 37, 211, 220, 34, 22, 5, 217, 26, 100, 220, 67, 22, 5, 26, 23, 220, 22, 217, 67, 217, 73, 176, 43, 73, 106, 220, 149, 37, 23, 220, 67, 245, 22, 220, 206, 73, 220, 217, 73, 5, 219, 174, 67, 78, 220, 230, 179, 5, 8, 174, 67, 43, 43, 73, 8, 220, 67, 245, 22, 220, 217, 5, 220, 67, 230, 86, 179, 230, 5, 179, 78, 179, 220, 24, 230, 217, 73, 220, 219, 5, 220, 245, 8, 5, 245, 205, 220, 217, 73, 5, 22, 8, 217, 26, 206, 220, 179, 220, 67, 219, 26, 220, 73, 22, 220, 219, 67, 5, 174, 22, 220, 174, 73, 220, 217, 73, 5, 22, 5, 104, 203, 220, 22, 245, 128, 5, 149, 220, 67, 67, 174, 206, 220, 67, 245, 22, 220, 206, 73, 220, 219, 22, 5, 43, 5, 230, 220, 67, 245, 22, 220, 206, 73, 220, 67, 217, 73, 220, 219, 104, 67, 67, 8, 243, 67, 220, 43, 179, 174, 128, 73, 174, 176, 220, 174, 26, 73, 160};
  LEMsg2 = new byte[] {197, 116, 217, 73, 5, 22, 179, 43, 174, 73, 206, 217, 5, 220, 67, 174, 73, 43, 220, 174, 73, 206, 220, 211, 43, 73, 8, 197, 174, 67, 128, 217, 5, 217, 245, 73, 230, 197, 205, 205, 205, 211, 67, 67, 219, 182, 220, 217, 73, 5, 22, 5, 104, 67, 220, 230, 179, 5, 8, 174, 67, 43, 43, 73, 8, 220, 67, 245, 22, 220, 67, 219, 179, 245, 8, 174, 26, 176, 220, 73, 22, 220, 67, 104, 5, 8, 67, 104, 220, 26, 73, 24, 220, 206, 5, 220, 24, 176, 176, 179, 245, 220, 67, 86, 220, 104, 230, 26, 73, 205, 220, 67, 205, 220, 242, 67, 219, 179, 8, 220, 24, 217, 179, 220, 217, 154, 220, 197, 116, 211, 219, 67, 174, 26, 22, 179, 67, 135, 220, 206, 73, 220, 217, 73, 219, 5, 174, 179, 176, 43, 73, 106, 211, 220, 8, 5, 176, 73, 22, 182, 220, 67, 230, 5, 206, 220, 176, 230, 67, 245, 220, 67, 245, 22, 220, 67, 67, 219, 220, 67, 219, 179, 67, 230, 176, 220, 217, 73, 5, 22, 5, 104, 203, 220, 22, 245, 128, 5, 149, 220, 67, 245, 22, 220, 206, 73, 220, 219, 217, 73, 5, 22, 8, 5, 174, 22, 219, 67, 174, 220, 67, 245, 22, 220, 217, 73, 220, 217, 73, 5, 22, 179, 43, 174, 73, 206, 217, 5, 220, 67, 174, 73, 43, 220, 174, 73, 135, 220, 197, 209, 211};
  // Runs after both tables are assigned, so anything InitUnits reaches already sees them filled.
  InitUnits ();
}

/// <summary>
/// Builds the result one character at a time: the LEMsg1 text, then RName unchanged, then the
/// LEMsg2 text.
/// </summary>
internal static string GetLightEdMsg (string RName)
{
  int i;
  string Result = "";
  // Walks LEMsg1 backwards from its 199th element to its first, so the array must hold at least
  // 199 bytes; each byte picks a row of CharTranslation, and column 0 of that row becomes the
  // character.
  i = 199;
  do {
    Result += (char) GalroLix.CharTranslation[GalroLix.LEMsg1[i - 1],0];
    i--;
  } while (!(i == 0));
  // A null RName adds nothing, since string concatenation treats null as empty.
  Result += RName;
  // The second part comes from LEMsg2, read the same way from element 251 down to 1.
  i = 251;
  do {
    Result += (char) GalroLix.CharTranslation[GalroLix.LEMsg2[i - 1],0];
    i--;
  } while (!(i == 0));
  return Result;
}

/// <summary>
/// Formats r to Abs(FieldWidth) characters with DecP decimals through strf. A DecP of -2 gets the
/// exponent trimming below, and a negative FieldWidth pads with zeros instead of blanks.
/// </summary>
internal static string FormatFloatField ([Extended] double r, int FieldWidth, int DecP)
{
  int i, Len;
  string Result, s;
  if (DecP == -2) {
    // Two extra columns are requested because two exponent digits are cut below, which brings the
    // width back to Abs(FieldWidth).
    s = Borland.Delphi.Units.System.strf (r, System.Math.Abs(FieldWidth) + 2, DecP);
    // Pos is 1-based and gives the place of E; adding 2 skips E and the exponent sign, so i points
    // at the first exponent digit.
    i = 2 + Borland.Delphi.Units.System.Pos("E", s);
    // A difference of 3 means four exponent digits. For example, an exponent of E+0012 has both
    // leading digits at '0' and becomes E+12.
    if ((s?.Length ?? 0) - i == 3) {
      if ((s[i - 1] == '0') && (s[i + 1 - 1] == '0')) 
	Borland.Delphi.Units.System.Delete (ref s, i, 2);
      else {
	Borland.Delphi.Units.System.Delete (ref s, i, 2);
	for(i = 1, Len = (s?.Length ?? 0); i <= Len; i++)
	  Borland.Delphi.Units.System.SetCharAt (ref s, i - 1, '*');
      }
    }
  } else
    s = Borland.Delphi.Units.System.strf (r, System.Math.Abs(FieldWidth), DecP);
  // Leading blanks become zeros, and a minus sign that followed them moves to the front: '  -1.5'
  // becomes '-001.5'.
  if (FieldWidth < 0) {
    for(i = 1; s[i - 1] == ' '; i++)
      Borland.Delphi.Units.System.SetCharAt (ref s, i - 1, '0');
    // The length check keeps the sign test inside the string after the blank scan.
    if ((i <= (s?.Length ?? 0)) && (s[i - 1] == '-')) {
      Borland.Delphi.Units.System.SetCharAt (ref s, i - 1, '0');
      Borland.Delphi.Units.System.SetCharAt (ref s, 0, '-');
    }
  }
  Result = s;
  return Result;
}

/// <summary>
/// Removes only space characters, not tabs, from both ends; null or empty input returns an empty
/// string.
/// </summary>
internal static string StripLTBlanks (string Instring)
{
  int First, Last;
  string Result = "";
  if ((Instring?.Length ?? 0) <= 0) 
    return Result;
  First = 1;
  // The scan stops at the last character, so First never runs past the string.
  while ((First < (Instring?.Length ?? 0)) && (Instring[First - 1] == ' '))
    First++;
  Last = Instring?.Length ?? 0;
  // Last stops at 1 just as First stops at the end. For an all-blank string of length 2 or more,
  // the two indexes cross and the next check returns empty.
  while ((Last > 1) && (Instring[Last - 1] == ' '))
    Last--;
  if (Last < First) {
    Result = "";
    return Result;
  }
  // Covers the single-space input ' ', where First and Last both stay at 1.
  if ((Last == First) && (Instring[First - 1] == ' ')) {
    Result = "";
    return Result;
  }
  // Converts the 1-based First..Last range to Substring's 0-based start and length; for '  ab ',
  // First is 3 and Last is 4, giving 'ab'.
  Result = Instring.Substring (First - 1, Last - First + 1);
  return Result;
}

/// <summary>
/// Does nothing; the static constructor calls it last.
/// </summary>
public static void InitUnits ()
{
}
	
	}
}
}
