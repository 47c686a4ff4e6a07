/*
 * Declares the shared constants, static byte tables, enums, records and event delegate types for a
 * map-atlas component. The static constructor fills LookupTable, LEMsg1 and LEMsg2 once, then
 * calls RunStartupHooks, so code reached from that call sees the tables already set. The second
 * namespace holds the types the component exposes: XML tag kinds, calibration models and
 * residuals, graticule and landmark options, and callback signatures for rendering, zooming,
 * landmark edits and image-file requests.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using EvviTix;

namespace LanviNia.Units
{
  public sealed class LanviNia
  {
    /// <summary>
    /// A byte constant, so the map limit can never exceed 255; 200 leaves room below that ceiling.
    /// </summary>
    public const byte MAX_GA_MAPS = 200;
    public const string GARLETORVersionInfo = "geoatlas_r900_lighted";
    public const bool IsLightEd = true;
	  public const ushort Release = 900;

    /// <summary>
    /// Holds 256 rows of two bytes, so any byte value is a valid first index and the second index
    /// must be 0 or 1.
    /// </summary>
    internal static byte[,] LookupTable;
    internal static byte[] LEMsg1;
    internal static byte[] LEMsg2;

    /// <summary>
    /// Runs once, before the first access to any static member of this class, so the tables are
    /// filled before any caller can read them.
    /// </summary>
    static LanviNia()
    {
      // The rectangular initializer must supply exactly 256 pairs to match the declared shape, or
      // compilation fails.
      LookupTable = new byte[256, 2] {
        {0, 47}, {63, 80}, {241, 115}, {145, 126}, {253, 74}, {111, 72}, {131, 60}, {43, 233},
        {49, 222}, {163, 180}, {104, 123}, {40, 56}, {113, 87}, {8, 195}, {15, 54}, {158, 138},
        {61, 64}, {65, 124}, {249, 190}, {128, 121}, {170, 74}, {86, 137}, {221, 84}, {79, 103},
        {20, 199}, {56, 87}, {190, 6}, {62, 17}, {187, 129}, {107, 5}, {119, 222}, {236, 171},
        {19, 37}, {250, 15}, {55, 172}, {211, 242}, {73, 155}, {81, 205}, {101, 240}, {64, 254},
        {1, 9}, {48, 36}, {193, 186}, {185, 199}, {100, 95}, {75, 3}, {30, 132}, {243, 158},
        {105, 166}, {5, 131}, {226, 86}, {227, 21}, {25, 108}, {18, 210}, {214, 193}, {108, 13},
        {109, 15}, {167, 60}, {168, 124}, {80, 240}, {219, 186}, {26, 241}, {46, 167}, {152, 73},
        {114, 92}, {121, 92}, {77, 18}, {134, 61}, {93, 234}, {32, 61}, {85, 0}, {3, 157},
        {38, 170}, {31, 196}, {174, 65}, {255, 138}, {148, 108}, {166, 98}, {153, 167}, {159, 247},
        {133, 222}, {16, 29}, {13, 36}, {53, 107}, {6, 107}, {97, 142}, {14, 31}, {180, 215},
        {140, 68}, {124, 214}, {123, 199}, {165, 113}, {115, 148}, {39, 59}, {29, 118}, {87, 202},
        {91, 244}, {172, 52}, {212, 110}, {208, 174}, {102, 161}, {201, 10}, {44, 123}, {103, 116},
        {137, 14}, {254, 112}, {224, 62}, {120, 200}, {164, 195}, {27, 161}, {171, 69}, {154, 44},
        {98, 194}, {139, 233}, {217, 30}, {74, 156}, {17, 202}, {234, 175}, {60, 8}, {189, 40},
        {150, 46}, {183, 99}, {95, 254}, {50, 111}, {228, 47}, {9, 233}, {161, 56}, {47, 58},
        {28, 255}, {169, 85}, {178, 95}, {248, 184}, {69, 222}, {204, 38}, {11, 4}, {110, 23},
        {82, 244}, {24, 71}, {84, 51}, {41, 110}, {235, 223}, {237, 134}, {229, 21}, {106, 57},
        {88, 31}, {238, 72}, {252, 10}, {213, 236}, {76, 193}, {125, 172}, {218, 168}, {209, 68},
        {42, 6}, {118, 102}, {151, 142}, {112, 104}, {156, 224}, {225, 255}, {181, 242}, {21, 5},
        {205, 134}, {202, 67}, {68, 85}, {242, 241}, {71, 115}, {7, 9}, {239, 213}, {52, 254},
        {147, 145}, {142, 175}, {175, 247}, {35, 10}, {129, 111}, {240, 217}, {160, 230}, {132, 127},
        {191, 182}, {231, 95}, {210, 131}, {94, 197}, {220, 60}, {157, 126}, {12, 195}, {144, 84},
        {223, 122}, {230, 165}, {196, 56}, {155, 124}, {37, 48}, {66, 138}, {173, 186}, {99, 255},
        {186, 130}, {83, 69}, {251, 149}, {216, 21}, {127, 228}, {92, 177}, {198, 184}, {197, 131},
        {22, 140}, {177, 80}, {23, 179}, {184, 208}, {2, 86}, {149, 104}, {138, 151}, {135, 194},
        {222, 59}, {70, 24}, {136, 248}, {215, 178}, {192, 218}, {203, 162}, {245, 175}, {200, 102},
        {207, 172}, {246, 43}, {117, 15}, {126, 114}, {57, 219}, {116, 152}, {10, 186}, {89, 93},
        {33, 227}, {179, 103}, {195, 57}, {244, 1}, {143, 107}, {67, 156}, {36, 14}, {34, 230},
        {188, 3}, {141, 23}, {58, 232}, {199, 153}, {206, 170}, {4, 2}, {51, 30}, {72, 42},
        {45, 89}, {90, 32}, {232, 174}, {96, 102}, {247, 239}, {182, 29}, {54, 84}, {78, 107},
        {176, 51}, {194, 70}, {59, 125}, {233, 180}, {122, 210}, {130, 61}, {146, 49}, {162, 186}
      };
      // Each byte must lie in 0 to 255 to compile.
      LEMsg1 = new byte[] {
        231, 69, 234, 56, 38, 55, 112, 5, 64, 155, 69, 102, 231, 193, 17, 148, 138, 17, 23, 132,
        164, 231, 69, 234, 221, 48, 135, 218, 96, 69, 38, 221, 48, 218, 193, 69, 221, 135, 38, 135,
        5, 155, 56, 5, 229, 69, 148, 162, 193, 69, 38, 10, 221, 69, 100, 5, 69, 135, 5, 48,
        92, 64, 38, 153, 69, 55, 85, 48, 191, 64, 38, 56, 56, 5, 191, 69, 38, 10, 221, 69,
        135, 48, 69, 38, 55, 112, 85, 55, 48, 85, 153, 85, 69, 65, 55, 135, 5, 69, 92, 48,
        69, 10, 191, 48, 10, 30, 69, 135, 5, 48, 221, 191, 135, 218, 100, 69, 85, 69, 38, 92,
        218, 69, 5, 221, 69, 92, 38, 48, 64, 221, 69, 64, 5, 69, 135, 5, 48, 221, 48, 44,
        132, 69, 221, 10, 103, 48, 148, 69, 38, 38, 64, 100, 69, 38, 10, 221, 69, 100, 5, 69,
        92, 221, 48, 56, 48, 55, 69, 38, 10, 221, 69, 100, 5, 69, 38, 135, 5, 69, 92, 44,
        38, 38, 191, 107, 38, 69, 56, 85, 64, 103, 5, 64, 155, 69, 64, 218, 5, 223
      };
      LEMsg2 = new byte[] {
        62, 139, 135, 5, 48, 221, 85, 56, 64, 5, 100, 135, 48, 69, 38, 64, 5, 56, 69, 64,
        5, 100, 69, 231, 56, 5, 191, 62, 64, 38, 103, 135, 48, 135, 10, 5, 55, 62, 30, 30,
        30, 231, 38, 38, 92, 11, 69, 135, 5, 48, 221, 48, 44, 38, 69, 55, 85, 48, 191, 64,
        38, 56, 56, 5, 191, 69, 38, 10, 221, 69, 38, 92, 85, 10, 191, 64, 218, 155, 69, 5,
        221, 69, 38, 44, 48, 191, 38, 44, 69, 218, 5, 65, 69, 100, 48, 69, 65, 155, 155, 85,
        10, 69, 38, 112, 69, 44, 55, 218, 5, 30, 69, 38, 30, 69, 102, 38, 92, 85, 191, 69,
        65, 135, 85, 69, 135, 36, 69, 62, 139, 231, 92, 38, 64, 218, 221, 85, 38, 209, 69, 100,
        5, 69, 135, 5, 92, 48, 64, 85, 155, 56, 5, 229, 231, 69, 191, 48, 155, 5, 221, 11,
        69, 38, 55, 48, 100, 69, 155, 55, 38, 10, 69, 38, 10, 221, 69, 38, 38, 92, 69, 38,
        92, 85, 38, 55, 155, 69, 135, 5, 48, 221, 48, 44, 132, 69, 221, 10, 103, 48, 148, 69,
        38, 10, 221, 69, 100, 5, 69, 92, 135, 5, 48, 221, 191, 48, 64, 221, 92, 38, 64, 69,
        38, 10, 221, 69, 135, 5, 69, 135, 5, 48, 221, 85, 56, 64, 5, 100, 135, 48, 69, 38,
        64, 5, 56, 69, 64, 5, 209, 69, 62, 68, 231
      };
      // Comes after all three tables are assigned, so any hook code sees them filled rather than
      // null.
      RunStartupHooks();
    }

    /// <summary>
    /// Public, so callers may run it again after the static constructor has already invoked it
    /// once.
    /// </summary>
    public static void RunStartupHooks()
    {
    }

	  /// <summary>
	  /// Nested and private, so only code inside LanviNia can create or reach it.
	  /// </summary>
	  private class GeoAtlasHandles 
	  {
      private TMapDefinition TMapDefinition;
      private TGeoAtlas TGeoAtlas;
    }
  }
}

namespace EvviTix
{
  /// <summary>
  /// Backed by byte, with ordinals from xmlGeoMapBegin = 0 to xmlInvalid = 12; xmlInvalid comes
  /// last and does not shift the other values.
  /// </summary>
  internal enum TGeoXmlTag : byte {
    xmlGeoMapBegin,
    xmlGeoMapEnd,
    xmlGeoMapCalLine,
    xmlExtents,
    xmlResolution,
    xmlLMbegin,
    xmlLMEnd,
    xmlLandmark,
    xmlCalQuads,
    xmlSymbolBegin,
    xmlSymbolEnd,
    xmlSymbol,
    xmlInvalid
  }

  [TUnitName("EvviTix")]
  public enum TCorners : byte {
    gcoTopLeft,
    gcoBottomLeft,
    gcoBottomRight,
    gcoTopRight
  }

  /// <summary>
  /// A plain value type: copies are independent, and a default instance has every double at 0.
  /// </summary>
  internal struct CalibrationResidual {
    public double resLat;
    public double resLong;
    public SDL_math2.TCurveFit CurveFit;
    public double ResidualXy;
  }

  [TUnitName("EvviTix")]
  public enum TCalibModel : byte {
    cmParabolicIp,
    cmBiquadraticPn,
    cmConicConformal,
    cmMillerCylindrical
  }

  [TUnitName("EvviTix")]
  public enum TShowGrat : byte {
    sgNone,
    sgPoints,
    sgLines,
    sgPointsAndLines
  }

  [TUnitName("EvviTix")]
  public enum TLandMarkElement : byte {
    lmCross,
    lmSquare,
    lmTriangle,
    lmCircle,
    lmArrowFrom,
    lmArrowTo,
    lmCrossBox,
    lmSpade,
    lmUserDef
  }

  [TUnitName("EvviTix")]
  public enum TGratLineKind : byte {
    gtlMeridian,
    gtlParallel
  }

  [TUnitName("EvviTix")]
  public enum TLandMarkAction : byte {
    lmaAdd,
    lmaRemove
  }

  [TUnitName("EvviTix")]
  public delegate void TLandMarkActionEvent(object Sender, ref bool Allowed, TLandMarkAction Action, TLandMark LandMarkData);

  [TUnitName("EvviTix")]
  public delegate void TRenderEvent(object Sender, TCanvas Canvas);

  /// <summary>
  /// FileName is passed by reference, so a handler can replace the name the invoker goes on to use.
  /// </summary>
  [TUnitName("EvviTix")]
  public delegate void TMapImgRequestEvent(object Sender, ref string FileName);

  /// <summary>
  /// Handled is passed by reference, so a handler can report back to the invoker that it has drawn
  /// the landmark itself.
  /// </summary>
  [TUnitName("EvviTix")]
  public delegate void TDrawLandMarkEvent(object Sender, ref bool Handled, TCanvas Canvas, TPoint APoint, TLandMark LandMarkData);

  [TUnitName("EvviTix")]
  public delegate void TZoomPanEvent(object Sender);

  [TUnitName("EvviTix")]
  public delegate void TOnRubberBandActionEvent(object Sender, TPoint APoint);

  /// <summary>
  /// Ordinals 0 to 5 in declaration order, with asError last.
  /// </summary>
  internal enum TokenKind : byte {
    Identifier,
    asAsgn,
    asVal,
    asValNoQ,
    asEnd,
    asError
  }

  /// <summary>
  /// Its only field is a reference type, so a default instance holds a null Attributes rather than
  /// an empty string.
  /// </summary>
  internal struct MapAttributeSet {
    public string Attributes;
  }
}
