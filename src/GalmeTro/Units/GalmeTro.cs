/*
 * Holds the fixed tables for the kohonen unit, and on first use of the class it fills them and
 * forces the static initializers of its dependent units to run. GetLightEdMsg turns two stored
 * byte sequences into text by mapping each byte through column 0 of lookupTable, and places a
 * caller-supplied name between the two pieces. The static arrays are assigned only in the static
 * constructor, so any read of them first triggers that setup.
 */
namespace GalmeTro.Units
{

using System;
using System.Runtime.CompilerServices;

    public sealed class GalmeTro
    {
        /// <summary>
        /// Being const, these three values are copied into calling assemblies at compile time;
        /// Release carries the same 900 that appears in the version string.
        /// </summary>
        public const string GARLETORVersionInfo = "kohonen_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;

    /// <summary>
    /// It has 256 rows of two bytes, so any byte value from 0 to 255 is a valid row index;
    /// GetLightEdMsg reads only column 0.
    /// </summary>
    internal static byte[,] lookupTable;
    /// <summary>
    /// GetLightEdMsg reads these bytes back to front as row indexes into lookupTable; LEMsg1 gives
    /// the text before the name and LEMsg2 the text after it.
    /// </summary>
    internal static byte[] LEMsg1;
    internal static byte[] LEMsg2;
    /// <summary>
    /// Thirteen tag names in fixed order, at indexes 0 to 12, ending with a closing tag and an
    /// invalidtag entry.
    /// </summary>
    internal static string[] xmlTagIds;
    /// <summary>
    /// Index 0 gives FALSE and index 1 gives TRUE, so a boolean turned into 0 or 1 picks its text.
    /// </summary>
    internal static string[] BoolStrg;

    /// <summary>
    /// Builds the message in three parts: 197 characters from LEMsg1, then RName, then 251
    /// characters from LEMsg2, for 448 characters plus the length of RName. A null RName adds
    /// nothing, because string concatenation treats null as empty.
    /// </summary>
    internal static string GetLightEdMsg(string RName)
    {
        int i = 0;
        string BsByteMsg = "";
        // Counting down from 197 reads LEMsg1[196] first and LEMsg1[0] last, so the stored bytes
        // are used in reverse; the array needs at least 197 entries or indexing throws.
        for (i = 197; i >= 1; i--)
        {
            // Each stored byte selects a row, and that row's column-0 byte becomes one character:
            // a stored byte b appends the char whose code is lookupTable[b, 0], always within 0 to
            // 255.
            BsByteMsg += Convert.ToChar(lookupTable[LEMsg1[i - 1], 0]);
        }

        BsByteMsg += RName;
        // The same reverse walk over LEMsg2 starts at LEMsg2[250] and needs at least 251 entries.
        for (i = 251; i >= 1; i--)
        {
            BsByteMsg += Convert.ToChar(lookupTable[LEMsg2[i - 1], 0]);
        }

        return  BsByteMsg;
    }

    /// <summary>
    /// Called last by the static constructor, after the tables are filled and the dependent units
    /// are initialized.
    /// </summary>
    public static void InitKohonen()
    {
    }


