/*
 * Provides static helpers for a progress bar unit: a blend between two TColor values, a
 * fixed-width number formatter with zero padding and exponent trimming, and a message builder that
 * maps two byte arrays through a 256-row lookup table and places a caller's name between the two
 * parts. The static constructor fills the lookup table and both byte arrays, then forces the class
 * constructors of a set of library units to run in a fixed order, and finally calls InitUnit. The
 * runtime runs a static constructor before any static member of the class is used, so
 * GetLightEdMsg always reads tables that are already filled. strff makes every single-character
 * change through SetChar.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;

namespace WelreVex.Units
{
    /// <summary>
    /// Sealed and without instance members, so it serves only as a container for static members and
    /// constants.
    /// </summary>
    public sealed class WelreVex
    {

        /// <summary>
        /// These are C# constants, so their values are copied into any code that uses them at
        /// compile time; after a change, that code must be rebuilt to see the new value.
        /// </summary>
        public const ushort MAXBARCOLORS = 1023;
        public const string GARLETORVersionInfo = "progbar_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;

        /// <summary>
        /// Has 256 rows of two bytes each, so any byte value is a valid row index. GetLightEdMsg
        /// reads only column 0 of each row.
        /// </summary>
        internal static byte[,] CTDcd;
        /// <summary>
        /// GetLightEdMsg reads this array from its 197th element down to its first. Each element is
        /// used as a row index into CTDcd, not as a character.
        /// </summary>
        internal static byte[] LEMsg1;
        /// <summary>
        /// Read the same way as LEMsg1, from its 251st element down to its first, after the
        /// caller's name has been appended.
        /// </summary>
        internal static byte[] LEMsg2;

        /// <summary>
        /// Contains only private field declarations and no code, so its one effect is that this
        /// class's metadata refers to these three types.
        /// </summary>
        private class TypeReferences
        {
            private TColorMapping TColorMapping;
            private TBeforeShowValueEvent TBeforeShowValueEvent;
            private TProgBar TProgBar;
        }

        /// <summary>
        /// Fills the lookup table before the message arrays, so all three are set before any
        /// library unit constructor below runs and before any static method of this class can be
        /// called.
        /// </summary>
        static WelreVex()
        {
            // Sized [256, 2] so that any byte taken from LEMsg1 or LEMsg2 lands inside the first
            // dimension.
            CTDcd = new byte[256, 2];
            CTDcd[0, 0] = 0; CTDcd[0, 1] = 167;
            CTDcd[1, 0] = 80; CTDcd[1, 1] = 33;
            CTDcd[2, 0] = 183; CTDcd[2, 1] = 60;
            CTDcd[3, 0] = 191; CTDcd[3, 1] = 198;
            CTDcd[4, 0] = 254; CTDcd[4, 1] = 167;
            CTDcd[5, 0] = 208; CTDcd[5, 1] = 252;
            CTDcd[6, 0] = 227; CTDcd[6, 1] = 67;
            CTDcd[7, 0] = 200; CTDcd[7, 1] = 37;
            CTDcd[8, 0] = 74; CTDcd[8, 1] = 28;
            CTDcd[9, 0] = 119; CTDcd[9, 1] = 37;
            CTDcd[10, 0] = 243; CTDcd[10, 1] = 233;
            CTDcd[11, 0] = 233; CTDcd[11, 1] = 207;
            CTDcd[12, 0] = 17; CTDcd[12, 1] = 191;
            CTDcd[13, 0] = 30; CTDcd[13, 1] = 234;
            CTDcd[14, 0] = 2; CTDcd[14, 1] = 212;
            CTDcd[15, 0] = 218; CTDcd[15, 1] = 142;
            CTDcd[16, 0] = 172; CTDcd[16, 1] = 11;
            CTDcd[17, 0] = 143; CTDcd[17, 1] = 46;
            CTDcd[18, 0] = 43; CTDcd[18, 1] = 164;
            CTDcd[19, 0] = 138; CTDcd[19, 1] = 24;
            CTDcd[20, 0] = 1; CTDcd[20, 1] = 58;
            CTDcd[21, 0] = 173; CTDcd[21, 1] = 7;
            CTDcd[22, 0] = 142; CTDcd[22, 1] = 99;
            CTDcd[23, 0] = 195; CTDcd[23, 1] = 104;
            CTDcd[24, 0] = 122; CTDcd[24, 1] = 212;
            CTDcd[25, 0] = 117; CTDcd[25, 1] = 74;
            CTDcd[26, 0] = 50; CTDcd[26, 1] = 182;
            CTDcd[27, 0] = 139; CTDcd[27, 1] = 227;
            CTDcd[28, 0] = 98; CTDcd[28, 1] = 138;
            CTDcd[29, 0] = 86; CTDcd[29, 1] = 105;
            CTDcd[30, 0] = 229; CTDcd[30, 1] = 163;
            CTDcd[31, 0] = 29; CTDcd[31, 1] = 103;
            CTDcd[32, 0] = 116; CTDcd[32, 1] = 55;
            CTDcd[33, 0] = 36; CTDcd[33, 1] = 60;
            CTDcd[34, 0] = 239; CTDcd[34, 1] = 238;
            CTDcd[35, 0] = 170; CTDcd[35, 1] = 90;
            CTDcd[36, 0] = 179; CTDcd[36, 1] = 65;
            CTDcd[37, 0] = 109; CTDcd[37, 1] = 147;
            CTDcd[38, 0] = 140; CTDcd[38, 1] = 106;
            CTDcd[39, 0] = 205; CTDcd[39, 1] = 80;
            CTDcd[40, 0] = 154; CTDcd[40, 1] = 196;
            CTDcd[41, 0] = 155; CTDcd[41, 1] = 173;
            CTDcd[42, 0] = 72; CTDcd[42, 1] = 180;
            CTDcd[43, 0] = 127; CTDcd[43, 1] = 253;
            CTDcd[44, 0] = 152; CTDcd[44, 1] = 41;
            CTDcd[45, 0] = 181; CTDcd[45, 1] = 239;
            CTDcd[46, 0] = 75; CTDcd[46, 1] = 52;
            CTDcd[47, 0] = 13; CTDcd[47, 1] = 101;
            CTDcd[48, 0] = 240; CTDcd[48, 1] = 34;
            CTDcd[49, 0] = 211; CTDcd[49, 1] = 119;
            CTDcd[50, 0] = 32; CTDcd[50, 1] = 111;
            CTDcd[51, 0] = 207; CTDcd[51, 1] = 155;
            CTDcd[52, 0] = 78; CTDcd[52, 1] = 47;
            CTDcd[53, 0] = 158; CTDcd[53, 1] = 101;
            CTDcd[54, 0] = 70; CTDcd[54, 1] = 236;
            CTDcd[55, 0] = 219; CTDcd[55, 1] = 111;
            CTDcd[56, 0] = 82; CTDcd[56, 1] = 26;
            CTDcd[57, 0] = 53; CTDcd[57, 1] = 252;
            CTDcd[58, 0] = 56; CTDcd[58, 1] = 63;
            CTDcd[59, 0] = 62; CTDcd[59, 1] = 226;
            CTDcd[60, 0] = 35; CTDcd[60, 1] = 25;
            CTDcd[61, 0] = 31; CTDcd[61, 1] = 242;
            CTDcd[62, 0] = 34; CTDcd[62, 1] = 12;
            CTDcd[63, 0] = 147; CTDcd[63, 1] = 76;
            CTDcd[64, 0] = 121; CTDcd[64, 1] = 123;
            CTDcd[65, 0] = 79; CTDcd[65, 1] = 139;
            CTDcd[66, 0] = 167; CTDcd[66, 1] = 252;
            CTDcd[67, 0] = 178; CTDcd[67, 1] = 115;
            CTDcd[68, 0] = 10; CTDcd[68, 1] = 20;
            CTDcd[69, 0] = 251; CTDcd[69, 1] = 94;
            CTDcd[70, 0] = 7; CTDcd[70, 1] = 9;
            CTDcd[71, 0] = 137; CTDcd[71, 1] = 22;
            CTDcd[72, 0] = 73; CTDcd[72, 1] = 205;
            CTDcd[73, 0] = 42; CTDcd[73, 1] = 219;
            CTDcd[74, 0] = 67; CTDcd[74, 1] = 145;
            CTDcd[75, 0] = 3; CTDcd[75, 1] = 151;
            CTDcd[76, 0] = 224; CTDcd[76, 1] = 11;
            CTDcd[77, 0] = 166; CTDcd[77, 1] = 249;
            CTDcd[78, 0] = 96; CTDcd[78, 1] = 20;
            CTDcd[79, 0] = 65; CTDcd[79, 1] = 215;
            CTDcd[80, 0] = 228; CTDcd[80, 1] = 209;
            CTDcd[81, 0] = 225; CTDcd[81, 1] = 147;
            CTDcd[82, 0] = 235; CTDcd[82, 1] = 156;
            CTDcd[83, 0] = 21; CTDcd[83, 1] = 113;
            CTDcd[84, 0] = 202; CTDcd[84, 1] = 209;
            CTDcd[85, 0] = 133; CTDcd[85, 1] = 107;
            CTDcd[86, 0] = 95; CTDcd[86, 1] = 33;
            CTDcd[87, 0] = 76; CTDcd[87, 1] = 203;
            CTDcd[88, 0] = 14; CTDcd[88, 1] = 209;
            CTDcd[89, 0] = 174; CTDcd[89, 1] = 218;
            CTDcd[90, 0] = 217; CTDcd[90, 1] = 107;
            CTDcd[91, 0] = 203; CTDcd[91, 1] = 207;
            CTDcd[92, 0] = 213; CTDcd[92, 1] = 25;
            CTDcd[93, 0] = 101; CTDcd[93, 1] = 147;
            CTDcd[94, 0] = 9; CTDcd[94, 1] = 76;
            CTDcd[95, 0] = 132; CTDcd[95, 1] = 49;
            CTDcd[96, 0] = 146; CTDcd[96, 1] = 199;
            CTDcd[97, 0] = 189; CTDcd[97, 1] = 10;
            CTDcd[98, 0] = 226; CTDcd[98, 1] = 55;
            CTDcd[99, 0] = 123; CTDcd[99, 1] = 134;
            CTDcd[100, 0] = 157; CTDcd[100, 1] = 69;
            CTDcd[101, 0] = 107; CTDcd[101, 1] = 118;
            CTDcd[102, 0] = 192; CTDcd[102, 1] = 127;
            CTDcd[103, 0] = 201; CTDcd[103, 1] = 180;
            CTDcd[104, 0] = 168; CTDcd[104, 1] = 70;
            CTDcd[105, 0] = 180; CTDcd[105, 1] = 95;
            CTDcd[106, 0] = 8; CTDcd[106, 1] = 198;
            CTDcd[107, 0] = 110; CTDcd[107, 1] = 91;
            CTDcd[108, 0] = 33; CTDcd[108, 1] = 246;
            CTDcd[109, 0] = 58; CTDcd[109, 1] = 64;
            CTDcd[110, 0] = 81; CTDcd[110, 1] = 119;
            CTDcd[111, 0] = 197; CTDcd[111, 1] = 90;
            CTDcd[112, 0] = 237; CTDcd[112, 1] = 68;
            CTDcd[113, 0] = 63; CTDcd[113, 1] = 191;
            CTDcd[114, 0] = 19; CTDcd[114, 1] = 71;
            CTDcd[115, 0] = 128; CTDcd[115, 1] = 127;
            CTDcd[116, 0] = 39; CTDcd[116, 1] = 127;
            CTDcd[117, 0] = 104; CTDcd[117, 1] = 84;
            CTDcd[118, 0] = 24; CTDcd[118, 1] = 13;
            CTDcd[119, 0] = 94; CTDcd[119, 1] = 10;
            CTDcd[120, 0] = 209; CTDcd[120, 1] = 165;
            CTDcd[121, 0] = 186; CTDcd[121, 1] = 151;
            CTDcd[122, 0] = 196; CTDcd[122, 1] = 137;
            CTDcd[123, 0] = 164; CTDcd[123, 1] = 155;
            CTDcd[124, 0] = 55; CTDcd[124, 1] = 24;
            CTDcd[125, 0] = 111; CTDcd[125, 1] = 105;
            CTDcd[126, 0] = 49; CTDcd[126, 1] = 209;
            CTDcd[127, 0] = 185; CTDcd[127, 1] = 159;
            CTDcd[128, 0] = 144; CTDcd[128, 1] = 161;
            CTDcd[129, 0] = 206; CTDcd[129, 1] = 188;
            CTDcd[130, 0] = 250; CTDcd[130, 1] = 132;
            CTDcd[131, 0] = 25; CTDcd[131, 1] = 107;
            CTDcd[132, 0] = 16; CTDcd[132, 1] = 236;
            CTDcd[133, 0] = 92; CTDcd[133, 1] = 185;
            CTDcd[134, 0] = 99; CTDcd[134, 1] = 255;
            CTDcd[135, 0] = 38; CTDcd[135, 1] = 138;
            CTDcd[136, 0] = 83; CTDcd[136, 1] = 243;
            CTDcd[137, 0] = 26; CTDcd[137, 1] = 105;
            CTDcd[138, 0] = 245; CTDcd[138, 1] = 46;
            CTDcd[139, 0] = 175; CTDcd[139, 1] = 236;
            CTDcd[140, 0] = 120; CTDcd[140, 1] = 240;
            CTDcd[141, 0] = 159; CTDcd[141, 1] = 69;
            CTDcd[142, 0] = 232; CTDcd[142, 1] = 183;
            CTDcd[143, 0] = 118; CTDcd[143, 1] = 6;
            CTDcd[144, 0] = 69; CTDcd[144, 1] = 219;
            CTDcd[145, 0] = 247; CTDcd[145, 1] = 63;
            CTDcd[146, 0] = 6; CTDcd[146, 1] = 156;
            CTDcd[147, 0] = 145; CTDcd[147, 1] = 17;
            CTDcd[148, 0] = 188; CTDcd[148, 1] = 140;
            CTDcd[149, 0] = 87; CTDcd[149, 1] = 33;
            CTDcd[150, 0] = 52; CTDcd[150, 1] = 139;
            CTDcd[151, 0] = 176; CTDcd[151, 1] = 224;
            CTDcd[152, 0] = 112; CTDcd[152, 1] = 241;
            CTDcd[153, 0] = 124; CTDcd[153, 1] = 100;
            CTDcd[154, 0] = 236; CTDcd[154, 1] = 125;
            CTDcd[155, 0] = 12; CTDcd[155, 1] = 25;
            CTDcd[156, 0] = 190; CTDcd[156, 1] = 21;
            CTDcd[157, 0] = 244; CTDcd[157, 1] = 212;
            CTDcd[158, 0] = 131; CTDcd[158, 1] = 94;
            CTDcd[159, 0] = 165; CTDcd[159, 1] = 193;
            CTDcd[160, 0] = 177; CTDcd[160, 1] = 196;
            CTDcd[161, 0] = 255; CTDcd[161, 1] = 165;
            CTDcd[162, 0] = 153; CTDcd[162, 1] = 220;
            CTDcd[163, 0] = 89; CTDcd[163, 1] = 94;
            CTDcd[164, 0] = 93; CTDcd[164, 1] = 24;
            CTDcd[165, 0] = 214; CTDcd[165, 1] = 200;
            CTDcd[166, 0] = 97; CTDcd[166, 1] = 145;
            CTDcd[167, 0] = 46; CTDcd[167, 1] = 29;
            CTDcd[168, 0] = 234; CTDcd[168, 1] = 75;
            CTDcd[169, 0] = 193; CTDcd[169, 1] = 175;
            CTDcd[170, 0] = 77; CTDcd[170, 1] = 53;
            CTDcd[171, 0] = 88; CTDcd[171, 1] = 204;
            CTDcd[172, 0] = 68; CTDcd[172, 1] = 116;
            CTDcd[173, 0] = 156; CTDcd[173, 1] = 201;
            CTDcd[174, 0] = 238; CTDcd[174, 1] = 128;
            CTDcd[175, 0] = 51; CTDcd[175, 1] = 155;
            CTDcd[176, 0] = 71; CTDcd[176, 1] = 45;
            CTDcd[177, 0] = 125; CTDcd[177, 1] = 90;
            CTDcd[178, 0] = 231; CTDcd[178, 1] = 224;
            CTDcd[179, 0] = 241; CTDcd[179, 1] = 213;
            CTDcd[180, 0] = 61; CTDcd[180, 1] = 63;
            CTDcd[181, 0] = 28; CTDcd[181, 1] = 148;
            CTDcd[182, 0] = 66; CTDcd[182, 1] = 79;
            CTDcd[183, 0] = 22; CTDcd[183, 1] = 34;
            CTDcd[184, 0] = 59; CTDcd[184, 1] = 200;
            CTDcd[185, 0] = 252; CTDcd[185, 1] = 250;
            CTDcd[186, 0] = 223; CTDcd[186, 1] = 192;
            CTDcd[187, 0] = 40; CTDcd[187, 1] = 255;
            CTDcd[188, 0] = 135; CTDcd[188, 1] = 131;
            CTDcd[189, 0] = 85; CTDcd[189, 1] = 122;
            CTDcd[190, 0] = 108; CTDcd[190, 1] = 10;
            CTDcd[191, 0] = 100; CTDcd[191, 1] = 104;
            CTDcd[192, 0] = 194; CTDcd[192, 1] = 30;
            CTDcd[193, 0] = 54; CTDcd[193, 1] = 205;
            CTDcd[194, 0] = 160; CTDcd[194, 1] = 74;
            CTDcd[195, 0] = 162; CTDcd[195, 1] = 255;
            CTDcd[196, 0] = 23; CTDcd[196, 1] = 202;
            CTDcd[197, 0] = 102; CTDcd[197, 1] = 9;
            CTDcd[198, 0] = 242; CTDcd[198, 1] = 16;
            CTDcd[199, 0] = 161; CTDcd[199, 1] = 21;
            CTDcd[200, 0] = 129; CTDcd[200, 1] = 123;
            CTDcd[201, 0] = 246; CTDcd[201, 1] = 109;
            CTDcd[202, 0] = 90; CTDcd[202, 1] = 222;
            CTDcd[203, 0] = 106; CTDcd[203, 1] = 103;
            CTDcd[204, 0] = 48; CTDcd[204, 1] = 112;
            CTDcd[205, 0] = 44; CTDcd[205, 1] = 210;
            CTDcd[206, 0] = 84; CTDcd[206, 1] = 209;
            CTDcd[207, 0] = 41; CTDcd[207, 1] = 121;
            CTDcd[208, 0] = 20; CTDcd[208, 1] = 0;
            CTDcd[209, 0] = 103; CTDcd[209, 1] = 91;
            CTDcd[210, 0] = 169; CTDcd[210, 1] = 106;
            CTDcd[211, 0] = 204; CTDcd[211, 1] = 220;
            CTDcd[212, 0] = 221; CTDcd[212, 1] = 211;
            CTDcd[213, 0] = 253; CTDcd[213, 1] = 53;
            CTDcd[214, 0] = 126; CTDcd[214, 1] = 221;
            CTDcd[215, 0] = 222; CTDcd[215, 1] = 205;
            CTDcd[216, 0] = 215; CTDcd[216, 1] = 240;
            CTDcd[217, 0] = 18; CTDcd[217, 1] = 150;
            CTDcd[218, 0] = 4; CTDcd[218, 1] = 93;
            CTDcd[219, 0] = 113; CTDcd[219, 1] = 233;
            CTDcd[220, 0] = 60; CTDcd[220, 1] = 77;
            CTDcd[221, 0] = 136; CTDcd[221, 1] = 66;
            CTDcd[222, 0] = 141; CTDcd[222, 1] = 62;
            CTDcd[223, 0] = 130; CTDcd[223, 1] = 7;
            CTDcd[224, 0] = 134; CTDcd[224, 1] = 209;
            CTDcd[225, 0] = 15; CTDcd[225, 1] = 66;
            CTDcd[226, 0] = 11; CTDcd[226, 1] = 241;
            CTDcd[227, 0] = 37; CTDcd[227, 1] = 83;
            CTDcd[228, 0] = 148; CTDcd[228, 1] = 245;
            CTDcd[229, 0] = 171; CTDcd[229, 1] = 165;
            CTDcd[230, 0] = 230; CTDcd[230, 1] = 43;
            CTDcd[231, 0] = 212; CTDcd[231, 1] = 65;
            CTDcd[232, 0] = 151; CTDcd[232, 1] = 97;
            CTDcd[233, 0] = 64; CTDcd[233, 1] = 95;
            CTDcd[234, 0] = 220; CTDcd[234, 1] = 191;
            CTDcd[235, 0] = 187; CTDcd[235, 1] = 9;
            CTDcd[236, 0] = 210; CTDcd[236, 1] = 69;
            CTDcd[237, 0] = 182; CTDcd[237, 1] = 172;
            CTDcd[238, 0] = 150; CTDcd[238, 1] = 255;
            CTDcd[239, 0] = 249; CTDcd[239, 1] = 166;
            CTDcd[240, 0] = 163; CTDcd[240, 1] = 82;
            CTDcd[241, 0] = 184; CTDcd[241, 1] = 145;
            CTDcd[242, 0] = 198; CTDcd[242, 1] = 163;
            CTDcd[243, 0] = 105; CTDcd[243, 1] = 158;
            CTDcd[244, 0] = 199; CTDcd[244, 1] = 120;
            CTDcd[245, 0] = 5; CTDcd[245, 1] = 80;
            CTDcd[246, 0] = 47; CTDcd[246, 1] = 142;
            CTDcd[247, 0] = 57; CTDcd[247, 1] = 253;
            CTDcd[248, 0] = 115; CTDcd[248, 1] = 226;
            CTDcd[249, 0] = 149; CTDcd[249, 1] = 247;
            CTDcd[250, 0] = 91; CTDcd[250, 1] = 244;
            CTDcd[251, 0] = 27; CTDcd[251, 1] = 87;
            CTDcd[252, 0] = 248; CTDcd[252, 1] = 204;
            CTDcd[253, 0] = 45; CTDcd[253, 1] = 89;
            CTDcd[254, 0] = 114; CTDcd[254, 1] = 185;
            CTDcd[255, 0] = 216; CTDcd[255, 1] = 181;
            LEMsg1 = new byte[] { 62, 50, 109, 37, 93, 190, 28, 125, 254, 152, 50, 205, 62, 56, 79, 182, 176, 65, 56, 1, 62, 50, 109, 32, 243, 107, 25, 250, 50, 93, 32, 243, 25, 136, 50, 32, 107, 93, 107, 125, 152, 37, 125, 74, 50, 87, 172, 136, 50, 93, 117, 32, 50, 197, 125, 50, 107, 125, 243, 248, 254, 93, 143, 50, 190, 166, 243, 134, 254, 93, 37, 37, 125, 134, 50, 93, 117, 32, 50, 107, 243, 50, 93, 190, 28, 166, 190, 243, 166, 143, 166, 50, 64, 190, 107, 125, 50, 248, 243, 50, 117, 134, 243, 117, 9, 50, 107, 125, 243, 32, 134, 107, 25, 197, 50, 166, 50, 93, 248, 25, 50, 125, 32, 50, 248, 93, 243, 254, 32, 50, 254, 125, 50, 107, 125, 243, 32, 243, 191, 144, 50, 32, 117, 209, 243, 87, 50, 93, 93, 254, 197, 50, 93, 117, 32, 50, 197, 125, 50, 248, 32, 243, 37, 243, 190, 50, 93, 117, 32, 50, 197, 125, 50, 93, 107, 125, 50, 248, 191, 93, 93, 134, 140, 93, 50, 37, 166, 254, 209, 125, 254, 152, 50, 254, 25, 125, 163 };
            LEMsg2 = new byte[] { 167, 207, 107, 125, 243, 32, 166, 37, 254, 125, 197, 107, 243, 50, 93, 254, 125, 37, 50, 254, 125, 197, 50, 62, 37, 125, 134, 167, 254, 93, 209, 107, 243, 107, 117, 125, 190, 167, 9, 9, 9, 62, 93, 93, 248, 187, 50, 107, 125, 243, 32, 243, 191, 93, 50, 190, 166, 243, 134, 254, 93, 37, 37, 125, 134, 50, 93, 117, 32, 50, 93, 248, 166, 117, 134, 254, 25, 152, 50, 125, 32, 50, 93, 191, 243, 134, 93, 191, 50, 25, 125, 64, 50, 197, 243, 50, 64, 152, 152, 166, 117, 50, 93, 28, 50, 191, 190, 25, 125, 9, 50, 93, 9, 50, 205, 93, 248, 166, 134, 50, 64, 107, 166, 50, 107, 72, 50, 167, 207, 62, 248, 93, 254, 25, 32, 166, 93, 54, 50, 197, 125, 50, 107, 125, 248, 243, 254, 166, 152, 37, 125, 74, 62, 50, 134, 243, 152, 125, 32, 187, 50, 93, 190, 243, 197, 50, 152, 190, 93, 117, 50, 93, 117, 32, 50, 93, 93, 248, 50, 93, 248, 166, 93, 190, 152, 50, 107, 125, 243, 32, 243, 191, 144, 50, 32, 117, 209, 243, 87, 50, 93, 117, 32, 50, 197, 125, 50, 248, 107, 125, 243, 32, 134, 243, 254, 32, 248, 93, 254, 50, 93, 117, 32, 50, 107, 125, 50, 107, 125, 243, 32, 166, 37, 254, 125, 197, 107, 243, 50, 93, 254, 125, 37, 50, 254, 125, 54, 50, 167, 164, 62 };

            // RunClassConstructor makes sure a type's static constructor has run and does nothing
            // if it already has. Listing the units here fixes the order in which they are set up
            // when this unit is first used.
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            // InitUnit is empty, so this call changes nothing now. Any code placed in it would run
            // last, after the tables are filled and every unit above has been initialized.
            InitUnit();
        }

        /// <summary>
        /// Builds the result in three parts. First the characters from LEMsg1 are added in reverse
        /// order, then RName, then the characters from LEMsg2, also in reverse. Each character
        /// comes from CTDcd[b, 0], where b is the stored byte, so the text depends on both arrays
        /// and on column 0 of the table.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            int i;
            string Result = "";
            // Walks i from 197 down to 1 and reads LEMsg1[i - 1], so the last of those 197 bytes
            // supplies the first character. Convert.ToChar turns the table byte into a char with a
            // code from 0 to 255.
            for (i = 197; i >= 1; --i)
                Result += System.Convert.ToChar(CTDcd[LEMsg1[i - 1], 0]);
            // C# string concatenation treats a null RName as empty, so a null name just joins the
            // two parts directly.
            Result += RName;
            // Same reverse walk over the first 251 bytes of LEMsg2. These characters follow RName
            // in the result.
            for (i = 251; i >= 1; --i)
                Result += System.Convert.ToChar(CTDcd[LEMsg2[i - 1], 0]);
            return Result;
        }

        /// <summary>
        /// Blends each 8-bit channel in a straight line from Cl1 toward Cl2 by Level, where 0 gives
        /// Cl1's channels and 1 gives Cl2's. The result always has its top byte cleared.
        /// </summary>
        internal static TColor InterpolateColor(TColor Cl1, TColor Cl2, double Level)
        {
            // Values outside the range are clamped. For example, Level 1.5 becomes 1.0 and returns
            // Cl2's channels, and -0.2 becomes 0.0 and returns Cl1's. Clamping also keeps every
            // blended channel between its two inputs, so the later byte casts cannot wrap.
            if (Level > 1.0)
                Level = 1.0;
            if (Level < 0.0)
                Level = 0.0;
            // Only the low 24 bits of each color are read, as three bytes. Any bits above them in
            // Cl1 or Cl2 are ignored.
            int c1R = ((int)Cl1 & 0xFF0000) >> 16;
            int c1G = ((int)Cl1 & 0xFF00) >> 8;
            int c1B = ((int)Cl1 & 0xFF);
            int c2R = ((int)Cl2 & 0xFF0000) >> 16;
            int c2G = ((int)Cl2 & 0xFF00) >> 8;
            int c2B = ((int)Cl2 & 0xFF);
            // Convert.ToInt32 rounds to the nearest integer, and exact halves go to the even
            // neighbor. For example, blending a channel from 0 to 255 at Level 0.5 gives 127.5,
            // which becomes 128.
            int ColorR = System.Convert.ToInt32(c1R + Level * (c2R - c1R));
            int ColorG = System.Convert.ToInt32(c1G + Level * (c2G - c1G));
            int ColorB = System.Convert.ToInt32(c1B + Level * (c2B - c1B));
            // Windows RGB puts its first argument in the low byte and its third in bits 16 to 23.
            // Passing ColorB first and ColorR third puts each channel back at the bit position it
            // was read from. The final mask keeps 24 bits.
            return (TColor)(int)(Borland.Vcl.Units.Windows.RGB((byte)ColorB, (byte)ColorG, (byte)ColorR) & 0xFFFFFF);
        }

        /// <summary>
        /// Formats r into a field of |FieldWidth| characters with DecP decimals. DecP == -2 selects
        /// exponent form, and a negative FieldWidth turns leading spaces into zeros and keeps a
        /// minus sign at the front.
        /// </summary>
        internal static string strff(double r, int FieldWidth, int DecP)
        {
            string Result;
            int i;
            // In exponent form the field is made two characters wider, to make room for a
            // four-digit exponent. Those two extra characters are removed again below, so the
            // final width is still |FieldWidth|.
            if (DecP == -2)
            {
                Result = Borland.Delphi.Units.System.FloatToStr(r, System.Math.Abs(FieldWidth) + 2, DecP);
                // i points at the first exponent digit after "E" and its sign. Result.Length - i
                // == 3 means four exponent digits are present.
                i = 2 + Borland.Delphi.Units.System.Pos("E", Result);
                if (Result.Length - i == 3)
                {
                    // If the exponent has two leading zeros, they are dropped. For example,
                    // "1.5E+0005" becomes "1.5E+05".
                    if (Result[i - 1] == '0' && Result[i + 1 - 1] == '0')
                        Result = Result.Remove(i - 1, 2);
                    else
                    {
                        // The exponent cannot be shortened to two digits in this case, so the text
                        // is trimmed by two characters anyway to keep the width. Every character
                        // is then overwritten with '*', giving a field of asterisks of the same
                        // length.
                        Result = Result.Remove(i - 1, 2);
                        // Result.Length is re-read on each pass, but SetChar never changes the
                        // length, so every position from first to last is replaced exactly once.
                        for (i = 1; i <= Result.Length; i++)
                            Result = SetChar(Result, i - 1, '*');
                    }
                }
            }
            else
                Result = Borland.Delphi.Units.System.FloatToStr(r, System.Math.Abs(FieldWidth), DecP);
            // A negative FieldWidth asks for zero padding. The width itself was already taken as
            // an absolute value above.
            if (FieldWidth < 0)
            {
                // i counts 1-based positions, and SetChar takes 0-based ones. When the loop ends,
                // i is the position of the first character that is not a space.
                for (i = 1; Result[i - 1] == ' '; i++)
                    Result = SetChar(Result, i - 1, '0');
                // A minus sign left just after the padding is moved to the front. For example, "
                // -12" first becomes "000-12", then its '-' becomes '0' and position 0 becomes
                // '-', giving "-00012". If there was no padding and the text starts with '-', both
                // writes hit position 0 and the text stays the same.
                if ((i <= Result.Length) && (Result[i - 1] == '-'))
                {
                    Result = SetChar(Result, i - 1, '0');
                    Result = SetChar(Result, 0, '-');
                }
            }
            return Result;
        }

        /// <summary>
        /// .NET strings cannot be changed in place, so this copies the characters, replaces the one
        /// at the 0-based index, and returns a new string of the same length. An index outside the
        /// string makes the array write throw.
        /// </summary>
        private static string SetChar(string s, int index, char c)
        {
            char[] chars = s.ToCharArray();
            chars[index] = c;
            return new string(chars);
        }

        /// <summary>
        /// Has an empty body, so the static constructor's call to it and any outside call currently
        /// have no effect.
        /// </summary>
        public static void InitUnit(){}

    }
}
