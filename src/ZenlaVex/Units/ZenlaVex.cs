/*
 * Holds a fixed 256-by-2 byte table and two encoded byte messages, all filled by the static
 * constructor. It builds a text string from them on request. GetLightEdMsg reads each message from
 * its last byte to its first and maps every byte through column 0 of the table. It then turns the
 * mapped byte into a char and passes that to a Borland.Delphi.Units.System helper, joining the
 * caller's name between the two decoded runs. The static constructor fills the table and messages
 * before forcing the referenced units to initialize and calling the empty InitVectorUnit. CLR
 * rules make it finish before any static member is used, so GetLightEdMsg always sees fully
 * populated arrays.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using GARLETOR_math1.Units;
using BelsaRel.Units;

namespace ZenlaVex.Units
{
    /// <summary>
    /// All members are static and the class is sealed, so it serves only as a holder for unit-level
    /// data and routines.
    /// </summary>
    public sealed class ZenlaVex
    {
        /// <summary>
        /// Release identification constants compiled into callers as literals.
        /// </summary>
        public const string GARLETORVersionInfo = "vector_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;
        /// <summary>
        /// 256 rows by 2 columns, so any byte value 0–255 is a valid row index; GetLightEdMsg reads
        /// column 0 only.
        /// </summary>
        internal static byte[,] SubstitutionTable;
        /// <summary>
        /// Encoded byte sequences that GetLightEdMsg turns into text through SubstitutionTable;
        /// they are only readable within this assembly.
        /// </summary>
        internal static byte[] LEMsg1;
        internal static byte[] LEMsg2;

        /// <summary>
        /// Fills SubstitutionTable, LEMsg1 and LEMsg2, then initializes the referenced units and
        /// finally calls InitVectorUnit. The data arrays are assigned before any other unit's
        /// static constructor runs, so that code can already see them populated.
        /// </summary>
        static ZenlaVex()
        {
            // Initialize class constants.
            byte[,] CTDcd1 = new byte[256, 2];
            // Every one of the 256 rows gets both of its columns set explicitly, one row per pair
            // of lines, so no entry keeps the default zero by omission. An entry may still be zero
            // because of the value written to it. Editing a value here changes how every message
            // byte with that row index is decoded.
            CTDcd1[0, 0] = 0;
            CTDcd1[0, 1] = 247;
            CTDcd1[1, 0] = 215;
            CTDcd1[1, 1] = 157;
            CTDcd1[2, 0] = 177;
            CTDcd1[2, 1] = 154;
            CTDcd1[3, 0] = 248;
            CTDcd1[3, 1] = 80;
            CTDcd1[4, 0] = 198;
            CTDcd1[4, 1] = 13;
            CTDcd1[5, 0] = 147;
            CTDcd1[5, 1] = 7;
            CTDcd1[6, 0] = 206;
            CTDcd1[6, 1] = 28;
            CTDcd1[7, 0] = 44;
            CTDcd1[7, 1] = 208;
            CTDcd1[8, 0] = 98;
            CTDcd1[8, 1] = 140;
            CTDcd1[9, 0] = 133;
            CTDcd1[9, 1] = 26;
            CTDcd1[10, 0] = 168;
            CTDcd1[10, 1] = 234;
            CTDcd1[11, 0] = 205;
            CTDcd1[11, 1] = 247;
            CTDcd1[12, 0] = 11;
            CTDcd1[12, 1] = 199;
            CTDcd1[13, 0] = 103;
            CTDcd1[13, 1] = 220;
            CTDcd1[14, 0] = 211;
            CTDcd1[14, 1] = 169;
            CTDcd1[15, 0] = 154;
            CTDcd1[15, 1] = 101;
            CTDcd1[16, 0] = 249;
            CTDcd1[16, 1] = 174;
            CTDcd1[17, 0] = 46;
            CTDcd1[17, 1] = 151;
            CTDcd1[18, 0] = 157;
            CTDcd1[18, 1] = 179;
            CTDcd1[19, 0] = 1;
            CTDcd1[19, 1] = 251;
            CTDcd1[20, 0] = 99;
            CTDcd1[20, 1] = 26;
            CTDcd1[21, 0] = 197;
            CTDcd1[21, 1] = 159;
            CTDcd1[22, 0] = 111;
            CTDcd1[22, 1] = 209;
            CTDcd1[23, 0] = 139;
            CTDcd1[23, 1] = 61;
            CTDcd1[24, 0] = 69;
            CTDcd1[24, 1] = 53;
            CTDcd1[25, 0] = 23;
            CTDcd1[25, 1] = 125;
            CTDcd1[26, 0] = 200;
            CTDcd1[26, 1] = 15;
            CTDcd1[27, 0] = 60;
            CTDcd1[27, 1] = 21;
            CTDcd1[28, 0] = 220;
            CTDcd1[28, 1] = 190;
            CTDcd1[29, 0] = 199;
            CTDcd1[29, 1] = 128;
            CTDcd1[30, 0] = 107;
            CTDcd1[30, 1] = 140;
            CTDcd1[31, 0] = 141;
            CTDcd1[31, 1] = 151;
            CTDcd1[32, 0] = 131;
            CTDcd1[32, 1] = 66;
            CTDcd1[33, 0] = 238;
            CTDcd1[33, 1] = 246;
            CTDcd1[34, 0] = 43;
            CTDcd1[34, 1] = 115;
            CTDcd1[35, 0] = 201;
            CTDcd1[35, 1] = 152;
            CTDcd1[36, 0] = 18;
            CTDcd1[36, 1] = 132;
            CTDcd1[37, 0] = 7;
            CTDcd1[37, 1] = 128;
            CTDcd1[38, 0] = 213;
            CTDcd1[38, 1] = 145;
            CTDcd1[39, 0] = 170;
            CTDcd1[39, 1] = 60;
            CTDcd1[40, 0] = 13;
            CTDcd1[40, 1] = 181;
            CTDcd1[41, 0] = 116;
            CTDcd1[41, 1] = 61;
            CTDcd1[42, 0] = 22;
            CTDcd1[42, 1] = 41;
            CTDcd1[43, 0] = 251;
            CTDcd1[43, 1] = 211;
            CTDcd1[44, 0] = 176;
            CTDcd1[44, 1] = 54;
            CTDcd1[45, 0] = 244;
            CTDcd1[45, 1] = 208;
            CTDcd1[46, 0] = 24;
            CTDcd1[46, 1] = 250;
            CTDcd1[47, 0] = 118;
            CTDcd1[47, 1] = 164;
            CTDcd1[48, 0] = 108;
            CTDcd1[48, 1] = 245;
            CTDcd1[49, 0] = 75;
            CTDcd1[49, 1] = 117;
            CTDcd1[50, 0] = 45;
            CTDcd1[50, 1] = 156;
            CTDcd1[51, 0] = 145;
            CTDcd1[51, 1] = 127;
            CTDcd1[52, 0] = 91;
            CTDcd1[52, 1] = 194;
            CTDcd1[53, 0] = 161;
            CTDcd1[53, 1] = 168;
            CTDcd1[54, 0] = 72;
            CTDcd1[54, 1] = 175;
            CTDcd1[55, 0] = 83;
            CTDcd1[55, 1] = 50;
            CTDcd1[56, 0] = 187;
            CTDcd1[56, 1] = 2;
            CTDcd1[57, 0] = 58;
            CTDcd1[57, 1] = 20;
            CTDcd1[58, 0] = 81;
            CTDcd1[58, 1] = 109;
            CTDcd1[59, 0] = 174;
            CTDcd1[59, 1] = 64;
            CTDcd1[60, 0] = 172;
            CTDcd1[60, 1] = 187;
            CTDcd1[61, 0] = 192;
            CTDcd1[61, 1] = 198;
            CTDcd1[62, 0] = 26;
            CTDcd1[62, 1] = 173;
            CTDcd1[63, 0] = 239;
            CTDcd1[63, 1] = 119;
            CTDcd1[64, 0] = 178;
            CTDcd1[64, 1] = 220;
            CTDcd1[65, 0] = 184;
            CTDcd1[65, 1] = 228;
            CTDcd1[66, 0] = 186;
            CTDcd1[66, 1] = 97;
            CTDcd1[67, 0] = 122;
            CTDcd1[67, 1] = 53;
            CTDcd1[68, 0] = 165;
            CTDcd1[68, 1] = 39;
            CTDcd1[69, 0] = 79;
            CTDcd1[69, 1] = 104;
            CTDcd1[70, 0] = 225;
            CTDcd1[70, 1] = 23;
            CTDcd1[71, 0] = 130;
            CTDcd1[71, 1] = 141;
            CTDcd1[72, 0] = 93;
            CTDcd1[72, 1] = 58;
            CTDcd1[73, 0] = 15;
            CTDcd1[73, 1] = 136;
            CTDcd1[74, 0] = 95;
            CTDcd1[74, 1] = 22;
            CTDcd1[75, 0] = 221;
            CTDcd1[75, 1] = 147;
            CTDcd1[76, 0] = 167;
            CTDcd1[76, 1] = 149;
            CTDcd1[77, 0] = 2;
            CTDcd1[77, 1] = 229;
            CTDcd1[78, 0] = 235;
            CTDcd1[78, 1] = 19;
            CTDcd1[79, 0] = 63;
            CTDcd1[79, 1] = 123;
            CTDcd1[80, 0] = 102;
            CTDcd1[80, 1] = 141;
            CTDcd1[81, 0] = 146;
            CTDcd1[81, 1] = 156;
            CTDcd1[82, 0] = 179;
            CTDcd1[82, 1] = 146;
            CTDcd1[83, 0] = 164;
            CTDcd1[83, 1] = 91;
            CTDcd1[84, 0] = 148;
            CTDcd1[84, 1] = 148;
            CTDcd1[85, 0] = 230;
            CTDcd1[85, 1] = 208;
            CTDcd1[86, 0] = 115;
            CTDcd1[86, 1] = 129;
            CTDcd1[87, 0] = 105;
            CTDcd1[87, 1] = 178;
            CTDcd1[88, 0] = 181;
            CTDcd1[88, 1] = 86;
            CTDcd1[89, 0] = 50;
            CTDcd1[89, 1] = 93;
            CTDcd1[90, 0] = 100;
            CTDcd1[90, 1] = 151;
            CTDcd1[91, 0] = 246;
            CTDcd1[91, 1] = 20;
            CTDcd1[92, 0] = 195;
            CTDcd1[92, 1] = 108;
            CTDcd1[93, 0] = 237;
            CTDcd1[93, 1] = 171;
            CTDcd1[94, 0] = 5;
            CTDcd1[94, 1] = 123;
            CTDcd1[95, 0] = 6;
            CTDcd1[95, 1] = 141;
            CTDcd1[96, 0] = 250;
            CTDcd1[96, 1] = 205;
            CTDcd1[97, 0] = 218;
            CTDcd1[97, 1] = 233;
            CTDcd1[98, 0] = 78;
            CTDcd1[98, 1] = 208;
            CTDcd1[99, 0] = 104;
            CTDcd1[99, 1] = 158;
            CTDcd1[100, 0] = 134;
            CTDcd1[100, 1] = 42;
            CTDcd1[101, 0] = 124;
            CTDcd1[101, 1] = 40;
            CTDcd1[102, 0] = 53;
            CTDcd1[102, 1] = 162;
            CTDcd1[103, 0] = 20;
            CTDcd1[103, 1] = 239;
            CTDcd1[104, 0] = 171;
            CTDcd1[104, 1] = 214;
            CTDcd1[105, 0] = 245;
            CTDcd1[105, 1] = 6;
            CTDcd1[106, 0] = 37;
            CTDcd1[106, 1] = 201;
            CTDcd1[107, 0] = 166;
            CTDcd1[107, 1] = 16;
            CTDcd1[108, 0] = 158;
            CTDcd1[108, 1] = 255;
            CTDcd1[109, 0] = 29;
            CTDcd1[109, 1] = 255;
            CTDcd1[110, 0] = 125;
            CTDcd1[110, 1] = 71;
            CTDcd1[111, 0] = 84;
            CTDcd1[111, 1] = 231;
            CTDcd1[112, 0] = 229;
            CTDcd1[112, 1] = 69;
            CTDcd1[113, 0] = 214;
            CTDcd1[113, 1] = 128;
            CTDcd1[114, 0] = 240;
            CTDcd1[114, 1] = 186;
            CTDcd1[115, 0] = 216;
            CTDcd1[115, 1] = 167;
            CTDcd1[116, 0] = 152;
            CTDcd1[116, 1] = 242;
            CTDcd1[117, 0] = 144;
            CTDcd1[117, 1] = 84;
            CTDcd1[118, 0] = 42;
            CTDcd1[118, 1] = 88;
            CTDcd1[119, 0] = 193;
            CTDcd1[119, 1] = 106;
            CTDcd1[120, 0] = 80;
            CTDcd1[120, 1] = 117;
            CTDcd1[121, 0] = 106;
            CTDcd1[121, 1] = 20;
            CTDcd1[122, 0] = 61;
            CTDcd1[122, 1] = 30;
            CTDcd1[123, 0] = 160;
            CTDcd1[123, 1] = 201;
            CTDcd1[124, 0] = 143;
            CTDcd1[124, 1] = 212;
            CTDcd1[125, 0] = 49;
            CTDcd1[125, 1] = 164;
            CTDcd1[126, 0] = 194;
            CTDcd1[126, 1] = 32;
            CTDcd1[127, 0] = 86;
            CTDcd1[127, 1] = 23;
            CTDcd1[128, 0] = 62;
            CTDcd1[128, 1] = 46;
            CTDcd1[129, 0] = 138;
            CTDcd1[129, 1] = 235;
            CTDcd1[130, 0] = 233;
            CTDcd1[130, 1] = 31;
            CTDcd1[131, 0] = 90;
            CTDcd1[131, 1] = 14;
            CTDcd1[132, 0] = 71;
            CTDcd1[132, 1] = 151;
            CTDcd1[133, 0] = 163;
            CTDcd1[133, 1] = 79;
            CTDcd1[134, 0] = 175;
            CTDcd1[134, 1] = 221;
            CTDcd1[135, 0] = 112;
            CTDcd1[135, 1] = 18;
            CTDcd1[136, 0] = 137;
            CTDcd1[136, 1] = 216;
            CTDcd1[137, 0] = 110;
            CTDcd1[137, 1] = 167;
            CTDcd1[138, 0] = 232;
            CTDcd1[138, 1] = 206;
            CTDcd1[139, 0] = 34;
            CTDcd1[139, 1] = 101;
            CTDcd1[140, 0] = 67;
            CTDcd1[140, 1] = 228;
            CTDcd1[141, 0] = 135;
            CTDcd1[141, 1] = 166;
            CTDcd1[142, 0] = 51;
            CTDcd1[142, 1] = 30;
            CTDcd1[143, 0] = 4;
            CTDcd1[143, 1] = 233;
            CTDcd1[144, 0] = 219;
            CTDcd1[144, 1] = 3;
            CTDcd1[145, 0] = 41;
            CTDcd1[145, 1] = 251;
            CTDcd1[146, 0] = 127;
            CTDcd1[146, 1] = 45;
            CTDcd1[147, 0] = 8;
            CTDcd1[147, 1] = 67;
            CTDcd1[148, 0] = 155;
            CTDcd1[148, 1] = 14;
            CTDcd1[149, 0] = 114;
            CTDcd1[149, 1] = 148;
            CTDcd1[150, 0] = 54;
            CTDcd1[150, 1] = 247;
            CTDcd1[151, 0] = 151;
            CTDcd1[151, 1] = 141;
            CTDcd1[152, 0] = 87;
            CTDcd1[152, 1] = 59;
            CTDcd1[153, 0] = 204;
            CTDcd1[153, 1] = 219;
            CTDcd1[154, 0] = 247;
            CTDcd1[154, 1] = 9;
            CTDcd1[155, 0] = 183;
            CTDcd1[155, 1] = 223;
            CTDcd1[156, 0] = 159;
            CTDcd1[156, 1] = 77;
            CTDcd1[157, 0] = 74;
            CTDcd1[157, 1] = 204;
            CTDcd1[158, 0] = 254;
            CTDcd1[158, 1] = 255;
            CTDcd1[159, 0] = 189;
            CTDcd1[159, 1] = 89;
            CTDcd1[160, 0] = 36;
            CTDcd1[160, 1] = 47;
            CTDcd1[161, 0] = 21;
            CTDcd1[161, 1] = 53;
            CTDcd1[162, 0] = 101;
            CTDcd1[162, 1] = 162;
            CTDcd1[163, 0] = 92;
            CTDcd1[163, 1] = 133;
            CTDcd1[164, 0] = 212;
            CTDcd1[164, 1] = 75;
            CTDcd1[165, 0] = 33;
            CTDcd1[165, 1] = 145;
            CTDcd1[166, 0] = 48;
            CTDcd1[166, 1] = 37;
            CTDcd1[167, 0] = 70;
            CTDcd1[167, 1] = 42;
            CTDcd1[168, 0] = 94;
            CTDcd1[168, 1] = 36;
            CTDcd1[169, 0] = 119;
            CTDcd1[169, 1] = 61;
            CTDcd1[170, 0] = 12;
            CTDcd1[170, 1] = 37;
            CTDcd1[171, 0] = 182;
            CTDcd1[171, 1] = 245;
            CTDcd1[172, 0] = 9;
            CTDcd1[172, 1] = 3;
            CTDcd1[173, 0] = 52;
            CTDcd1[173, 1] = 6;
            CTDcd1[174, 0] = 227;
            CTDcd1[174, 1] = 82;
            CTDcd1[175, 0] = 25;
            CTDcd1[175, 1] = 134;
            CTDcd1[176, 0] = 47;
            CTDcd1[176, 1] = 191;
            CTDcd1[177, 0] = 223;
            CTDcd1[177, 1] = 71;
            CTDcd1[178, 0] = 202;
            CTDcd1[178, 1] = 249;
            CTDcd1[179, 0] = 255;
            CTDcd1[179, 1] = 207;
            CTDcd1[180, 0] = 121;
            CTDcd1[180, 1] = 239;
            CTDcd1[181, 0] = 228;
            CTDcd1[181, 1] = 21;
            CTDcd1[182, 0] = 28;
            CTDcd1[182, 1] = 213;
            CTDcd1[183, 0] = 209;
            CTDcd1[183, 1] = 209;
            CTDcd1[184, 0] = 156;
            CTDcd1[184, 1] = 20;
            CTDcd1[185, 0] = 242;
            CTDcd1[185, 1] = 54;
            CTDcd1[186, 0] = 207;
            CTDcd1[186, 1] = 209;
            CTDcd1[187, 0] = 85;
            CTDcd1[187, 1] = 25;
            CTDcd1[188, 0] = 31;
            CTDcd1[188, 1] = 130;
            CTDcd1[189, 0] = 191;
            CTDcd1[189, 1] = 223;
            CTDcd1[190, 0] = 236;
            CTDcd1[190, 1] = 171;
            CTDcd1[191, 0] = 162;
            CTDcd1[191, 1] = 155;
            CTDcd1[192, 0] = 153;
            CTDcd1[192, 1] = 18;
            CTDcd1[193, 0] = 27;
            CTDcd1[193, 1] = 116;
            CTDcd1[194, 0] = 208;
            CTDcd1[194, 1] = 158;
            CTDcd1[195, 0] = 39;
            CTDcd1[195, 1] = 199;
            CTDcd1[196, 0] = 64;
            CTDcd1[196, 1] = 248;
            CTDcd1[197, 0] = 35;
            CTDcd1[197, 1] = 195;
            CTDcd1[198, 0] = 173;
            CTDcd1[198, 1] = 141;
            CTDcd1[199, 0] = 56;
            CTDcd1[199, 1] = 240;
            CTDcd1[200, 0] = 120;
            CTDcd1[200, 1] = 51;
            CTDcd1[201, 0] = 136;
            CTDcd1[201, 1] = 127;
            CTDcd1[202, 0] = 3;
            CTDcd1[202, 1] = 66;
            CTDcd1[203, 0] = 117;
            CTDcd1[203, 1] = 98;
            CTDcd1[204, 0] = 38;
            CTDcd1[204, 1] = 118;
            CTDcd1[205, 0] = 188;
            CTDcd1[205, 1] = 238;
            CTDcd1[206, 0] = 150;
            CTDcd1[206, 1] = 209;
            CTDcd1[207, 0] = 180;
            CTDcd1[207, 1] = 198;
            CTDcd1[208, 0] = 210;
            CTDcd1[208, 1] = 135;
            CTDcd1[209, 0] = 169;
            CTDcd1[209, 1] = 6;
            CTDcd1[210, 0] = 73;
            CTDcd1[210, 1] = 29;
            CTDcd1[211, 0] = 40;
            CTDcd1[211, 1] = 177;
            CTDcd1[212, 0] = 231;
            CTDcd1[212, 1] = 113;
            CTDcd1[213, 0] = 82;
            CTDcd1[213, 1] = 128;
            CTDcd1[214, 0] = 96;
            CTDcd1[214, 1] = 30;
            CTDcd1[215, 0] = 14;
            CTDcd1[215, 1] = 112;
            CTDcd1[216, 0] = 10;
            CTDcd1[216, 1] = 3;
            CTDcd1[217, 0] = 16;
            CTDcd1[217, 1] = 143;
            CTDcd1[218, 0] = 30;
            CTDcd1[218, 1] = 101;
            CTDcd1[219, 0] = 59;
            CTDcd1[219, 1] = 124;
            CTDcd1[220, 0] = 234;
            CTDcd1[220, 1] = 115;
            CTDcd1[221, 0] = 203;
            CTDcd1[221, 1] = 64;
            CTDcd1[222, 0] = 243;
            CTDcd1[222, 1] = 237;
            CTDcd1[223, 0] = 128;
            CTDcd1[223, 1] = 38;
            CTDcd1[224, 0] = 224;
            CTDcd1[224, 1] = 46;
            CTDcd1[225, 0] = 185;
            CTDcd1[225, 1] = 187;
            CTDcd1[226, 0] = 89;
            CTDcd1[226, 1] = 80;
            CTDcd1[227, 0] = 253;
            CTDcd1[227, 1] = 91;
            CTDcd1[228, 0] = 132;
            CTDcd1[228, 1] = 35;
            CTDcd1[229, 0] = 32;
            CTDcd1[229, 1] = 225;
            CTDcd1[230, 0] = 113;
            CTDcd1[230, 1] = 216;
            CTDcd1[231, 0] = 142;
            CTDcd1[231, 1] = 159;
            CTDcd1[232, 0] = 126;
            CTDcd1[232, 1] = 16;
            CTDcd1[233, 0] = 65;
            CTDcd1[233, 1] = 10;
            CTDcd1[234, 0] = 252;
            CTDcd1[234, 1] = 14;
            CTDcd1[235, 0] = 66;
            CTDcd1[235, 1] = 150;
            CTDcd1[236, 0] = 190;
            CTDcd1[236, 1] = 164;
            CTDcd1[237, 0] = 196;
            CTDcd1[237, 1] = 209;
            CTDcd1[238, 0] = 149;
            CTDcd1[238, 1] = 189;
            CTDcd1[239, 0] = 19;
            CTDcd1[239, 1] = 184;
            CTDcd1[240, 0] = 97;
            CTDcd1[240, 1] = 123;
            CTDcd1[241, 0] = 140;
            CTDcd1[241, 1] = 58;
            CTDcd1[242, 0] = 57;
            CTDcd1[242, 1] = 144;
            CTDcd1[243, 0] = 109;
            CTDcd1[243, 1] = 18;
            CTDcd1[244, 0] = 17;
            CTDcd1[244, 1] = 68;
            CTDcd1[245, 0] = 129;
            CTDcd1[245, 1] = 161;
            CTDcd1[246, 0] = 68;
            CTDcd1[246, 1] = 178;
            CTDcd1[247, 0] = 241;
            CTDcd1[247, 1] = 39;
            CTDcd1[248, 0] = 226;
            CTDcd1[248, 1] = 158;
            CTDcd1[249, 0] = 88;
            CTDcd1[249, 1] = 51;
            CTDcd1[250, 0] = 76;
            CTDcd1[250, 1] = 39;
            CTDcd1[251, 0] = 55;
            CTDcd1[251, 1] = 83;
            CTDcd1[252, 0] = 222;
            CTDcd1[252, 1] = 118;
            CTDcd1[253, 0] = 217;
            CTDcd1[253, 1] = 245;
            CTDcd1[254, 0] = 123;
            CTDcd1[254, 1] = 194;
            CTDcd1[255, 0] = 77;
            CTDcd1[255, 1] = 74;
            // Published only after every row is written, so the field never refers to a partly
            // filled table.
            SubstitutionTable = CTDcd1;
            // The message bytes are used as row indices into SubstitutionTable; GetLightEdMsg
            // reads positions 195 down to 0 of this array.
            byte[] LEMsg11 = new byte[] { 139, 229, 57, 243, 162, 48, 8, 22, 149, 135, 229, 7, 139, 213, 69, 111, 140, 24, 127, 139, 229, 57, 41, 87, 137, 203, 52, 229, 162, 41, 87, 203, 55, 229, 41, 137, 162, 137, 22, 135, 243, 22, 140, 229, 250, 246, 55, 229, 162, 99, 41, 229, 80, 22, 229, 137, 22, 87, 86, 149, 162, 47, 229, 48, 240, 87, 20, 149, 162, 243, 243, 22, 20, 229, 162, 99, 41, 229, 137, 87, 229, 162, 48, 8, 240, 48, 87, 240, 47, 240, 229, 180, 48, 137, 22, 229, 86, 87, 229, 99, 20, 87, 99, 169, 229, 137, 22, 87, 41, 20, 137, 203, 80, 229, 240, 229, 162, 86, 203, 229, 22, 41, 229, 86, 162, 87, 149, 41, 229, 149, 22, 229, 137, 22, 87, 41, 87, 90, 24, 229, 41, 99, 13, 87, 250, 229, 162, 162, 149, 80, 229, 162, 99, 41, 229, 80, 22, 229, 86, 41, 87, 243, 87, 48, 229, 162, 99, 41, 229, 80, 22, 229, 162, 137, 22, 229, 86, 90, 162, 162, 20, 200, 162, 229, 243, 240, 149, 13, 22, 149, 135, 229, 149, 203, 22, 226 };
            // The local array is assigned to the field without being copied, so the field and the
            // local name the same array.
            LEMsg1 = LEMsg11;
            // GetLightEdMsg reads positions 250 down to 0 of this array, so it must hold at least
            // 251 bytes.
            byte[] LEMsg21 = new byte[] { 17, 145, 137, 22, 87, 41, 240, 243, 149, 22, 80, 137, 87, 229, 162, 149, 22, 243, 229, 149, 22, 80, 229, 139, 243, 22, 20, 17, 149, 162, 13, 137, 87, 137, 99, 22, 48, 17, 169, 169, 169, 139, 162, 162, 86, 211, 229, 137, 22, 87, 41, 87, 90, 162, 229, 48, 240, 87, 20, 149, 162, 243, 243, 22, 20, 229, 162, 99, 41, 229, 162, 86, 240, 99, 20, 149, 203, 135, 229, 22, 41, 229, 162, 90, 87, 20, 162, 90, 229, 203, 22, 180, 229, 80, 87, 229, 180, 135, 135, 240, 99, 229, 162, 8, 229, 90, 48, 203, 22, 169, 229, 162, 169, 229, 7, 162, 86, 240, 20, 229, 180, 137, 240, 229, 137, 210, 229, 17, 145, 139, 86, 162, 149, 203, 41, 240, 162, 167, 229, 80, 22, 229, 137, 22, 86, 87, 149, 240, 135, 243, 22, 140, 139, 229, 20, 87, 135, 22, 41, 211, 229, 162, 48, 87, 80, 229, 135, 48, 162, 99, 229, 162, 99, 41, 229, 162, 162, 86, 229, 162, 86, 240, 162, 48, 135, 229, 137, 22, 87, 41, 87, 90, 24, 229, 41, 99, 13, 87, 250, 229, 162, 99, 41, 229, 80, 22, 229, 86, 137, 22, 87, 41, 20, 87, 149, 41, 86, 162, 149, 229, 162, 99, 41, 229, 137, 22, 229, 137, 22, 87, 41, 240, 243, 149, 22, 80, 137, 87, 229, 162, 149, 22, 243, 229, 149, 22, 167, 229, 17, 72, 139 };
            // Set before the unit initializations below, like LEMsg1, so code running inside those
            // static constructors already sees it.
            LEMsg2 = LEMsg21;
            // Ensure referenced units are initialized.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            // Forces each listed unit's static constructor to run now, in this order, if it has
            // not run yet; a unit whose constructor already ran is not run again.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            // Runs the GARLETOR_math1 unit's initialization before InitVectorUnit, so that unit's
            // static state exists when vector setup happens.
            RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_math1.Units.GARLETOR_math1).TypeHandle);
            // Runs last, after all data and referenced units are initialized.
            InitVectorUnit();
        }

        /// <summary>
        /// Builds the string in three parts: the decoded LEMsg1, then RName, then the decoded
        /// LEMsg2. Each decoded part reads its array from the highest index down to 0. Each byte is
        /// looked up in SubstitutionTable column 0, the looked-up byte is cast to a char (code
        /// point 0–255), and that char goes through __n52585a4b315c98648166f32b, whose result is
        /// appended. A null RName adds nothing, because C# string concatenation treats null as
        /// empty.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            int I;
            string S;
            // Starts empty so the first appended character begins the result.
            S = "";
            // The counter runs from 196 down to 1 and is used as I-1, so array positions 195
            // through 0 are read; the first character appended comes from the last of those
            // positions.
            I = 196;
            do
            {
                // The message byte selects the table row and column 0 gives the substituted byte.
                // Because every byte value is a valid row, the lookup cannot leave the table, but
                // LEMsg1 must have at least 196 entries or the first read throws
                // IndexOutOfRangeException.
                S = S + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)SubstitutionTable[LEMsg1[I-1],0]);
                // Decrements after the read, so the loop ends after position 0 is consumed;
                // do-while means the body runs at least once, which is safe only because the start
                // value is nonzero.
                I = I + -1;
            }
            while (I != 0);
            // The caller's text sits between the two decoded runs unchanged and unencoded.
            S = S + RName;
            // Same scheme as the first loop with a count of 251, reading LEMsg2 positions 250
            // through 0.
            I = 251;
            do
            {
                // Same column-0 substitution as for LEMsg1; LEMsg2 must hold at least 251 bytes.
                S = S + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b((char)SubstitutionTable[LEMsg2[I-1],0]);
                I = I + -1;
            }     
            while (I != 0);
            // The result length is 196 + 251 characters plus the length of RName, provided the
            // helper yields one character per call.
            return S;
        }

        /// <summary>
        /// Called once by the static constructor as its final step; the body is empty, so the call
        /// currently performs no work.
        /// </summary>
        public static void InitVectorUnit()
        {
        }


    }
}
