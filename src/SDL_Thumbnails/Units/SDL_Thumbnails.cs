/*
 * Builds a text message for the SDL_Thumbnails unit out of byte tables, and starts a set of other
 * units when the type is first used. The static constructor fills the lookup table CTDcd and the
 * byte arrays LEMsg1 and LEMsg2. It then forces the type initializers of the listed units to run,
 * and finally calls InitUnit. GetLightEdMsg reads that shared state: it maps each byte of LEMsg1,
 * then LEMsg2, through CTDcd in reverse order, with the caller's RName placed between the two
 * parts. Because the tables are filled in the static constructor, any call to GetLightEdMsg is
 * guaranteed to see them populated.
 */
namespace SDL_Thumbnails.Units
{
	/// <summary>
	/// Sealed and made only of static and const members, so it acts as a holder for unit-level
	/// state rather than something callers create instances of.
	/// </summary>
	public sealed class SDL_Thumbnails
	{
		
		/// <summary>
		/// A const string is copied into every assembly that reads it at compile time, so changing
		/// it only takes effect in code that is rebuilt.
		/// </summary>
		public const string SDLVersionInfo = "thumbnails_r900_lighted";
		/// <summary>
		/// Also const, so uses of it can be resolved when the code is compiled instead of being
		/// read at run time.
		/// </summary>
		public const bool IsLightEd = true;
		/// <summary>
		/// A ushort holds 0 to 65535, so this value fits with plenty of room.
		/// </summary>
		public const ushort Release = 900;
		/// <summary>
		/// Lookup table with 256 rows of 2 columns, assigned once by the static constructor.
		/// GetLightEdMsg indexes it by a message byte and reads column 0, so every byte value 0 to
		/// 255 has a valid row.
		/// </summary>
		internal static byte[,] CTDcd;
		/// <summary>
		/// Holds the bytes for the part of the message before RName. GetLightEdMsg reads its first
		/// 200 entries, so it must hold at least that many.
		/// </summary>
		internal static byte[] LEMsg1;
		/// <summary>
		/// Holds the bytes for the part of the message after RName. GetLightEdMsg reads its first
		/// 251 entries, so it must hold at least that many.
		/// </summary>
		internal static byte[] LEMsg2;
		
