/*
 * Parses and formats numbers held in strings. The Scan routines read binary, octal, hex, decimal
 * or floating-point text starting at a 1-based cursor Idx, and move Idx to the first character
 * they did not use. The IsValid routines check a string without converting it. ScanFPNum and
 * IsValidDouble run the same numbered-state character automaton, while IsValidFPNum uses a simpler
 * phase machine with no exponent; parsed text goes through the invariant-culture helpers ValInt
 * and ValDouble. Hex, Octal and Bin emit a fixed count of digits from the low end of an int, strff
 * builds fixed-width real strings through FormatReal, and all tables are static, filled once by
 * the static constructor.
 */
using System;
using System.Globalization;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using ZaldeVia.Units;
using BelsaRel.Units;
using GARLETOR_univconst.Units;
using EvraNix.Units;
using GARLETOR_math1.Units;

namespace ZaldeVia.Units
{
    /// <summary>
    /// Has no instance members; all shared state lives in the static fields below, and every method
    /// reads those fields without changing them.
    /// </summary>
    public sealed class ZaldeVia
    {
        public const string GARLETORVersionInfo = "numio_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;
        public const byte defLeftSpace = 35;
        public const byte defFixP = 2;
        public const byte defTextBoxWidth = 80;
        /// <summary>
        /// Lookup table of 256 rows by 2 columns, filled in the static constructor; GetLightEdMsg
        /// uses each message byte as a row index and takes column 0 of that row as the output
        /// character code.
        /// </summary>
        internal static byte[,] CTDcd;
        /// <summary>
        /// Byte codes for the text that GetLightEdMsg places before the caller's name; each byte is
        /// a row index into CTDcd.
        /// </summary>
        internal static byte[] LEMsg1;
        /// <summary>
        /// Byte codes for the text that GetLightEdMsg places after the caller's name, read through
        /// CTDcd the same way as LEMsg1.
        /// </summary>
        internal static byte[] LEMsg2;
        /// <summary>
        /// Digit set searched by ScanHex, where the index of a match is the digit's value, so the
        /// order must stay 0-9 then A-F; uppercase entries are enough because ScanHex upper-cases
        /// each character before searching.
        /// </summary>
        internal static char[] HexScanChars;
        /// <summary>
        /// Digit set indexed by Hex with a 4-bit value, so entry n must be the character for n.
        /// </summary>
        internal static char[] HexDigits;
        /// <summary>
        /// Digit set indexed by Octal with a 3-bit value from 0 to 7.
        /// </summary>
        internal static char[] OctDigits;

        /// <summary>
        /// Phases for IsValidFPNum: sign seen, digits before the separator, separator just read,
        /// digits after it; reaching phErr stops the loop, so that phase is never left.
        /// </summary>
        private enum FPPhase
        {
            phInit,
            phSign,
            phPreComma,
            phComma,
            phPostComma,
            phErr
        }

