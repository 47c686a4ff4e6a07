/*
 * Holds the unit-level state for a gauge component package: release constants, a component
 * registration entry point and a message builder. GetLightEdMsg builds text by reading two byte
 * arrays from their last used index down to index 0, mapping each byte through DecodeTable, and
 * placing the caller's name between the two parts. The static constructor forces the class
 * constructors of the VCL and companion units to run, then calls Initialize. Register passes the
 * TScaleGauge class to the VCL component registry.
 */
using Borland.Vcl;
using Borland.Delphi;

namespace CyvaLia.Units
{
    /// <summary>
    /// Every member is either const or static, so the class is used only through its type name and
    /// never instantiated.
    /// </summary>
    public sealed class CyvaLia
    {
        public const string GARLETORVersionInfo = "gauge_r900_lighted";

        /// <summary>
        /// Being const, this value is compiled into any code that reads it, so that code must be
        /// rebuilt to see a change.
        /// </summary>
        public const bool IsLightEd = true;

        /// <summary>
        /// The same 900 appears inside GARLETORVersionInfo; changing one leaves the other as it is.
        /// </summary>
        public const ushort Release = 900;


        /// <summary>
        /// Rows are addressed by a byte value: GetLightEdMsg takes a byte from LEMsg1 or LEMsg2 as
        /// the row index, reads column 0 and casts it to a char. Every byte in those arrays must
        /// therefore be a valid row index here, or the lookup throws IndexOutOfRangeException.
        /// Column 1 is not read by any method in this class.
        /// </summary>
        internal static byte[,] DecodeTable = new byte[,] { {0, 110}, {163, 243}, {118, 185}, {87, 168}, 
        {3, 139}, {104, 65}, {172, 210}, {30, 171}, {236, 147}, {243, 201}, {165, 71}, {148, 79}, 
        {135, 178}, {241, 184}, {195, 36}, {60, 153}, {18, 189}, {47, 136}, {39, 78}, {15, 21}, 
        {71, 129}, {79, 86}, {14, 114}, {75, 164}, {88, 191}, {105, 105}, {54, 67}, {205, 247}, 
        {141, 123}, {209, 105}, {134, 226}, {157, 171}, {27, 129}, {94, 202}, {173, 106}, {128, 75}, 
        {171, 100}, {142, 79}, {7, 250}, {98, 180}, {188, 74}, {245, 200}, {211, 200}, {254, 136}, 
        {227, 59}, {181, 85}, {63, 252}, {121, 196}, {20, 231}, {216, 228}, {184, 111}, {12, 161}, 
        {97, 255}, {166, 168}, {82, 146}, {23, 66}, {133, 155}, {115, 190}, {186, 11}, {46, 244}, 
        {99, 78}, {253, 81}, {174, 207}, {36, 233}, {252, 224}, {154, 215}, {167, 208}, {197, 194}, 
        {108, 203}, {208, 72}, {207, 123}, {193, 75}, {202, 247}, {38, 108}, {34, 169}, {2, 60}, 
        {164, 87}, {187, 147}, {64, 176}, {233, 232}, {194, 79}, {8, 95}, {26, 193}, {249, 32}, 
        {232, 30}, {42, 116}, {4, 199}, {16, 204}, {50, 174}, {201, 43}, {228, 89}, {6, 225}, 
        {222, 111}, {235, 168}, {5, 151}, {19, 201}, {182, 59}, {146, 236}, {32, 233}, {53, 102}, 
        {49, 97}, {191, 187}, {126, 2}, {52, 53}, {224, 73}, {190, 122}, {90, 156}, {31, 81}, 
        {103, 86}, {204, 97}, {215, 210}, {112, 64}, {109, 254}, {238, 141}, {61, 15}, {152, 224}, 
        {223, 59}, {95, 234}, {138, 232}, {129, 215}, {125, 192}, {28, 245}, {110, 107}, {102, 86}, 
        {210, 166}, {55, 194}, {168, 181}, {212, 25}, {24, 119}, {119, 226}, {139, 202}, {203, 245}, 
        {117, 192}, {169, 251}, {100, 16}, {242, 88}, {251, 162}, {13, 59}, {93, 234}, {198, 139}, 
        {140, 253}, {66, 244}, {176, 73}, {96, 172}, {149, 53}, {84, 8}, {29, 52}, {153, 144}, 
        {185, 166}, {158, 2}, {248, 160}, {56, 28}, {73, 76}, {220, 231}, {147, 20}, {43, 202}, 
        {21, 50}, {155, 52}, {67, 251}, {189, 75}, {122, 172}, {68, 146}, {44, 153}, {45, 146}, 
        {151, 113}, {244, 32}, {83, 250}, {123, 190}, {35, 22}, {80, 122}, {225, 110}, {160, 152}, 
        {76, 131}, {22, 196}, {58, 79}, {70, 176}, {213, 100}, {111, 109}, {247, 34}, {231, 68}, 
        {221, 165}, {1, 115}, {41, 110}, {62, 119}, {48, 130}, {107, 78}, {59, 184}, {143, 155}, 
        {199, 198}, {9, 217}, {219, 140}, {237, 115}, {74, 40}, {37, 219}, {114, 143}, {145, 195}, 
        {250, 244}, {156, 5}, {131, 234}, {72, 150}, {136, 111}, {161, 134}, {11, 153}, {78, 6}, 
        {230, 150}, {130, 142}, {10, 114}, {179, 116}, {246, 52}, {137, 92}, {178, 222}, {162, 116}, 
        {77, 113}, {113, 188}, {226, 167}, {120, 233}, {206, 70}, {150, 253}, {69, 82}, {175, 10}, 
        {217, 135}, {116, 208}, {180, 226}, {25, 77}, {214, 106}, {183, 162}, {17, 254}, {196, 114}, 
        {101, 188}, {255, 75}, {81, 221}, {192, 51}, {57, 43}, {177, 53}, {89, 110}, {65, 72}, 
        {170, 84}, {159, 82}, {127, 148}, {240, 195}, {239, 126}, {218, 123}, {86, 128}, {144, 253}, 
        {132, 55}, {234, 30}, {33, 113}, {200, 151}, {124, 47}, {106, 73}, {51, 112}, {85, 61}, 
        {92, 15}, {229, 123}, {40, 199}, {91, 53} };

