/*
 * Holds limits and codes for a chemical-structure model and static helpers that use them. The
 * limits are table, connection and ring sizes; the codes are atom attribute bit flags and bond
 * types. FragmentStr unpacks a bit-packed fragment code into text, drawing symbols from
 * FrgCodeSymb through ShortStr and bond digits from DigitChars. ClearCTElem resets one atom
 * record, and RingInRingList tests whether a ring's atoms all lie within one listed ring.
 * NextCombination steps an array of distinct numbers to its next arrangement, using IsUniqueAt.
 * GetLightEdMsg builds a text by mapping two byte arrays through DecodeTable around a
 * caller-supplied name.
 */
#pragma warning disable 109
using System;

// GARLETOR cstruct

namespace EvreVel.Units {
  using System.Configuration.Assemblies;
  using System.Runtime.CompilerServices;
  using Borland.Delphi;
  using Borland.Vcl;
  using GARLETOR_CData.Units;
  using FenraVex.Units;
  using QuameRa.Units;
  using SyriTia.Units;
  using BelsaRel.Units;
  using GARLETOR_univconst.Units;
  using GARLETOR_math1.Units;
  using SDL_math2.Units;
  using EvraNix.Units;
  using SDL_streams.Units;
  using ZenlaVex.Units;

  public sealed class EvreVel {
    public const string GARLETORVersionInfo = "cstruct_r900_lighted";
    
    public const bool IsLightEd = true;
  
  #region cstruct.c

#region Constants
  public const ushort Release = 900;
  /// <summary>
  /// RingInRingList sizes its flag array with this value, so atom numbers there must lie in 1..63.
  /// </summary>
  public const byte MaxLengCTab = 63;
  public const byte MaxConn = 10;
  public const byte MaxConnOld = 8;
  public const byte MaxRings = 100;
  public const byte MaxRingSize = 64;
  public const byte MaxDim = 3;
  /// <summary>
  /// Each Attrib value is a distinct single bit, so several can be ORed into one byte; AttribNone
  /// is the empty set.
  /// </summary>
  public const byte AttribLin = 1;
  public const byte Attrib347R = 2;
  public const byte Attrib5R = 4;
  public const byte Attrib6R = 8;
  public const byte AttribBranch = 16;
  public const byte AttribAnyR = 32;
  public const byte AttribTerm = 64;
  public const byte AttribCondR = 128;
  public const byte AttribNone = 0;
  public const byte btNoBond = 0;
  public const byte btSingle = 1;
  public const byte btDouble = 2;
  public const byte btTriple = 3;
  public const byte btAromatic = 4;
  public const byte MaxProps = 20;
#endregion

