/*
 * Holds the constants and byte tables for a color-selection unit, and builds a message around a
 * name the caller passes in. The static constructor fills three byte tables, makes the class
 * constructors of the units this one depends on run, and then calls InitUnit. GetLightEdMsg turns
 * each of two byte arrays into text and places the caller's name between the two results. To turn
 * an array into text, it uses each byte as a row index into the two-column table, takes column 0
 * as a character code, and reads the array from its end backwards. The tables are set only in the
 * static constructor, so they are filled before any static member of the class is first used.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using BelsaRel.Units;
using GARLETOR_sdlcolors.Units;

namespace FenraTo.Units {
    public sealed class FenraTo {
        public const byte COLSEL_MAXCOLORS = 47;
        public const string GARLETORVersionInfo = "colsel_r900_lighted";
        public const bool IsLightEd = true;
        /// <summary>
        /// This matches the r900 in GARLETORVersionInfo, so change the two together.
        /// </summary>
        public const ushort Release = 900;
        /// <summary>
        /// Two-column lookup table. GetLightEdMsg reads only column 0 of each row, so column 1 has
        /// no effect on the message it builds.
        /// </summary>
        internal static byte[,] CTDcd;
        /// <summary>
        /// Byte codes for the text placed before the name. Each byte is a row index into CTDcd, and
        /// the codes are read from index 195 back to index 0.
        /// </summary>
        internal static byte[] LEMsg1;
        /// <summary>
        /// Byte codes for the text placed after the name. They are turned into characters the same
        /// way as LEMsg1, from index 250 back to index 0.
        /// </summary>
        internal static byte[] LEMsg2;
        /// <summary>
        /// Assigns the tables first, so they are ready if anything started from the calls below
        /// reaches back into this class.
        /// </summary>
        static FenraTo() {
            byte[,] _init1 = new byte[,] {{0, 108}, {113, 141}, {85, 253}, {202, 240}, {116, 148}, {185, 60}, {164, 204}, {242, 182}, {57, 247}, {42, 76}, {97, 93}, {195, 112}, {111, 123}, {125, 10}, {54, 196}, {124, 52}, {112, 151}, {255, 192}, {140, 13}, {114, 7}, {213, 78}, {218, 218}, {252, 244}, {238, 86}, {158, 1}, {50, 46}, {117, 33}, {210, 157}, {182, 25}, {66, 136}, {108, 235}, {92, 21}, {220, 227}, {205, 15}, {45, 51}, {250, 134}, {1, 23}, {217, 43}, {187, 230}, {177, 153}, {56, 229}, {186, 254}, {65, 37}, {188, 73}, {181, 148}, {107, 143}, {8, 55}, {90, 71}, {5, 240}, {12, 65}, {94, 176}, {39, 121}, {88, 40}, {53, 62}, {24, 128}, {33, 226}, {10, 211}, {37, 215}, {127, 202}, {197, 157}, {79, 58}, {176, 29}, {253, 188}, {99, 186}, {135, 42}, {189, 32}, {104, 208}, {38, 37}, {209, 214}, {49, 156}, {251, 24}, {110, 234}, {143, 160}, {68, 14}, {32, 145}, {19, 116}, {233, 207}, {3, 104}, {128, 158}, {167, 170}, {98, 122}, {67, 232}, {148, 25}, {58, 246}, {149, 59}, {82, 192}, {80, 172}, {160, 172}, {101, 118}, {47, 160}, {81, 83}, {206, 73}, {102, 53}, {121, 74}, {248, 63}, {40, 143}, {64, 247}, {161, 182}, {236, 125}, {190, 115}, {69, 239}, {18, 130}, {192, 14}, {59, 90}, {134, 132}, {178, 168}, {77, 103}, {109, 40}, {34, 31}, {237, 180}, {183, 113}, {48, 14}, {60, 149}, {115, 250}, {254, 136}, {154, 39}, {200, 176}, {22, 136}, {166, 27}, {170, 72}, {35, 175}, {30, 200}, {11, 219}, {228, 156}, {208, 197}, {103, 30}, {157, 165}, {230, 233}, {76, 213}, {175, 232}, {156, 148}, {194, 153}, {162, 21}, {146, 183}, {75, 229}, {84, 223}, {17, 66}, {235, 159}, {74, 159}, {225, 160}, {71, 140}, {21, 245}, {93, 27}, {219, 237}, {144, 119}, {28, 228}, {247, 243}, {152, 55}, {150, 65}, {73, 161}, {14, 230}, {234, 142}, {199, 154}, {216, 52}, {16, 181}, {215, 145}, {180, 188}, {96, 13}, {15, 19}, {131, 227}, {55, 37}, {240, 244}, {141, 37}, {173, 71}, {151, 141}, {243, 248}, {147, 48}, {130, 181}, {62, 221}, {227, 104}, {51, 100}, {20, 27}, {129, 47}, {223, 17}, {132, 251}, {168, 130}, {139, 40}, {249, 51}, {204, 4}, {226, 214}, {95, 62}, {29, 251}, {83, 154}, {70, 155}, {222, 165}, {142, 106}, {123, 103}, {165, 42}, {41, 255}, {46, 240}, {145, 162}, {232, 90}, {25, 24}, {163, 59}, {241, 244}, {72, 173}, {7, 49}, {224, 231}, {2, 244}, {198, 90}, {63, 175}, {172, 30}, {212, 25}, {87, 220}, {44, 56}, {26, 82}, {159, 100}, {31, 203}, {9, 135}, {244, 154}, {191, 24}, {179, 57}, {27, 140}, {4, 104}, {211, 53}, {89, 208}, {153, 145}, {207, 150}, {105, 171}, {201, 108}, {196, 134}, {184, 3}, {126, 95}, {214, 239}, {119, 183}, {43, 64}, {36, 121}, {78, 129}, {169, 111}, {133, 8}, {246, 171}, {13, 144}, {245, 99}, {171, 125}, {91, 81}, {155, 42}, {106, 233}, {118, 103}, {122, 158}, {52, 141}, {231, 69}, {120, 240}, {203, 64}, {137, 22}, {221, 163}, {23, 160}, {229, 44}, {136, 209}, {100, 117}, {174, 137}, {86, 113}, {138, 96}, {239, 95}, {61, 230}, {193, 75}, {6, 8} };
            CTDcd = _init1;
            byte[] _init2 = new byte[] {108, 74, 83, 107, 88, 30, 80, 12, 19, 16, 74, 204, 108, 128, 100, 182, 128, 60, 81, 108, 74, 83, 4, 218, 71, 26, 234, 74, 88, 4, 218, 26, 182, 74,
      4, 71, 88, 71, 12, 16, 107, 12, 81, 74, 128, 73, 182, 74, 88, 66, 4, 74, 92, 12, 74, 71, 12, 218, 113, 19, 88, 237,
      74, 30, 10, 218, 63, 19, 88, 107, 107, 12, 63, 74, 88, 66, 4, 74, 71, 218, 74, 88, 30, 80, 10, 30, 218, 10, 237, 10,
      74, 93, 30, 71, 12, 74, 113, 218, 74, 66, 63, 218, 66, 224, 74, 71, 12, 218, 4, 63, 71, 26, 92, 74, 10, 74, 88, 113,
      26, 74, 12, 4, 74, 113, 88, 218, 19, 4, 74, 19, 12, 74, 71, 12, 218, 4, 218, 248, 100, 74, 4, 66, 125, 218, 128, 74,
      88, 88, 19, 92, 74, 88, 66, 4, 74, 92, 12, 74, 113, 4, 218, 107, 218, 30, 74, 88, 66, 4, 74, 92, 12, 74, 88, 71, 12,
      74, 113, 248, 88, 88, 63, 241, 88, 74, 107, 10, 19, 125, 12, 19, 16, 74, 19, 26, 12, 215 };
            LEMsg1 = _init2;
            byte[] _init3 = new byte[] {189, 188, 71, 12, 218, 4, 10, 107, 19, 12, 92, 71, 218, 74, 88, 19, 12, 107, 74, 19, 12, 92, 74, 108, 107, 12, 63, 189, 19, 88, 125, 71, 218,
      71, 66, 12, 30, 189, 224, 224, 224, 108, 88, 88, 113, 95, 74, 71, 12, 218, 4, 218, 248, 88, 74, 30, 10, 218, 63, 19,
      88, 107, 107, 12, 63, 74, 88, 66, 4, 74, 88, 113, 10, 66, 63, 19, 26, 16, 74, 12, 4, 74, 88, 248, 218, 63, 88, 248,
      74, 26, 12, 93, 74, 92, 218, 74, 93, 16, 16, 10, 66, 74, 88, 80, 74, 248, 30, 26, 12, 224, 74, 88, 224, 74, 204, 88,
      113, 10, 63, 74, 93, 71, 10, 74, 71, 149, 74, 189, 188, 108, 113, 88, 19, 26, 4, 10, 88, 183, 74, 92, 12, 74, 71, 12,
      113, 218, 19, 10, 16, 107, 12, 81, 108, 74, 63, 218, 16, 12, 4, 95, 74, 88, 30, 218, 92, 74, 16, 30, 88, 66, 74, 88,
      66, 4, 74, 88, 88, 113, 74, 88, 113, 10, 88, 30, 16, 74, 71, 12, 218, 4, 218, 248, 100, 74, 4, 66, 125, 218, 128, 74,
      88, 66, 4, 74, 92, 12, 74, 113, 71, 12, 218, 4, 63, 218, 19, 4, 113, 88, 19, 74, 88, 66, 4, 74, 71, 12, 74, 71, 12,
      218, 4, 10, 107, 19, 12, 92, 71, 218, 74, 88, 19, 12, 107, 74, 19, 12, 183, 74, 189, 142, 108 };
            LEMsg2 = _init3;
            // Makes the class constructors of the dependency units run, in the order listed,
            // before InitUnit, so their static state is already set up. RunClassConstructor does
            // nothing for a type whose class constructor has already run.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_sdlcolors.Units.GARLETOR_sdlcolors).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            InitUnit();
        }
        
        /// <summary>
        /// Returns the 196 characters built from LEMsg1, then RName, then the 251 characters built
        /// from LEMsg2. For example, with RName = "Pal", the result is the 196-character prefix,
        /// "Pal", and the 251-character suffix, 450 characters in all. An empty or null RName
        /// leaves just the prefix and suffix joined, because C# string concatenation treats null as
        /// empty.
        /// </summary>
        internal static string GetLightEdMsg(string RName) {
            int i;
            string A;
            string B;
            string S;
            string R;
            string Result;
            B = "";
            // Counting i down from 196 and reading LEMsg1[i - 1] walks the array from index 195 to
            // index 0. So the first character of B comes from LEMsg1[195] and the last from
            // LEMsg1[0]. The array must hold at least 196 bytes, or the read throws
            // IndexOutOfRangeException.
            for (i = 196; i >= 1; i--) {
                // The byte picks a CTDcd row, and the value in column 0 of that row is cast to
                // char. The value returned by the System helper is appended to B.
                B += Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)(CTDcd[LEMsg1[i - 1], 0]));
            }
            S = B;
            R = RName;
            A = "";
            // Same reverse walk over LEMsg2, from index 250 down to 0, so LEMsg2 needs at least
            // 251 bytes.
            for (i = 251; i >= 1; i--) {
                A += Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)(CTDcd[LEMsg2[i - 1], 0]));
            }
            // Joins the parts in a fixed order: the text from LEMsg1, then the caller's name, then
            // the text from LEMsg2.
            A = S + R + A;
            Result = A;
            return Result;
        }
        /// <summary>
        /// Called last by the static constructor. Its body is empty, so nothing more is set up
        /// after the tables and the dependency units are ready.
        /// </summary>
        public static void InitUnit() {
        }
        /// <summary>
        /// Nested static class that holds one private static field of type TColSel.
        /// </summary>
        private static class ColSelHolder {
            private static TColSel TColSel;
        }
    }
}