        /// <summary>
        /// Runs once before any static field or method is first used, so CTDcd, the message arrays
        /// and the digit sets are ready before GetLightEdMsg, ScanHex, Hex or Octal read them;
        /// InitUnit is called only after every array has been assigned.
        /// </summary>
        static ZaldeVia()
        {
            // Every row from 0 to 255 is set below, so any byte taken from LEMsg1 or LEMsg2 is a
            // valid row index.
            byte[,] table = new byte[256, 2];
            table[0, 0] = 0;
            table[0, 1] = 134;
            table[1, 0] = 52;
            table[1, 1] = 135;
            table[2, 0] = 129;
            table[2, 1] = 76;
            table[3, 0] = 176;
            table[3, 1] = 45;
            table[4, 0] = 168;
            table[4, 1] = 223;
            table[5, 0] = 97;
            table[5, 1] = 55;
            table[6, 0] = 181;
            table[6, 1] = 179;
            table[7, 0] = 187;
            table[7, 1] = 148;
            table[8, 0] = 124;
            table[8, 1] = 47;
            table[9, 0] = 33;
            table[9, 1] = 61;
            table[10, 0] = 102;
            table[10, 1] = 37;
            table[11, 0] = 237;
            table[11, 1] = 18;
            table[12, 0] = 9;
            table[12, 1] = 97;
            table[13, 0] = 200;
            table[13, 1] = 2;
            table[14, 0] = 96;
            table[14, 1] = 65;
            table[15, 0] = 227;
            table[15, 1] = 153;
            table[16, 0] = 98;
            table[16, 1] = 29;
            table[17, 0] = 93;
            table[17, 1] = 7;
            table[18, 0] = 232;
            table[18, 1] = 141;
            table[19, 0] = 206;
            table[19, 1] = 110;
            table[20, 0] = 109;
            table[20, 1] = 174;
            table[21, 0] = 141;
            table[21, 1] = 109;
            table[22, 0] = 133;
            table[22, 1] = 181;
            table[23, 0] = 166;
            table[23, 1] = 210;
            table[24, 0] = 201;
            table[24, 1] = 161;
            table[25, 0] = 75;
            table[25, 1] = 242;
            table[26, 0] = 146;
            table[26, 1] = 51;
            table[27, 0] = 213;
            table[27, 1] = 191;
            table[28, 0] = 230;
            table[28, 1] = 141;
            table[29, 0] = 65;
            table[29, 1] = 215;
            table[30, 0] = 50;
            table[30, 1] = 125;
            table[31, 0] = 43;
            table[31, 1] = 54;
            table[32, 0] = 180;
            table[32, 1] = 202;
            table[33, 0] = 1;
            table[33, 1] = 87;
            table[34, 0] = 94;
            table[34, 1] = 12;
            table[35, 0] = 103;
            table[35, 1] = 234;
            table[36, 0] = 234;
            table[36, 1] = 13;
            table[37, 0] = 46;
            table[37, 1] = 164;
            table[38, 0] = 25;
            table[38, 1] = 238;
            table[39, 0] = 163;
            table[39, 1] = 97;
            table[40, 0] = 197;
            table[40, 1] = 35;
            table[41, 0] = 67;
            table[41, 1] = 131;
            table[42, 0] = 73;
            table[42, 1] = 159;
            table[43, 0] = 95;
            table[43, 1] = 197;
            table[44, 0] = 244;
            table[44, 1] = 77;
            table[45, 0] = 226;
            table[45, 1] = 15;
            table[46, 0] = 85;
            table[46, 1] = 99;
            table[47, 0] = 41;
            table[47, 1] = 4;
            table[48, 0] = 53;
            table[48, 1] = 250;
            table[49, 0] = 220;
            table[49, 1] = 48;
            table[50, 0] = 127;
            table[50, 1] = 104;
            table[51, 0] = 253;
            table[51, 1] = 247;
            table[52, 0] = 37;
            table[52, 1] = 205;
            table[53, 0] = 106;
            table[53, 1] = 204;
            table[54, 0] = 16;
            table[54, 1] = 92;
            table[55, 0] = 173;
            table[55, 1] = 175;
            table[56, 0] = 11;
            table[56, 1] = 65;
            table[57, 0] = 225;
            table[57, 1] = 206;
            table[58, 0] = 4;
            table[58, 1] = 67;
            table[59, 0] = 101;
            table[59, 1] = 37;
            table[60, 0] = 130;
            table[60, 1] = 82;
            table[61, 0] = 34;
            table[61, 1] = 119;
            table[62, 0] = 128;
            table[62, 1] = 187;
            table[63, 0] = 136;
            table[63, 1] = 227;
            table[64, 0] = 223;
            table[64, 1] = 245;
            table[65, 0] = 186;
            table[65, 1] = 159;
            table[66, 0] = 12;
            table[66, 1] = 242;
            table[67, 0] = 207;
            table[67, 1] = 110;
            table[68, 0] = 183;
            table[68, 1] = 89;
            table[69, 0] = 22;
            table[69, 1] = 217;
            table[70, 0] = 80;
            table[70, 1] = 10;
            table[71, 0] = 140;
            table[71, 1] = 122;
            table[72, 0] = 255;
            table[72, 1] = 30;
            table[73, 0] = 148;
            table[73, 1] = 158;
            table[74, 0] = 35;
            table[74, 1] = 166;
            table[75, 0] = 36;
            table[75, 1] = 59;
            table[76, 0] = 108;
            table[76, 1] = 28;
            table[77, 0] = 199;
            table[77, 1] = 245;
            table[78, 0] = 189;
            table[78, 1] = 212;
            table[79, 0] = 162;
            table[79, 1] = 91;
            table[80, 0] = 229;
            table[80, 1] = 85;
            table[81, 0] = 204;
            table[81, 1] = 57;
            table[82, 0] = 84;
            table[82, 1] = 163;
            table[83, 0] = 254;
            table[83, 1] = 93;
            table[84, 0] = 104;
            table[84, 1] = 38;
            table[85, 0] = 165;
            table[85, 1] = 240;
            table[86, 0] = 144;
            table[86, 1] = 8;
            table[87, 0] = 224;
            table[87, 1] = 129;
            table[88, 0] = 247;
            table[88, 1] = 229;
            table[89, 0] = 222;
            table[89, 1] = 222;
            table[90, 0] = 82;
            table[90, 1] = 235;
            table[91, 0] = 217;
            table[91, 1] = 117;
            table[92, 0] = 3;
            table[92, 1] = 114;
            table[93, 0] = 151;
            table[93, 1] = 188;
            table[94, 0] = 27;
            table[94, 1] = 118;
            table[95, 0] = 8;
            table[95, 1] = 79;
            table[96, 0] = 188;
            table[96, 1] = 112;
            table[97, 0] = 219;
            table[97, 1] = 76;
            table[98, 0] = 56;
            table[98, 1] = 4;
            table[99, 0] = 248;
            table[99, 1] = 184;
            table[100, 0] = 110;
            table[100, 1] = 36;
            table[101, 0] = 208;
            table[101, 1] = 157;
            table[102, 0] = 44;
            table[102, 1] = 82;
            table[103, 0] = 76;
            table[103, 1] = 54;
            table[104, 0] = 203;
            table[104, 1] = 51;
            table[105, 0] = 38;
            table[105, 1] = 200;
            table[106, 0] = 178;
            table[106, 1] = 193;
            table[107, 0] = 240;
            table[107, 1] = 249;
            table[108, 0] = 138;
            table[108, 1] = 201;
            table[109, 0] = 90;
            table[109, 1] = 122;
            table[110, 0] = 120;
            table[110, 1] = 208;
            table[111, 0] = 47;
            table[111, 1] = 170;
            table[112, 0] = 58;
            table[112, 1] = 203;
            table[113, 0] = 177;
            table[113, 1] = 11;
            table[114, 0] = 185;
            table[114, 1] = 38;
            table[115, 0] = 195;
            table[115, 1] = 9;
            table[116, 0] = 161;
            table[116, 1] = 45;
            table[117, 0] = 191;
            table[117, 1] = 253;
            table[118, 0] = 212;
            table[118, 1] = 199;
            table[119, 0] = 79;
            table[119, 1] = 106;
            table[120, 0] = 246;
            table[120, 1] = 145;
            table[121, 0] = 171;
            table[121, 1] = 21;
            table[122, 0] = 218;
            table[122, 1] = 84;
            table[123, 0] = 10;
            table[123, 1] = 95;
            table[124, 0] = 69;
            table[124, 1] = 187;
            table[125, 0] = 192;
            table[125, 1] = 134;
            table[126, 0] = 91;
            table[126, 1] = 107;
            table[127, 0] = 174;
            table[127, 1] = 17;
            table[128, 0] = 48;
            table[128, 1] = 136;
            table[129, 0] = 49;
            table[129, 1] = 193;
            table[130, 0] = 118;
            table[130, 1] = 140;
            table[131, 0] = 23;
            table[131, 1] = 29;
            table[132, 0] = 100;
            table[132, 1] = 116;
            table[133, 0] = 123;
            table[133, 1] = 239;
            table[134, 0] = 149;
            table[134, 1] = 21;
            table[135, 0] = 233;
            table[135, 1] = 0;
            table[136, 0] = 14;
            table[136, 1] = 217;
            table[137, 0] = 86;
            table[137, 1] = 48;
            table[138, 0] = 214;
            table[138, 1] = 59;
            table[139, 0] = 157;
            table[139, 1] = 89;
            table[140, 0] = 250;
            table[140, 1] = 114;
            table[141, 0] = 252;
            table[141, 1] = 22;
            table[142, 0] = 228;
            table[142, 1] = 23;
            table[143, 0] = 134;
            table[143, 1] = 146;
            table[144, 0] = 172;
            table[144, 1] = 218;
            table[145, 0] = 77;
            table[145, 1] = 1;
            table[146, 0] = 243;
            table[146, 1] = 30;
            table[147, 0] = 155;
            table[147, 1] = 186;
            table[148, 0] = 153;
            table[148, 1] = 249;
            table[149, 0] = 113;
            table[149, 1] = 71;
            table[150, 0] = 62;
            table[150, 1] = 170;
            table[151, 0] = 59;
            table[151, 1] = 158;
            table[152, 0] = 24;
            table[152, 1] = 174;
            table[153, 0] = 205;
            table[153, 1] = 95;
            table[154, 0] = 236;
            table[154, 1] = 107;
            table[155, 0] = 196;
            table[155, 1] = 103;
            table[156, 0] = 54;
            table[156, 1] = 29;
            table[157, 0] = 18;
            table[157, 1] = 105;
            table[158, 0] = 194;
            table[158, 1] = 221;
            table[159, 0] = 68;
            table[159, 1] = 83;
            table[160, 0] = 137;
            table[160, 1] = 111;
            table[161, 0] = 72;
            table[161, 1] = 212;
            table[162, 0] = 198;
            table[162, 1] = 24;
            table[163, 0] = 32;
            table[163, 1] = 70;
            table[164, 0] = 154;
            table[164, 1] = 244;
            table[165, 0] = 131;
            table[165, 1] = 254;
            table[166, 0] = 26;
            table[166, 1] = 165;
            table[167, 0] = 135;
            table[167, 1] = 88;
            table[168, 0] = 78;
            table[168, 1] = 232;
            table[169, 0] = 15;
            table[169, 1] = 250;
            table[170, 0] = 28;
            table[170, 1] = 36;
            table[171, 0] = 70;
            table[171, 1] = 135;
            table[172, 0] = 184;
            table[172, 1] = 90;
            table[173, 0] = 242;
            table[173, 1] = 248;
            table[174, 0] = 55;
            table[174, 1] = 238;
            table[175, 0] = 6;
            table[175, 1] = 69;
            table[176, 0] = 132;
            table[176, 1] = 229;
            table[177, 0] = 99;
            table[177, 1] = 236;
            table[178, 0] = 126;
            table[178, 1] = 251;
            table[179, 0] = 158;
            table[179, 1] = 130;
            table[180, 0] = 74;
            table[180, 1] = 71;
            table[181, 0] = 121;
            table[181, 1] = 91;
            table[182, 0] = 20;
            table[182, 1] = 197;
            table[183, 0] = 145;
            table[183, 1] = 101;
            table[184, 0] = 179;
            table[184, 1] = 8;
            table[185, 0] = 92;
            table[185, 1] = 151;
            table[186, 0] = 119;
            table[186, 1] = 227;
            table[187, 0] = 231;
            table[187, 1] = 228;
            table[188, 0] = 142;
            table[188, 1] = 173;
            table[189, 0] = 209;
            table[189, 1] = 171;
            table[190, 0] = 202;
            table[190, 1] = 146;
            table[191, 0] = 66;
            table[191, 1] = 209;
            table[192, 0] = 71;
            table[192, 1] = 57;
            table[193, 0] = 125;
            table[193, 1] = 207;
            table[194, 0] = 164;
            table[194, 1] = 124;
            table[195, 0] = 45;
            table[195, 1] = 47;
            table[196, 0] = 2;
            table[196, 1] = 240;
            table[197, 0] = 143;
            table[197, 1] = 46;
            table[198, 0] = 64;
            table[198, 1] = 90;
            table[199, 0] = 117;
            table[199, 1] = 207;
            table[200, 0] = 5;
            table[200, 1] = 160;
            table[201, 0] = 89;
            table[201, 1] = 60;
            table[202, 0] = 29;
            table[202, 1] = 80;
            table[203, 0] = 147;
            table[203, 1] = 134;
            table[204, 0] = 51;
            table[204, 1] = 232;
            table[205, 0] = 63;
            table[205, 1] = 2;
            table[206, 0] = 235;
            table[206, 1] = 27;
            table[207, 0] = 156;
            table[207, 1] = 139;
            table[208, 0] = 190;
            table[208, 1] = 52;
            table[209, 0] = 160;
            table[209, 1] = 15;
            table[210, 0] = 7;
            table[210, 1] = 115;
            table[211, 0] = 42;
            table[211, 1] = 200;
            table[212, 0] = 116;
            table[212, 1] = 118;
            table[213, 0] = 211;
            table[213, 1] = 247;
            table[214, 0] = 19;
            table[214, 1] = 51;
            table[215, 0] = 249;
            table[215, 1] = 30;
            table[216, 0] = 241;
            table[216, 1] = 206;
            table[217, 0] = 30;
            table[217, 1] = 142;
            table[218, 0] = 81;
            table[218, 1] = 48;
            table[219, 0] = 215;
            table[219, 1] = 1;
            table[220, 0] = 17;
            table[220, 1] = 163;
            table[221, 0] = 122;
            table[221, 1] = 73;
            table[222, 0] = 238;
            table[222, 1] = 211;
            table[223, 0] = 167;
            table[223, 1] = 223;
            table[224, 0] = 60;
            table[224, 1] = 223;
            table[225, 0] = 61;
            table[225, 1] = 112;
            table[226, 0] = 182;
            table[226, 1] = 205;
            table[227, 0] = 193;
            table[227, 1] = 41;
            table[228, 0] = 83;
            table[228, 1] = 90;
            table[229, 0] = 169;
            table[229, 1] = 25;
            table[230, 0] = 239;
            table[230, 1] = 143;
            table[231, 0] = 221;
            table[231, 1] = 13;
            table[232, 0] = 111;
            table[232, 1] = 163;
            table[233, 0] = 57;
            table[233, 1] = 2;
            table[234, 0] = 31;
            table[234, 1] = 85;
            table[235, 0] = 159;
            table[235, 1] = 42;
            table[236, 0] = 115;
            table[236, 1] = 167;
            table[237, 0] = 39;
            table[237, 1] = 200;
            table[238, 0] = 112;
            table[238, 1] = 236;
            table[239, 0] = 114;
            table[239, 1] = 194;
            table[240, 0] = 105;
            table[240, 1] = 242;
            table[241, 0] = 210;
            table[241, 1] = 34;
            table[242, 0] = 150;
            table[242, 1] = 124;
            table[243, 0] = 139;
            table[243, 1] = 69;
            table[244, 0] = 170;
            table[244, 1] = 137;
            table[245, 0] = 40;
            table[245, 1] = 13;
            table[246, 0] = 21;
            table[246, 1] = 15;
            table[247, 0] = 13;
            table[247, 1] = 56;
            table[248, 0] = 88;
            table[248, 1] = 151;
            table[249, 0] = 87;
            table[249, 1] = 11;
            table[250, 0] = 216;
            table[250, 1] = 141;
            table[251, 0] = 107;
            table[251, 1] = 190;
            table[252, 0] = 152;
            table[252, 1] = 93;
            table[253, 0] = 175;
            table[253, 1] = 241;
            table[254, 0] = 251;
            table[254, 1] = 111;
            table[255, 0] = 245;
            table[255, 1] = 98;
            CTDcd = table;

            // GetLightEdMsg reads this array in reverse, starting at entry 194 and walking down to
            // entry 0.
            LEMsg1 = new byte[] { 61, 163, 112, 20, 59, 76, 16, 232, 239, 238, 163, 102, 61, 119, 42, 145, 46, 168, 61, 163, 112, 212, 240, 100, 199, 126, 163, 59, 212, 240, 199, 228, 163, 212, 100, 59, 100,
                232, 238, 20, 232, 41, 163, 103, 159, 228, 163, 59, 84, 212, 163, 10, 232, 163, 100, 232, 240, 236, 239, 59, 130, 163, 76, 5, 240, 177, 239, 59, 20, 20, 232, 177, 163, 59, 84, 212, 163, 100,
                240, 163, 59, 76, 16, 5, 76, 240, 5, 130, 5, 163, 181, 76, 100, 232, 163, 236, 240, 163, 84, 177, 240, 84, 186, 163, 100, 232, 240, 212, 177, 100, 199, 10, 163, 5, 163, 59, 236, 199, 163, 232,
                212, 163, 236, 59, 240, 239, 212, 163, 239, 232, 163, 100, 232, 240, 212, 240, 132, 124, 163, 212, 84, 35, 240, 103, 163, 59, 59, 239, 10, 163, 59, 84, 212, 163, 10, 232, 163, 236, 212, 240,
                20, 240, 76, 163, 59, 84, 212, 163, 10, 232, 163, 59, 100, 232, 163, 236, 132, 59, 59, 177, 110, 59, 163, 20, 5, 239, 35, 232, 239, 238, 163, 239, 199, 232, 201
            };

            // GetLightEdMsg reads this array in reverse, starting at entry 250 and walking down to
            // entry 0.
            LEMsg2 = new byte[] { 37, 47, 100, 232, 240, 212, 5, 20, 239, 232, 10, 100, 240, 163, 59, 239, 232, 20, 163, 239, 232, 10, 163, 61, 20, 232, 177, 37, 239, 59, 35, 100, 240, 100, 84, 232, 76, 37,
                186, 186, 186, 61, 59, 59, 236, 245, 163, 100, 232, 240, 212, 240, 132, 59, 163, 76, 5, 240, 177, 239, 59, 20, 20, 232, 177, 163, 59, 84, 212, 163, 59, 236, 5, 84, 177, 239, 199, 238, 163,
                232, 212, 163, 59, 132, 240, 177, 59, 132, 163, 199, 232, 181, 163, 10, 240, 163, 181, 238, 238, 5, 84, 163, 59, 16, 163, 132, 76, 199, 232, 186, 163, 59, 186, 163, 102, 59, 236, 5, 177, 163,
                181, 100, 5, 163, 100, 42, 163, 37, 47, 61, 236, 59, 239, 199, 212, 5, 59, 171, 163, 10, 232, 163, 100, 232, 236, 240, 239, 5, 238, 20, 232, 41, 61, 163, 177, 240, 238, 232, 212, 245, 163,
                59, 76, 240, 10, 163, 238, 76, 59, 84, 163, 59, 84, 212, 163, 59, 59, 236, 163, 59, 236, 5, 59, 76, 238, 163, 100, 232, 240, 212, 240, 132, 124, 163, 212, 84, 35, 240, 103, 163, 59, 84, 212,
                163, 10, 232, 163, 236, 100, 232, 240, 212, 177, 240, 239, 212, 236, 59, 239, 163, 59, 84, 212, 163, 100, 232, 163, 100, 232, 240, 212, 5, 20, 239, 232, 10, 100, 240, 163, 59, 239, 232, 20,
                163, 239, 232, 171, 163, 37, 17, 61
            };
            // Holds the same characters as HexDigits in a separate array; ScanHex searches this
            // one, and Hex indexes the other.
            HexScanChars = new char[] {
                '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
            };
            HexDigits = new char[] {
                '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'
            };
            OctDigits = new char[] {
                '0', '1', '2', '3', '4', '5', '6', '7'
            };
            InitUnit();
        }

