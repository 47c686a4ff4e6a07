/*
 * Declares two byte-backed gradient enums and a static helper class. The class holds release
 * constants and packs red, green and blue bytes into a TColor. It also builds a message by mapping
 * bytes from two arrays through a lookup table, with a caller-supplied name spliced between the
 * two halves. Its static constructor fills those arrays, forces the referenced units' class
 * constructors to run, and then calls InitUnit.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl.Units;
using Borland.Vcl;
using System.Runtime.CompilerServices;

namespace SDL_gradfl
{
    /// <summary>
    /// Byte-backed, so values run from 0 (gtHoriz) to 3 (gtMidBandVert) in declaration order; C#
    /// does not reject a cast from an out-of-range number.
    /// </summary>
    [TUnitName("SDL_gradfl")]
    public enum TGradType : byte { gtHoriz, gtVert, gtMidBandHoriz, gtMidBandVert };
    [TUnitName("SDL_gradfl")]
    public enum TGridMode : byte { gmNone, gmHoriz, gmVert, gmBoth };
}

namespace SDL_gradfl.Units
{
    /// <summary>
    /// All methods and fields here are static and are reached through the type name.
    /// </summary>
    public sealed class SDL_gradfl
    {
        /// <summary>
        /// Const values are copied into calling assemblies at compile time, so changing them
        /// requires rebuilding those assemblies.
        /// </summary>
        public const string SDLVersionInfo = "gradfl_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;

        /// <summary>
        /// The result is built in three pieces: LEMsg1 read backwards from index 195 to 0, then
        /// RName unchanged, then LEMsg2 read backwards from index 250 to 0. Each byte b becomes the
        /// character whose code is CTDcd[b, 0], so every mapped character lies in 0–255. A null
        /// RName adds nothing. A shorter array or a byte outside CTDcd's rows throws
        /// IndexOutOfRangeException.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            int i;
            string Result = "";

            // i counts down from 196 and the index uses i - 1, so the first character comes from
            // LEMsg1[195].
            for (i = 196; i >= 1; i--) Result += (Char)CTDcd[LEMsg1[i - 1], 0];
            Result += RName;
            // The same reversed lookup for the second half, starting at LEMsg2[250].
            for (i = 251; i >= 1; i--) Result += (Char)CTDcd[LEMsg2[i - 1], 0];
            return Result;
        }

        /// <summary>
        /// The first dimension is indexed by the input byte, and GetLightEdMsg reads only column 0
        /// of that row.
        /// </summary>
        internal static byte[,] CTDcd;
        internal static byte[] LEMsg1;
        internal static byte[] LEMsg2;

        /// <summary>
        /// Red goes in bits 0–7, green in 8–15 and blue in 16–23, with the top byte zero. Example:
        /// r=16, g=32, b=48 gives 16 + 8192 + 3145728 = 3153936 (hex 302010). The largest possible
        /// sum, 16777215, fits in an int.
        /// </summary>
        internal static TColor CombineRGB(byte r, byte g, byte b)
        {
            return (TColor)(r + 256 * g + 65536 * b);
        }

        #region Units "fake references"

        /// <summary>
        /// Runs once, before the first use of any static member, so GetLightEdMsg never sees
        /// unfilled tables.
        /// </summary>
        static SDL_gradfl()
        {
            // Each row is a byte pair: the row number is the input byte, and element 0 of that row
            // is the output character code.
            CTDcd = new byte[,] {
                {0,154},{232,230},{194,184},{45,35},{23,182},{209,97},{52,235},{33,50},
                {150,120},{76,51},{190,8},{1,202},{88,33},{96,1},{182,179},{87,208},
                {176,135},{181,130},{205,221},{172,236},{142,54},{179,84},{41,20},{222,155},{14,31},
                {129,186},{121,239},{218,33},{2,239},{204,93},{131,226},{22,82},{20,72},
                {50,161},{230,214},{221,54},{71,112},{199,70},{86,52},{107,239},{79,66},{219,76},{89,78},
                {10,124},{200,109},{62,89},{63,86},{134,53},{38,76},{227,34},{12,73},{54,26},{171,224},
                {157,138},{147,128},{27,81},{100,195},{228,118},{25,206},{47,117},{178,14},{69,151},{213,93},
                {130,135},{68,144},{32,163},{108,172},{66,169},{103,219},{55,176},{137,104},{95,245},{74,231},
                {44,195},{56,252},{148,18},{146,114},{154,179},{58,19},{94,96},{254,80},{252,243},{120,111},
                {241,222},{161,60},{123,247},{235,194},{111,21},{21,9},{237,38},{141,117},{174,187},{60,31},
                {149,170},{173,147},{246,215},{127,178},{18,135},{240,44},
                {78,138},{249,27},{243,187},{206,250},{64,222},{239,73},{143,110},{192,30},{191,41},{92,42},
                {187,85},{36,40},{117,236},{43,123},{233,227},{220,217},{202,72},{105,120},{231,233},{168,69},
                {253,99},{225,62},{136,178},{162,75},{42,84},{248,233},{198,206},{101,124},{251,126},{72,191},
                {160,14},{77,247},{153,107},{98,236},{70,105},{119,208},{183,138},{128,162},{37,198},{82,245},
                {193,102},{138,164},{4,233},{175,200},{26,56},{39,141},{84,4},{155,196},{139,238},{61,90},
                {247,148},{59,236},{236,253},{211,6},{245,166},{104,233},{6,166},{109,68},{83,159},{5,6},
                {16,127},{217,161},{85,30},{99,103},{17,98},{73,156},{170,159},{180,67},{3,26},{8,126},
                {93,233},{212,247},{114,110},{91,3},{145,127},{195,27},{158,104},{51,21},{185,141},{216,34},
                {164,229},{167,55},{40,15},{223,8},{115,229},{15,86},{152,49},{242,32},{116,25},{106,28},
                {207,30},{255,17},{19,160},{28,18},{156,191},{122,133},{214,9},{49,11},{57,38},{65,35},{144,245},
                {67,189},{34,153},{126,202},{188,238},{151,125},{31,136},{169,60},{9,99},{226,122},{124,217},
                {30,153},{234,203},{118,254},{184,85},{81,99},{48,101},{203,120},{229,39},{125,240},{102,25},{110,115},{159,174},
                {97,115},{133,104},{244,161},{132,30},{90,19},{112,126},{224,176},{13,171},{140,176},{46,197},{189,147},{208,60},{177,77},
                {53,148},{165,93},{29,218},{35,57},{197,212},{210,245},{238,103},{166,130},{7,191},{80,44},{250,70},{24,57},{11,9},
                {75,12},{196,1},{163,145},{135,25},{215,93},{113,24},{201,244},{186,39}};

            LEMsg1 = new byte[] { 201,65,78,156,126,66,132,87,171,227,65,73,201,9,133,64,198,
                138,36,201,65,78,187,116,220,111,172,65,126,187,116,111,157,65,187,220,126,220,
                87,227,156,87,200,65,9,64,157,65,126,154,187,65,219,87,65,220,87,116,183,171,
                126,212,65,66,222,116,162,171,126,156,156,87,162,65,126,154,187,65,220,116,65,
                126,66,132,222,66,116,222,212,222,65,26,66,220,87,65,183,116,65,154,162,116,
                154,134,65,220,87,116,187,162,220,111,219,65,222,65,126,183,111,65,87,187,65,
                183,126,116,171,187,65,171,87,65,220,87,116,187,116,56,61,65,187,154,68,116,9,
                65,126,126,171,219,65,126,154,187,65,219,87,65,183,187,116,156,116,66,65,126,
                154,187,65,219,87,65,126,220,87,65,183,56,126,126,162,82,126,65,156,222,171,68,
                87,171,227,65,171,111,87,42 };

            LEMsg2 = new byte[] { 231,22,220,87,116,187,222,156,171,87,219,220,116,65,126,171,87,
                156,65,171,87,219,65,201,156,87,162,231,171,126,68,220,116,220,154,87,66,231,134,
                134,134,201,126,126,183,181,65,220,87,116,187,116,56,126,65,66,222,116,162,171,126,
                156,156,87,162,65,126,154,187,65,126,183,222,154,162,171,111,227,65,87,187,65,126,
                56,116,162,126,56,65,111,87,26,65,219,116,65,26,227,227,222,154,65,126,132,65,56,
                66,111,87,134,65,126,134,65,73,126,183,222,162,65,26,220,222,65,220,164,65,231,22,
                201,183,126,171,111,187,222,126,133,65,219,87,65,220,87,183,116,171,222,227,156,87,
                200,201,65,162,116,227,87,187,181,65,126,66,116,219,65,227,66,126,154,65,126,154,
                187,65,126,126,183,65,126,183,222,126,66,227,65,220,87,116,187,116,56,61,65,187,154,
                68,116,9,65,126,154,187,65,219,87,65,183,220,87,116,187,162,116,171,187,183,126,171,
                65,126,154,187,65,220,87,65,220,87,116,187,222,156,171,87,219,220,116,65,126,171,87,
                156,65,171,87,133,65,231,169,201 };

            // These run the referenced units' class constructors in this order before InitUnit; a
            // constructor that has already run is not repeated.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            // InitUnit is public with an empty body, so calling it again has no effect.
            InitUnit();
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Holds a TGradType, a TGridMode and a TGradFill as private fields, each named after its
        /// type.
        /// </summary>
        private class GradientSettings
        {
            #region Fields
            TGradType TGradType;
            TGridMode TGridMode;
            TGradFill TGradFill;
            #endregion
        }

        #endregion

        public static void InitUnit()
        {
        }
    }
}
