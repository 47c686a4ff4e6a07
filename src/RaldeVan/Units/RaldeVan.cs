/*
 * Holds version constants and three static byte tables for a sealed class whose declared members
 * are all static. The static constructor builds the tables in a fixed order: first the 256-by-2
 * CTDcd table from one array initializer, then LEMsg1 and LEMsg2 one byte at a time, and last it
 * calls the InitUnit hook, whose body is empty. The tables are process-wide state that any code in
 * the same assembly can reach. They are filled before any read through the class, because that
 * read first runs the static constructor. Threads that touch the class while the constructor is
 * running wait for it to finish.
 */
using System;
using System.Runtime;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;

namespace RaldeVan.Units
{
    /// <summary>
    /// Компонент для выбора отметки
    /// </summary>
    public sealed class RaldeVan
    {
        #region Version Info

        /// <summary>
        /// Because this is a const, the string can appear in attribute arguments, switch case
        /// labels and other constant expressions, which a static readonly field could not. Its text
        /// must stay a compile-time literal, so it cannot be built at run time from Release.
        /// </summary>
        public const string GARLETORVersionInfo = "marksel_r900_lighted";
        /// <summary>
        /// Code elsewhere that tests this constant, as in if (IsLightEd), is decided when that code
        /// is compiled. The C# compiler treats the condition as a constant and reports the branch
        /// that cannot run as unreachable.
        /// </summary>
        public const bool IsLightEd = true;
        /// <summary>
        /// Keep this equal to the number after r in GARLETORVersionInfo, which is 900 for both now.
        /// Callers see a new value only after they are recompiled, the same as for the other
        /// constants.
        /// </summary>
        public const ushort Release = 900;