  /// <summary>
  /// Only column 0 is read: GetLightEdMsg uses a message byte as the row index and takes that row's
  /// first value as a character code.
  /// </summary>
  static byte[,] DecodeTable = new byte[,] {
    {0,155}, {58,137}, {79,103}, {63,65}, {220,180}, {219,53}, {11,120}, {178,60}, {192,65},
    {2,30}, {113,112}, {65,100}, {8,168}, {162,173}, {221,50}, {236,27}, {179,106}, {20,25},
    {86,255}, {93,92}, {44,185}, {19,124}, {126,217}, {185,86}, {48,222}, {145,24}, {242,184}, {250,31},
    {152,75}, {85,186}, {90,128}, {101,46}, {172,75}, {240,136}, {32,218}, {158,103}, {72,187},
    {40,165}, {230,116}, {103,218}, {71,60}, {45,114}, {165,51}, {39,152}, {252,187}, {206,108}, {216,96},
    {54,47}, {203,91}, {208,209}, {55,236}, {135,173}, {66,253}, {82,155}, {109,60}, {96,83}, {174,9},
    {24,130}, {149,37}, {29,55}, {218,50}, {25,8}, {123,14}, {73,141}, {106,69}, {211,192}, {69,88},
    {214,106}, {204,90}, {59,92}, {176,126}, {41,20}, {209,222}, {233,44}, {241,154}, {144,68}, {180,93},
    {129,31}, {231,55}, {112,250}, {111,250}, {31,107}, {235,159}, {57,179}, {125,252}, {159,102},
    {47,21}, {104,37}, {21,235}, {198,80}, {27,151}, {253,221}, {107,14}, {36,252}, {115,44},
    {33,86}, {35,88}, {167,155}, {5,212}, {244,106}, {163,12}, {18,44}, {181,148}, {173,60}, {154,171},
    {68,63}, {137,70}, {3,230}, {140,239}, {248,19}, {12,17}, {95,162}, {226,224}, {189,66}, {222,197},
    {207,47}, {133,94}, {1,130}, {14,124}, {194,162}, {28,146}, {50,39}, {199,42}, {61,245}, {210,43},
    {201,116}, {75,14}, {246,239}, {84,101}, {247,232}, {143,52}, {197,75}, {52,35}, {15,14}, {184,104},
    {37,43}, {91,188}, {9,131}, {119,75}, {38,68}, {136,39}, {186,55}, {64,125}, {131,79}, {127,186},
    {34,24}, {200,0}, {224,166}, {217,157}, {150,184}, {83,62}, {177,35}, {183,159}, {193,143}, {78,107},
    {170,164}, {251,42}, {202,240}, {187,29}, {156,196}, {213,101}, {7,216}, {42,85}, {195,179},
    {118,198}, {70,27}, {80,95}, {169,61}, {229,187}, {110,179}, {49,49}, {53,103}, {88,18}, {122,30},
    {6,62}, {98,47}, {249,74}, {46,16}, {51,227}, {132,98}, {191,9}, {237,243}, {151,217}, {108,134},
    {245,72}, {17,246}, {22,93}, {94,85}, {89,255}, {212,152}, {97,245}, {117,67}, {238,97}, {105,1},
    {141,5}, {243,14}, {182,237}, {26,146}, {175,147}, {147,82}, {60,233}, {67,110}, {168,244}, {77,154},
    {146,11}, {155,1}, {166,74}, {99,115}, {102,99}, {164,178}, {62,248}, {148,112}, {56,198}, {120,70},
    {255,129}, {142,46}, {188,88}, {153,173}, {228,117}, {100,182}, {114,243}, {234,53}, {254,104},
    {81,224}, {138,121}, {215,95}, {171,8}, {92,140}, {157,101}, {196,213}, {4,209}, {160,206},
    {239,25}, {161,54}, {23,4}, {16,110}, {30,199}, {10,187}, {128,204}, {116,79}, {205,239},
    {134,235}, {43,189}, {124,162}, {87,202}, {232,229}, {121,29}, {190,0}, {225,43}, {139,233},
    {74,158}, {13,186}, {76,161}, {223,52}, {130,121}, {227,18}};

  static byte[] LEMsg1 = new byte[] {145, 34, 1, 54, 31, 183, 175, 80, 220, 79, 34, 20, 145, 128, 201, 29, 53, 128, 150, 201, 145, 34, 1, 239, 193, 169, 191, 136, 34, 31, 239, 193, 191, 150, 34, 239, 169, 31, 169, 80, 79, 54, 80, 201, 34, 252, 105, 150, 34, 31, 87, 239, 34, 208, 80, 34, 169, 80, 193, 94, 220, 31, 164, 34, 183, 190, 193, 207, 220, 31, 54, 54, 80, 207, 34, 31, 87, 239, 34, 169, 193, 34, 31, 183, 175, 190, 183, 193, 190, 164, 190, 34, 246, 183, 169, 80, 34, 94, 193, 34, 87, 207, 193, 87, 138, 34, 169, 80, 193, 239, 207, 169, 191, 208, 34, 190, 34, 31, 94, 191, 34, 80, 239, 34, 94, 31, 193, 220, 239, 34, 220, 80, 34, 169, 80, 193, 239, 193, 219, 66, 34, 239, 87, 39, 193, 252, 34, 31, 31, 220, 208, 34, 31, 87, 239, 34, 208, 80, 34, 94, 239, 193, 54, 193, 183, 34, 31, 87, 239, 34, 208, 80, 34, 31, 169, 80, 34, 94, 219, 31, 31, 207, 213, 31, 34, 54, 190, 220, 39, 80, 220, 79, 34, 220, 191, 80, 188};