    /// <summary>
    /// Runs once, before the first use of a static field or method, and assigns the tables first so
    /// that GetLightEdMsg and the tag arrays are ready.
    /// </summary>
    static GalmeTro()
    {
        lookupTable = new byte[256, 2] {{0, 102}, {26, 178}, {127, 71}, {213, 185}, {203, 13}, {49, 141}, {106, 219}, {11, 192}, {247, 248}, {54, 10}, {139, 54}, {227, 94}, {55, 253}, {86, 54}, {62, 217}, {183, 69}, {78, 13}, {10, 19}, {64, 220}, {28, 193}, {145, 153}, {9, 84}, {92, 39}, {211, 85}, {197, 205}, {224, 159}, {125, 145}, {215, 188}, {165, 194}, {93, 93}, {167, 120}, {45, 87}, {163, 201}, {57, 38}, {131, 177}, {172, 77}, {186, 86}, {177, 79}, {136, 240}, {133, 252}, {22, 73}, {110, 58}, {113, 252}, {123, 113}, {29, 135}, {81, 80}, {255, 79}, {15, 3}, {65, 40}, {47, 217}, {40, 4}, {85, 83}, {117, 185}, {102, 31}, {2, 35}, {179, 74}, {174, 60}, {144, 125}, {156, 175}, {178, 202}, {216, 250}, {166, 86}, {80, 18}, {111, 59}, {141, 83}, {17, 13}, {48, 193}, {73, 37}, {137, 6}, {101, 125}, {170, 50}, {124, 122}, {221, 193}, {149, 145}, {175, 132}, {61, 73}, {184, 215}, {194, 234}, {232, 113}, {115, 242}, {187, 119}, {239, 192}, {51, 111}, {164, 33}, {158, 200}, {52, 113}, {208, 10}, {199, 35}, {114, 178}, {152, 87}, {16, 234}, {155, 87}, {249, 79}, {181, 233}, {96, 14}, {196, 206}, {193, 55}, {214, 66}, {231, 31}, {132, 101}, {76, 56}, {130, 124}, {237, 253}, {151, 229}, {202, 26}, {195, 151}, {1, 214}, {217, 241}, {209, 128}, {251, 198}, {189, 107}, {60, 212}, {24, 30}, {200, 95}, {162, 99}, {134, 122}, {143, 180}, {121, 203}, {252, 185}, {12, 23}, {72, 158}, {226, 48}, {37, 174}, {128, 89}, {146, 228}, {33, 181}, {6, 219}, {89, 29}, {204, 11}, {192, 148}, {23, 55}, {44, 8}, {108, 42}, {250, 102}, {243, 49}, {99, 124}, {245, 244}, {118, 72}, {150, 62}, {157, 198}, {185, 187}, {38, 220}, {191, 111}, {42, 127}, {53, 165}, {122, 62}, {66, 241}, {91, 130}, {83, 140}, {77, 96}, {56, 146}, {71, 239}, {94, 80}, {229, 125}, {69, 167}, {207, 22}, {31, 132}, {135, 136}, {70, 235}, {82, 69}, {220, 201}, {235, 199}, {246, 54}, {236, 218}, {169, 62}, {27, 8}, {63, 50}, {13, 21}, {95, 210}, {68, 20}, {103, 78}, {242, 123}, {98, 99}, {161, 86}, {100, 177}, {198, 218}, {233, 249}, {180, 218}, {190, 232}, {20, 47}, {210, 134}, {201, 24}, {153, 124}, {36, 9}, {254, 253}, {188, 41}, {138, 202}, {19, 44}, {4, 156}, {223, 104}, {248, 181}, {222, 122}, {75, 207}, {182, 145}, {116, 19}, {225, 124}, {107, 253}, {87, 228}, {88, 231}, {50, 21}, {58, 28}, {43, 223}, {74, 217}, {18, 22}, {230, 248}, {39, 146}, {25, 107}, {67, 226}, {46, 106}, {241, 165}, {212, 223}, {218, 77}, {126, 251}, {253, 141}, {228, 224}, {159, 87}, {160, 190}, {84, 146}, {240, 76}, {112, 139}, {7, 63}, {205, 141}, {5, 181}, {219, 2}, {30, 223}, {21, 158}, {35, 130}, {140, 102}, {59, 15}, {234, 48}, {105, 189}, {244, 122}, {147, 29}, {90, 2}, {120, 249}, {171, 242}, {14, 158}, {109, 35}, {148, 217}, {168, 169}, {154, 171}, {34, 3}, {206, 46}, {119, 123}, {129, 103}, {142, 17}, {41, 173}, {3, 95}, {176, 145}, {238, 137}, {79, 168}, {173, 120}, {104, 33}, {32, 99}, {8, 106}, {97, 56}};
        LEMsg1 = new byte[] {241, 253, 200, 237, 69, 132, 172, 63, 88, 219, 253, 131, 241, 16, 154, 16, 250, 120, 250, 192, 241, 253, 200, 194, 230, 41, 52, 147, 253, 69, 194, 230, 52, 148, 253, 194, 41, 69, 41, 63, 219, 237, 63, 207, 253, 100, 169, 148, 253, 69, 252, 194, 253, 53, 63, 253, 41, 63, 230, 79, 88, 69, 137, 253, 132, 255, 230, 135, 88, 69, 237, 237, 63, 135, 253, 69, 252, 194, 253, 41, 230, 253, 69, 132, 172, 255, 132, 230, 255, 137, 255, 253, 117, 132, 41, 63, 253, 79, 230, 253, 252, 135, 230, 252, 243, 253, 41, 63, 230, 194, 135, 41, 52, 53, 253, 255, 253, 69, 79, 52, 253, 63, 194, 253, 79, 69, 230, 88, 194, 253, 88, 63, 253, 41, 63, 230, 194, 230, 174, 154, 253, 194, 252, 170, 230, 100, 253, 69, 69, 88, 53, 253, 69, 252, 194, 253, 53, 63, 253, 79, 194, 230, 237, 230, 132, 253, 69, 252, 194, 253, 53, 63, 253, 69, 41, 63, 253, 79, 174, 69, 69, 135, 234, 69, 253, 237, 255, 88, 170, 63, 88, 219, 253, 88, 52, 63, 127};
        LEMsg2 = new byte[] {208, 246, 41, 63, 230, 194, 255, 237, 88, 63, 53, 41, 230, 253, 69, 88, 63, 237, 253, 88, 63, 53, 253, 241, 237, 63, 135, 208, 88, 69, 170, 41, 230, 41, 252, 63, 132, 208, 243, 243, 243, 241, 69, 69, 79, 50, 253, 41, 63, 230, 194, 230, 174, 69, 253, 132, 255, 230, 135, 88, 69, 237, 237, 63, 135, 253, 69, 252, 194, 253, 69, 79, 255, 252, 135, 88, 52, 219, 253, 63, 194, 253, 69, 174, 230, 135, 69, 174, 253, 52, 63, 117, 253, 53, 230, 253, 117, 219, 219, 255, 252, 253, 69, 172, 253, 174, 132, 52, 63, 243, 253, 69, 243, 253, 131, 69, 79, 255, 135, 253, 117, 41, 255, 253, 41, 67, 253, 208, 246, 241, 79, 69, 88, 52, 194, 255, 69, 158, 253, 53, 63, 253, 41, 63, 79, 230, 88, 255, 219, 237, 63, 207, 241, 253, 135, 230, 219, 63, 194, 50, 253, 69, 132, 230, 53, 253, 219, 132, 69, 252, 253, 69, 252, 194, 253, 69, 69, 79, 253, 69, 79, 255, 69, 132, 219, 253, 41, 63, 230, 194, 230, 174, 154, 253, 194, 252, 170, 230, 100, 253, 69, 252, 194, 253, 53, 63, 253, 79, 41, 63, 230, 194, 135, 230, 88, 194, 79, 69, 88, 253, 69, 252, 194, 253, 41, 63, 253, 41, 63, 230, 194, 255, 237, 88, 63, 53, 41, 230, 253, 69, 88, 63, 237, 253, 88, 63, 158, 253, 208, 29, 241};
        xmlTagIds = new string[13] {"sizex", "sizey", "comment", "nrinsens", "maxneighb", "maxsteps", "maxalpha", "currentstep", "cyclic", "cell", "meanstddev", "/kohonen", "invalidtag"};
        BoolStrg = new string[2] {"FALSE", "TRUE"};
        // RunClassConstructor runs each listed type's static initializer, in this order, if it has
        // not run yet, so these units are set up before InitKohonen.
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(ZenlaVex.Units.ZenlaVex).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(QuameRa.Units.QuameRa).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_univconst.Units.GARLETOR_univconst).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_math1.Units.GARLETOR_math1).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(SDL_streams.Units.SDL_streams).TypeHandle);
        InitKohonen();
    }

}
}