		/// <summary>
		/// Runs once per AppDomain, before the first use of any member that is not const. The
		/// tables are filled first, then the dependent units are started, then InitUnit is called.
		/// </summary>
		static SDL_Thumbnails()
		{
			// Built in a local and only assigned to CTDcd once all 512 cells are set, so the field
			// never holds a partly filled table.
			byte[,] stc1 = new byte[256,2];
			stc1[0,0] = 0;
			stc1[0,1] = 36;
			stc1[1,0] = 105;
			stc1[1,1] = 196;
			stc1[2,0] = 226;
			stc1[2,1] = 156;
			stc1[3,0] = 159;
			stc1[3,1] = 167;
			stc1[4,0] = 153;
			stc1[4,1] = 199;
			stc1[5,0] = 102;
			stc1[5,1] = 198;
			stc1[6,0] = 15;
			stc1[6,1] = 2;
			stc1[7,0] = 212;
			stc1[7,1] = 166;
			stc1[8,0] = 165;
			stc1[8,1] = 195;
			stc1[9,0] = 48;
			stc1[9,1] = 217;
			stc1[10,0] = 6;
			stc1[10,1] = 221;
			stc1[11,0] = 21;
			stc1[11,1] = 34;
			stc1[12,0] = 63;
			stc1[12,1] = 36;
			stc1[13,0] = 175;
			stc1[13,1] = 29;
			stc1[14,0] = 109;
			stc1[14,1] = 30;
			stc1[15,0] = 125;
			stc1[15,1] = 57;
			stc1[16,0] = 65;
			stc1[16,1] = 57;
			stc1[17,0] = 208;
			stc1[17,1] = 130;
			stc1[18,0] = 149;
			stc1[18,1] = 6;
			stc1[19,0] = 93;
			stc1[19,1] = 155;
			stc1[20,0] = 34;
			stc1[20,1] = 88;
			stc1[21,0] = 117;
			stc1[21,1] = 239;
			stc1[22,0] = 232;
			stc1[22,1] = 2;
			stc1[23,0] = 64;
			stc1[23,1] = 207;
			stc1[24,0] = 17;
			stc1[24,1] = 233;
			stc1[25,0] = 20;
			stc1[25,1] = 242;
			stc1[26,0] = 10;
			stc1[26,1] = 95;
			stc1[27,0] = 228;
			stc1[27,1] = 169;
			stc1[28,0] = 83;
			stc1[28,1] = 92;
			stc1[29,0] = 185;
			stc1[29,1] = 22;
			stc1[30,0] = 87;
			stc1[30,1] = 17;
			stc1[31,0] = 106;
			stc1[31,1] = 25;
			stc1[32,0] = 3;
			stc1[32,1] = 242;
			stc1[33,0] = 245;
			stc1[33,1] = 22;
			stc1[34,0] = 74;
			stc1[34,1] = 10;
			stc1[35,0] = 38;
			stc1[35,1] = 197;
			stc1[36,0] = 112;
			stc1[36,1] = 94;
			stc1[37,0] = 205;
			stc1[37,1] = 150;
			stc1[38,0] = 240;
			stc1[38,1] = 213;
			stc1[39,0] = 167;
			stc1[39,1] = 18;
			stc1[40,0] = 37;
			stc1[40,1] = 174;
			stc1[41,0] = 97;
			stc1[41,1] = 12;
			stc1[42,0] = 178;
			stc1[42,1] = 126;
			stc1[43,0] = 81;
			stc1[43,1] = 141;
			stc1[44,0] = 152;
			stc1[44,1] = 14;
			stc1[45,0] = 107;
			stc1[45,1] = 3;
			stc1[46,0] = 137;
			stc1[46,1] = 247;
			stc1[47,0] = 92;
			stc1[47,1] = 227;
			stc1[48,0] = 136;
			stc1[48,1] = 65;
			stc1[49,0] = 69;
			stc1[49,1] = 242;
			stc1[50,0] = 47;
			stc1[50,1] = 131;
			stc1[51,0] = 158;
			stc1[51,1] = 207;
			stc1[52,0] = 177;
			stc1[52,1] = 242;
			stc1[53,0] = 132;
			stc1[53,1] = 55;
			stc1[54,0] = 192;
			stc1[54,1] = 206;
			stc1[55,0] = 200;
			stc1[55,1] = 165;
			stc1[56,0] = 187;
			stc1[56,1] = 53;
			stc1[57,0] = 166;
			stc1[57,1] = 7;
			stc1[58,0] = 8;
			stc1[58,1] = 202;
			stc1[59,0] = 130;
			stc1[59,1] = 117;
			stc1[60,0] = 78;
			stc1[60,1] = 209;
			stc1[61,0] = 251;
			stc1[61,1] = 86;
			stc1[62,0] = 18;
			stc1[62,1] = 117;
			stc1[63,0] = 24;
			stc1[63,1] = 228;
			stc1[64,0] = 160;
			stc1[64,1] = 50;
			stc1[65,0] = 56;
			stc1[65,1] = 18;
			stc1[66,0] = 75;
			stc1[66,1] = 15;
			stc1[67,0] = 183;
			stc1[67,1] = 45;
			stc1[68,0] = 120;
			stc1[68,1] = 38;
			stc1[69,0] = 223;
			stc1[69,1] = 38;
			stc1[70,0] = 50;
			stc1[70,1] = 124;
			stc1[71,0] = 138;
			stc1[71,1] = 249;
			stc1[72,0] = 242;
			stc1[72,1] = 179;
			stc1[73,0] = 111;
			stc1[73,1] = 40;
			stc1[74,0] = 164;
			stc1[74,1] = 204;
			stc1[75,0] = 12;
			stc1[75,1] = 239;
			stc1[76,0] = 2;
			stc1[76,1] = 172;
			stc1[77,0] = 85;
			stc1[77,1] = 178;
			stc1[78,0] = 225;
			stc1[78,1] = 34;
			stc1[79,0] = 100;
			stc1[79,1] = 55;
			stc1[80,0] = 209;
			stc1[80,1] = 222;
			stc1[81,0] = 55;
			stc1[81,1] = 178;
			stc1[82,0] = 197;
			stc1[82,1] = 127;
			stc1[83,0] = 5;
			stc1[83,1] = 78;
			stc1[84,0] = 51;
			stc1[84,1] = 243;
			stc1[85,0] = 229;
			stc1[85,1] = 65;
			stc1[86,0] = 202;
			stc1[86,1] = 31;
			stc1[87,0] = 236;
			stc1[87,1] = 226;
			stc1[88,0] = 114;
			stc1[88,1] = 96;
			stc1[89,0] = 169;
			stc1[89,1] = 204;
			stc1[90,0] = 67;
			stc1[90,1] = 121;
			stc1[91,0] = 244;
			stc1[91,1] = 153;
			stc1[92,0] = 168;
			stc1[92,1] = 7;
			stc1[93,0] = 135;
			stc1[93,1] = 154;
			stc1[94,0] = 59;
			stc1[94,1] = 1;
			stc1[95,0] = 127;
			stc1[95,1] = 248;
			stc1[96,0] = 30;
			stc1[96,1] = 92;
			stc1[97,0] = 96;
			stc1[97,1] = 248;
			stc1[98,0] = 142;
			stc1[98,1] = 70;
			stc1[99,0] = 210;
			stc1[99,1] = 205;
			stc1[100,0] = 155;
			stc1[100,1] = 43;
			stc1[101,0] = 99;
			stc1[101,1] = 157;
			stc1[102,0] = 207;
			stc1[102,1] = 21;
			stc1[103,0] = 54;
			stc1[103,1] = 206;
			stc1[104,0] = 186;
			stc1[104,1] = 107;
			stc1[105,0] = 129;
			stc1[105,1] = 19;
			stc1[106,0] = 172;
			stc1[106,1] = 158;
			stc1[107,0] = 116;
			stc1[107,1] = 86;
			stc1[108,0] = 239;
			stc1[108,1] = 156;
			stc1[109,0] = 134;
			stc1[109,1] = 36;
			stc1[110,0] = 189;
			stc1[110,1] = 230;
			stc1[111,0] = 88;
			stc1[111,1] = 115;
			stc1[112,0] = 248;
			stc1[112,1] = 172;
			stc1[113,0] = 176;
			stc1[113,1] = 169;
			stc1[114,0] = 243;
			stc1[114,1] = 234;
			stc1[115,0] = 154;
			stc1[115,1] = 161;
			stc1[116,0] = 227;
			stc1[116,1] = 106;
			stc1[117,0] = 19;
			stc1[117,1] = 59;
			stc1[118,0] = 26;
			stc1[118,1] = 71;
			stc1[119,0] = 115;
			stc1[119,1] = 241;
			stc1[120,0] = 143;
			stc1[120,1] = 229;
			stc1[121,0] = 60;
			stc1[121,1] = 146;
			stc1[122,0] = 44;
			stc1[122,1] = 84;
			stc1[123,0] = 184;
			stc1[123,1] = 124;
			stc1[124,0] = 139;
			stc1[124,1] = 97;
			stc1[125,0] = 222;
			stc1[125,1] = 166;
			stc1[126,0] = 235;
			stc1[126,1] = 238;
			stc1[127,0] = 76;
			stc1[127,1] = 81;
			stc1[128,0] = 147;
			stc1[128,1] = 174;
			stc1[129,0] = 68;
			stc1[129,1] = 217;
			stc1[130,0] = 124;
			stc1[130,1] = 113;
			stc1[131,0] = 4;
			stc1[131,1] = 74;
			stc1[132,0] = 250;
			stc1[132,1] = 1;
			stc1[133,0] = 190;
			stc1[133,1] = 180;
			stc1[134,0] = 174;
			stc1[134,1] = 160;
			stc1[135,0] = 121;
			stc1[135,1] = 118;
			stc1[136,0] = 213;
			stc1[136,1] = 180;
			stc1[137,0] = 57;
			stc1[137,1] = 4;
			stc1[138,0] = 122;
			stc1[138,1] = 110;
			stc1[139,0] = 220;
			stc1[139,1] = 3;
			stc1[140,0] = 218;
			stc1[140,1] = 129;
			stc1[141,0] = 28;
			stc1[141,1] = 104;
			stc1[142,0] = 246;
			stc1[142,1] = 236;
			stc1[143,0] = 221;
			stc1[143,1] = 202;
			stc1[144,0] = 203;
			stc1[144,1] = 10;
			stc1[145,0] = 161;
			stc1[145,1] = 151;
			stc1[146,0] = 157;
			stc1[146,1] = 214;
			stc1[147,0] = 73;
			stc1[147,1] = 5;
			stc1[148,0] = 53;
			stc1[148,1] = 235;
			stc1[149,0] = 255;
			stc1[149,1] = 234;
			stc1[150,0] = 214;
			stc1[150,1] = 119;
			stc1[151,0] = 80;
			stc1[151,1] = 178;
			stc1[152,0] = 110;
			stc1[152,1] = 132;
			stc1[153,0] = 131;
			stc1[153,1] = 249;
			stc1[154,0] = 146;
			stc1[154,1] = 231;
			stc1[155,0] = 234;
			stc1[155,1] = 183;
			stc1[156,0] = 249;
			stc1[156,1] = 67;
			stc1[157,0] = 182;
			stc1[157,1] = 82;
			stc1[158,0] = 247;
			stc1[158,1] = 217;
			stc1[159,0] = 179;
			stc1[159,1] = 217;
			stc1[160,0] = 25;
			stc1[160,1] = 41;
			stc1[161,0] = 22;
			stc1[161,1] = 159;
			stc1[162,0] = 77;
			stc1[162,1] = 117;
			stc1[163,0] = 39;
			stc1[163,1] = 250;
			stc1[164,0] = 89;
			stc1[164,1] = 188;
			stc1[165,0] = 13;
			stc1[165,1] = 185;
			stc1[166,0] = 253;
			stc1[166,1] = 3;
			stc1[167,0] = 52;
			stc1[167,1] = 77;
			stc1[168,0] = 237;
			stc1[168,1] = 179;
			stc1[169,0] = 33;
			stc1[169,1] = 135;
			stc1[170,0] = 196;
			stc1[170,1] = 88;
			stc1[171,0] = 216;
			stc1[171,1] = 105;
			stc1[172,0] = 191;
			stc1[172,1] = 2;
			stc1[173,0] = 201;
			stc1[173,1] = 160;
			stc1[174,0] = 170;
			stc1[174,1] = 67;
			stc1[175,0] = 241;
			stc1[175,1] = 100;
			stc1[176,0] = 90;
			stc1[176,1] = 29;
			stc1[177,0] = 36;
			stc1[177,1] = 11;
			stc1[178,0] = 9;
			stc1[178,1] = 123;
			stc1[179,0] = 140;
			stc1[179,1] = 108;
			stc1[180,0] = 35;
			stc1[180,1] = 143;
			stc1[181,0] = 198;
			stc1[181,1] = 166;
			stc1[182,0] = 95;
			stc1[182,1] = 200;
			stc1[183,0] = 98;
			stc1[183,1] = 121;
			stc1[184,0] = 61;
			stc1[184,1] = 67;
			stc1[185,0] = 1;
			stc1[185,1] = 249;
			stc1[186,0] = 101;
			stc1[186,1] = 98;
			stc1[187,0] = 224;
			stc1[187,1] = 26;
			stc1[188,0] = 72;
			stc1[188,1] = 22;
			stc1[189,0] = 145;
			stc1[189,1] = 140;
			stc1[190,0] = 252;
			stc1[190,1] = 193;
			stc1[191,0] = 173;
			stc1[191,1] = 115;
			stc1[192,0] = 11;
			stc1[192,1] = 148;
			stc1[193,0] = 71;
			stc1[193,1] = 3;
			stc1[194,0] = 128;
			stc1[194,1] = 89;
			stc1[195,0] = 230;
			stc1[195,1] = 233;
			stc1[196,0] = 14;
			stc1[196,1] = 247;
			stc1[197,0] = 58;
			stc1[197,1] = 142;
			stc1[198,0] = 86;
			stc1[198,1] = 8;
			stc1[199,0] = 144;
			stc1[199,1] = 31;
			stc1[200,0] = 49;
			stc1[200,1] = 204;
			stc1[201,0] = 206;
			stc1[201,1] = 126;
			stc1[202,0] = 233;
			stc1[202,1] = 32;
			stc1[203,0] = 162;
			stc1[203,1] = 49;
			stc1[204,0] = 104;
			stc1[204,1] = 202;
			stc1[205,0] = 231;
			stc1[205,1] = 4;
			stc1[206,0] = 217;
			stc1[206,1] = 93;
			stc1[207,0] = 141;
			stc1[207,1] = 92;
			stc1[208,0] = 151;
			stc1[208,1] = 202;
			stc1[209,0] = 45;
			stc1[209,1] = 108;
			stc1[210,0] = 148;
			stc1[210,1] = 50;
			stc1[211,0] = 79;
			stc1[211,1] = 124;
			stc1[212,0] = 188;
			stc1[212,1] = 241;
			stc1[213,0] = 199;
			stc1[213,1] = 90;
			stc1[214,0] = 31;
			stc1[214,1] = 51;
			stc1[215,0] = 29;
			stc1[215,1] = 15;
			stc1[216,0] = 133;
			stc1[216,1] = 106;
			stc1[217,0] = 113;
			stc1[217,1] = 220;
			stc1[218,0] = 119;
			stc1[218,1] = 152;
			stc1[219,0] = 103;
			stc1[219,1] = 167;
			stc1[220,0] = 118;
			stc1[220,1] = 71;
			stc1[221,0] = 195;
			stc1[221,1] = 85;
			stc1[222,0] = 42;
			stc1[222,1] = 10;
			stc1[223,0] = 219;
			stc1[223,1] = 244;
			stc1[224,0] = 194;
			stc1[224,1] = 119;
			stc1[225,0] = 27;
			stc1[225,1] = 150;
			stc1[226,0] = 82;
			stc1[226,1] = 75;
			stc1[227,0] = 43;
			stc1[227,1] = 216;
			stc1[228,0] = 123;
			stc1[228,1] = 209;
			stc1[229,0] = 163;
			stc1[229,1] = 169;
			stc1[230,0] = 150;
			stc1[230,1] = 90;
			stc1[231,0] = 254;
			stc1[231,1] = 48;
			stc1[232,0] = 204;
			stc1[232,1] = 171;
			stc1[233,0] = 180;
			stc1[233,1] = 28;
			stc1[234,0] = 181;
			stc1[234,1] = 42;
			stc1[235,0] = 238;
			stc1[235,1] = 57;
			stc1[236,0] = 62;
			stc1[236,1] = 136;
			stc1[237,0] = 46;
			stc1[237,1] = 222;
			stc1[238,0] = 23;
			stc1[238,1] = 16;
			stc1[239,0] = 70;
			stc1[239,1] = 192;
			stc1[240,0] = 7;
			stc1[240,1] = 190;
			stc1[241,0] = 66;
			stc1[241,1] = 242;
			stc1[242,0] = 41;
			stc1[242,1] = 123;
			stc1[243,0] = 40;
			stc1[243,1] = 142;
			stc1[244,0] = 94;
			stc1[244,1] = 50;
			stc1[245,0] = 171;
			stc1[245,1] = 134;
			stc1[246,0] = 215;
			stc1[246,1] = 153;
			stc1[247,0] = 84;
			stc1[247,1] = 176;
			stc1[248,0] = 32;
			stc1[248,1] = 132;
			stc1[249,0] = 91;
			stc1[249,1] = 63;
			stc1[250,0] = 108;
			stc1[250,1] = 0;
			stc1[251,0] = 193;
			stc1[251,1] = 149;
			stc1[252,0] = 16;
			stc1[252,1] = 71;
			stc1[253,0] = 156;
			stc1[253,1] = 193;
			stc1[254,0] = 211;
			stc1[254,1] = 126;
			stc1[255,0] = 126;
			stc1[255,1] = 36;
			// Setting CTDcd, LEMsg1 and LEMsg2 before the unit initializers below run means those
			// tables are already filled if any of that code leads back into this class.
			CTDcd = stc1;
			// The values in this array are not characters themselves. Each one is used as a row
			// index into CTDcd, and the byte found there becomes the character.
			LEMsg1 = new byte[] {20, 248, 197, 14, 186, 250, 183, 73, 88, 36, 248, 122, 20, 28, 127, 147, 16, 60, 241, 162, 77, 188, 247, 20, 248, 197, 107, 1, 152, 21, 249, 248, 186, 107, 1, 21, 28, 248, 107, 152, 186, 152, 73, 36, 14, 73, 90, 248, 127, 129, 28, 248, 186, 204, 107, 248, 5, 73, 248, 152, 73, 1, 119, 88, 186, 220, 248, 250, 41, 1, 101, 88, 186, 14, 14, 73, 101, 248, 186, 204, 107, 248, 152, 1, 248, 186, 250, 183, 41, 250, 1, 41, 220, 41, 248, 135, 250, 152, 73, 248, 119, 1, 248, 204, 101, 1, 204, 218, 248, 152, 73, 1, 107, 101, 152, 21, 5, 248, 41, 248, 186, 119, 21, 248, 73, 107, 248, 119, 186, 1, 88, 107, 248, 88, 73, 248, 152, 73, 1, 107, 1, 79, 49, 248, 107, 204, 219, 1, 127, 248, 186, 186, 88, 5, 248, 186, 204, 107, 248, 5, 73, 248, 119, 107, 1, 14, 1, 250, 248, 186, 204, 107, 248, 5, 73, 248, 186, 152, 73, 248, 119, 79, 186, 186, 101, 68, 186, 248, 14, 41, 88, 219, 73, 88, 36, 248, 88, 21, 73, 164};
			// Follows the same encoding as LEMsg1 and is read by the second loop of GetLightEdMsg.
			LEMsg2 = new byte[] {237, 242, 152, 73, 1, 107, 41, 14, 88, 73, 5, 152, 1, 248, 186, 88, 73, 14, 248, 88, 73, 5, 248, 20, 14, 73, 101, 237, 88, 186, 219, 152, 1, 152, 204, 73, 250, 237, 218, 218, 218, 20, 186, 186, 119, 243, 248, 152, 73, 1, 107, 1, 79, 186, 248, 250, 41, 1, 101, 88, 186, 14, 14, 73, 101, 248, 186, 204, 107, 248, 186, 119, 41, 204, 101, 88, 21, 36, 248, 73, 107, 248, 186, 79, 1, 101, 186, 79, 248, 21, 73, 135, 248, 5, 1, 248, 135, 36, 36, 41, 204, 248, 186, 183, 248, 79, 250, 21, 73, 218, 248, 186, 218, 248, 122, 186, 119, 41, 101, 248, 135, 152, 41, 248, 152, 147, 248, 237, 242, 20, 119, 186, 88, 21, 107, 41, 186, 239, 248, 5, 73, 248, 152, 73, 119, 1, 88, 41, 36, 14, 73, 90, 20, 248, 101, 1, 36, 73, 107, 243, 248, 186, 250, 1, 5, 248, 36, 250, 186, 204, 248, 186, 204, 107, 248, 186, 186, 119, 248, 186, 119, 41, 186, 250, 36, 248, 152, 73, 1, 107, 1, 79, 49, 248, 107, 204, 219, 1, 127, 248, 186, 204, 107, 248, 5, 73, 248, 119, 152, 73, 1, 107, 101, 1, 88, 107, 119, 186, 88, 248, 186, 204, 107, 248, 152, 73, 248, 152, 73, 1, 107, 41, 14, 88, 73, 5, 152, 1, 248, 186, 88, 73, 14, 248, 88, 73, 239, 248, 237, 19, 20};
			
			// RunClassConstructor runs a type's static constructor if it has not run yet and does
			// nothing if it already has, so the calls below start each listed unit in the order
			// written.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SyncObjs).TypeHandle);
			// Started in the same way as the library units around it; this class relies only on
			// their initializers having run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GalmeRix.Units.GalmeRix).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			
			// Called only after every unit above has been started, so InitUnit can rely on all of them.
			SDL_Thumbnails.InitUnit();
		}
		