  static byte[] LEMsg2 = new byte[] {177, 71, 169, 80, 193, 239, 190, 54, 220, 80, 208, 169, 193, 34, 31, 220, 80, 54, 34, 220, 80, 208, 34, 145, 54, 80, 207, 177, 220, 31, 39, 169, 193, 169, 87, 80, 183, 177, 138, 138, 138, 145, 31, 31, 94, 37, 34, 169, 80, 193, 239, 193, 219, 31, 34, 183, 190, 193, 207, 220, 31, 54, 54, 80, 207, 34, 31, 87, 239, 34, 31, 94, 190, 87, 207, 220, 191, 79, 34, 80, 239, 34, 31, 219, 193, 207, 31, 219, 34, 191, 80, 246, 34, 208, 193, 34, 246, 79, 79, 190, 87, 34, 31, 175, 34, 219, 183, 191, 80, 138, 34, 31, 138, 34, 20, 31, 94, 190, 207, 34, 246, 169, 190, 34, 169, 63, 34, 177, 71, 145, 94, 31, 220, 191, 239, 190, 31, 165, 34, 208, 80, 34, 169, 80, 94, 193, 220, 190, 79, 54, 80, 201, 145, 34, 207, 193, 79, 80, 239, 37, 34, 31, 183, 193, 208, 34, 79, 183, 31, 87, 34, 31, 87, 239, 34, 31, 31, 94, 34, 31, 94, 190, 31, 183, 79, 34, 169, 80, 193, 239, 193, 219, 66, 34, 239, 87, 39, 193, 252, 34, 31, 87, 239, 34, 208, 80, 34, 94, 169, 80, 193, 239, 207, 193, 220, 239, 94, 31, 220, 34, 31, 87, 239, 34, 169, 80, 34, 169, 80, 193, 239, 190, 54, 220, 80, 208, 169, 193, 34, 31, 220, 80, 54, 34, 220, 80, 165, 34, 177, 19, 145};

  /// <summary>
  /// Returns the characters decoded from LEMsg1, then RName unchanged, then the characters decoded
  /// from LEMsg2.
  /// </summary>
  internal static string GetLightEdMsg(string RName) {
    int j;
    string M;
    
    M = "";
    // Walks from index 196 down to 0, so characters come out in reverse array order; the loop
    // bounds are fixed numbers and must match the array lengths or indexing fails.
    for (j = 197 - 1; j >= 0; j--)
      M +=((char) DecodeTable[LEMsg1[j],0]);
    M += RName;
    for (j = 251 - 1; j >= 0; j--)
      M +=((char) DecodeTable[LEMsg2[j],0]);
    return M;
  } 

  static int[] FrgCodeAtoms = new int[] {1,5,6,7,8,9,14,15,16,17,33,35,50,53, 0};

  static byte[][] FrgCodeSymb = new byte[][] {new byte[] {1,72,255}, new byte[] {1,66,111}, new byte[] {1,67,0}, new byte[] {1,78,0}, 
    new byte[] {1,79,64}, new byte[] {1,70,0}, new byte[] {2,83,105}, new byte[] {1,80,0}, new byte[] {1,83,0}, new byte[] {2,67,108}, 
    new byte[] {2,65,115}, new byte[] {2,66,114}, new byte[] {2,83,110}, new byte[] {1,73,111}, new byte[] {2,82,82}};

  static byte[,] MissingH = new byte[,] {{1, 1}, {5, 3}, {6, 4}, {7, 3}, {8, 2}, {9, 1}, {14, 4}, {15, 3}, {16, 2}, 
    {17, 1}, {32, 4}, {35, 1}, {53, 1}};

  /// <summary>
  /// Indexed by a fragment code's 2-bit bond field: 0 yields '4', while 1, 2 and 3 yield
  /// themselves.
  /// </summary>
  static char[] DigitChars = new char[] {'4', '1', '2', '3'};

  /// <summary>
  /// Treats S as a length-prefixed string: S[0] is the count and bytes 1..S[0] are the characters,
  /// so any bytes after the count are ignored.
  /// </summary>
  static string ShortStr(byte[] S) {
    string Result = "";
    for (int k = 1; k <= S[0]; k++)
      Result += (char) S[k];
    return Result;
  }

  /// <summary>
  /// Bits 0-3 hold the first symbol's 1-based index into FrgCodeSymb; each further group of six
  /// bits holds a 2-bit bond index followed by a 4-bit symbol index.
  /// </summary>
  public static string FragmentStr(int InCode) {
    int COffs, BondIdx, SymbIdx;
    string Result;

    // Negative codes are rejected before the shifts, because an arithmetic shift would keep the
    // sign bits; so are codes whose symbol index is 0, which names no symbol.
    if (InCode < 0 || (InCode & 15) == 0) {
      Result = "ERROR";
      return Result;
    }
    // Example: InCode 355 has low nibble 3, selecting FrgCodeSymb[2]; shifting leaves 22, whose
    // bond bits are 2 (digit '2'); shifting again leaves 5, selecting FrgCodeSymb[4] and then 0,
    // so the result is two symbols joined by '2'.
    Result = ShortStr(FrgCodeSymb[(InCode & 15) - 1]);
    InCode = InCode >> 4;
    // At most four groups are read, so bits above bit 27 are ignored; once InCode reaches 0 the
    // remaining passes add nothing.
    for (COffs = 4; COffs >= 1; COffs--) {
      if (InCode != 0) {
        BondIdx = InCode & 3;
        InCode = InCode >> 2;
        SymbIdx = InCode & 15;
        InCode = InCode >> 4;
        // A group whose symbol index is 0 while higher bits are still set gives "ERROR", even
        // after earlier symbols were appended.
        if (SymbIdx == 0) {
          Result = "ERROR";
          return Result;
        }
        Result += DigitChars[BondIdx] + ShortStr(FrgCodeSymb[SymbIdx - 1]);
      }
    } // for COffs:=4 downto 1
    return Result;
  }