        #endregion
        #region Unit defs
        /// <summary>
        /// Shared table with 256 rows of two bytes each. CTDcd[i, 0] and CTDcd[i, 1] are valid for
        /// every i from 0 to 255, which covers every possible byte value used as a row index; any
        /// index outside those bounds throws IndexOutOfRangeException. The field is internal and
        /// not readonly, so any code in the same assembly can replace the array or overwrite its
        /// bytes after the static constructor fills it, and every reader sees that change.
        /// </summary>
        internal static byte[,] CTDcd;
        /// <summary>
        /// Two separate one-dimensional arrays declared in one statement; neither shares storage
        /// with the other or with CTDcd. The static constructor gives them fixed lengths of 197 and
        /// 251 bytes before any read through the class can see them. Like CTDcd they are internal
        /// and writable, so their contents are process-wide state that any code in the assembly can
        /// change.
        /// </summary>
        internal static byte[] LEMsg1, LEMsg2;
        /// <summary>
        /// Private nested static class with two private static fields. Only code written inside ar
        /// can reach those fields, and the outer static constructor neither reads nor sets them.
        /// Both fields start at the default value of their types.
        /// </summary>
        private static class ar
        {
            /// <summary>
            /// The field has the same name as its type, which C# allows. Inside ar the simple name
            /// TMarkClickEvent is then resolved by context: where a type is required it means the
            /// type, and in most expressions it means this field. Renaming either one can therefore
            /// change which of the two a later use picks.
            /// </summary>
            private static TMarkClickEvent TMarkClickEvent;            
            /// <summary>
            /// Same pattern as the field above. The name TMarkSel inside ar refers to this field in
            /// expressions and to the type where a type is required. Its value stays the default of
            /// TMarkSel until code inside ar assigns it.
            /// </summary>
            private static TMarkSel TMarkSel;

        }
        /// <summary>
        /// This runs once per AppDomain, before the first read of CTDcd, LEMsg1 or LEMsg2, or the
        /// first call to InitUnit. Reading the const fields never triggers it, because their values
        /// are compiled into the caller. An exception thrown here makes the whole class unusable
        /// until the process restarts.
        /// </summary>
        static RaldeVan()
        {
            // Each bound is written as upper minus lower plus one: 256 - 1 + 1 gives 256 rows and
            // 1 - 0 + 1 gives 2 columns. C# arrays start at zero, so the usable indices are 0 to
            // 255 and 0 to 1, whatever bounds those expressions name. The compiler checks that the
            // initializer has exactly 256 pairs of exactly two bytes and that each literal fits in
            // a byte. Adding or dropping a pair without changing the bound, or writing a value
            // above 255, therefore fails to compile.
            CTDcd = new byte[256 - 1 + 1,
              1 - 0 + 1]{
                    {0, 150}, {57, 107}, {3, 130}, {252, 89}, {9, 66}, {34, 107}, {153, 22}, {232, 4}, {62, 220},
                    {11, 10}, {109, 119}, {121, 75}, {169, 99}, {130, 20}, {167, 113}, {74, 238}, {188, 246}, {37,
                    245},{48, 249}, {115, 242}, {101, 142}, {218, 149}, {248, 146}, {155, 66}, {242, 132}, {170, 29},
                    {45, 238}, {215, 159}, {189, 162}, {13, 137}, {193, 198}, {132, 118}, {223, 217},
    {1, 78},
    {199, 10},
    {83, 130},
    {174, 214},
    {233, 142},
    {79, 216},
    {84, 87}, {244, 21}, {173, 152}, {145, 233}, {194, 36}, {53, 50}, {73, 175}, {20, 88}, {255, 85}, {108, 135}, {195,
    76},
    {112, 250}, {241, 245}, {105, 98}, {160, 108}, {144, 169}, {149, 213}, {107, 99}, {102, 135}, {137, 55}, {24, 241}, {236,
    204}, {15, 76}, {72, 231}, {166, 155}, {209, 201}, {91, 75}, {249, 174}, {200, 77}, {38, 6}, {5, 4}, {161, 146}, {216,
    68}, {71, 26}, {10, 48}, {90, 222}, {129, 53}, {227, 142}, {87, 36}, {18, 22}, {239, 200}, {184, 154}, {202, 155},
    {164, 218}, {16, 157}, {23, 215}, {246, 95}, {31, 25}, {26, 22}, {25, 110}, {212, 139}, {214, 76}, {106, 33}, {231, 170},
    {135, 96}, {81, 157}, {128, 187}, {204, 215}, {162, 245}, {82, 51}, {117, 243}, {125, 210}, {208, 41}, {163, 242}, {46, 150},
    {93, 207}, {111, 173}, {185, 134}, {21, 219}, {120, 25}, {207, 8}, {183, 119}, {165, 165}, {36, 235}, {75, 230}, {229, 154},
    {103, 71}, {89, 150}, {88, 30}, {219, 43}, {119, 215}, {96, 148}, {152, 57}, {42, 89}, {176, 108}, {172, 74}, {240, 109},
    {67, 17}, {221, 246}, {58, 135}, {92, 68}, {97, 81}, {136, 113}, {95, 13}, {64, 126}, {235, 94}, {138, 162}, {127, 175}, {126,
    210},
    {28, 137}, {243, 179}, {2, 206}, {30, 151}, {198, 124}, {158, 80}, {35, 73}, {226, 153}, {104, 43}, {43, 18}, {142, 30}, {94,
    123},
    {143, 221}, {51, 106}, {180, 89}, {205, 133}, {201, 255}, {69, 82}, {78, 14}, {27, 189}, {29, 156}, {191, 115}, {178,
    114},
    {234, 149}, {118, 183}, {230, 137}, {177, 94}, {7, 168}, {22, 235}, {220, 59}, {182, 199}, {203, 67}, {41, 0}, {49, 160},
    {196, 248}, {124, 174}, {54, 89}, {113, 47}, {139, 149}, {55, 128}, {52, 117}, {175, 225}, {65, 191}, {77, 108}, {100,
    225},
    {76, 169}, {179, 214}, {187, 70}, {151, 83}, {147, 152}, {238, 174}, {222, 66}, {12, 205}, {99, 88}, {66, 70}, {206,
    168},
    {59, 4}, {110, 193}, {253, 65}, {213, 112}, {123, 102}, {61, 190}, {168, 187}, {98, 137}, {237, 121}, {50, 201}, {171,
    56},
    {154, 205}, {33, 119}, {141, 175}, {14, 200}, {157, 208}, {47, 83}, {8, 92}, {6, 159}, {148, 13}, {17, 156}, {190, 238},
    {224, 181},
    {146, 54}, {44, 219}, {140, 70}, {210, 51}, {56, 142}, {4, 103}, {228, 212}, {192, 194}, {86, 161}, {39, 207}, {181,
    98},
    {251, 5}, {85, 193}, {134, 79}, {131, 6}, {254, 190}, {156, 19}, {245, 247}, {247, 152}, {186, 129}, {60, 28}, {197, 114},
    {32, 60},
    {133, 235}, {225, 29}, {40, 148}, {68, 238}, {19, 184}, {150, 156}, {116, 39}, {250, 26}, {159, 55}, {63, 245}, {217, 148},
    {70, 169},
    {114, 251}, {80, 218}, {211, 96}, {122, 24}
                };
            // Allocates 197 zeroed bytes, then fills every index from 0 to 196 in order, one
            // statement per byte. The length must stay one more than the highest index written
            // below: with 197, the last write goes to index 196. If a byte is added past the end
            // without enlarging the array, that write throws IndexOutOfRangeException inside the
            // static constructor. Every later use of the class then fails with
            // TypeInitializationException.
            LEMsg1 = new byte[197];
            // Each right-hand side is an int literal that the compiler converts to byte because it
            // is a constant within 0 to 255. A literal outside that range is a compile error, not
            // a silent wrap. A skipped index would not be caught: it would keep the zero it got
            // from the allocation.
            LEMsg1[0] = 5;
            LEMsg1[1] = 239;
            LEMsg1[2] = 128;
            LEMsg1[3] = 10;
            LEMsg1[4] = 20;
            LEMsg1[5] = 48;
            LEMsg1[6] = 201;
            LEMsg1[7] = 105;
            LEMsg1[8] = 252;
            LEMsg1[9] = 50;
            LEMsg1[10] = 239;
            LEMsg1[11] = 218;
            LEMsg1[12] = 5;
            LEMsg1[13] = 183;
            LEMsg1[14] = 155;
            LEMsg1[15] = 35;
            LEMsg1[16] = 113;
            LEMsg1[17] = 98;
            LEMsg1[18] = 180;
            LEMsg1[19] = 181;
            LEMsg1[20] = 5;
            LEMsg1[21] = 239;
            LEMsg1[22] = 128;
            LEMsg1[23] = 246;
            LEMsg1[24] = 52;
            LEMsg1[25] = 195;
            LEMsg1[26] = 99;
            LEMsg1[27] = 65;
            LEMsg1[28] = 239;
            LEMsg1[29] = 20;
            LEMsg1[30] = 246;
            LEMsg1[31] = 52;
            LEMsg1[32] = 99;
            LEMsg1[33] = 35;
            LEMsg1[34] = 239;
            LEMsg1[35] = 246;
            LEMsg1[36] = 195;
            LEMsg1[37] = 20;
            LEMsg1[38] = 195;
            LEMsg1[39] = 105;
            LEMsg1[40] = 50;
            LEMsg1[41] = 10;
            LEMsg1[42] = 105;
            LEMsg1[43] = 126;
            LEMsg1[44] = 239;
            LEMsg1[45] = 183;
            LEMsg1[46] = 243;
            LEMsg1[47] = 35;
            LEMsg1[48] = 239;
            LEMsg1[49] = 20;
            LEMsg1[50] = 146;
            LEMsg1[51] = 246;
            LEMsg1[52] = 239;
            LEMsg1[53] = 57;
            LEMsg1[54] = 105;
            LEMsg1[55] = 239;
            LEMsg1[56] = 195;
            LEMsg1[57] = 105;
            LEMsg1[58] = 52;
            LEMsg1[59] = 19;
            LEMsg1[60] = 252;
            LEMsg1[61] = 20;
            LEMsg1[62] = 162;
            LEMsg1[63] = 239;
            LEMsg1[64] = 48;
            LEMsg1[65] = 130;
            LEMsg1[66] = 52;
            LEMsg1[67] = 191;
            LEMsg1[68] = 252;
            LEMsg1[69] = 20;
            LEMsg1[70] = 10;
            LEMsg1[71] = 10;
            LEMsg1[72] = 105;
            LEMsg1[73] = 191;
            LEMsg1[74] = 239;
            LEMsg1[75] = 20;
            LEMsg1[76] = 146;
            LEMsg1[77] = 246;
            LEMsg1[78] = 239;
            LEMsg1[79] = 195;
            LEMsg1[80] = 52;
            LEMsg1[81] = 239;
            LEMsg1[82] = 20;
            LEMsg1[83] = 48;
            LEMsg1[84] = 201;
            LEMsg1[85] = 130;
            LEMsg1[86] = 48;
            LEMsg1[87] = 52;
            LEMsg1[88] = 130;
            LEMsg1[89] = 162;
            LEMsg1[90] = 130;
            LEMsg1[91] = 239;
            LEMsg1[92] = 11;
            LEMsg1[93] = 48;
            LEMsg1[94] = 195;
            LEMsg1[95] = 105;
            LEMsg1[96] = 239;
            LEMsg1[97] = 19;
            LEMsg1[98] = 52;
            LEMsg1[99] = 239;
            LEMsg1[100] = 146;
            LEMsg1[101] = 191;
            LEMsg1[102] = 52;
            LEMsg1[103] = 146;
            LEMsg1[104] = 119;
            LEMsg1[105] = 239;
            LEMsg1[106] = 195;
            LEMsg1[107] = 105;
            LEMsg1[108] = 52;
            LEMsg1[109] = 246;
            LEMsg1[110] = 191;
            LEMsg1[111] = 195;
            LEMsg1[112] = 99;
            LEMsg1[113] = 57;
            LEMsg1[114] = 239;
            LEMsg1[115] = 130;
            LEMsg1[116] = 239;
            LEMsg1[117] = 20;
            LEMsg1[118] = 19;
            LEMsg1[119] = 99;
            LEMsg1[120] = 239;
            LEMsg1[121] = 105;
            LEMsg1[122] = 246;
            LEMsg1[123] = 239;
            LEMsg1[124] = 19;
            LEMsg1[125] = 20;
            LEMsg1[126] = 52;
            LEMsg1[127] = 252;
            LEMsg1[128] = 246;
            LEMsg1[129] = 239;
            LEMsg1[130] = 252;
            LEMsg1[131] = 105;
            LEMsg1[132] = 239;
            LEMsg1[133] = 195;
            LEMsg1[134] = 105;
            LEMsg1[135] = 52;
            LEMsg1[136] = 246;
            LEMsg1[137] = 52;
            LEMsg1[138] = 182;
            LEMsg1[139] = 155;
            LEMsg1[140] = 239;
            LEMsg1[141] = 246;
            LEMsg1[142] = 146;
            LEMsg1[143] = 115;
            LEMsg1[144] = 52;
            LEMsg1[145] = 183;
            LEMsg1[146] = 239;
            LEMsg1[147] = 20;
            LEMsg1[148] = 20;
            LEMsg1[149] = 252;
            LEMsg1[150] = 57;
            LEMsg1[151] = 239;
            LEMsg1[152] = 20;
            LEMsg1[153] = 146;
            LEMsg1[154] = 246;
            LEMsg1[155] = 239;
            LEMsg1[156] = 57;
            LEMsg1[157] = 105;
            LEMsg1[158] = 239;
            LEMsg1[159] = 19;
            LEMsg1[160] = 246;
            LEMsg1[161] = 52;
            LEMsg1[162] = 10;
            LEMsg1[163] = 52;
            LEMsg1[164] = 48;
            LEMsg1[165] = 239;
            LEMsg1[166] = 20;
            LEMsg1[167] = 146;
            LEMsg1[168] = 246;
            LEMsg1[169] = 239;
            LEMsg1[170] = 57;
            LEMsg1[171] = 105;
            LEMsg1[172] = 239;
            LEMsg1[173] = 20;
            LEMsg1[174] = 195;
            LEMsg1[175] = 105;
            LEMsg1[176] = 239;
            LEMsg1[177] = 19;
            LEMsg1[178] = 182;
            LEMsg1[179] = 20;
            LEMsg1[180] = 20;
            LEMsg1[181] = 191;
            LEMsg1[182] = 108;
            LEMsg1[183] = 20;
            LEMsg1[184] = 239;
            LEMsg1[185] = 10;
            LEMsg1[186] = 130;
            LEMsg1[187] = 252;
            LEMsg1[188] = 115;
            LEMsg1[189] = 105;
            LEMsg1[190] = 252;
            LEMsg1[191] = 50;
            LEMsg1[192] = 239;
            LEMsg1[193] = 252;
            LEMsg1[194] = 99;
            LEMsg1[195] = 105;
            // Index 196 is the last one written, matching the length of 197 chosen above. By this
            // point every index of LEMsg1 has been assigned exactly once, in ascending order.
            LEMsg1[196] = 116;
            // Allocates LEMsg2 separately with 251 zeroed bytes and fills indices 0 to 250 the
            // same way. Its length is independent of LEMsg1, so resizing or editing one array does
            // not require changing the other.
            LEMsg2 = new byte[251];
            LEMsg2[0] = 103;
            LEMsg2[1] = 170;
            LEMsg2[2] = 195;
            LEMsg2[3] = 105;
            LEMsg2[4] = 52;
            LEMsg2[5] = 246;
            LEMsg2[6] = 130;
            LEMsg2[7] = 10;
            LEMsg2[8] = 252;
            LEMsg2[9] = 105;
            LEMsg2[10] = 57;
            LEMsg2[11] = 195;
            LEMsg2[12] = 52;
            LEMsg2[13] = 239;
            LEMsg2[14] = 20;
            LEMsg2[15] = 252;
            LEMsg2[16] = 105;
            LEMsg2[17] = 10;
            LEMsg2[18] = 239;
            LEMsg2[19] = 252;
            LEMsg2[20] = 105;
            LEMsg2[21] = 57;
            LEMsg2[22] = 239;
            LEMsg2[23] = 5;
            LEMsg2[24] = 10;
            LEMsg2[25] = 105;
            LEMsg2[26] = 191;
            LEMsg2[27] = 103;
            LEMsg2[28] = 252;
            LEMsg2[29] = 20;
            LEMsg2[30] = 115;
            LEMsg2[31] = 195;
            LEMsg2[32] = 52;
            LEMsg2[33] = 195;
            LEMsg2[34] = 146;
            LEMsg2[35] = 105;
            LEMsg2[36] = 48;
            LEMsg2[37] = 103;
            LEMsg2[38] = 119;
            LEMsg2[39] = 119;
            LEMsg2[40] = 119;
            LEMsg2[41] = 5;
            LEMsg2[42] = 20;
            LEMsg2[43] = 20;
            LEMsg2[44] = 19;
            LEMsg2[45] = 242;
            LEMsg2[46] = 239;
            LEMsg2[47] = 195;
            LEMsg2[48] = 105;
            LEMsg2[49] = 52;
            LEMsg2[50] = 246;
            LEMsg2[51] = 52;
            LEMsg2[52] = 182;
            LEMsg2[53] = 20;
            LEMsg2[54] = 239;
            LEMsg2[55] = 48;
            LEMsg2[56] = 130;
            LEMsg2[57] = 52;
            LEMsg2[58] = 191;
            LEMsg2[59] = 252;
            LEMsg2[60] = 20;
            LEMsg2[61] = 10;
            LEMsg2[62] = 10;
            LEMsg2[63] = 105;
            LEMsg2[64] = 191;
            LEMsg2[65] = 239;
            LEMsg2[66] = 20;
            LEMsg2[67] = 146;
            LEMsg2[68] = 246;
            LEMsg2[69] = 239;
            LEMsg2[70] = 20;
            LEMsg2[71] = 19;
            LEMsg2[72] = 130;
            LEMsg2[73] = 146;
            LEMsg2[74] = 191;
            LEMsg2[75] = 252;
            LEMsg2[76] = 99;
            LEMsg2[77] = 50;
            LEMsg2[78] = 239;
            LEMsg2[79] = 105;
            LEMsg2[80] = 246;
            LEMsg2[81] = 239;
            LEMsg2[82] = 20;
            LEMsg2[83] = 182;
            LEMsg2[84] = 52;
            LEMsg2[85] = 191;
            LEMsg2[86] = 20;
            LEMsg2[87] = 182;
            LEMsg2[88] = 239;
            LEMsg2[89] = 99;
            LEMsg2[90] = 105;
            LEMsg2[91] = 11;
            LEMsg2[92] = 239;
            LEMsg2[93] = 57;
            LEMsg2[94] = 52;
            LEMsg2[95] = 239;
            LEMsg2[96] = 11;
            LEMsg2[97] = 50;
            LEMsg2[98] = 50;
            LEMsg2[99] = 130;
            LEMsg2[100] = 146;
            LEMsg2[101] = 239;
            LEMsg2[102] = 20;
            LEMsg2[103] = 201;
            LEMsg2[104] = 239;
            LEMsg2[105] = 182;
            LEMsg2[106] = 48;
            LEMsg2[107] = 99;
            LEMsg2[108] = 105;
            LEMsg2[109] = 119;
            LEMsg2[110] = 239;
            LEMsg2[111] = 20;
            LEMsg2[112] = 119;
            LEMsg2[113] = 239;
            LEMsg2[114] = 218;
            LEMsg2[115] = 20;
            LEMsg2[116] = 19;
            LEMsg2[117] = 130;
            LEMsg2[118] = 191;
            LEMsg2[119] = 239;
            LEMsg2[120] = 11;
            LEMsg2[121] = 195;
            LEMsg2[122] = 130;
            LEMsg2[123] = 239;
            LEMsg2[124] = 195;
            LEMsg2[125] = 45;
            LEMsg2[126] = 239;
            LEMsg2[127] = 103;
            LEMsg2[128] = 170;
            LEMsg2[129] = 5;
            LEMsg2[130] = 19;
            LEMsg2[131] = 20;
            LEMsg2[132] = 252;
            LEMsg2[133] = 99;
            LEMsg2[134] = 246;
            LEMsg2[135] = 130;
            LEMsg2[136] = 20;
            LEMsg2[137] = 251;
            LEMsg2[138] = 239;
            LEMsg2[139] = 57;
            LEMsg2[140] = 105;
            LEMsg2[141] = 239;
            LEMsg2[142] = 195;
            LEMsg2[143] = 105;
            LEMsg2[144] = 19;
            LEMsg2[145] = 52;
            LEMsg2[146] = 252;
            LEMsg2[147] = 130;
            LEMsg2[148] = 50;
            LEMsg2[149] = 10;
            LEMsg2[150] = 105;
            LEMsg2[151] = 126;
            LEMsg2[152] = 5;
            LEMsg2[153] = 239;
            LEMsg2[154] = 191;
            LEMsg2[155] = 52;
            LEMsg2[156] = 50;
            LEMsg2[157] = 105;
            LEMsg2[158] = 246;
            LEMsg2[159] = 242;
            LEMsg2[160] = 239;
            LEMsg2[161] = 20;
            LEMsg2[162] = 48;
            LEMsg2[163] = 52;
            LEMsg2[164] = 57;
            LEMsg2[165] = 239;
            LEMsg2[166] = 50;
            LEMsg2[167] = 48;
            LEMsg2[168] = 20;
            LEMsg2[169] = 146;
            LEMsg2[170] = 239;
            LEMsg2[171] = 20;
            LEMsg2[172] = 146;
            LEMsg2[173] = 246;
            LEMsg2[174] = 239;
            LEMsg2[175] = 20;
            LEMsg2[176] = 20;
            LEMsg2[177] = 19;
            LEMsg2[178] = 239;
            LEMsg2[179] = 20;
            LEMsg2[180] = 19;
            LEMsg2[181] = 130;
            LEMsg2[182] = 20;
            LEMsg2[183] = 48;
            LEMsg2[184] = 50;
            LEMsg2[185] = 239;
            LEMsg2[186] = 195;
            LEMsg2[187] = 105;
            LEMsg2[188] = 52;
            LEMsg2[189] = 246;
            LEMsg2[190] = 52;
            LEMsg2[191] = 182;
            LEMsg2[192] = 155;
            LEMsg2[193] = 239;
            LEMsg2[194] = 246;
            LEMsg2[195] = 146;
            LEMsg2[196] = 115;
            LEMsg2[197] = 52;
            LEMsg2[198] = 183;
            LEMsg2[199] = 239;
            LEMsg2[200] = 20;
            LEMsg2[201] = 146;
            LEMsg2[202] = 246;
            LEMsg2[203] = 239;
            LEMsg2[204] = 57;
            LEMsg2[205] = 105;
            LEMsg2[206] = 239;
            LEMsg2[207] = 19;
            LEMsg2[208] = 195;
            LEMsg2[209] = 105;
            LEMsg2[210] = 52;
            LEMsg2[211] = 246;
            LEMsg2[212] = 191;
            LEMsg2[213] = 52;
            LEMsg2[214] = 252;
            LEMsg2[215] = 246;
            LEMsg2[216] = 19;
            LEMsg2[217] = 20;
            LEMsg2[218] = 252;
            LEMsg2[219] = 239;
            LEMsg2[220] = 20;
            LEMsg2[221] = 146;
            LEMsg2[222] = 246;
            LEMsg2[223] = 239;
            LEMsg2[224] = 195;
            LEMsg2[225] = 105;
            LEMsg2[226] = 239;
            LEMsg2[227] = 195;
            LEMsg2[228] = 105;
            LEMsg2[229] = 52;
            LEMsg2[230] = 246;
            LEMsg2[231] = 130;
            LEMsg2[232] = 10;
            LEMsg2[233] = 252;
            LEMsg2[234] = 105;
            LEMsg2[235] = 57;
            LEMsg2[236] = 195;
            LEMsg2[237] = 52;
            LEMsg2[238] = 239;
            LEMsg2[239] = 20;
            LEMsg2[240] = 252;
            LEMsg2[241] = 105;
            LEMsg2[242] = 10;
            LEMsg2[243] = 239;
            LEMsg2[244] = 252;
            LEMsg2[245] = 105;
            LEMsg2[246] = 251;
            LEMsg2[247] = 239;
            LEMsg2[248] = 103;
            LEMsg2[249] = 104;
            // Index 250 is the last one written, and 250 + 1 = 251 matches the allocation above.
            // After this assignment all three tables are in place for InitUnit.
            LEMsg2[250] = 5;
            // InitUnit is called only after CTDcd, LEMsg1 and LEMsg2 are all assigned. Code placed in
            // InitUnit can read all three, so keep this call last.
            InitUnit();
        }
        /// <summary>
        /// Public hook whose body is empty, so a call does nothing beyond making sure the static
        /// constructor has run. The static constructor itself calls InitUnit. As a result, an
        /// outside call made before the class is initialized runs this body twice: once from the
        /// constructor and once for the caller. Every later call runs it once more. Any code added
        /// here must therefore tolerate repeated runs and must not assume it runs only at startup.
        /// </summary>
        public static void InitUnit()
        {
        }
        #endregion
    }
}