        internal static string GetLightEdMsg(string RName)
        {
            // Starts empty and grows by one character per pass, then once by RName.
            string Result = "";
            byte Cx;

            // The body reads LEMsg1[Cx - 1], so starting at 195 reads LEMsg1[194] first and
            // LEMsg1[0] last, 195 characters in reverse array order. Cx is a byte, and 195 fits in
            // that range.
            Cx = 195;
            // The test comes after the decrement, so the loop ends only once the pass that reads
            // index 0 has left Cx at 0.
            do
            {
                // Two lookups per character: for example, with Cx = 195 the byte at LEMsg1[194]
                // picks a DecodeTable row, and that row's column 0 value becomes the next
                // character.
                Result = Result + (char)DecodeTable[LEMsg1[Cx - 1], 0];
                Cx = (byte)(Cx - 1);
            } while (Cx != 0);
            // RName is inserted unchanged between the two parts; in C#, concatenating a null
            // string adds nothing, so a null RName gives both parts joined directly.
            Result = Result + RName;
            // Same scheme for the second part: 251 passes, reading LEMsg2[250] down to LEMsg2[0],
            // so LEMsg2 needs at least 251 entries.
            Cx = 251;
            do
            {
                Result = Result + (char)DecodeTable[LEMsg2[Cx - 1], 0];
                Cx = (byte)(Cx - 1);
            } while (Cx != 0);
            return Result;
        }

        public static void Register()
        {
              // Puts TScaleGauge on the "GARLETOR" palette page; the class is passed as its
              // metaclass instance, not as an object.
              Borland.Vcl.Units.Classes.RegisterComponents("GARLETOR", new TClass[] { TScaleGauge.MetaClass.Instance });
        }