		/// <summary>
		/// Returns, in order, the decoded LEMsg1 text, then RName, then the decoded LEMsg2 text.
		/// Each table is read from its last used index down to index 0, so the bytes are stored in
		/// reverse output order. Nothing is cached, so every call rebuilds the whole string.
		/// </summary>
		internal static string GetLightEdMsg(string RName)
		{
			// Counts down from the number of entries to read. It is used as li - 1 so that index 0
			// is read on the final pass.
			int li;
			// Starts empty so that the first append gives just the first decoded character.
			string Result = "";
			// With li at 200, the first pass reads LEMsg1[199] and the pass with li at 1 reads
			// LEMsg1[0]. That makes 200 characters in total.
			li = 200;
			do
			{
				// Each byte b becomes (char)CTDcd[b,0], which is a character in the range 0 to
				// 255. That char goes through
				// Borland.Delphi.Units.System.__n52585a4b315c98648166f32b, and the result is
				// appended to the string.
				Result = Result + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(((char)(CTDcd[(int)LEMsg1[li - 1],0])));
				li--;
			}
			while (!(li == 0));
			// C# string concatenation treats a null RName as empty, so null gives the two decoded
			// parts joined directly. An empty string gives the same result.
			Result += RName;
			// The second loop uses the same countdown, starting at 251, which reads LEMsg2[250]
			// down to LEMsg2[0].
			li = 251;
			do
			{
				// Decodes each byte the same way as the first loop, only reading from LEMsg2.
				Result = Result + Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(((char)(CTDcd[(int)LEMsg2[li - 1],0])));
				li--;
			}
			while (!(li == 0));
			// The result is the 200 decoded characters, then RName, then the 251 decoded
			// characters, assuming the routine that converts each char returns one character.
			return Result;
		}
		
		/// <summary>
		/// Has an empty body. It is called at the end of the static constructor, and calling it
		/// from outside first triggers that constructor if it has not already run, so the tables
		/// are filled before it returns.
		/// </summary>
		public static void InitUnit()
		{
		}
	}
}