        /// <summary>
        /// Builds a message in three parts: the characters decoded from LEMsg1, then RName
        /// unchanged, then the characters decoded from LEMsg2. Each byte selects a row of CTDcd,
        /// and the byte in column 0 of that row is cast to a char, so every decoded character has a
        /// code from 0 to 255. A null RName adds nothing, because string concatenation treats null
        /// as empty.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            int i;
            string msg;
            int code;
            msg = "";
            // The do-while counts i down from 195 to 1 and reads entry i-1, so exactly 195 bytes
            // are used, last entry first.
            i = 195;
            do
            {
                code = LEMsg1[i - 1];
                // Each character adds one concatenation, so a new string is built per decoded
                // byte.
                msg = msg + (char)CTDcd[code, 0];
                i--;
            }
            while (i != 0);
            msg = msg + RName;
            // Same reverse walk for the second array: 251 bytes, from entry 250 down to entry 0.
            i = 251;
            do
            {
                code = LEMsg2[i - 1];
                msg = msg + (char)CTDcd[code, 0];
                i--;
            }
            while (i != 0);
            return msg;
        }

        /// <summary>
        /// Reads a run of binary digits from Instring, starting at the 1-based position Idx, and
        /// returns their value. Idx comes back on the first character that is not 0 or 1, or at
        /// Length+1 when the digits run to the end, and it must be at least 1 on entry. Example: "
        /// 101x" with Idx 1 skips to position 3, reads 1, 0 and 1 to give 5, stops on the x and
        /// returns with Idx 6.
        /// </summary>
        internal static int ScanBin(string Instring, ref int Idx)
        {
            int digit;
            char ch;
            bool done;
            int result;
            result = 0;
            done = false;
            // Leading spaces are skipped only while Idx is below Length, so a space in the last
            // position is not skipped; it is then read as a non-digit and ends the scan with
            // result 0.
            while (Idx < (Instring?.Length ?? 0) && Instring[Idx - 1] == ' ')
            {
                Idx = Idx + 1;
            }

            while (Idx <= (Instring?.Length ?? 0) && done == false)
            {
                // UpCase leaves digits unchanged, so it has no effect on which characters count as
                // binary digits.
                ch = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
                Idx = Idx + 1;
                // Subtracting 48, the code of '0', maps '0' and '1' to 0 and 1; every other
                // character falls outside that range and ends the scan.
                digit = ch - 48;
                if (digit <= 1 && digit >= 0)
                {
                    // The shift leaves the low bit zero, so adding the digit never carries; once
                    // more than 32 digits are read, only the low 32 bits remain.
                    result = (result << 1) + digit;
                    continue;
                }

                // The loop has already moved Idx past the rejected character, so stepping back
                // leaves Idx on it and the caller can resume scanning there.
                done = true;
                Idx = Idx - 1;
            }

            return result;
        }