  /// <summary>
  /// Zeroes every field, including the first three coordinates and the first MaxConn connection and
  /// bond-type slots.
  /// </summary>
  public static void ClearCTElem(ref CTElem AtomRec) {
    AtomRec.AtNum = 0;
    AtomRec.AtFlag = 0;
    AtomRec.AtWeight = 0;
    AtomRec.Attrib = 0;
    AtomRec.Charge = 0;
    AtomRec.Coords[0] = 0.0F;
    AtomRec.Coords[1] = 0.0F;
    AtomRec.Coords[2] = 0.0F;
    for (int COffs = 0; COffs <= MaxConn-1; COffs++) {
      AtomRec.ConnTo[COffs] = 0;
      AtomRec.TypConn[COffs] = 0;
    }
    // Unlike the other fields, this one is set to Int32.MinValue rather than 0.
    AtomRec.AtDispAtb = Int32.MinValue;
  }
  
  // no identity checks!, does not check whether Rings are linear (i.e. without branches)
  public static bool RingInRingList(RingType Ring, RingListType RingList) {
    // Returns true once some listed ring contains every atom of Ring, and false for an empty list;
    // a Ring of size 0 matches the first listed ring. For example, ring {1,2,3} matches listed
    // ring {4,1,2,3}.
    int j, RRno;
    bool Result, AllMarked;
    bool[] AtFlag = new bool[MaxLengCTab];

    Result = false;
    if (RingList.NrOfRings > 0) {
      RRno = 1;
      do {
        for (j = 0; j <= MaxLengCTab-1; j++)
          AtFlag[j] = false;
        // Atom numbers are 1-based, so each is shifted down by one to index AtFlag; they must lie
        // in 1..MaxLengCTab.
        for (int stop=RingList.RList[RRno - 1].RingSize, j1 = 1; j1 <= stop; j1++) AtFlag[RingList.RList[RRno - 1].AtList[j1 - 1] - 1] = true;
        AllMarked = true;
        // ANDs the flags of all Ring's atoms, so a single unmarked atom makes AllMarked false for
        // this listed ring.
        for (int stop=Ring.RingSize, j1 = 1; j1 <= stop; j1++) AllMarked = AtFlag[Ring.AtList[j1 - 1] - 1] && AllMarked;
        RRno++;
      } while ((!(RRno > RingList.NrOfRings)) && (!AllMarked));
      Result = AllMarked;
    }
    return Result;
  }

  /// <summary>
  /// Compares the value at 1-based position Ism with every earlier position; Ism of 1 has no
  /// earlier entries and returns true.
  /// </summary>
  internal static bool IsUniqueAt(ref byte[] ByteArray, int Ism) {
    int Cnt, Low;
    bool IsOk;

    IsOk = true;
    for (Low = 1, Cnt = (Ism - 1); Cnt >= Low; Cnt--) {
      if (ByteArray[(Cnt - 1)] == ByteArray[(Ism - 1)]) IsOk = false;
    }
    return IsOk;
  }

  /// <summary>
  /// Advances the first iSm entries like an odometer over distinct values 1..iLg. Example with iLg
  /// 3 and array [1,3]: position 2 rises to 4, which exceeds 3, so it resets to 1. The recursion
  /// then raises position 1 to 2, and position 2 stays 1 because it is unique, giving [2,1].
  /// </summary>
  internal static void NextCombination(ref byte[] ByteArray, int iSm, int iLg) {
    if (iSm > 0) {
      do {
        // Increments first and then checks, so the value always changes and skips any value
        // already held by an earlier position.
        ByteArray[(iSm - 1)]++;
      } while (!(IsUniqueAt(ref ByteArray, iSm)));
      if (ByteArray[(iSm - 1)] > iLg) {
        // When the first position overflows, the recursive call with iSm 0 does nothing, so the
        // whole sequence wraps back to a low start.
        ByteArray[(iSm - 1)] = 1;
        NextCombination(ref ByteArray, iSm - 1, iLg);
        while (!(IsUniqueAt(ref ByteArray, iSm))) ByteArray[(iSm - 1)]++;
      }
    }
  }

  public static void Placeholder() {
  }

  #endregion // cstruct.c
  }
}
