/*
 * Holds the shared defaults, limits and numeric helpers of a chart unit, all as static members of
 * one sealed class. The static constructor runs once, before the first use of a static member. It
 * fills a 256-row, two-column byte table and two byte arrays, sets a few double tolerances and the
 * hex and octal digit sets, and finally calls Reserved. GetLightEdMsg depends on that setup: it
 * walks each byte array from back to front, maps each byte through column 0 of the table to a
 * character, and places the caller's name between the two results. The other helpers keep no state
 * of their own: they pick the larger or smaller double, format floats with a two-digit exponent,
 * round up or down to integers, clamp coordinate pairs in place and write fixed-width hex.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace EvsaDex
{
    namespace Units
    {
        /// <summary>
        /// Every member is static or const, so callers use the type name directly. The static
        /// fields are written once by the static constructor and only read by the helpers below.
        /// </summary>
        public sealed class EvsaDex
        {
            /// <summary>
            /// These four defaults are typed byte, so any replacement value must stay within 0 to
            /// 255; a larger value needs a wider type, as defRCWidth uses.
            /// </summary>
            public const byte defLRim = 50;
            public const byte defRRim = 10;
            public const byte defTRim = 16;
            public const byte defBRim = 32;
            public const byte defShadowWidth = 0;
            public const TPenStyle defPenStyle = TPenStyle.psSolid;
            /// <summary>
            /// TColor values follow the VCL layout, with red in the low byte and blue in the high
            /// byte. 0x000000 is black, 0xFFFFFF is white and 0xC0C0C0 is a light gray, since all
            /// three channels are equal in each.
            /// </summary>
            public const TColor defDataCol = (TColor)0x000000;
            public const TColor defChartFrameCol = (TColor)0x000000;
            public const TColor defFillCol = (TColor)0xC0C0C0;
            public const TColor defChartCol = (TColor)0xFFFFFF;
            public const TColor defWindCol = (TColor)(-16777201);
            public const TColor defGridCol = (TColor)0x000000;
            public const byte defLineWid = 1;
            /// <summary>
            /// defRCHeight fits in a byte, but defRCWidth needs ushort because 280 exceeds the byte
            /// maximum of 255.
            /// </summary>
            public const byte defRCHeight = 200;
            public const ushort defRCWidth = 280;
            /// <summary>
            /// These minimums sit below the defaults (80 against 280, 20 against 200), so the
            /// default size already meets them.
            /// </summary>
            public const byte MinRCWidth = 80;
            public const byte MinRCHeight = 20;
            /// <summary>
            /// Upper bounds on the counts named by each constant; as byte constants none of them
            /// can be raised past 255 without changing the type.
            /// </summary>
            public const byte MaxTickPos = 50;
            public const byte MaxZoomStack = 16;
            public const byte MaxCrossH = 4;
            public const byte MaxTxtLbl = 30;
            public const byte MaxDataUsers = 4;
            /// <summary>
            /// As const fields these values are compiled into every assembly that references them,
            /// so a change only reaches that code once it is rebuilt; Release is ushort because 900
            /// does not fit in a byte.
            /// </summary>
            public const string GARLETORVersionInfo = "rchart_r900_lighted";
            public const bool IsLightEd = true;
            public const ushort Release = 900;
            /// <summary>
            /// Filled by the static constructor with 256 rows and two columns, so any byte value is
            /// a valid row index; GetLightEdMsg reads only column 0.
            /// </summary>
            internal static byte[,] CodeTable;
            /// <summary>
            /// Arrays of row indices into CodeTable. GetLightEdMsg reads the first 196 bytes of
            /// LEMsg1 and the first 251 bytes of LEMsg2, last to first.
            /// </summary>
            internal static byte[] LEMsg1;
            internal static byte[] LEMsg2;
            /// <summary>
            /// These doubles are static fields set in the static constructor, not const, so each is
            /// read at run time rather than inlined at the call site.
            /// </summary>
            internal static double SmallPosNum;
            internal static double ln10;
            internal static double ROUND_TOL;
            /// <summary>
            /// Digit sets indexed by digit value. HexDigits has 16 entries, so innum &amp; 15 in
            /// Hex always lands inside it; OctalDigits has 8.
            /// </summary>
            internal static char[] HexDigits;
            internal static char[] OctalDigits;

            /// <summary>
            /// The runtime runs this once, before the first access to a static member; const fields
            /// are inlined and do not trigger it. If any step throws, the type stays unusable and
            /// every later access raises TypeInitializationException, so each assignment here must
            /// succeed.
            /// </summary>
            static EvsaDex()
            {
                // The table is built in a local array and assigned to CodeTable only after both
                // columns of all 256 rows have been written.
                byte[,] tempCTDcd = new byte[256, 2];
                tempCTDcd[(int)0, 0] = 0;
                tempCTDcd[(int)0, 1] = 92;
                tempCTDcd[(int)1, 0] = 100;
                tempCTDcd[(int)1, 1] = 243;
                tempCTDcd[(int)2, 0] = 242;
                tempCTDcd[(int)2, 1] = 31;
                tempCTDcd[(int)3, 0] = 128;
                tempCTDcd[(int)3, 1] = 252;
                tempCTDcd[(int)4, 0] = 21;
                tempCTDcd[(int)4, 1] = 43;
                tempCTDcd[(int)5, 0] = 73;
                tempCTDcd[(int)5, 1] = 225;
                tempCTDcd[(int)6, 0] = 6;
                tempCTDcd[(int)6, 1] = 244;
                tempCTDcd[(int)7, 0] = 218;
                tempCTDcd[(int)7, 1] = 188;
                tempCTDcd[(int)8, 0] = 161;
                tempCTDcd[(int)8, 1] = 106;
                tempCTDcd[(int)9, 0] = 225;
                tempCTDcd[(int)9, 1] = 62;
                tempCTDcd[(int)10, 0] = 75;
                tempCTDcd[(int)10, 1] = 164;
                tempCTDcd[(int)11, 0] = 245;
                tempCTDcd[(int)11, 1] = 215;
                tempCTDcd[(int)12, 0] = 217;
                tempCTDcd[(int)12, 1] = 165;
                tempCTDcd[(int)13, 0] = 152;
                tempCTDcd[(int)13, 1] = 7;
                tempCTDcd[(int)14, 0] = 103;
                tempCTDcd[(int)14, 1] = 88;
                tempCTDcd[(int)15, 0] = 171;
                tempCTDcd[(int)15, 1] = 215;
                tempCTDcd[(int)16, 0] = 153;
                tempCTDcd[(int)16, 1] = 45;
                tempCTDcd[(int)17, 0] = 104;
                tempCTDcd[(int)17, 1] = 152;
                tempCTDcd[(int)18, 0] = 66;
                tempCTDcd[(int)18, 1] = 68;
                tempCTDcd[(int)19, 0] = 252;
                tempCTDcd[(int)19, 1] = 147;
                tempCTDcd[(int)20, 0] = 220;
                tempCTDcd[(int)20, 1] = 244;
                tempCTDcd[(int)21, 0] = 95;
                tempCTDcd[(int)21, 1] = 71;
                tempCTDcd[(int)22, 0] = 163;
                tempCTDcd[(int)22, 1] = 223;
                tempCTDcd[(int)23, 0] = 204;
                tempCTDcd[(int)23, 1] = 41;
                tempCTDcd[(int)24, 0] = 234;
                tempCTDcd[(int)24, 1] = 49;
                tempCTDcd[(int)25, 0] = 197;
                tempCTDcd[(int)25, 1] = 12;
                tempCTDcd[(int)26, 0] = 212;
                tempCTDcd[(int)26, 1] = 114;
                tempCTDcd[(int)27, 0] = 255;
                tempCTDcd[(int)27, 1] = 170;
                tempCTDcd[(int)28, 0] = 105;
                tempCTDcd[(int)28, 1] = 112;
                tempCTDcd[(int)29, 0] = 50;
                tempCTDcd[(int)29, 1] = 82;
                tempCTDcd[(int)30, 0] = 246;
                tempCTDcd[(int)30, 1] = 47;
                tempCTDcd[(int)31, 0] = 68;
                tempCTDcd[(int)31, 1] = 166;
                tempCTDcd[(int)32, 0] = 254;
                tempCTDcd[(int)32, 1] = 235;
                tempCTDcd[(int)33, 0] = 59;
                tempCTDcd[(int)33, 1] = 35;
                tempCTDcd[(int)34, 0] = 36;
                tempCTDcd[(int)34, 1] = 102;
                tempCTDcd[(int)35, 0] = 233;
                tempCTDcd[(int)35, 1] = 250;
                tempCTDcd[(int)36, 0] = 89;
                tempCTDcd[(int)36, 1] = 77;
                tempCTDcd[(int)37, 0] = 116;
                tempCTDcd[(int)37, 1] = 80;
                tempCTDcd[(int)38, 0] = 7;
                tempCTDcd[(int)38, 1] = 120;
                tempCTDcd[(int)39, 0] = 224;
                tempCTDcd[(int)39, 1] = 147;
                tempCTDcd[(int)40, 0] = 19;
                tempCTDcd[(int)40, 1] = 45;
                tempCTDcd[(int)41, 0] = 159;
                tempCTDcd[(int)41, 1] = 95;
                tempCTDcd[(int)42, 0] = 115;
                tempCTDcd[(int)42, 1] = 148;
                tempCTDcd[(int)43, 0] = 226;
                tempCTDcd[(int)43, 1] = 16;
                tempCTDcd[(int)44, 0] = 47;
                tempCTDcd[(int)44, 1] = 234;
                tempCTDcd[(int)45, 0] = 136;
                tempCTDcd[(int)45, 1] = 62;
                tempCTDcd[(int)46, 0] = 74;
                tempCTDcd[(int)46, 1] = 119;
                tempCTDcd[(int)47, 0] = 22;
                tempCTDcd[(int)47, 1] = 112;
                tempCTDcd[(int)48, 0] = 125;
                tempCTDcd[(int)48, 1] = 189;
                tempCTDcd[(int)49, 0] = 111;
                tempCTDcd[(int)49, 1] = 16;
                tempCTDcd[(int)50, 0] = 180;
                tempCTDcd[(int)50, 1] = 169;
                tempCTDcd[(int)51, 0] = 96;
                tempCTDcd[(int)51, 1] = 54;
                tempCTDcd[(int)52, 0] = 232;
                tempCTDcd[(int)52, 1] = 36;
                tempCTDcd[(int)53, 0] = 44;
                tempCTDcd[(int)53, 1] = 167;
                tempCTDcd[(int)54, 0] = 56;
                tempCTDcd[(int)54, 1] = 247;
                tempCTDcd[(int)55, 0] = 119;
                tempCTDcd[(int)55, 1] = 176;
                tempCTDcd[(int)56, 0] = 39;
                tempCTDcd[(int)56, 1] = 243;
                tempCTDcd[(int)57, 0] = 177;
                tempCTDcd[(int)57, 1] = 102;
                tempCTDcd[(int)58, 0] = 200;
                tempCTDcd[(int)58, 1] = 34;
                tempCTDcd[(int)59, 0] = 190;
                tempCTDcd[(int)59, 1] = 82;
                tempCTDcd[(int)60, 0] = 13;
                tempCTDcd[(int)60, 1] = 192;
                tempCTDcd[(int)61, 0] = 147;
                tempCTDcd[(int)61, 1] = 169;
                tempCTDcd[(int)62, 0] = 65;
                tempCTDcd[(int)62, 1] = 249;
                tempCTDcd[(int)63, 0] = 12;
                tempCTDcd[(int)63, 1] = 67;
                tempCTDcd[(int)64, 0] = 127;
                tempCTDcd[(int)64, 1] = 103;
                tempCTDcd[(int)65, 0] = 248;
                tempCTDcd[(int)65, 1] = 235;
                tempCTDcd[(int)66, 0] = 94;
                tempCTDcd[(int)66, 1] = 111;
                tempCTDcd[(int)67, 0] = 135;
                tempCTDcd[(int)67, 1] = 155;
                tempCTDcd[(int)68, 0] = 181;
                tempCTDcd[(int)68, 1] = 225;
                tempCTDcd[(int)69, 0] = 167;
                tempCTDcd[(int)69, 1] = 76;
                tempCTDcd[(int)70, 0] = 35;
                tempCTDcd[(int)70, 1] = 83;
                tempCTDcd[(int)71, 0] = 79;
                tempCTDcd[(int)71, 1] = 238;
                tempCTDcd[(int)72, 0] = 188;
                tempCTDcd[(int)72, 1] = 177;
                tempCTDcd[(int)73, 0] = 114;
                tempCTDcd[(int)73, 1] = 53;
                tempCTDcd[(int)74, 0] = 168;
                tempCTDcd[(int)74, 1] = 169;
                tempCTDcd[(int)75, 0] = 207;
                tempCTDcd[(int)75, 1] = 24;
                tempCTDcd[(int)76, 0] = 76;
                tempCTDcd[(int)76, 1] = 144;
                tempCTDcd[(int)77, 0] = 194;
                tempCTDcd[(int)77, 1] = 37;
                tempCTDcd[(int)78, 0] = 15;
                tempCTDcd[(int)78, 1] = 245;
                tempCTDcd[(int)79, 0] = 165;
                tempCTDcd[(int)79, 1] = 119;
                tempCTDcd[(int)80, 0] = 121;
                tempCTDcd[(int)80, 1] = 56;
                tempCTDcd[(int)81, 0] = 205;
                tempCTDcd[(int)81, 1] = 253;
                tempCTDcd[(int)82, 0] = 151;
                tempCTDcd[(int)82, 1] = 209;
                tempCTDcd[(int)83, 0] = 34;
                tempCTDcd[(int)83, 1] = 245;
                tempCTDcd[(int)84, 0] = 110;
                tempCTDcd[(int)84, 1] = 85;
                tempCTDcd[(int)85, 0] = 253;
                tempCTDcd[(int)85, 1] = 77;
                tempCTDcd[(int)86, 0] = 38;
                tempCTDcd[(int)86, 1] = 175;
                tempCTDcd[(int)87, 0] = 219;
                tempCTDcd[(int)87, 1] = 158;
                tempCTDcd[(int)88, 0] = 69;
                tempCTDcd[(int)88, 1] = 20;
                tempCTDcd[(int)89, 0] = 20;
                tempCTDcd[(int)89, 1] = 117;
                tempCTDcd[(int)90, 0] = 123;
                tempCTDcd[(int)90, 1] = 166;
                tempCTDcd[(int)91, 0] = 86;
                tempCTDcd[(int)91, 1] = 160;
                tempCTDcd[(int)92, 0] = 61;
                tempCTDcd[(int)92, 1] = 217;
                tempCTDcd[(int)93, 0] = 137;
                tempCTDcd[(int)93, 1] = 164;
                tempCTDcd[(int)94, 0] = 130;
                tempCTDcd[(int)94, 1] = 145;
                tempCTDcd[(int)95, 0] = 51;
                tempCTDcd[(int)95, 1] = 230;
                tempCTDcd[(int)96, 0] = 9;
                tempCTDcd[(int)96, 1] = 251;
                tempCTDcd[(int)97, 0] = 27;
                tempCTDcd[(int)97, 1] = 251;
                tempCTDcd[(int)98, 0] = 98;
                tempCTDcd[(int)98, 1] = 7;
                tempCTDcd[(int)99, 0] = 236;
                tempCTDcd[(int)99, 1] = 190;
                tempCTDcd[(int)100, 0] = 210;
                tempCTDcd[(int)100, 1] = 166;
                tempCTDcd[(int)101, 0] = 187;
                tempCTDcd[(int)101, 1] = 108;
                tempCTDcd[(int)102, 0] = 162;
                tempCTDcd[(int)102, 1] = 208;
                tempCTDcd[(int)103, 0] = 203;
                tempCTDcd[(int)103, 1] = 46;
                tempCTDcd[(int)104, 0] = 120;
                tempCTDcd[(int)104, 1] = 65;
                tempCTDcd[(int)105, 0] = 179;
                tempCTDcd[(int)105, 1] = 20;
                tempCTDcd[(int)106, 0] = 46;
                tempCTDcd[(int)106, 1] = 234;
                tempCTDcd[(int)107, 0] = 117;
                tempCTDcd[(int)107, 1] = 235;
                tempCTDcd[(int)108, 0] = 228;
                tempCTDcd[(int)108, 1] = 232;
                tempCTDcd[(int)109, 0] = 186;
                tempCTDcd[(int)109, 1] = 41;
                tempCTDcd[(int)110, 0] = 97;
                tempCTDcd[(int)110, 1] = 73;
                tempCTDcd[(int)111, 0] = 26;
                tempCTDcd[(int)111, 1] = 26;
                tempCTDcd[(int)112, 0] = 174;
                tempCTDcd[(int)112, 1] = 232;
                tempCTDcd[(int)113, 0] = 211;
                tempCTDcd[(int)113, 1] = 186;
                tempCTDcd[(int)114, 0] = 231;
                tempCTDcd[(int)114, 1] = 220;
                tempCTDcd[(int)115, 0] = 235;
                tempCTDcd[(int)115, 1] = 74;
                tempCTDcd[(int)116, 0] = 122;
                tempCTDcd[(int)116, 1] = 70;
                tempCTDcd[(int)117, 0] = 48;
                tempCTDcd[(int)117, 1] = 217;
                tempCTDcd[(int)118, 0] = 240;
                tempCTDcd[(int)118, 1] = 135;
                tempCTDcd[(int)119, 0] = 244;
                tempCTDcd[(int)119, 1] = 79;
                tempCTDcd[(int)120, 0] = 81;
                tempCTDcd[(int)120, 1] = 191;
                tempCTDcd[(int)121, 0] = 112;
                tempCTDcd[(int)121, 1] = 247;
                tempCTDcd[(int)122, 0] = 107;
                tempCTDcd[(int)122, 1] = 21;
                tempCTDcd[(int)123, 0] = 14;
                tempCTDcd[(int)123, 1] = 235;
                tempCTDcd[(int)124, 0] = 102;
                tempCTDcd[(int)124, 1] = 204;
                tempCTDcd[(int)125, 0] = 41;
                tempCTDcd[(int)125, 1] = 120;
                tempCTDcd[(int)126, 0] = 237;
                tempCTDcd[(int)126, 1] = 96;
                tempCTDcd[(int)127, 0] = 77;
                tempCTDcd[(int)127, 1] = 122;
                tempCTDcd[(int)128, 0] = 192;
                tempCTDcd[(int)128, 1] = 147;
                tempCTDcd[(int)129, 0] = 155;
                tempCTDcd[(int)129, 1] = 216;
                tempCTDcd[(int)130, 0] = 42;
                tempCTDcd[(int)130, 1] = 30;
                tempCTDcd[(int)131, 0] = 148;
                tempCTDcd[(int)131, 1] = 248;
                tempCTDcd[(int)132, 0] = 58;
                tempCTDcd[(int)132, 1] = 222;
                tempCTDcd[(int)133, 0] = 70;
                tempCTDcd[(int)133, 1] = 217;
                tempCTDcd[(int)134, 0] = 67;
                tempCTDcd[(int)134, 1] = 34;
                tempCTDcd[(int)135, 0] = 40;
                tempCTDcd[(int)135, 1] = 42;
                tempCTDcd[(int)136, 0] = 183;
                tempCTDcd[(int)136, 1] = 108;
                tempCTDcd[(int)137, 0] = 175;
                tempCTDcd[(int)137, 1] = 165;
                tempCTDcd[(int)138, 0] = 64;
                tempCTDcd[(int)138, 1] = 0;
                tempCTDcd[(int)139, 0] = 109;
                tempCTDcd[(int)139, 1] = 185;
                tempCTDcd[(int)140, 0] = 160;
                tempCTDcd[(int)140, 1] = 68;
                tempCTDcd[(int)141, 0] = 43;
                tempCTDcd[(int)141, 1] = 200;
                tempCTDcd[(int)142, 0] = 222;
                tempCTDcd[(int)142, 1] = 78;
                tempCTDcd[(int)143, 0] = 101;
                tempCTDcd[(int)143, 1] = 124;
                tempCTDcd[(int)144, 0] = 184;
                tempCTDcd[(int)144, 1] = 221;
                tempCTDcd[(int)145, 0] = 87;
                tempCTDcd[(int)145, 1] = 115;
                tempCTDcd[(int)146, 0] = 108;
                tempCTDcd[(int)146, 1] = 12;
                tempCTDcd[(int)147, 0] = 193;
                tempCTDcd[(int)147, 1] = 99;
                tempCTDcd[(int)148, 0] = 62;
                tempCTDcd[(int)148, 1] = 61;
                tempCTDcd[(int)149, 0] = 78;
                tempCTDcd[(int)149, 1] = 127;
                tempCTDcd[(int)150, 0] = 129;
                tempCTDcd[(int)150, 1] = 224;
                tempCTDcd[(int)151, 0] = 126;
                tempCTDcd[(int)151, 1] = 145;
                tempCTDcd[(int)152, 0] = 16;
                tempCTDcd[(int)152, 1] = 102;
                tempCTDcd[(int)153, 0] = 172;
                tempCTDcd[(int)153, 1] = 254;
                tempCTDcd[(int)154, 0] = 208;
                tempCTDcd[(int)154, 1] = 44;
                tempCTDcd[(int)155, 0] = 249;
                tempCTDcd[(int)155, 1] = 189;
                tempCTDcd[(int)156, 0] = 166;
                tempCTDcd[(int)156, 1] = 174;
                tempCTDcd[(int)157, 0] = 53;
                tempCTDcd[(int)157, 1] = 110;
                tempCTDcd[(int)158, 0] = 156;
                tempCTDcd[(int)158, 1] = 50;
                tempCTDcd[(int)159, 0] = 49;
                tempCTDcd[(int)159, 1] = 217;
                tempCTDcd[(int)160, 0] = 195;
                tempCTDcd[(int)160, 1] = 226;
                tempCTDcd[(int)161, 0] = 29;
                tempCTDcd[(int)161, 1] = 215;
                tempCTDcd[(int)162, 0] = 169;
                tempCTDcd[(int)162, 1] = 200;
                tempCTDcd[(int)163, 0] = 4;
                tempCTDcd[(int)163, 1] = 144;
                tempCTDcd[(int)164, 0] = 138;
                tempCTDcd[(int)164, 1] = 78;
                tempCTDcd[(int)165, 0] = 206;
                tempCTDcd[(int)165, 1] = 82;
                tempCTDcd[(int)166, 0] = 45;
                tempCTDcd[(int)166, 1] = 94;
                tempCTDcd[(int)167, 0] = 18;
                tempCTDcd[(int)167, 1] = 44;
                tempCTDcd[(int)168, 0] = 3;
                tempCTDcd[(int)168, 1] = 4;
                tempCTDcd[(int)169, 0] = 80;
                tempCTDcd[(int)169, 1] = 228;
                tempCTDcd[(int)170, 0] = 5;
                tempCTDcd[(int)170, 1] = 56;
                tempCTDcd[(int)171, 0] = 63;
                tempCTDcd[(int)171, 1] = 230;
                tempCTDcd[(int)172, 0] = 124;
                tempCTDcd[(int)172, 1] = 250;
                tempCTDcd[(int)173, 0] = 150;
                tempCTDcd[(int)173, 1] = 148;
                tempCTDcd[(int)174, 0] = 227;
                tempCTDcd[(int)174, 1] = 65;
                tempCTDcd[(int)175, 0] = 24;
                tempCTDcd[(int)175, 1] = 182;
                tempCTDcd[(int)176, 0] = 247;
                tempCTDcd[(int)176, 1] = 234;
                tempCTDcd[(int)177, 0] = 132;
                tempCTDcd[(int)177, 1] = 43;
                tempCTDcd[(int)178, 0] = 10;
                tempCTDcd[(int)178, 1] = 200;
                tempCTDcd[(int)179, 0] = 157;
                tempCTDcd[(int)179, 1] = 32;
                tempCTDcd[(int)180, 0] = 25;
                tempCTDcd[(int)180, 1] = 2;
                tempCTDcd[(int)181, 0] = 238;
                tempCTDcd[(int)181, 1] = 6;
                tempCTDcd[(int)182, 0] = 142;
                tempCTDcd[(int)182, 1] = 4;
                tempCTDcd[(int)183, 0] = 133;
                tempCTDcd[(int)183, 1] = 171;
                tempCTDcd[(int)184, 0] = 17;
                tempCTDcd[(int)184, 1] = 189;
                tempCTDcd[(int)185, 0] = 251;
                tempCTDcd[(int)185, 1] = 240;
                tempCTDcd[(int)186, 0] = 139;
                tempCTDcd[(int)186, 1] = 74;
                tempCTDcd[(int)187, 0] = 241;
                tempCTDcd[(int)187, 1] = 213;
                tempCTDcd[(int)188, 0] = 196;
                tempCTDcd[(int)188, 1] = 151;
                tempCTDcd[(int)189, 0] = 173;
                tempCTDcd[(int)189, 1] = 227;
                tempCTDcd[(int)190, 0] = 216;
                tempCTDcd[(int)190, 1] = 54;
                tempCTDcd[(int)191, 0] = 215;
                tempCTDcd[(int)191, 1] = 215;
                tempCTDcd[(int)192, 0] = 145;
                tempCTDcd[(int)192, 1] = 92;
                tempCTDcd[(int)193, 0] = 8;
                tempCTDcd[(int)193, 1] = 36;
                tempCTDcd[(int)194, 0] = 11;
                tempCTDcd[(int)194, 1] = 64;
                tempCTDcd[(int)195, 0] = 32;
                tempCTDcd[(int)195, 1] = 129;
                tempCTDcd[(int)196, 0] = 57;
                tempCTDcd[(int)196, 1] = 65;
                tempCTDcd[(int)197, 0] = 37;
                tempCTDcd[(int)197, 1] = 40;
                tempCTDcd[(int)198, 0] = 85;
                tempCTDcd[(int)198, 1] = 124;
                tempCTDcd[(int)199, 0] = 118;
                tempCTDcd[(int)199, 1] = 243;
                tempCTDcd[(int)200, 0] = 146;
                tempCTDcd[(int)200, 1] = 31;
                tempCTDcd[(int)201, 0] = 28;
                tempCTDcd[(int)201, 1] = 32;
                tempCTDcd[(int)202, 0] = 71;
                tempCTDcd[(int)202, 1] = 133;
                tempCTDcd[(int)203, 0] = 223;
                tempCTDcd[(int)203, 1] = 12;
                tempCTDcd[(int)204, 0] = 52;
                tempCTDcd[(int)204, 1] = 101;
                tempCTDcd[(int)205, 0] = 2;
                tempCTDcd[(int)205, 1] = 54;
                tempCTDcd[(int)206, 0] = 72;
                tempCTDcd[(int)206, 1] = 196;
                tempCTDcd[(int)207, 0] = 229;
                tempCTDcd[(int)207, 1] = 208;
                tempCTDcd[(int)208, 0] = 189;
                tempCTDcd[(int)208, 1] = 167;
                tempCTDcd[(int)209, 0] = 106;
                tempCTDcd[(int)209, 1] = 182;
                tempCTDcd[(int)210, 0] = 202;
                tempCTDcd[(int)210, 1] = 154;
                tempCTDcd[(int)211, 0] = 214;
                tempCTDcd[(int)211, 1] = 25;
                tempCTDcd[(int)212, 0] = 143;
                tempCTDcd[(int)212, 1] = 223;
                tempCTDcd[(int)213, 0] = 230;
                tempCTDcd[(int)213, 1] = 203;
                tempCTDcd[(int)214, 0] = 1;
                tempCTDcd[(int)214, 1] = 28;
                tempCTDcd[(int)215, 0] = 55;
                tempCTDcd[(int)215, 1] = 82;
                tempCTDcd[(int)216, 0] = 185;
                tempCTDcd[(int)216, 1] = 188;
                tempCTDcd[(int)217, 0] = 243;
                tempCTDcd[(int)217, 1] = 136;
                tempCTDcd[(int)218, 0] = 239;
                tempCTDcd[(int)218, 1] = 115;
                tempCTDcd[(int)219, 0] = 92;
                tempCTDcd[(int)219, 1] = 37;
                tempCTDcd[(int)220, 0] = 158;
                tempCTDcd[(int)220, 1] = 165;
                tempCTDcd[(int)221, 0] = 23;
                tempCTDcd[(int)221, 1] = 72;
                tempCTDcd[(int)222, 0] = 83;
                tempCTDcd[(int)222, 1] = 3;
                tempCTDcd[(int)223, 0] = 90;
                tempCTDcd[(int)223, 1] = 55;
                tempCTDcd[(int)224, 0] = 88;
                tempCTDcd[(int)224, 1] = 59;
                tempCTDcd[(int)225, 0] = 144;
                tempCTDcd[(int)225, 1] = 191;
                tempCTDcd[(int)226, 0] = 154;
                tempCTDcd[(int)226, 1] = 224;
                tempCTDcd[(int)227, 0] = 93;
                tempCTDcd[(int)227, 1] = 123;
                tempCTDcd[(int)228, 0] = 60;
                tempCTDcd[(int)228, 1] = 133;
                tempCTDcd[(int)229, 0] = 178;
                tempCTDcd[(int)229, 1] = 64;
                tempCTDcd[(int)230, 0] = 84;
                tempCTDcd[(int)230, 1] = 90;
                tempCTDcd[(int)231, 0] = 82;
                tempCTDcd[(int)231, 1] = 175;
                tempCTDcd[(int)232, 0] = 191;
                tempCTDcd[(int)232, 1] = 25;
                tempCTDcd[(int)233, 0] = 134;
                tempCTDcd[(int)233, 1] = 0;
                tempCTDcd[(int)234, 0] = 149;
                tempCTDcd[(int)234, 1] = 124;
                tempCTDcd[(int)235, 0] = 182;
                tempCTDcd[(int)235, 1] = 248;
                tempCTDcd[(int)236, 0] = 250;
                tempCTDcd[(int)236, 1] = 230;
                tempCTDcd[(int)237, 0] = 33;
                tempCTDcd[(int)237, 1] = 103;
                tempCTDcd[(int)238, 0] = 199;
                tempCTDcd[(int)238, 1] = 223;
                tempCTDcd[(int)239, 0] = 170;
                tempCTDcd[(int)239, 1] = 204;
                tempCTDcd[(int)240, 0] = 176;
                tempCTDcd[(int)240, 1] = 112;
                tempCTDcd[(int)241, 0] = 164;
                tempCTDcd[(int)241, 1] = 189;
                tempCTDcd[(int)242, 0] = 198;
                tempCTDcd[(int)242, 1] = 49;
                tempCTDcd[(int)243, 0] = 141;
                tempCTDcd[(int)243, 1] = 150;
                tempCTDcd[(int)244, 0] = 140;
                tempCTDcd[(int)244, 1] = 165;
                tempCTDcd[(int)245, 0] = 131;
                tempCTDcd[(int)245, 1] = 190;
                tempCTDcd[(int)246, 0] = 30;
                tempCTDcd[(int)246, 1] = 56;
                tempCTDcd[(int)247, 0] = 209;
                tempCTDcd[(int)247, 1] = 181;
                tempCTDcd[(int)248, 0] = 213;
                tempCTDcd[(int)248, 1] = 160;
                tempCTDcd[(int)249, 0] = 221;
                tempCTDcd[(int)249, 1] = 213;
                tempCTDcd[(int)250, 0] = 54;
                tempCTDcd[(int)250, 1] = 79;
                tempCTDcd[(int)251, 0] = 31;
                tempCTDcd[(int)251, 1] = 211;
                tempCTDcd[(int)252, 0] = 99;
                tempCTDcd[(int)252, 1] = 249;
                tempCTDcd[(int)253, 0] = 201;
                tempCTDcd[(int)253, 1] = 33;
                tempCTDcd[(int)254, 0] = 91;
                tempCTDcd[(int)254, 1] = 142;
                tempCTDcd[(int)255, 0] = 113;
                tempCTDcd[(int)255, 1] = 179;
                // Every row from 0 to 255 is set, so indexing with any byte taken from LEMsg1 or
                // LEMsg2 stays inside the table.
                CodeTable = tempCTDcd;
                // GetLightEdMsg consumes these arrays back to front, so the byte at index 0 of
                // each produces the last character of its segment.
                LEMsg1 = new byte[] { 83, 195, 132, 139, 143, 146, 98, 49, 73, 121, 195, 53, 83, 230, 231, 62, 206, 134, 231, 83, 195, 132, 37, 28, 84, 107, 254, 195, 143, 37, 28, 107, 222, 195, 37, 84, 143, 84, 49, 121, 139, 49, 134, 195, 76, 31, 222, 195, 143, 17, 37, 195, 124, 49, 195, 84, 49, 28, 42, 73, 143, 199, 195, 146, 110, 28, 252, 73, 143, 139, 139, 49, 252, 195, 143, 17, 37, 195, 84, 28, 195, 143, 146, 98, 110, 146, 28, 110, 199, 110, 195, 80, 146, 84, 49, 195, 42, 28, 195, 17, 252, 28, 17, 55, 195, 84, 49, 28, 37, 252, 84, 107, 124, 195, 110, 195, 143, 42, 107, 195, 49, 37, 195, 42, 143, 28, 73, 37, 195, 73, 49, 195, 84, 49, 28, 37, 28, 1, 88, 195, 37, 17, 14, 28, 76, 195, 143, 143, 73, 124, 195, 143, 17, 37, 195, 124, 49, 195, 42, 37, 28, 139, 28, 146, 195, 143, 17, 37, 195, 124, 49, 195, 143, 84, 49, 195, 42, 1, 143, 143, 252, 104, 143, 195, 139, 110, 73, 14, 49, 73, 121, 195, 73, 107, 49, 36 };
                LEMsg2 = new byte[] { 106, 125, 84, 49, 28, 37, 110, 139, 73, 49, 124, 84, 28, 195, 143, 73, 49, 139, 195, 73, 49, 124, 195, 83, 139, 49, 252, 106, 73, 143, 14, 84, 28, 84, 17, 49, 146, 106, 55, 55, 55, 83, 143, 143, 42, 135, 195, 84, 49, 28, 37, 28, 1, 143, 195, 146, 110, 28, 252, 73, 143, 139, 139, 49, 252, 195, 143, 17, 37, 195, 143, 42, 110, 17, 252, 73, 107, 121, 195, 49, 37, 195, 143, 1, 28, 252, 143, 1, 195, 107, 49, 80, 195, 124, 28, 195, 80, 121, 121, 110, 17, 195, 143, 98, 195, 1, 146, 107, 49, 55, 195, 143, 55, 195, 53, 143, 42, 110, 252, 195, 80, 84, 110, 195, 84, 5, 195, 106, 125, 83, 42, 143, 73, 107, 37, 110, 143, 133, 195, 124, 49, 195, 84, 49, 42, 28, 73, 110, 121, 139, 49, 134, 83, 195, 252, 28, 121, 49, 37, 135, 195, 143, 146, 28, 124, 195, 121, 146, 143, 17, 195, 143, 17, 37, 195, 143, 143, 42, 195, 143, 42, 110, 143, 146, 121, 195, 84, 49, 28, 37, 28, 1, 88, 195, 37, 17, 14, 28, 76, 195, 143, 17, 37, 195, 124, 49, 195, 42, 84, 49, 28, 37, 252, 28, 73, 37, 42, 143, 73, 195, 143, 17, 37, 195, 84, 49, 195, 84, 49, 28, 37, 110, 139, 73, 49, 124, 84, 28, 195, 143, 73, 49, 139, 195, 73, 49, 133, 195, 106, 227, 83 };
                SmallPosNum = 1e-100d;
                // Taken from the uc_ln10 member of GARLETOR_univconst rather than computed here.
                ln10 = GARLETOR_univconst.Units.GARLETOR_univconst.uc_ln10;
                ROUND_TOL = 1e-14d;
                HexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F' };
                OctalDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7' };
                Reserved();
            }

            /// <summary>
            /// Builds a string in three parts: the characters mapped from LEMsg1, then RName
            /// unchanged, then the characters mapped from LEMsg2. Each byte picks a row of
            /// CodeTable. The row's column-0 byte is cast to char, passed through the runtime
            /// System helper, and the result is appended. A null RName concatenates as an empty
            /// string in C#, so only the two mapped segments remain.
            /// </summary>
            internal static string GetLightEdMsg(string RName)
            {
                int xmsg;
                string Result = "";
                // The counter starts at the number of bytes to read and counts down, so indices
                // 195 down to 0 are read. The do-while runs its body before testing, so a start of
                // 0 would read index -1 and throw. A start beyond LEMsg1's length would throw
                // IndexOutOfRangeException on the first pass.
                xmsg = 196;
                do
                {
                    // Each pass takes two lookups. For example, when xmsg is 196, LEMsg1[195]
                    // gives a row r, and CodeTable[r, 0] supplies the character that is appended.
                    Result = Result + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)EvsaDex.CodeTable[(int)LEMsg1[xmsg - 1], 0]);
                    xmsg--;
                } while (xmsg != 0);
                // RName goes between the two mapped segments exactly as passed in.
                Result = Result + RName;
                // Same back-to-front walk over LEMsg2, indices 250 down to 0. The start value must
                // not exceed LEMsg2's length, or the first read throws.
                xmsg = 251;
                do
                {
                    Result = Result + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)EvsaDex.CodeTable[(int)LEMsg2[xmsg - 1], 0]);
                    xmsg--;
                } while (xmsg != 0);
                return Result;
            }

            /// <summary>
            /// Returns x1 only when it is strictly greater, so equal inputs give x2. Any comparison
            /// with NaN is false, so Max(NaN, 5) returns 5 while Max(5, NaN) returns NaN.
            /// </summary>
            internal static double Max(double x1, double x2)
            {
                double result;
                if (x1 > x2)
                    result = x1;
                else
                    result = x2;
                return result;
            }

            /// <summary>
            /// Returns x1 only when it is strictly smaller, so equal inputs give x2. With NaN,
            /// Min(NaN, 5) returns 5 while Min(5, NaN) returns NaN, because the comparison is
            /// false.
            /// </summary>
            internal static double Min(double x1, double x2)
            {
                double result;
                if (x1 < x2)
                    result = x1;
                else
                    result = x2;
                return result;
            }

            /// <summary>
            /// Formats r through the runtime FloatToStr with a field width and decimal count. A
            /// DecP of -1 takes the exponent path, which expects an 'E' in the text and trims a
            /// four-character exponent to two. An exponent whose leading two characters are not
            /// both '0' turns the whole result into asterisks. Any other DecP passes FieldWidth and
            /// DecP straight through.
            /// </summary>
            public static string RCSpecStrf(double r, int FieldWidth, int DecP)
            {
                int i, stop;
                string s;
                if (DecP == -1)
                {
                    // The text is formatted two characters wider than FieldWidth, which leaves
                    // room for the two exponent characters the trimming below removes.
                    s = Borland.Delphi.Units.System.FloatToStr(r, FieldWidth + 2, DecP);
                    // Pos is 1-based, so i lands two characters past the 'E', skipping the 'E' and
                    // the character after it (the sign), onto the first exponent digit. Example:
                    // in "1.5E+0003" the 'E' is at position 4, so i is 6.
                    i = 2 + Borland.Delphi.Units.System.Pos("E", s);
                    // Length minus i equal to 3 means exactly four characters run from position i
                    // to the end. For example, "1.5E+0003" has length 9, and 9 - 6 = 3, so it
                    // qualifies.
                    if (s.Length - i == 3)
                    {
                        // s[i - 1] and s[i] are the 0-based forms of 1-based positions i and i +
                        // 1, the two leading exponent digits. When both are '0', Delete removes
                        // them: "1.5E+0003" becomes "1.5E+03", two characters shorter, matching
                        // the two extra added to the width.
                        if (s[i - 1] == '0' && s[checked(i + 1 - 1)] == '0')
                            Borland.Delphi.Units.System.Delete(ref s, i, 2);
                        else
                        {
                            // Here the leading digits are not both zero, so cutting them would
                            // change the value. The two characters are still removed to keep the
                            // shortened length, and then every remaining character is overwritten
                            // with '*'. For example, "1.5E+0123" becomes "*******".
                            Borland.Delphi.Units.System.Delete(ref s, i, 2);
                            i = 1;
                            // stop is one past the last 1-based position, and SetCharAt takes the
                            // 0-based index i - 1, so positions 1 through Length are all replaced.
                            stop = checked(s.Length + 1);
                            if (i != stop)
                            {
                                do
                                {
                                    Borland.Delphi.Units.System.SetCharAt(ref s, checked(i - 1), '*');
                                    i++;
                                } while (i != stop);
                            }
                        }
                    }
                }
                else
                {
                    // Any DecP other than -1 skips the exponent handling and uses FieldWidth as
                    // given.
                    s = Borland.Delphi.Units.System.FloatToStr(r, FieldWidth, DecP);
                }
                return s;
            }

            /// <summary>
            /// Returns the smallest integer not below InNum, the ceiling. Math.Round gives the
            /// nearest integer, and one is added only when that result is still under InNum.
            /// Examples: 2.3 rounds to 2, below 2.3, so 3; 2.7 rounds to 3 and stays; 2.5 rounds to
            /// even 2, then becomes 3; -2.5 rounds to -2, which is not below -2.5, so -2.
            /// </summary>
            internal static int IntPos(double InNum)
            {
                // The conversion to long is checked, so NaN, infinity or a value outside the long
                // range throws OverflowException. The narrowing to int that follows runs in the
                // project's default overflow context.
                int result = (int)checked((long)System.Math.Round(InNum));
                if (result < InNum)
                    result++;
                return result;
            }

            /// <summary>
            /// Returns the largest integer not above InNum, the floor, by stepping the rounded
            /// value down when it overshoots. Examples: 2.7 rounds to 3, above 2.7, so 2; -2.3
            /// rounds to -2, above -2.3, so -3; 4.0 stays 4.
            /// </summary>
            internal static int IntNeg(double InNum)
            {
                // Same conversion as in IntPos: the step to long is checked and throws
                // OverflowException on NaN, infinity or out-of-range input.
                int result = (int)checked((long)System.Math.Round(InNum));
                if (result > InNum)
                    result--;
                return result;
            }

            /// <summary>
            /// Clamps both values into -30000 to 30000 in place and returns true if either one was
            /// changed; values already in range are left alone and give false. Example: x1 = -40000
            /// and x2 = 100 end as -30000 and 100, and the result is true. Both bounds lie inside
            /// the 16-bit signed range of -32768 to 32767.
            /// </summary>
            internal static bool LimitToInteger(ref int x1, ref int x2)
            {
                bool result = false;
                // Each bound is checked for each value separately, so both values can be clamped
                // in one call. Once set, result stays true, because nothing resets it.
                if (x1 < -30000)
                {
                    x1 = -30000;
                    result = true;
                }
                if (x2 < -30000)
                {
                    x2 = -30000;
                    result = true;
                }
                if (x1 > 30000)
                {
                    x1 = 30000;
                    result = true;
                }
                if (x2 > 30000)
                {
                    x2 = 30000;
                    result = true;
                }
                return result;
            }

            /// <summary>
            /// Writes the lowest places hex digits of innum, most significant first, with places
            /// clamped to 1 through 8. Higher digits are dropped and short values are zero-padded.
            /// Example: 687 (0x2AF) with places 4 gives "02AF", and 0x12345 with places 2 gives
            /// "45".
            /// </summary>
            internal static string Hex(int innum, byte places)
            {
                ushort i;
                // Nine bytes hold one length byte plus up to eight digits, matching the clamp of
                // places to 8.
                byte[] DigitBuf = new byte[9];
                // An input of 0 becomes 1, so at least one digit is always written. The cap of 8
                // covers the eight nibbles of a 32-bit int.
                if (places > 8)
                    places = 8;
                if (places < 1)
                    places = 1;
                byte[] DigitStr;
                // In this short-string buffer, byte 0 holds the length, so writing 0 there starts
                // it as an empty string.
                DigitBuf[0] = 0;
                i = places;
                if (i >= 1)
                {
                    do
                    {
                        // A fresh 256-byte scratch buffer holds each single digit before it is
                        // combined into DigitBuf.
                        DigitStr = new byte[256];
                        Borland.Delphi.Units.System.SetShortString(ref DigitStr, 255, HexDigits[innum & 15].ToString());
                        // Each new digit is inserted at position 1, ahead of the earlier ones, so
                        // the least significant digit, taken first, ends up on the right. For
                        // 0x2AF with places 4 the buffer goes "F", "AF", "2AF", "02AF".
                        Borland.Delphi.Units.System.InsertShortString(DigitStr, ref DigitBuf, 9, 1);
                        // The shift goes through uint, so it is logical and brings in zero bits
                        // from the left. For example, -1 with places 8 gives "FFFFFFFF".
                        innum = unchecked((int)((uint)innum >> 4));
                        i = (ushort)(i - 1);
                    } while (i != 0);
                }
                // The buffer's length byte decides how many characters are converted back, which
                // is exactly places digits.
                return Borland.Delphi.Units.System.ShortStringToString(DigitBuf);
            }

            public static void Reserved()
            {
            }

            private sealed class TypeRefs
            {
                private EEvsaDexError EEvsaDexError;

                private TLayerSet TLayerSet;

                private TCaptionAnchorHoriz TCaptionAnchorHoriz;

                private TCaptionAnchorVert TCaptionAnchorVert;

                private TBGAreaMode TBGAreaMode;

                private TScaleLocationHoriz TScaleLocationHoriz;

                private TScaleLocationVert TScaleLocationVert;

                private TTextLabel TTextLabel;

                private TrcItem TrcItem;

                private TrcChartItem TrcChartItem;

                private GridStyleType GridStyleType;

                private TrcLayout TrcLayout;

                private TTextBkg TTextBkg;

                private TMouseMoveInChartEvent TMouseMoveInChartEvent;

                private TRenderEvent TRenderEvent;

                private TCrossHairMoveEvent TCrossHairMoveEvent;

                private TTextLabelMoveEvent TTextLabelMoveEvent;

                private TCustomRChart TCustomRChart;

                private TRChart TRChart;

                private TSmithChart TSmithChart;
            }
        }
    }
}