        /// <summary>
        /// Returns true only for a non-empty string made entirely of '0' and '1'; null, empty,
        /// spaces or a sign all give false. Every character is checked, even after one has failed.
        /// </summary>
        internal static bool IsValidBin(string Instring)
        {
            int i;
            bool valid;
            valid = false;
            if ((Instring?.Length ?? 0) > 0)
            {
                valid = true;
                for (i = 1; i <= Instring.Length; i++)
                {
                    if (Instring[i - 1] < '0' || Instring[i - 1] > '1')
                    {
                        valid = false;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Reads hexadecimal digits, in upper or lower case, from position Idx and returns their
        /// value, leaving Idx on the first unused character as ScanBin does. A '$' is skipped only
        /// when it is the first character of the string. Example: "$1F;" with Idx 1 skips the '$',
        /// reads 1 and F to get 31, and stops with Idx 4 on the ';'.
        /// </summary>
        internal static int ScanHex(string Instring, ref int Idx)
        {
            int digit;
            char ch;
            bool done;
            int result;
            result = 0;
            done = false;
            while (Idx < (Instring?.Length ?? 0) && Instring[Idx - 1] == ' ')
            {
                Idx = Idx + 1;
            }

            while (Idx <= (Instring?.Length ?? 0) && done == false)
            {
                ch = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
                Idx = Idx + 1;
                // After the increment, Idx 2 means the character just read was at position 1. A
                // '$' anywhere else, including after skipped spaces, fails the digit search and
                // ends the scan with the value read so far; " $1F" returns 0 with Idx on the '$'.
                if (ch != '$' || Idx != 2)
                {
                    digit = -1;
                    do
                    {
                        // Linear search: digit stops at the index of the match, or at 15 when no
                        // earlier entry matched.
                        digit++;
                    }
                    while (ch != HexScanChars[digit] && digit != 15);
                    // This second test is needed because stopping at 15 can mean either an 'F' or
                    // no match at all.
                    if (ch == HexScanChars[digit])
                    {
                        // The low four bits are zero after the shift, so adding a digit up to 15
                        // never carries; after more than 8 digits, the earliest ones are shifted
                        // out.
                        result = (result << 4) + digit;
                        continue;
                    }

                    done = true;
                    Idx = Idx - 1;
                }
            }

            return result;
        }

        /// <summary>
        /// Returns true only for a non-empty string of 0-9, a-f and A-F; unlike ScanHex, it rejects
        /// a leading '$' as well as spaces.
        /// </summary>
        internal static bool IsValidHex(string Instring)
        {
            int i;
            bool valid;
            valid = false;
            if ((Instring?.Length ?? 0) > 0)
            {
                valid = true;
                for (i = 1; i <= Instring.Length; i++)
                {
                    // The three ranges are tested one inside another, so a character fails only
                    // when it lies outside all three.
                    if (Instring[i - 1] < 'a' || Instring[i - 1] > 'f')
                    {
                        if (Instring[i - 1] < 'A' || Instring[i - 1] > 'F')
                        {
                            if (Instring[i - 1] < '0' || Instring[i - 1] > '9')
                            {
                                valid = false;
                            }
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Reads octal digits 0-7 from position Idx, with the same space skipping and Idx handling
        /// as ScanBin; an 8 or a 9 ends the scan. Example: "17 " with Idx 1 gives 15 and leaves Idx
        /// 3 on the space.
        /// </summary>
        internal static int ScanOctal(string Instring, ref int Idx)
        {
            int digit;
            char ch;
            bool done;
            int result;
            result = 0;
            done = false;
            while (Idx < (Instring?.Length ?? 0) && Instring[Idx - 1] == ' ')
            {
                Idx = Idx + 1;
            }

            while (Idx <= (Instring?.Length ?? 0) && done == false)
            {
                ch = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
                Idx = Idx + 1;
                digit = ch - 48;
                if (digit <= 7 && digit >= 0)
                {
                    // Each digit adds three bits after a shift that leaves them zero, so the
                    // addition never carries; once the value needs more than 32 bits, the high
                    // bits are lost.
                    result = (result << 3) + digit;
                    continue;
                }

                done = true;
                Idx = Idx - 1;
            }

            return result;
        }

        /// <summary>
        /// Returns true only for a non-empty string made entirely of the characters 0 through 7.
        /// </summary>
        internal static bool IsValidOct(string Instring)
        {
            int i;
            bool valid;
            valid = false;
            if ((Instring?.Length ?? 0) > 0)
            {
                valid = true;
                for (i = 1; i <= Instring.Length; i++)
                {
                    if (Instring[i - 1] < '0' || Instring[i - 1] > '7')
                    {
                        valid = false;
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Reads an optionally signed decimal integer from position Idx. Null or empty input
        /// returns 0 and leaves Idx untouched. Otherwise leading spaces are skipped, one '+' or '-'
        /// at Idx is consumed, digits are collected, and Idx is left on the first non-digit.
        /// Example: "  -42;" with Idx 1 skips to position 3, takes the minus, reads 42, stops with
        /// Idx 6 and returns -42.
        /// </summary>
        internal static int ScanDecimal(string Instring, ref int Idx)
        {
            int digit, result;
            result = 0;
            char ch;
            bool done;
            if ((Instring?.Length ?? 0) > 0)
            {
                done = false;
                while (Idx < (Instring?.Length ?? 0) && Instring[Idx - 1] == ' ')
                {
                    Idx = Idx + 1;
                }

                // The sign is checked only right after the spaces; a sign with no digits after it
                // still moves Idx forward and yields 0.
                bool negative = false;
                if (Instring[Idx - 1] == '-')
                {
                    Idx = Idx + 1;
                    negative = true;
                }
                else if (Instring[Idx - 1] == '+')
                {
                    Idx = Idx + 1;
                }

                while (Idx <= (Instring?.Length ?? 0) && done == false)
                {
                    ch = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
                    Idx = Idx + 1;
                    // The same subtraction of 48 as in ScanBin; only results from 0 to 9 count as
                    // digits.
                    digit = ch - 48;
                    if (digit <= 9 && digit >= 0)
                    {
                        result = 10 * result + digit;
                        continue;
                    }

                    done = true;
                    Idx = Idx - 1;
                }

                // The sign is applied after all digits are read, so the value is built as a
                // positive number first.
                if (negative)
                {
                    result = -result;
                }
            }

            return result;
        }

        /// <summary>
        /// Accepts a non-empty string whose first character is a sign or a digit and whose other
        /// characters are all digits. The loop starts at the second character, so a lone "+" or "-"
        /// also returns true, and a space anywhere gives false.
        /// </summary>
        internal static bool IsValidDecInt(string Instring)
        {
            int i;
            bool valid;
            valid = false;
            if ((Instring?.Length ?? 0) > 0)
            {
                if (Instring[0] == '+' || Instring[0] == '-' || Instring[0] >= '0' && Instring[0] <= '9')
                {
                    valid = true;
                    for (i = 2; i <= Instring.Length; i++)
                    {
                        if (Instring[i - 1] < '0' || Instring[i - 1] > '9')
                        {
                            valid = false;
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// Reads a floating-point number from position Idx with a state machine and returns its
        /// value, or 0 when the text is rejected. DecPChar selects the decimal separator: 1 allows
        /// '.', 2 allows ',', 3 allows either; AllowExp permits an E exponent. Accepted characters
        /// are copied into numText with ',' changed to '.', for ValDouble to parse. Example: "3.5x"
        /// with DecPChar 1 and Idx 1 passes states 3, 4 and 5, ends on the 'x', and returns 3.5
        /// with Idx 4.
        /// </summary>
        internal static double ScanFPNum(string Instring, bool AllowExp, int DecPChar, ref int Idx)
        {
            int code = 0;
            int state;
            char ch;
            int next;
            double result = 0;
            // The states are: 1 start or leading spaces, 2 after a sign, 3 integer digits, 4 just
            // after the separator, 5 fraction digits, 6 just after E, 7 after the exponent sign, 8
            // exponent digits, 9 accept, and -1 reject. The loop runs until it reaches 9 or a
            // non-positive state.
            state = 1;
            next = -1;
            string numText = "";
            string expText = "";
            while (state > 0 && state != 9)
            {
                // Past the end of the string, the sentinel 'Z' is fed in. It is not a digit,
                // separator or E, so states 3, 4, 5 and 8 accept on it while states 1, 2, 6 and 7
                // reject; the text may therefore end only after a digit or a separator.
                if (Idx > (Instring?.Length ?? 0))
                {
                    ch = 'Z';
                }
                else
                {
                    ch = Borland.Delphi.Units.System.UpCase(Instring[Idx - 1]);
                }

                // Idx moves forward even for the sentinel, so an accept at the end of input leaves
                // Idx at Length+1 after the final step back.
                Idx = Idx + 1;
                switch (state)
                {
                    case 0:
                        {
                            break;
                        }
                    // Spaces loop back to this state and are copied into numText; the Float parse
                    // in ValDouble allows leading whitespace, so they parse fine. An E before any
                    // digit rejects the number.
                    case 1:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = 4;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                        next = 1;
                                        break;
                                    case '+':
                                    case '-':
                                        next = 2;
                                        break;
                                    default:
                                        next = -1;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 3;
                            }
                            else if (ch == 'E')
                            {
                                next = -1;
                            }
                            else
                            {
                                next = -1;
                            }

                            break;
                        }
                    // After a sign, only a digit or the separator may follow; a second sign or a
                    // space rejects the number.
                    case 2:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = 4;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                    case '+':
                                    case '-':
                                        next = -1;
                                        break;
                                    default:
                                        next = -1;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 3;
                            }
                            else if (ch == 'E')
                            {
                                next = -1;
                            }
                            else
                            {
                                next = -1;
                            }

                            break;
                        }
                    // Any character that is not a digit, a separator or E ends the number here. An
                    // E goes on into the exponent only when AllowExp is true; otherwise it also
                    // ends the number and is not consumed.
                    case 3:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = 4;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                    case '+':
                                    case '-':
                                        next = 9;
                                        break;
                                    default:
                                        next = 9;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 3;
                            }
                            else if (ch == 'E')
                            {
                                next = AllowExp ? 6 : 9;
                            }
                            else
                            {
                                next = 9;
                            }

                            break;
                        }
                    // A second separator right after the first rejects the whole number, but any
                    // other non-digit ends it cleanly, so "12." is accepted.
                    case 4:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = -1;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                    case '+':
                                    case '-':
                                        next = 9;
                                        break;
                                    default:
                                        next = 9;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 5;
                            }
                            else if (ch == 'E')
                            {
                                next = AllowExp ? 6 : 9;
                            }
                            else
                            {
                                next = 9;
                            }

                            break;
                        }
                    // A repeated separator here rejects the number when the separator is '.' alone
                    // or ',' alone.
                    case 5:
                        {
                            if (DecPChar == 1 && ch == '.' || DecPChar == 2 && ch == ',')
                            {
                                next = -1;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                    case '+':
                                    case '-':
                                        next = 9;
                                        break;
                                    default:
                                        next = 9;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 5;
                            }
                            else if (ch == 'E')
                            {
                                next = AllowExp ? 6 : 9;
                            }
                            else
                            {
                                next = 9;
                            }

                            break;
                        }
                    // Right after E, only a sign or a digit may follow; anything else, including
                    // the end of input, rejects the whole number.
                    case 6:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = -1;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case '+':
                                    case '-':
                                        next = 7;
                                        break;
                                    case ' ':
                                        next = -1;
                                        break;
                                    default:
                                        next = -1;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 8;
                                // The first exponent digit starts expText. Signs are never stored
                                // there, so expText holds only the exponent's magnitude.
                                expText = ch.ToString();
                            }
                            else if (ch == 'E')
                            {
                                next = -1;
                            }
                            else
                            {
                                next = -1;
                            }

                            break;
                        }
                    // After the exponent sign, a digit must follow.
                    case 7:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = -1;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                    case '+':
                                    case '-':
                                        next = -1;
                                        break;
                                    default:
                                        next = -1;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 8;
                                expText = ch.ToString();
                            }
                            else if (ch == 'E')
                            {
                                next = -1;
                            }
                            else
                            {
                                next = -1;
                            }

                            break;
                        }
                    // Exponent digits keep extending expText; any other character, including a
                    // second E or a separator, ends the number.
                    case 8:
                        {
                            if (DecPChar == 1 && ch == '.' || (DecPChar == 2 && ch == ',' || DecPChar == 3 && (ch == ',' || ch == '.')))
                            {
                                next = 9;
                            }
                            else if (ch < '0')
                            {
                                switch (ch)
                                {
                                    case ' ':
                                    case '+':
                                    case '-':
                                        next = 9;
                                        break;
                                    default:
                                        next = 9;
                                        break;
                                }
                            }
                            else if (ch <= '9')
                            {
                                next = 8;
                                expText = expText + ch.ToString();
                            }
                            else if (ch == 'E')
                            {
                                next = 9;
                            }
                            else
                            {
                                next = 9;
                            }

                            break;
                        }
                }

                state = next;
                // Only characters that keep the machine running are stored; the character that
                // moves it to 9 or -1 is left out of numText.
                if (state > 0 && state != 9)
                {
                    // ValDouble parses with the invariant culture, which knows only '.', so a
                    // comma separator is rewritten before it is stored.
                    if (ch == ',')
                    {
                        ch = '.';
                    }

                    // The exponent collected so far is parsed again for every stored character;
                    // while it is empty, ValInt returns 0 and the check passes. Once the magnitude
                    // passes 4200, this character and every later one are still consumed but not
                    // stored, so "1E42013" keeps only "1E420" in numText.
                    int exponent = ValInt(expText, ref code);
                    if (System.Math.Abs(exponent) <= 4200)
                    {
                        numText = numText + ch.ToString();
                    }
                }
            }

            // Only an accepted scan is parsed; a rejected one keeps result at 0.
            if (state == 9)
            {
                if ((numText?.Length ?? 0) > 0)
                {
                    // A number that ends on its separator, such as "12.", gets a trailing zero and
                    // becomes "12.0" before parsing; a lone "." becomes ".0".
                    if (numText[numText.Length - 1] == '.')
                    {
                        numText = numText + "0";
                    }
                }

                // ValDouble returns 0 when numText does not parse.
                result = ValDouble(numText, ref code);
            }

            // The loop always moves one step past the character that stopped it, so stepping back
            // leaves Idx on that character, whether the text was accepted or rejected.
            Idx = Idx - 1;
            // Results are limited to plus or minus uc_MaxDouble from GARLETOR_univconst, so larger
            // magnitudes come back as that bound.
            if (result > GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble)
            {
                result = GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble;
            }

            if (result < -GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble)
            {
                result = -GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxDouble;
            }

            return result;
        }

        /// <summary>
        /// Runs the same character automaton as ScanFPNum over Instring, from its first character,
        /// and reports whether it reaches the accept state. It returns false for null or empty
        /// input, for text the automaton rejects, and for an exponent whose magnitude passes 4200.
        /// Scanning stops at the first character that ends the number and looks no further, so
        /// "12abc" is accepted because the 'a' ends the integer digits.
        /// </summary>
        internal static bool IsValidDouble(string Instring, bool AllowExp, BelsaRel.TDecPSep DecSeparator)
        {
            int code = 0;
            // A DecSeparator of 0 becomes stPoint when SysUtils.DecimalSeparator is "." and
            // stComma for any other setting.
            if (DecSeparator == 0)
            {
                if (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.DecimalSeparator, ".") == 0)
                {
                    DecSeparator = BelsaRel.TDecPSep.stPoint;
                }
                else
                {
                    DecSeparator = BelsaRel.TDecPSep.stComma;
                }
            }

            int state;
            char ch;
            int pos = 1;
            // Starting at -1 makes null or empty input return false without entering the loop.
            state = -1;
            int next = -1;
            string numText = "";
            string expText = "";
            if ((Instring?.Length ?? 0) > 0)
            {
                state = 1;
                while (state > 0 && state != 9)
                {
                    // Uses the same 'Z' sentinel as ScanFPNum, so the string may end only after a
                    // digit or a separator.
                    if (pos > (Instring?.Length ?? 0))
                    {
                        ch = 'Z';
                    }
                    else
                    {
                        ch = Borland.Delphi.Units.System.UpCase(Instring[pos - 1]);
                    }

                    pos = pos + 1;
                    switch (state)
                    {
                        case 1:
                            {
                                // The transitions match ScanFPNum, with the separator chosen by
                                // DecSeparator: stPoint allows '.', stComma allows ',', and
                                // stPointComma allows both.
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = 4;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                            next = 1;
                                            break;
                                        case '+':
                                        case '-':
                                            next = 2;
                                            break;
                                        default:
                                            next = -1;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 3;
                                }
                                else if (ch == 'E')
                                {
                                    next = -1;
                                }
                                else
                                {
                                    next = -1;
                                }

                                break;
                            }
                        case 2:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = 4;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                        case '+':
                                        case '-':
                                            next = -1;
                                            break;
                                        default:
                                            next = -1;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 3;
                                }
                                else if (ch == 'E')
                                {
                                    next = -1;
                                }
                                else
                                {
                                    next = -1;
                                }

                                break;
                            }
                        case 3:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = 4;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                        case '+':
                                        case '-':
                                            next = 9;
                                            break;
                                        default:
                                            next = 9;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 3;
                                }
                                else if (ch == 'E')
                                {
                                    next = AllowExp ? 6 : 9;
                                }
                                else
                                {
                                    next = 9;
                                }

                                break;
                            }
                        case 4:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = -1;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                        case '+':
                                        case '-':
                                            next = 9;
                                            break;
                                        default:
                                            next = 9;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 5;
                                }
                                else if (ch == 'E')
                                {
                                    next = AllowExp ? 6 : 9;
                                }
                                else
                                {
                                    next = 9;
                                }

                                break;
                            }
                        case 5:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',')
                                {
                                    next = -1;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                        case '+':
                                        case '-':
                                            next = 9;
                                            break;
                                        default:
                                            next = 9;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 5;
                                }
                                else if (ch == 'E')
                                {
                                    next = AllowExp ? 6 : 9;
                                }
                                else
                                {
                                    next = 9;
                                }

                                break;
                            }
                        case 6:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = -1;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case '+':
                                        case '-':
                                            next = 7;
                                            break;
                                        case ' ':
                                            next = -1;
                                            break;
                                        default:
                                            next = -1;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 8;
                                    expText = ch.ToString();
                                }
                                else if (ch == 'E')
                                {
                                    next = -1;
                                }
                                else
                                {
                                    next = -1;
                                }

                                break;
                            }
                        case 7:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = -1;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                        case '+':
                                        case '-':
                                            next = -1;
                                            break;
                                        default:
                                            next = -1;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 8;
                                    expText = ch.ToString();
                                }
                                else if (ch == 'E')
                                {
                                    next = -1;
                                }
                                else
                                {
                                    next = -1;
                                }

                                break;
                            }
                        case 8:
                            {
                                if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                {
                                    next = 9;
                                }
                                else if (ch < '0')
                                {
                                    switch (ch)
                                    {
                                        case ' ':
                                        case '+':
                                        case '-':
                                            next = 9;
                                            break;
                                        default:
                                            next = 9;
                                            break;
                                    }
                                }
                                else if (ch <= '9')
                                {
                                    next = 8;
                                    expText = expText + ch.ToString();
                                }
                                else if (ch == 'E')
                                {
                                    next = 9;
                                }
                                else
                                {
                                    next = 9;
                                }

                                break;
                            }
                        case 0:
                            {
                                break;
                            }
                    }

                    state = next;
                    if (state > 0 && state != 9)
                    {
                        if (ch == ',')
                        {
                            ch = '.';
                        }

                        // Unlike ScanFPNum, an exponent magnitude over 4200 rejects the text
                        // outright instead of dropping characters. An exponent string too long for
                        // an int fails in ValInt, which returns int.MaxValue, so it is rejected
                        // too.
                        int exponent = ValInt(expText, ref code);
                        if (System.Math.Abs(exponent) <= 4200)
                        {
                            numText = numText + ch.ToString();
                        }
                        else
                        {
                            state = -1;
                        }
                    }
                }
            }

            // The loop ends only at 9 or at a non-positive state, so a positive state here means
            // the automaton accepted.
            return state > 0;
        }

        /// <summary>
        /// Checks that all of Instring is a plain decimal number: an optional sign, digits, and at
        /// most one separator followed by digits, with no spaces and no exponent. Every character
        /// is examined, so trailing text fails. The result depends only on never reaching phErr, so
        /// a lone sign, a lone separator or "5." returns true. Null or empty input returns false.
        /// </summary>
        internal static bool IsValidFPNum(string Instring, BelsaRel.TDecPSep DecSeparator)
        {
            FPPhase phase;
            int pos;
            char ch;
            FPPhase nextPhase;
            bool valid = false;
            if ((Instring?.Length ?? 0) > 0)
            {
                // Resolves a DecSeparator of 0 from SysUtils.DecimalSeparator the same way
                // IsValidDouble does.
                if (DecSeparator == 0)
                {
                    if (string.CompareOrdinal(Borland.Vcl.Units.SysUtils.DecimalSeparator, ".") == 0)
                    {
                        DecSeparator = BelsaRel.TDecPSep.stPoint;
                    }
                    else
                    {
                        DecSeparator = BelsaRel.TDecPSep.stComma;
                    }
                }

                phase = FPPhase.phInit;
                nextPhase = FPPhase.phInit;
                pos = 0;
                // The for-increment copies nextPhase into phase after each character, and the
                // condition then stops on phErr or at the end of the string, so phase after the
                // loop reflects the last character read.
                for (; pos < (Instring?.Length ?? 0) && phase != FPPhase.phErr; phase = nextPhase)
                {
                    pos++;
                    ch = Instring[pos - 1];
                    switch (phase)
                    {
                        case FPPhase.phInit:
                            {
                                switch (ch)
                                {
                                    case '+':
                                    case '-':
                                        nextPhase = FPPhase.phSign;
                                        break;
                                    case '0':
                                    case '1':
                                    case '2':
                                    case '3':
                                    case '4':
                                    case '5':
                                    case '6':
                                    case '7':
                                    case '8':
                                    case '9':
                                        nextPhase = FPPhase.phPreComma;
                                        break;
                                    case ',':
                                    case '.':
                                        // A separator that DecSeparator does not allow is an error
                                        // here, not the end of the number.
                                        if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                        {
                                            nextPhase = FPPhase.phComma;
                                        }
                                        else
                                        {
                                            nextPhase = FPPhase.phErr;
                                        }

                                        break;
                                    default:
                                        nextPhase = FPPhase.phErr;
                                        break;
                                }

                                break;
                            }
                        case FPPhase.phSign:
                            {
                                switch (ch)
                                {
                                    case '+':
                                    case '-':
                                        nextPhase = FPPhase.phErr;
                                        break;
                                    case '0':
                                    case '1':
                                    case '2':
                                    case '3':
                                    case '4':
                                    case '5':
                                    case '6':
                                    case '7':
                                    case '8':
                                    case '9':
                                        nextPhase = FPPhase.phPreComma;
                                        break;
                                    case ',':
                                    case '.':
                                        if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                        {
                                            nextPhase = FPPhase.phComma;
                                        }
                                        else
                                        {
                                            nextPhase = FPPhase.phErr;
                                        }

                                        break;
                                    default:
                                        nextPhase = FPPhase.phErr;
                                        break;
                                }

                                break;
                            }
                        case FPPhase.phPreComma:
                            {
                                switch (ch)
                                {
                                    case '+':
                                    case '-':
                                        nextPhase = FPPhase.phErr;
                                        break;
                                    case '0':
                                    case '1':
                                    case '2':
                                    case '3':
                                    case '4':
                                    case '5':
                                    case '6':
                                    case '7':
                                    case '8':
                                    case '9':
                                        nextPhase = FPPhase.phPreComma;
                                        break;
                                    case ',':
                                    case '.':
                                        if (DecSeparator == BelsaRel.TDecPSep.stPoint && ch == '.' || (DecSeparator == BelsaRel.TDecPSep.stComma && ch == ',' || DecSeparator == BelsaRel.TDecPSep.stPointComma && (ch == ',' || ch == '.')))
                                        {
                                            nextPhase = FPPhase.phComma;
                                        }
                                        else
                                        {
                                            nextPhase = FPPhase.phErr;
                                        }

                                        break;
                                    default:
                                        nextPhase = FPPhase.phErr;
                                        break;
                                }

                                break;
                            }
                        // After the separator, a digit must come next; a second separator, a sign
                        // or any other character is an error.
                        case FPPhase.phComma:
                            {
                                switch (ch)
                                {
                                    case '+':
                                    case '-':
                                        nextPhase = FPPhase.phErr;
                                        break;
                                    case '0':
                                    case '1':
                                    case '2':
                                    case '3':
                                    case '4':
                                    case '5':
                                    case '6':
                                    case '7':
                                    case '8':
                                    case '9':
                                        nextPhase = FPPhase.phPostComma;
                                        break;
                                    case ',':
                                    case '.':
                                        nextPhase = FPPhase.phErr;
                                        break;
                                    default:
                                        nextPhase = FPPhase.phErr;
                                        break;
                                }

                                break;
                            }
                        case FPPhase.phPostComma:
                            {
                                switch (ch)
                                {
                                    case '+':
                                    case '-':
                                        nextPhase = FPPhase.phErr;
                                        break;
                                    case '0':
                                    case '1':
                                    case '2':
                                    case '3':
                                    case '4':
                                    case '5':
                                    case '6':
                                    case '7':
                                    case '8':
                                    case '9':
                                        nextPhase = FPPhase.phPostComma;
                                        break;
                                    case ',':
                                    case '.':
                                        nextPhase = FPPhase.phErr;
                                        break;
                                    default:
                                        nextPhase = FPPhase.phErr;
                                        break;
                                }

                                break;
                            }
                    }
                }

                if (phase != FPPhase.phErr)
                {
                    valid = true;
                }
            }

            return valid;
        }

        /// <summary>
        /// Formats r through FormatReal, padded on the left to |FieldWidth|. A DecP of 0 or more
        /// gives fixed notation with DecP decimals, a DecP of -2 gives scientific notation cut down
        /// to a two-digit exponent, and other negative DecP values give scientific notation with a
        /// four-digit exponent. A negative FieldWidth turns the leading padding into zeros.
        /// </summary>
        internal static string strff(double r, int FieldWidth, int DecP)
        {
            int pos;
            string s;
            if (DecP == -2)
            {
                // FormatReal always writes a signed four-digit exponent, two characters more than
                // wanted here, so it is asked for two extra columns that are removed below.
                s = FormatReal(r, System.Math.Abs(FieldWidth) + 2, DecP);
                // Pos gives the 1-based position of the E; adding 2 skips the E and the exponent
                // sign, so pos lands on the first exponent digit.
                pos = 2 + Borland.Delphi.Units.System.Pos("E", s);
                // This holds when exactly four exponent digits follow. Example: r 12345 with
                // FieldWidth 15 gives " 1.23450000E+0004", 17 characters with the E at 12, so pos
                // is 14 and 17 minus 14 is 3.
                if ((s?.Length ?? 0) - pos == 3)
                {
                    // When the two high exponent digits are zero they are dropped, so the example
                    // becomes " 1.23450000E+04" at the requested width of 15.
                    if (s[pos - 1] == '0' && s[pos + 1 - 1] == '0')
                    {
                        s = s.Remove(pos - 1, 2);
                    }
                    else
                    {
                        // An exponent of 100 or more in magnitude does not fit in two digits, so
                        // the shortened string is filled entirely with '*'.
                        s = s.Remove(pos - 1, 2);
                        for (pos = 1; pos <= (s?.Length ?? 0); pos++)
                        {
                            SetCharAt(ref s, pos - 1, '*');
                        }
                    }
                }
            }
            else
            {
                s = FormatReal(r, System.Math.Abs(FieldWidth), DecP);
            }

            // Zero padding: each leading space becomes '0', and a minus sign that followed them is
            // moved to the front. Example: -3.5 with FieldWidth -8 and DecP 2 is "   -3.50", then
            // "000-3.50", then "-0003.50". In the -2 case, a non-negative number's sign position
            // is a space, so it also becomes '0'.
            if (FieldWidth < 0)
            {
                pos = 1;
                while (s[pos - 1] == ' ')
                {
                    SetCharAt(ref s, pos - 1, '0');
                    pos++;
                }

                if (pos <= (s?.Length ?? 0) && s[pos - 1] == '-')
                {
                    SetCharAt(ref s, pos - 1, '0');
                    SetCharAt(ref s, 0, '-');
                }
            }

            return s;
        }

        /// <summary>
        /// Returns exactly places hexadecimal digits from the low end of innum, with places clamped
        /// to 1..8, so leading zeros are kept and higher digits are cut off: Hex(255, 4) is "00FF"
        /// and Hex(255, 1) is "F".
        /// </summary>
        internal static string Hex(int innum, byte places)
        {
            ushort count;
            string digits;
            if (places > 8)
            {
                places = 8;
            }

            if (places < 1)
            {
                places = 1;
            }

            digits = "";
            count = places;
            do
            {
                digits = HexDigits[innum & 15] + digits;
                // Shifting as uint brings in zeros from the top, so a negative number shows its
                // two's-complement digits: Hex(-1, 4) is "FFFF".
                innum = (int)((uint)innum >> 4);
                count--;
            }
            while (count != 0);

            return digits;
        }

        /// <summary>
        /// Returns exactly places octal digits from the low end of innum, with places clamped to
        /// 1..11, since 11 octal digits cover all 32 bits; Octal(8, 3) is "010".
        /// </summary>
        internal static string Octal(int innum, byte places)
        {
            ushort count;
            string digits;
            if (places > 11)
            {
                places = 11;
            }

            if (places < 1)
            {
                places = 1;
            }

            digits = "";
            count = places;
            do
            {
                digits = OctDigits[innum & 7] + digits;
                // The unsigned shift feeds in zeros, so negative values print their
                // two's-complement bits in groups of three.
                innum = (int)((uint)innum >> 3);
                count--;
            }
            while (count != 0);

            return digits;
        }

        /// <summary>
        /// Returns exactly places binary digits from the low end of innum, with places clamped to
        /// 1..32; Bin(5, 4) is "0101" and Bin(-1, 3) is "111".
        /// </summary>
        internal static string Bin(int innum, byte places)
        {
            ushort count;
            string digits;
            if (places > 32)
            {
                places = 32;
            }

            if (places < 1)
            {
                places = 1;
            }

            digits = "";
            count = places;
            do
            {
                // Adding 0 or 1 to the code of '0' gives the character '0' or '1'.
                digits = (char)('0' + (innum & 1)) + digits;
                innum = (int)((uint)innum >> 1);
                count--;
            }
            while (count != 0);

            return digits;
        }

        /// <summary>
        /// Called last by the static constructor; its body is empty, so it does nothing.
        /// </summary>
        public static void InitUnit()
        {
        }

        /// <summary>
        /// Parses s as a signed int in the invariant culture, allowing surrounding whitespace and a
        /// leading sign, and sets code to 0 on success or 1 on failure. Null or empty gives 0 with
        /// code 1. Any other failure, including a value beyond the int range, gives int.MaxValue
        /// with code 1, which the exponent checks in ScanFPNum and IsValidDouble treat as over the
        /// 4200 limit.
        /// </summary>
        private static int ValInt(string s, ref int code)
        {
            int value;
            if (string.IsNullOrEmpty(s))
            {
                code = 1;
                return 0;
            }

            if (int.TryParse(s, NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                code = 0;
                return value;
            }

            code = 1;
            return int.MaxValue;
        }

        /// <summary>
        /// Parses s with the Float style in the invariant culture: surrounding whitespace, a
        /// leading sign, a '.' point and an exponent are allowed, but thousands separators are not.
        /// On failure it returns 0 and sets code to 1.
        /// </summary>
        private static double ValDouble(string s, ref int code)
        {
            double value;
            if (double.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value))
            {
                code = 0;
                return value;
            }

            code = 1;
            return 0;
        }

        /// <summary>
        /// Returns value as text padded on the left to width. PadLeft never truncates, so longer
        /// text comes back whole. A decimals value of 0 or more uses fixed notation with that many
        /// decimals and '.' as the separator.
        /// </summary>
        private static string FormatReal(double value, int width, int decimals)
        {
            string s;
            if (decimals >= 0)
            {
                s = value.ToString("F" + decimals, CultureInfo.InvariantCulture);
            }
            else
            {
                // Scientific branch: the sign position, one leading digit, the point, the mantissa
                // digits and a six-character exponent such as E+0004 fill width characters when
                // width minus 9 mantissa digits are used, and at least one is kept for narrow
                // widths. Example: -0.00123 with width 12 gives "-1.230E-0003".
                int digits = width - 9;
                if (digits < 1)
                {
                    digits = 1;
                }

                s = System.Math.Abs(value).ToString("0." + new string('0', digits) + "E+0000", CultureInfo.InvariantCulture);
                // Non-negative values get a leading space in the sign position; strff turns that
                // space into '0' when it zero-pads.
                s = (value < 0 ? "-" : " ") + s;
            }

            return s.PadLeft(width);
        }

        /// <summary>
        /// Replaces one character by copying the string into an array, because strings cannot be
        /// changed in place; the ref parameter passes the new string back to the caller's variable.
        /// An index outside the string throws IndexOutOfRangeException.
        /// </summary>
        private static void SetCharAt(ref string s, int index, char ch)
        {
            char[] chars = s.ToCharArray();
            chars[index] = ch;
            s = new string(chars);
        }
    }
}