        /// <summary>
        /// Bytes are stored in reverse reading order, since GetLightEdMsg walks them from index 194
        /// toward 0; each byte is a DecodeTable row index, not a character.
        /// </summary>
        internal static byte[] LEMsg1 = new byte[] { 74, 98, 174, 112, 228, 68, 39, 177, 194, 
        111, 98, 162, 74, 218, 20, 251, 235, 20, 74, 98, 174, 221, 25, 122, 132, 255, 98, 228, 
        221, 25, 132, 166, 98, 221, 122, 228, 122, 177, 111, 112, 177, 158, 98, 172, 161, 166, 
        98, 228, 5, 221, 98, 123, 177, 98, 122, 177, 25, 57, 194, 228, 2, 98, 68, 
        52, 25, 60, 194, 228, 112, 112, 177, 60, 98, 228, 5, 221, 98, 122, 25, 98, 
        228, 68, 39, 52, 68, 25, 52, 2, 52, 98, 47, 68, 122, 177, 98, 57, 25, 
        98, 5, 60, 25, 5, 129, 98, 122, 177, 25, 221, 60, 122, 132, 123, 98, 52, 
        98, 228, 57, 132, 98, 177, 221, 98, 57, 228, 25, 194, 221, 98, 194, 177, 98, 
        122, 177, 25, 221, 25, 134, 218, 98, 221, 5, 108, 25, 172, 98, 228, 228, 194, 
        123, 98, 228, 5, 221, 98, 123, 177, 98, 57, 221, 25, 112, 25, 68, 98, 
        228, 5, 221, 98, 123, 177, 98, 228, 122, 177, 98, 57, 134, 228, 228, 60, 
        215, 228, 98, 112, 52, 194, 108, 177, 194, 111, 98, 194, 132, 177, 234, };

        /// <summary>
        /// Read the same way, from index 250 down to 0, and appended after RName.
        /// </summary>
        internal static byte[] LEMsg2 = new byte[] { 59, 182, 122, 177, 25, 221, 52, 112, 
        194, 177, 123, 122, 25, 98, 228, 194, 177, 112, 98, 194, 177, 123, 98, 74, 112, 
        177, 60, 59, 194, 228, 108, 122, 25, 122, 5, 177, 68, 59, 129, 129, 129, 74, 
        228, 228, 57, 254, 98, 122, 177, 25, 221, 25, 134, 228, 98, 68, 52, 25, 60, 
        194, 228, 112, 112, 177, 60, 98, 228, 5, 221, 98, 228, 57, 52, 5, 60, 194, 
        132, 111, 98, 177, 221, 98, 228, 134, 25, 60, 228, 134, 98, 132, 177, 47, 98, 
        123, 25, 98, 47, 111, 111, 52, 5, 98, 228, 39, 98, 134, 68, 132, 177, 129, 
        98, 228, 129, 98, 162, 228, 57, 52, 60, 98, 47, 122, 52, 98, 122, 152, 98, 
        59, 182, 74, 57, 228, 194, 132, 221, 52, 228, 175, 98, 123, 177, 98, 122, 177, 
        57, 25, 194, 52, 111, 112, 177, 158, 74, 98, 60, 25, 111, 177, 221, 254, 98, 
        228, 68, 25, 123, 98, 111, 68, 228, 5, 98, 228, 5, 221, 98, 228, 228, 57, 
        98, 228, 57, 52, 228, 68, 111, 98, 122, 177, 25, 221, 25, 134, 218, 98, 221, 
        5, 108, 25, 172, 98, 228, 5, 221, 98, 123, 177, 98, 57, 122, 177, 25, 221, 
        60, 25, 194, 221, 57, 228, 194, 98, 228, 5, 221, 98, 122, 177, 98, 122, 177, 
        25, 221, 52, 112, 194, 177, 123, 122, 25, 98, 228, 194, 177, 112, 98, 194, 177, 
        175, 98, 59, 138, 74, };

        /// <summary>
        /// Index n, for n from 0 to 15, gives the uppercase hexadecimal digit character for that
        /// value.
        /// </summary>
        internal static char[] HexDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 
        'C', 'D', 'E', 'F', };

        /// <summary>
        /// Index n, for n from 0 to 7, gives the octal digit character for that value.
        /// </summary>
        internal static char[] OctalDigits = new char[] { '0', '1', '2', '3', '4', '5', '6', '7' };

        /// <summary>
        /// Has no body; the static constructor calls it as its last step.
        /// </summary>
        public static void Initialize()
        {
        }

        /// <summary>
        /// Runs once, before the first use of any static member, and forces the listed units' class
        /// constructors in this order so that their static state is set up before this class's
        /// state is used.
        /// </summary>
        static CyvaLia()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MideVio.Units.MideVio).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_sdlcolors.Units.GARLETOR_sdlcolors).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            CyvaLia.Initialize();
        }
    }
}
