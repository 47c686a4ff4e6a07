/*
 * Provides statistics helpers: a Dean/Dixon outlier test with its critical-value tables,
 * Kolmogorov-Smirnov critical values, standard normal density, integral and quantile, the
 * incomplete gamma and beta functions with their log-gamma and log-beta helpers, the Fisher
 * transform, and binomial, hypergeometric and Weibull formulas. The static constructor fills every
 * lookup table, forces the class constructors of the dependent units to run, and then calls
 * InitializeStatics, so all tables are ready before any method reads them. The normal-distribution
 * methods build on IncompleteGamma, which builds on LnGamma. The chi-squared, F, t, Mann-Whitney
 * and two-sample t-test entry points do no computation. Each of them throws an ESDLError whose
 * text GetLightEdMsg assembles from two encoded byte arrays around the method's name.
 */
using System;
using System.Linq;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using BelsaRel;
using BelsaRel.Units;
using GARLETOR_univconst;
using GARLETOR_univconst.Units;
using ZenlaVex;
using ZenlaVex.Units;
using QuameRa;
using QuameRa.Units;
using GARLETOR_math1;
using GARLETOR_math1.Units;
using SDL_math2;
using SDL_math2.Units;

// Comparison and other statistics functions

namespace TorvaTia.Units
{
    /// <summary>
    /// Holds only static members. All state is the set of tables that the static constructor fills
    /// once, and the methods only read them after that.
    /// </summary>
    public sealed class TorvaTia
    {
        // common declarations:
        public const string GARLETORVersionInfo = "statis_r900_lighted";
        public const bool IsLightEd = true; // GARLETOR Lighted only
        public const ushort Release = 900;

        /// <summary>
        /// Nine significance levels in ascending order, the same count as the columns of each
        /// Dean/Dixon table.
        /// </summary>
        public static double[] NumericSigLevel = new double[] {0.001, 0.002, 0.005, 0.01, 0.02, 0.05, 0.1, 0.2, 0.5};

        /// <summary>
        /// A 256-row, two-column byte table. GetLightEdMsg reads only column 0, using each byte of
        /// LEMsg1 and LEMsg2 as a row index.
        /// </summary>
        internal static byte[,] DecodeTable;

        /// <summary>
        /// GetLightEdMsg reads these 196 bytes from last to first, so its loop bound must stay
        /// equal to this array's length.
        /// </summary>
        internal static byte[] LEMsg1;

        /// <summary>
        /// GetLightEdMsg reads these 251 bytes from last to first, after the caller's name, so its
        /// second loop bound must stay equal to this length.
        /// </summary>
        internal static byte[] LEMsg2;

        /// <summary>
        /// Critical values for the Dean/Dixon test. Rows follow sample size in four bands (3-7,
        /// 8-10, 11-13 and 14-100), and the nine columns are indexed by the ordinal of
        /// TSignifLevelEx.
        /// </summary>
        internal static double[,] DeanDixonTable10, DeanDixonTable11, DeanDixonTable21, DeanDixonTable22;

        /// <summary>
        /// Kolmogorov-Smirnov critical values. Rows are sample sizes 1 to 20, and the five columns
        /// are indexed by the ordinal of TSignifLevel.
        /// </summary>
        internal static double[,] KolmogorovCriticalTable;
        /// <summary>
        /// Set to 1/sqrt(2π), which scales exp(-u²/2) in nDistriDensity into the standard normal
        /// density.
        /// </summary>
        internal static double NormalDensityFactor;
        /// <summary>
        /// The six series coefficients that LnGamma adds, one for each of x through x+5.
        /// </summary>
        internal static double[] LanczosCoefficients;

        /// <summary>
        /// The tables must be assigned here, before InitializeStatics and before any public method
        /// can run, because every lookup method indexes them without a null check.
        /// </summary>
        static TorvaTia()
        {
            DecodeTable = new byte[256, 2] {{0, 222}, {152, 74}, {193, 30}, {85, 173}, {31, 54}, {132, 219}, {171, 128}, {1, 189}, {3, 48}, {119, 142}, {241, 196}, {219, 159}, {204, 155}, {223, 232}, {181, 205}, {205, 212}, {67, 27}, {76, 82}, {78, 70}, {59, 170}, {65, 198}, {32, 188}, {34, 89}, {183, 250}, {26, 197}, {233, 148}, {103, 222}, {146, 82}, {218, 61}, {180, 224}, {208, 94}, {178, 29}, {27, 211}, {88, 159}, {167, 94}, {29, 99}, {213, 142}, {154, 204}, {102, 214}, {196, 64}, {169, 236}, {156, 150}, {210, 212}, {11, 48}, {66, 116}, {255, 185}, {145, 140}, {44, 194}, {133, 9}, {153, 7}, {174, 131}, {186, 95}, {108, 213}, {243, 127}, {51, 118}, {143, 46}, {107, 151}, {94, 150}, {95, 41}, {75, 67}, {84, 140}, {188, 132}, {190, 98}, {105, 161}, {142, 104}, {130, 180}, {230, 144}, {57, 198}, {224, 252}, {216, 188}, {41, 249}, {232, 188}, {77, 120}, {245, 102}, {106, 118}, {177, 234}, {249, 130}, {4, 187}, {43, 6}, {49, 40}, {72, 121}, {134, 28}, {203, 197}, {100, 205}, {144, 168}, {70, 208}, {37, 24}, {221, 172}, {197, 57}, {15, 154}, {80, 20}, {90, 75}, {148, 50}, {56, 56}, {45, 109}, {248, 202}, {192, 208}, {168, 236}, {198, 126}, {8, 39}, {209, 247}, {247, 91}, {149, 48}, {238, 250}, {236, 164}, {164, 115}, {60, 203}, {158, 197}, {97, 136}, {128, 30}, {138, 8}, {227, 105}, {39, 58}, {53, 247}, {71, 224}, {63, 119}, {176, 174}, {35, 65}, {212, 242}, {58, 78}, {79, 216}, {201, 212}, {239, 135}, {54, 89}, {127, 174}, {225, 206}, {137, 117}, {19, 205}, {172, 242}, {42, 44}, {220, 135}, {166, 188}, {189, 105}, {254, 155}, {73, 23}, {207, 105}, {2, 117}, {47, 49}, {157, 4}, {161, 33}, {6, 62}, {140, 213}, {7, 50}, {9, 12}, {69, 205}, {141, 127}, {211, 58}, {124, 196}, {93, 203}, {199, 165}, {98, 11}, {126, 150}, {101, 208}, {112, 126}, {242, 128}, {122, 187}, {17, 113}, {244, 220}, {52, 70}, {155, 2}, {185, 107}, {147, 222}, {252, 155}, {89, 157}, {87, 175}, {117, 178}, {240, 160}, {104, 26}, {123, 35}, {194, 29}, {82, 105}, {234, 191}, {246, 78}, {14, 152}, {206, 250}, {162, 187}, {184, 104}, {55, 31}, {110, 209}, {251, 0}, {28, 88}, {116, 22}, {131, 188}, {115, 166}, {151, 182}, {222, 212}, {200, 15}, {191, 39}, {113, 223}, {237, 187}, {170, 128}, {217, 230}, {92, 138}, {5, 240}, {40, 65}, {175, 199}, {13, 157}, {135, 27}, {173, 14}, {114, 195}, {125, 26}, {229, 182}, {179, 83}, {160, 197}, {226, 88}, {23, 226}, {20, 170}, {24, 69}, {74, 243}, {21, 200}, {150, 53}, {48, 90}, {81, 32}, {235, 239}, {228, 181}, {231, 70}, {22, 80}, {46, 23}, {215, 89}, {139, 179}, {165, 81}, {50, 135}, {68, 150}, {120, 26}, {187, 81}, {64, 213}, {202, 146}, {250, 29}, {10, 119}, {83, 148}, {253, 249}, {121, 190}, {111, 252}, {91, 126}, {159, 51}, {129, 191}, {109, 239}, {86, 242}, {18, 95}, {163, 156}, {118, 13}, {16, 238}, {33, 136}, {25, 229}, {30, 99}, {36, 209}, {136, 246}, {96, 227}, {182, 152}, {38, 141}, {99, 151}, {195, 221}, {12, 22}, {62, 36}, {214, 206}, {61, 99}};

            LEMsg1 = new byte[196] {22, 21, 119, 236, 152, 52, 150, 232, 199, 153, 21, 47, 22, 33, 134, 170, 60, 20, 72, 22, 21, 119, 181, 63, 178, 165, 233, 21, 152, 181, 63, 165, 229, 21, 181, 178, 152, 178, 232, 153, 236, 232, 16, 21, 17, 222, 229, 21, 152, 167, 181, 21, 38, 232, 21, 178, 232, 63, 183, 199, 152, 240, 21, 52, 108, 63, 250, 199, 152, 236, 236, 232, 250, 21, 152, 167, 181, 21, 178, 63, 21, 152, 52, 150, 108, 52, 63, 108, 240, 108, 21, 231, 52, 178, 232, 21, 183, 63, 21, 167, 250, 63, 167, 9, 21, 178, 232, 63, 181, 250, 178, 165, 38, 21, 108, 21, 152, 183, 165, 21, 232, 181, 21, 183, 152, 63, 199, 181, 21, 199, 232, 21, 178, 232, 63, 181, 63, 83, 144, 21, 181, 167, 26, 63, 17, 21, 152, 152, 199, 38, 21, 152, 167, 181, 21, 38, 232, 21, 183, 181, 63, 236, 63, 52, 21, 152, 167, 181, 21, 38, 232, 21, 152, 178, 232, 21, 183, 83, 152, 152, 250, 223, 152, 21, 236, 108, 199, 26, 232, 199, 153, 21, 199, 165, 232, 163};

            LEMsg2 = new byte[251] {217, 70, 178, 232, 63, 181, 108, 236, 199, 232, 38, 178, 63, 21, 152, 199, 232, 236, 21, 199, 232, 38, 21, 22, 236, 232, 250, 217, 199, 152, 26, 178, 63, 178, 167, 232, 52, 217, 9, 9, 9, 22, 152, 152, 183, 194, 21, 178, 232, 63, 181, 63, 83, 152, 21, 52, 108, 63, 250, 199, 152, 236, 236, 232, 250, 21, 152, 167, 181, 21, 152, 183, 108, 167, 250, 199, 165, 153, 21, 232, 181, 21, 152, 83, 63, 250, 152, 83, 21, 165, 232, 231, 21, 38, 63, 21, 231, 153, 153, 108, 167, 21, 152, 150, 21, 83, 52, 165, 232, 9, 21, 152, 9, 21, 47, 152, 183, 108, 250, 21, 231, 178, 108, 21, 178, 134, 21, 217, 70, 22, 183, 152, 199, 165, 181, 108, 152, 85, 21, 38, 232, 21, 178, 232, 183, 63, 199, 108, 153, 236, 232, 16, 22, 21, 250, 63, 153, 232, 181, 194, 21, 152, 52, 63, 38, 21, 153, 52, 152, 167, 21, 152, 167, 181, 21, 152, 152, 183, 21, 152, 183, 108, 152, 52, 153, 21, 178, 232, 63, 181, 63, 83, 144, 21, 181, 167, 26, 63, 17, 21, 152, 167, 181, 21, 38, 232, 21, 183, 178, 232, 63, 181, 250, 63, 199, 181, 183, 152, 199, 21, 152, 167, 181, 21, 178, 232, 21, 178, 232, 63, 181, 108, 236, 199, 232, 38, 178, 63, 21, 152, 199, 232, 236, 21, 199, 232, 85, 21, 217, 148, 22};

            DeanDixonTable10 = new double[5, 9] {{0.999, 0.998, 0.994, 0.988, 0.976, 0.941, 0.886, 0.782, 0.501}, {0.964, 0.949, 0.921, 0.889, 0.847, 0.766, 0.679, 0.561, 0.324}, {0.895, 0.869, 0.824, 0.782, 0.729, 0.643, 0.559, 0.452, 0.251}, {0.822, 0.792, 0.744, 0.698, 0.646, 0.563, 0.484, 0.387, 0.21}, {0.763, 0.731, 0.681, 0.636, 0.587, 0.507, 0.433, 0.344, 0.184}};

            DeanDixonTable11 = new double[3, 9] {{0.799, 0.769, 0.724, 0.682, 0.633, 0.554, 0.48, 0.386, 0.211}, {0.75, 0.72, 0.675, 0.634, 0.586, 0.512, 0.441, 0.352, 0.19}, {0.713, 0.683, 0.637, 0.597, 0.551, 0.477, 0.409, 0.325, 0.174}};

            DeanDixonTable21 = new double[3, 9] {{0.77, 0.746, 0.708, 0.674, 0.636, 0.575, 0.518, 0.445, 0.304}, {0.739, 0.714, 0.676, 0.643, 0.605, 0.546, 0.489, 0.42, 0.284}, {0.713, 0.687, 0.649, 0.617, 0.58, 0.522, 0.467, 0.399, 0.269}};

            // This table has 87 rows, one for each sample size from 14 to 100. Row NData-14 is the
            // one used.
            DeanDixonTable22 = new double[87, 9] {{0.732, 0.708, 0.672, 0.64, 0.603, 0.546, 0.491, 0.422, 0.287}, {0.708, 0.685, 0.648, 0.617, 0.582, 0.524, 0.47, 0.403, 0.272}, {0.691, 0.667, 0.63, 0.598, 0.562, 0.505, 0.453, 0.386, 0.26}, {0.671, 0.647, 0.611, 0.58, 0.545, 0.489, 0.437, 0.373, 0.249}, {0.652, 0.628, 0.594, 0.564, 0.529, 0.475, 0.424, 0.361, 0.24}, {0.64, 0.617, 0.581, 0.551, 0.517, 0.462, 0.412, 0.349, 0.232}, {0.627, 0.604, 0.568, 0.538, 0.503, 0.45, 0.401, 0.339, 0.224}, {0.614, 0.59, 0.556, 0.526, 0.493, 0.439, 0.391, 0.331, 0.218}, {0.603, 0.58, 0.546, 0.517, 0.483, 0.43, 0.382, 0.323, 0.212}, {0.593, 0.57, 0.536, 0.506, 0.473, 0.421, 0.374, 0.316, 0.207}, {0.583, 0.56, 0.527, 0.498, 0.465, 0.413, 0.366, 0.309, 0.202}, {0.574, 0.55, 0.517, 0.489, 0.457, 0.406, 0.359, 0.302, 0.197}, {0.567, 0.544, 0.51, 0.481, 0.449, 0.399, 0.353, 0.297, 0.193}, {0.559, 0.536, 0.503, 0.474, 0.442, 0.392, 0.347, 0.291, 0.189}, {0.549, 0.528, 0.495, 0.468, 0.436, 0.386, 0.341, 0.286, 0.186}, {0.544, 0.521, 0.49, 0.461, 0.43, 0.381, 0.336, 0.282, 0.182}, {0.539, 0.517, 0.484, 0.456, 0.425, 0.376, 0.332, 0.278, 0.179}, {0.532, 0.51, 0.478, 0.451, 0.419, 0.371, 0.327, 0.274, 0.176}, {0.525, 0.504, 0.472, 0.445, 0.414, 0.366, 0.323, 0.27, 0.174}, {0.522, 0.5, 0.468, 0.44, 0.41, 0.363, 0.319, 0.266, 0.171}, {0.517, 0.495, 0.463, 0.436, 0.405, 0.358, 0.315, 0.263, 0.169}, {0.511, 0.49, 0.459, 0.431, 0.4, 0.354, 0.311, 0.26, 0.166}, {0.506, 0.485, 0.453, 0.427, 0.397, 0.35, 0.308, 0.257, 0.164}, {0.502, 0.48, 0.449, 0.423, 0.392, 0.346, 0.304, 0.254, 0.162}, {0.501, 0.479, 0.446, 0.42, 0.389, 0.343, 0.301, 0.251, 0.16}, {0.495, 0.474, 0.443, 0.416, 0.386, 0.34, 0.298, 0.248, 0.158}, {0.49, 0.469, 0.438, 0.412, 0.382, 0.337, 0.295, 0.246, 0.157}, {0.488, 0.467, 0.435, 0.408, 0.379, 0.333, 0.293, 0.243, 0.155}, {0.484, 0.463, 0.432, 0.406, 0.376, 0.331, 0.29, 0.241, 0.153}, {0.481, 0.46, 0.428, 0.403, 0.373, 0.328, 0.288, 0.239, 0.152}, {0.477, 0.456, 0.426, 0.399, 0.37, 0.325, 0.285, 0.237, 0.15}, {0.475, 0.454, 0.423, 0.397, 0.368, 0.323, 0.283, 0.234, 0.149}, {0.472, 0.451, 0.42, 0.394, 0.365, 0.32, 0.28, 0.233, 0.148}, {0.468, 0.447, 0.417, 0.391, 0.362, 0.318, 0.278, 0.231, 0.146}, {0.466, 0.445, 0.414, 0.389, 0.36, 0.316, 0.277, 0.229, 0.145}, {0.462, 0.441, 0.411, 0.386, 0.358, 0.314, 0.274, 0.227, 0.144}, {0.46, 0.439, 0.41, 0.384, 0.355, 0.312, 0.272, 0.226, 0.143}, {0.457, 0.437, 0.408, 0.382, 0.353, 0.31, 0.271, 0.224, 0.141}, {0.455, 0.435, 0.405, 0.379, 0.351, 0.308, 0.269, 0.222, 0.14}, {0.453, 0.433, 0.402, 0.377, 0.349, 0.305, 0.267, 0.221, 0.139}, {0.45, 0.429, 0.4, 0.375, 0.347, 0.304, 0.265, 0.219, 0.138}, {0.449, 0.428, 0.399, 0.373, 0.345, 0.302, 0.263, 0.218, 0.137}, {0.445, 0.425, 0.396, 0.371, 0.343, 0.3, 0.262, 0.216, 0.136}, {0.444, 0.424, 0.394, 0.37, 0.341, 0.299, 0.26, 0.215, 0.135}, {0.443, 0.422, 0.393, 0.367, 0.339, 0.297, 0.259, 0.214, 0.134}, {0.44, 0.42, 0.391, 0.366, 0.338, 0.295, 0.257, 0.212, 0.133}, {0.437, 0.417, 0.388, 0.363, 0.336, 0.294, 0.256, 0.211, 0.133}, {0.436, 0.416, 0.387, 0.362, 0.334, 0.292, 0.254, 0.21, 0.132}, {0.434, 0.414, 0.385, 0.36, 0.332, 0.29, 0.253, 0.208, 0.131}, {0.434, 0.414, 0.383, 0.359, 0.331, 0.289, 0.252, 0.208, 0.13}, {0.43, 0.41, 0.381, 0.357, 0.329, 0.288, 0.25, 0.206, 0.129}, {0.429, 0.41, 0.38, 0.356, 0.328, 0.287, 0.249, 0.205, 0.129}, {0.429, 0.408, 0.379, 0.355, 0.327, 0.286, 0.248, 0.204, 0.128}, {0.425, 0.406, 0.377, 0.352, 0.325, 0.284, 0.247, 0.203, 0.127}, {0.424, 0.404, 0.376, 0.351, 0.324, 0.283, 0.246, 0.202, 0.126}, {0.422, 0.403, 0.375, 0.35, 0.324, 0.282, 0.245, 0.202, 0.126}, {0.422, 0.403, 0.374, 0.349, 0.321, 0.28, 0.244, 0.201, 0.125}, {0.42, 0.4, 0.371, 0.347, 0.32, 0.279, 0.243, 0.199, 0.125}, {0.417, 0.397, 0.37, 0.346, 0.319, 0.278, 0.242, 0.199, 0.124}, {0.416, 0.397, 0.368, 0.344, 0.317, 0.276, 0.24, 0.198, 0.123}, {0.416, 0.396, 0.367, 0.343, 0.316, 0.276, 0.24, 0.197, 0.123}, {0.414, 0.393, 0.366, 0.342, 0.315, 0.275, 0.238, 0.196, 0.122}, {0.41, 0.392, 0.365, 0.341, 0.314, 0.273, 0.238, 0.195, 0.122}, {0.412, 0.392, 0.363, 0.339, 0.313, 0.272, 0.236, 0.194, 0.121}, {0.409, 0.39, 0.361, 0.337, 0.312, 0.271, 0.236, 0.193, 0.12}, {0.409, 0.389, 0.361, 0.338, 0.311, 0.271, 0.235, 0.193, 0.12}, {0.408, 0.389, 0.36, 0.337, 0.31, 0.27, 0.234, 0.192, 0.119}, {0.406, 0.387, 0.359, 0.335, 0.308, 0.268, 0.233, 0.191, 0.119}, {0.406, 0.387, 0.358, 0.335, 0.308, 0.267, 0.232, 0.19, 0.118}, {0.404, 0.384, 0.356, 0.333, 0.307, 0.267, 0.231, 0.19, 0.118}, {0.403, 0.383, 0.356, 0.332, 0.306, 0.266, 0.231, 0.189, 0.117}, {0.402, 0.383, 0.355, 0.331, 0.304, 0.265, 0.23, 0.188, 0.117}, {0.4, 0.38, 0.353, 0.33, 0.304, 0.264, 0.229, 0.188, 0.117}, {0.4, 0.381, 0.353, 0.329, 0.303, 0.263, 0.228, 0.187, 0.116}, {0.398, 0.38, 0.352, 0.328, 0.302, 0.262, 0.227, 0.187, 0.116}, {0.397, 0.378, 0.351, 0.327, 0.301, 0.262, 0.227, 0.186, 0.115}, {0.397, 0.377, 0.35, 0.326, 0.3, 0.261, 0.226, 0.185, 0.115}, {0.394, 0.376, 0.348, 0.325, 0.299, 0.26, 0.225, 0.184, 0.114}, {0.394, 0.375, 0.347, 0.324, 0.298, 0.259, 0.224, 0.184, 0.114}, {0.393, 0.374, 0.346, 0.323, 0.297, 0.258, 0.224, 0.183, 0.113}, {0.394, 0.374, 0.345, 0.322, 0.297, 0.258, 0.223, 0.183, 0.113}, {0.391, 0.373, 0.345, 0.322, 0.296, 0.257, 0.223, 0.182, 0.113}, {0.391, 0.372, 0.344, 0.32, 0.295, 0.256, 0.222, 0.181, 0.112}, {0.392, 0.372, 0.343, 0.32, 0.294, 0.256, 0.221, 0.181, 0.112}, {0.389, 0.37, 0.342, 0.319, 0.293, 0.255, 0.221, 0.18, 0.111}, {0.387, 0.368, 0.341, 0.318, 0.292, 0.254, 0.22, 0.18, 0.111}, {0.387, 0.368, 0.341, 0.317, 0.292, 0.253, 0.219, 0.179, 0.111}};

            KolmogorovCriticalTable = new double[20, 5] {{0.9, 0.925, 0.95, 0.975, 0.995}, {0.684, 0.726, 0.776, 0.842, 0.929}, {0.565, 0.597, 0.642, 0.708, 0.828}, {0.494, 0.525, 0.564, 0.624, 0.733}, {0.446, 0.474, 0.51, 0.565, 0.669}, {0.41, 0.436, 0.47, 0.521, 0.618}, {0.381, 0.405, 0.438, 0.486, 0.577}, {0.358, 0.381, 0.411, 0.457, 0.543}, {0.339, 0.36, 0.388, 0.432, 0.514}, {0.322, 0.342, 0.368, 0.41, 0.49}, {0.307, 0.326, 0.352, 0.391, 0.468}, {0.295, 0.313, 0.338, 0.375, 0.45}, {0.284, 0.302, 0.325, 0.361, 0.433}, {0.274, 0.292, 0.314, 0.349, 0.418}, {0.266, 0.283, 0.304, 0.338, 0.404}, {0.258, 0.274, 0.295, 0.328, 0.392}, {0.25, 0.266, 0.286, 0.318, 0.381}, {0.244, 0.259, 0.278, 0.309, 0.371}, {0.237, 0.252, 0.272, 0.301, 0.363}, {0.231, 0.246, 0.264, 0.294, 0.356}};

            NormalDensityFactor = 0.3989422804014327;
            LanczosCoefficients = new double[6] {76.18009173, -86.50532033, 24.01409822, -1.231739516, 0.00120858003, -5.36382e-06};

            // Forces the static constructors of these unit classes to run now, so their state is
            // set before this class finishes initialising.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(ZenlaVex.Units.ZenlaVex).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(QuameRa.Units.QuameRa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SDL_math2.Units.SDL_math2).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_univconst.Units.GARLETOR_univconst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GARLETOR_math1.Units.GARLETOR_math1).TypeHandle);
            // Called last, after every table above has been assigned.
            InitializeStatics();
        }

        /// <summary>
        /// Builds a message in three parts. First each byte of LEMsg1, read in reverse, is mapped
        /// through column 0 of DecodeTable to a char. Then RName is appended. Then LEMsg2 is mapped
        /// the same way. Strings are concatenated in a loop, so each step allocates a new string.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            int Indx; string LightEdMsg;
            LightEdMsg = "";
            // Runs from 196 down to 1 and subtracts 1 to get the 0-based array index. The first
            // char comes from the last byte.
            for (Indx = 196; Indx >= 1; Indx += -1)
                LightEdMsg = LightEdMsg + (char) DecodeTable[LEMsg1[Indx - 1], 0];
            // The caller's method name sits between the two decoded parts.
            LightEdMsg = LightEdMsg + RName;
            for (Indx = 251; Indx >= 1; Indx += -1)
                LightEdMsg = LightEdMsg + (char) DecodeTable[LEMsg2[Indx - 1], 0];
            return LightEdMsg;
        }

        // returns critical value for the Dean/Dixon outlier test
        public static double DeanDixonCriticalValues(int NData, TSignifLevelEx SigLevel)
        {
            double result;
            // Picks the table for the band containing NData and uses row NData minus the band's
            // first size. For example, NData 9 reads row 1 of DeanDixonTable11. Sizes outside
            // 3..100 return -1 instead of throwing, unlike DeanDixonTest.
            if (NData >= 3 && NData <= 7)
                result = DeanDixonTable10[NData - 3, (int) SigLevel];
            else if (NData >= 8 && NData <= 10)
                result = DeanDixonTable11[NData - 8, (int) SigLevel];
            else if (NData >= 11 && NData <= 13)
                result = DeanDixonTable21[NData - 11, (int) SigLevel];
            else if (NData >= 14 && NData <= 100)
                result = DeanDixonTable22[NData - 14, (int) SigLevel];
            else
                result = -1.0;
            return result;
        }

        /// <summary>
        /// Scans a 1-based vector for the first element exactly equal to value, so with duplicates
        /// the lowest index wins. If nothing matches, the loop stops and returns NrOfElem.
        /// </summary>
        internal static int FindIndexOfValue(ref DataHolder holder, double value)
        {
            int result;
            int Indx;
            Indx = 1;
            // The Indx < NrOfElem guard keeps the read at or below the last element. Equality is
            // exact floating-point comparison, so the value must come from the same data.
            while (holder.Data[Indx] != value && Indx < holder.Data.NrOfElem)
                Indx++;
            result = Indx;
            return result;
        }

        // Performs the Dean/Dixon outlier test. Returns index of outlier (0, if no outlier),
        // and provides test statistic in Statistic
        public static int DeanDixonTest(ZenlaVex.TVector Data, TSignifLevelEx SigLevel, ref double Statistic)
        {
            // Sorts a copy of the data and computes a low-end and a high-end gap ratio, with the
            // formula chosen by sample size. It compares the low ratio first, so when both ratios
            // exceed the critical value only the smallest value is reported. It maps the sorted
            // extreme back to its position in the caller's vector.
            int result;
            int NData;
            ZenlaVex.TVector Sorted;
            double LowEndRatio, HighEndRatio;
            DataHolder V;
            V.Data = Data;
            result = 0;
            Statistic = 0.0;
            NData = V.Data.NrOfElem;
            // Both size checks throw before any allocation. DeanDixonCriticalValues has no tables
            // outside 3..100 either.
            if (NData < 3)
                throw new ETorvaTiaError("DeanDixonTest: number of data points is too low");
            if (NData > 100)
                throw new ETorvaTiaError("DeanDixonTest: number of data points is too high");
            // The caller's vector keeps its order because only this copy is sorted.
            // FindIndexOfValue later needs the original positions.
            Sorted = new ZenlaVex.TVector(null);
            Sorted.NrOfElem = V.Data.NrOfElem;
            Sorted.CopyFrom(V.Data, 1, NData, 1);
            Sorted.SortElems(true, 1, NData);
            // get statistic for given NData
            if (NData >= 3 && NData <= 7)
            {
                // For 3 to 7 points both ratios divide by the full range. If all values are equal,
                // both ratios are set to 0, which can never exceed a positive critical value, so
                // no outlier is reported.
                if ((Sorted[NData] - Sorted[1]) == 0.0)
                {
                    LowEndRatio = 0.0; HighEndRatio = 0.0;
                }
                else
                {
                    // Example: data {1,2,3,4,10} gives range 9, a low ratio of 1/9 = 0.111 and a
                    // high ratio of 6/9 = 0.667. At the column with ordinal 5 the critical value
                    // is 0.643, so the high end is flagged and index 5 is returned.
                    LowEndRatio = (Sorted[2] - Sorted[1]) / (Sorted[NData] - Sorted[1]);
                    HighEndRatio = (Sorted[NData] - Sorted[NData - 1]) / (Sorted[NData] - Sorted[1]);
                }
                // Strictly greater than: a ratio equal to the critical value does not count as an
                // outlier.
                if (LowEndRatio > DeanDixonTable10[NData - 3, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[1]);
                    Statistic = LowEndRatio;
                }
                else if (HighEndRatio > DeanDixonTable10[NData - 3, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[NData]);
                    Statistic = HighEndRatio;
                }
                else
                    result = 0;
            }
            else if (NData >= 8 && NData <= 10)
            {
                // For 8 to 10 points each ratio's denominator leaves out the opposite extreme, so
                // the low ratio uses the range up to the second-largest value and the high ratio
                // uses the range from the second-smallest. Each zero denominator is handled on its
                // own.
                if ((Sorted[NData - 1] - Sorted[1]) == 0.0)
                    LowEndRatio = 0.0;
                else
                    LowEndRatio = (Sorted[2] - Sorted[1]) / (Sorted[NData - 1] - Sorted[1]);
                if ((Sorted[NData] - Sorted[2]) == 0.0)
                    HighEndRatio = 0.0;
                else
                    HighEndRatio = (Sorted[NData] - Sorted[NData - 1]) / (Sorted[NData] - Sorted[2]);
                if (LowEndRatio > DeanDixonTable11[NData - 8, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[1]);
                    Statistic = LowEndRatio;
                }
                else if (HighEndRatio > DeanDixonTable11[NData - 8, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[NData]);
                    Statistic = HighEndRatio;
                }
                else
                    result = 0;
            }
            else if (NData >= 11 && NData <= 13)
            {
                // For 11 to 13 points the numerators span two steps (third minus first, last minus
                // third-from-last), while the denominators still leave out one opposite extreme.
                if ((Sorted[NData - 1] - Sorted[1]) == 0.0)
                    LowEndRatio = 0.0;
                else
                    LowEndRatio = (Sorted[3] - Sorted[1]) / (Sorted[NData - 1] - Sorted[1]);
                if ((Sorted[NData] - Sorted[2]) == 0.0)
                    HighEndRatio = 0.0;
                else
                    HighEndRatio = (Sorted[NData] - Sorted[NData - 2]) / (Sorted[NData] - Sorted[2]);
                if (LowEndRatio > DeanDixonTable21[NData - 11, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[1]);
                    Statistic = LowEndRatio;
                }
                else if (HighEndRatio > DeanDixonTable21[NData - 11, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[NData]);
                    Statistic = HighEndRatio;
                }
                else
                    result = 0;
            }
            else if (NData >= 14 && NData <= 100)
            {
                // For 14 to 100 points both the numerators and the denominators skip two values at
                // the opposite end.
                if ((Sorted[NData - 2] - Sorted[1]) == 0.0)
                    LowEndRatio = 0.0;
                else
                    LowEndRatio = (Sorted[3] - Sorted[1]) / (Sorted[NData - 2] - Sorted[1]);
                if ((Sorted[NData] - Sorted[3]) == 0.0)
                    HighEndRatio = 0.0;
                else
                    HighEndRatio = (Sorted[NData] - Sorted[NData - 2]) / (Sorted[NData] - Sorted[3]);
                if (LowEndRatio > DeanDixonTable22[NData - 14, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[1]);
                    Statistic = LowEndRatio;
                }
                else if (HighEndRatio > DeanDixonTable22[NData - 14, (int) SigLevel])
                {
                    result = FindIndexOfValue(ref V, Sorted[NData]);
                    Statistic = HighEndRatio;
                }
                else
                    result = 0;
            }
            // Frees the sorted copy only. When no outlier is found, Statistic keeps the 0 set at
            // entry, even if a ratio was computed.
            Sorted.Free();
            return result;
        }

        // Returns the critical value of the Kolmogorov-Smirnov one-sample test
        // for the given sample size and significance level
        public static double KolmogSmir1SampleTestStat(int SampleSize, TSignifLevel alpha)
        {
            // Returns -1 if alpha matches none of the cases below when the sample size falls
            // outside the table.
            double result;
            result = -1.0;
            // Sizes 1 to 20 come straight from the table, with the column given by the ordinal of
            // alpha.
            if (SampleSize >= 1 && SampleSize <= 20)
                result = KolmogorovCriticalTable[SampleSize - 1, (int) alpha];
            else
                switch (alpha)
                {
                    // Larger sizes use constant/sqrt(n). For example, n = 25 at Dot05 gives
                    // 1.358/5 = 0.2716. A size of 0 gives positive infinity and a negative size
                    // gives NaN, because no table branch catches them.
                    case TSignifLevel.Dot20:
                        result = 1.073 / System.Math.Sqrt((double) SampleSize);
                        break;
                    case TSignifLevel.Dot15:
                        result = 1.138 / System.Math.Sqrt((double) SampleSize);
                        break;
                    case TSignifLevel.Dot10:
                        result = 1.224 / System.Math.Sqrt((double) SampleSize);
                        break;
                    case TSignifLevel.Dot05:
                        result = 1.358 / System.Math.Sqrt((double) SampleSize);
                        break;
                    case TSignifLevel.Dot01:
                        result = 1.628 / System.Math.Sqrt((double) SampleSize);
                        break;
                }
            return result;
        }

        // returns stand. norm. distr. quantile(x95) by approximation: P(X<x)=p
        internal static double nDistriQuantileHastings(double p)
        {
            // A rational approximation of the standard normal quantile, accurate enough to seed
            // the bisection in nDistriQuantile. Inputs outside the open interval (0,1) return 0.
            double result;
            double t, z;
            int sign;
            if (p > 0.0 && p < 1.0)
            {
                sign = 1;
                // Works on the upper half only and restores the sign afterwards, using the
                // symmetry of the normal distribution.
                if (p < 0.5)
                {
                    p = 1.0 - p;
                    sign = -1;
                }
                // t is -2·ln(1-p), and z = sqrt(t), so t equals z². The ratio then has a quadratic
                // numerator and a cubic denominator in z.
                t = -2.0 * System.Math.Log(1.0 - p);
                z = System.Math.Sqrt(t);
                // Example: p = 0.975 gives t ≈ 7.378 and z ≈ 2.716, a ratio of about 4.772/6.314 ≈
                // 0.756, and a result of about 1.960.
                result = sign * (z - (2.515517 + 0.802853 * z + 0.010328 * t) / (1.0 + 1.432788 * z +
                                                                                 t * (0.189269 + 0.001308 * z)));
            }
            else
                result = 0.0;
            return result;
        }

        // stand. normal distribution quantile by bisection
        public static double nDistriQuantile(double p)
        {
            // Refines the approximate quantile by bisection on nDistriIntegral. Inputs outside
            // (0,1) return 0.
            double result;
            double x2, x1, x, y;
            if (p > 0.0 && p < 1.0)
            {
                x = nDistriQuantileHastings(p);
                double dx = System.Math.Abs(x);
                // The minimum half-width of 0.1 keeps the bracket from collapsing when the first
                // guess is near 0, for example at p = 0.5.
                if (dx < 0.1)
                    dx = 0.1;
                // The bracket is the first guess ±10% of its size. For p = 0.975 that is about
                // [1.764, 2.156].
                x1 = x - 0.1 * dx; x2 = x + 0.1 * dx;
                do
                {
                    x = (x2 + x1) / 2.0;
                    y = nDistriIntegral(x);
                    // nDistriIntegral increases with x, so a value above p means the quantile lies
                    // to the left and the upper bound moves down.
                    if (y > p)
                        x2 = x;
                    else
                        x1 = x;
                } while ((System.Math.Abs(y - p) / p) >= 0.00000001);
                result = x;
            }
            else
                result = 0.0;
            return result;
        }

        //Calculates the probability density of the Weibull distribution with
        //parameters alpha (slope of Weibull line, shape) and beta (intercept,
        //scale).
        public static double WeibullDensity(double x, double alpha, double beta)
        {
            // Computes alpha·x^(alpha-1)/beta^alpha · exp(-(x/beta)^alpha) using Exp and Log.
            // Non-positive x or beta returns 0. Example: x = 1, alpha = 2, beta = 1 gives 2·e^-1 ≈
            // 0.736.
            double result;
            if (x > 0.0 && beta > 0.0)
            {
                // h is the negated power term (x/beta)^alpha. Its exponential is the survival
                // factor.
                double h = -System.Math.Exp(alpha * System.Math.Log(x / beta));
                double p = alpha * System.Math.Exp((alpha - 1.0) * System.Math.Log(x));
                double q = System.Math.Exp(alpha * System.Math.Log(beta));
                result = p / q * System.Math.Exp(h);
            }
            else
                result = 0.0;
            return result;
        }

        //Evaluates the continued fraction for incomplete gamma function
        internal static double IncompleteGammaUpperFraction(double x, double a)
        {
            // Evaluates the continued fraction for the upper incomplete gamma function with a and
            // b recurrences. IncompleteGamma multiplies the result by exp(-x)·x^a/Γ(a). The loop
            // runs at most 99 passes, and the last estimate is returned even if it has not
            // converged.
            double result;
            double a0, a1, b0, b1, fn, fnold;
            double g;
            int n;
            bool converged;
            g = 1.0;
            b0 = 1.0;
            b1 = 0.0;
            a0 = x;
            a1 = 1.0;
            fnold = 0.0;
            fn = 0.0;
            n = 1;
            converged = false;
            while (n < 100 && !converged)
            {
                // Both recurrences are scaled by g = 1/a0 from the previous pass. This
                // renormalisation keeps the terms from overflowing over many iterations.
                b0 = (a0 + b0 * (n - a)) * g;
                a0 = x * b0 + n * g * a0;
                b1 = (a1 + b1 * (n - a)) * g;
                a1 = x * b1 + n * g * a1;
                // When a0 is zero the scale and the estimate are left as they were, and that pass
                // does not count toward convergence.
                if (a0 != 0.0)
                {
                    g = 1.0 / a0;
                    fn = a1 * g;
                    if (System.Math.Abs((fn - fnold) / fn) < 0.00000001)
                        converged = true;
                    fnold = fn;
                }
                n++;
            }
            // Returns 0 if a0 stayed zero on every pass.
            result = fn;
            return result;
        }

        /// <summary>
        /// Sums the series 1/a + x/(a(a+1)) + x²/(a(a+1)(a+2)) + … for the lower incomplete gamma
        /// function. Each term is built from the one before. The a parameter is a local copy that
        /// is raised on each pass.
        /// </summary>
        internal static double IncompleteGammaLowerSeries(double x, double a)
        {
            double result;
            double g, e;
            int converged;
            int n;
            g = 1.0 / a;
            e = g;
            n = 1;
            converged = 0;
            while (n < 100 && converged == 0)
            {
                a = a + 1.0;
                g = x * g / a;
                e = e + g;
                // Stops once a term falls below 1e-8 of the running sum, or after 99 terms.
                if (System.Math.Abs(g) < System.Math.Abs(e) * 0.00000001)
                    converged = 1;
                n++;
            }
            result = e;
            return result;
        }

        /// <summary>
        /// Returns the regularised lower incomplete gamma P(a,x). Note the argument order: x comes
        /// first, then the shape a.
        /// </summary>
        public static double IncompleteGamma(double x, double a)
        {
            double result;
            // Non-positive x or a returns 0, which nDistriIntegral and Erf rely on for a zero
            // argument.
            if (x <= 0.0 || a <= 0.0)
                result = 0.0;
            else if (x < (a + 1.0))
            {
                // The prefactor exp(-x + a·ln x - lnΓ(a)) is formed in log space so that large x
                // or a do not overflow before cancelling.
                result = System.Math.Exp(-x + a * System.Math.Log(x) - LnGamma(a)) * IncompleteGammaLowerSeries(x, a);
            }
            else
            {
                result = 1.0 - System.Math.Exp(-x + a * System.Math.Log(x) - LnGamma(a)) * IncompleteGammaUpperFraction(x, a);
            }
            return result;
        }

        // ERF function

        public static double Erf(double x)
        {
            // Uses erf(x) = sign(x)·P(0.5, x²). Erf is odd, so negative inputs reuse the positive
            // computation with the sign flipped.
            double result;
            double x2;
            if (x < 0.0)
            {
                x2 = x * x;
                result = -IncompleteGamma(x2, 0.5);
            }
            else
            {
                x2 = x * x;
                result = IncompleteGamma(x2, 0.5);
            }
            return result;
        }

        /// <summary>
        /// A closed-form alternative to Erf with no iteration. y is an exponential-times-polynomial
        /// fit in p = 1/(1+|x|/2) to the complementary error function of |x|.
        /// </summary>
        public static double ErfApprox(double x)
        {
            double result;
            double z = System.Math.Abs(x);
            double p = 1.0 / (1.0 + 0.5 * z);
            double y = p * System.Math.Exp(-z * z + -1.26551223 + p *
                (1.00002368 + p * (0.37409196 + p * (0.09678418 + p * (-0.18628806 + p *
                    (0.27886807 + p * (-1.13520398 + p * (1.48851587 + p *
                        (-0.82215223 + p * 0.17087277)))))))));
            // For negative x the complement is mirrored as 2-y, so the final 1-y comes out
            // negative, which keeps the result odd.
            if (x < 0.0)
                y = 2.0 - y;
            result = 1.0 - y;
            return result;
        }

        // n-distribution density
        // u ranges from -INFINITY to +INFINITY
        public static double nDistriDensity(double u)
        {
            double result;
            // Returns exp(-u²/2)/sqrt(2π). At u = 0 this is about 0.3989.
            result = NormalDensityFactor * System.Math.Exp(-0.5 * (u * u));
            return result;
        }

        public static double nDistriIntegral(double u)
        {
            double result;
            // Uses Φ(u) = ½(1 ± P(½, u²/2)). At u = 0 the else branch gives exactly 0.5, because
            // IncompleteGamma returns 0 for a zero argument. At u = 1.96 it gives about 0.975.
            if (u > 0.0)
                result = 0.5 * (1.0 + IncompleteGamma(0.5 * (u * u), 0.5));
            else
                result = 0.5 * (1.0 - IncompleteGamma(0.5 * (u * u), 0.5));
            return result;
        }

        // LnGamma function
        public static double LnGamma(double x)
        {
            // Approximates ln Γ(x) with a six-term series. For example, LnGamma(1) ≈ 0 and
            // LnGamma(5) ≈ ln 24 ≈ 3.178.
            double result;
            double LanczosSum;
            int i;
            // Non-positive x returns 0, so callers such as LnBeta get 0 for a zero argument rather
            // than an error.
            if (x <= 0.0)
                result = 0.0;
            else
            {
                LanczosSum = 1.0;
                i = 1;
                do
                {
                    // The loop runs for i = 1 to 6 and adds c[i-1]/(x+i-1), which covers
                    // denominators x through x+5.
                    LanczosSum = LanczosSum + LanczosCoefficients[i - 1] / (i + x - 1.0);
                    i = i + 1;
                } while (i != 7);
                // 2.5066282746310007 is sqrt(2π). The formula is (x-0.5)·ln(x+4.5) - (x+4.5) +
                // ln(sqrt(2π)·sum).
                result = (x - 0.5) * System.Math.Log(x + 4.5) - x - 4.5 + System.Math.Log(LanczosSum * 2.5066282746310007);
            }
            return result;
        }

        /// <summary>
        /// Returns the squared difference of m1 and m2 divided by s1²+s2². Example: m1 = 5, m2 = 3,
        /// s1 = s2 = 1 gives 4/2 = 2.
        /// </summary>
        public static double CalcFishQ(double m1, double m2, double s1, double s2)
        {
            double result;
            double s;
            s = s1 * s1 + s2 * s2;
            // The floor of 1e-6 keeps two zero spreads from dividing by zero. Identical means with
            // zero spreads then give 0.
            if (s < 0.000001)
                s = 0.000001;
            result = (m1 - m2) * (m1 - m2) / s;
            return result;
        }

        //=================================================================================
        //---------------------------------------------------------------------------------
        //=================================================================================
        // binom. coeff


        public static int BinomCoeff(int n, int k)
        {
            // Computes n!/(k!(n-k)!) as the exponential of log-gamma terms and then rounds, so
            // small floating-point error is removed. Example: n = 5, k = 2 gives exp(ln 120 - ln 2
            // - ln 6) = 10.
            int result;
            // Negative arguments or k > n give 0 rather than an error.
            if (n >= 0 && k >= 0 && n >= k)
                result = (int) System.Math.Round(Borland.Delphi.Units.System.Exp(LnGamma(n + 1) - LnGamma(k + 1) -
                                                                                 LnGamma(n - k + 1)));
            else
                result = 0;
            return result;
        }

        //logarithm of binomial coefficient for higher values.
        public static double LnBinomCoeff(int n, int k)
        {
            // The same log-gamma combination as BinomCoeff, but without Exp, so large n do not
            // overflow. Invalid arguments give 0.
            double result;
            if (n >= 0 && k >= 0 && n >= k)
                result = LnGamma(n + 1) - LnGamma(k + 1) - LnGamma(n - k + 1);
            else
                result = 0.0;
            return result;
        }

        // returns logarithm of Euler Beta function
        public static double LnBeta(double z, double w)
        {
            // Uses ln B(z,w) = lnΓ(z) + lnΓ(w) - lnΓ(z+w). A negative argument gives 0, and a zero
            // argument adds the 0 that LnGamma returns for it.
            double result;
            if (z >= 0.0 && w >= 0.0)
                result = LnGamma(z) + LnGamma(w) - LnGamma(z + w);
            else
                result = 0.0;
            return result;
        }

        /// <summary>
        /// Evaluates the continued fraction for the incomplete beta function, with one even step
        /// and one odd step per pass. The result is normalised on each pass so values stay bounded.
        /// It stops at a relative change below 1e-8 or after 100 passes.
        /// </summary>
        internal static double IncompleteBetaFraction(double x, double a, double b)
        {
            double result;
            double d, am, bm, az, bz, ap, bp, aold;
            int cnt;
            bool converged;
            am = 1.0; bm = 1.0; az = 1.0;
            // The starting denominator already includes the first odd-step term, -(a+b)x/(a+1).
            bz = 1.0 - (a + b) * x / (a + 1.0);
            converged = false;
            cnt = 0;
            while (!(converged == true || cnt >= 100))
            {
                cnt++;
                // Even-step coefficient m(b-m)x/((a+2m-1)(a+2m)), with m = cnt.
                d = cnt * (b - cnt) * x / (a + 2 * cnt - 1.0) / (a + 2 * cnt);
                ap = az + d * am;
                bp = bz + d * bm;
                // Odd-step coefficient -(a+m)(a+b+m)x/((a+2m)(a+2m+1)).
                d = -(a + cnt) * (a + b + cnt) * x / (a + 2 * cnt) / (a + 2 * cnt + 1.0);
                am = ap / (bp + d * bz);
                bm = bp / (bp + d * bz);
                aold = az;
                az = (ap + d * az) / (bp + d * bz);
                // After the division above, the current denominator is 1, so it is reset rather
                // than recomputed.
                bz = 1.0;
                if (System.Math.Abs(az - aold) < 0.00000001 * System.Math.Abs(az))
                    converged = true;
            }
            result = az;
            return result;
        }

        //incomplete Beta function
        public static double IncompleteBeta(double x, double a, double b)
        {
            // Returns the regularised incomplete beta I_x(a,b). x below 0 clamps to 0 and x above
            // 1 clamps to 1.
            double result;
            double y;
            if (x < 0.0)
                result = 0.0;
            else if (x > 1.0)
                result = 1.0;
            else
            {
                // At the endpoints the prefactor x^a(1-x)^b is set to 0 without taking the log of
                // zero. x = 0 then yields 0, and x = 1 yields 1 through the mirrored branch.
                if (x == 0.0 || x == 1.0)
                    y = 0.0;
                else
                    y = Borland.Delphi.Units.System.Exp(LnGamma(a + b) - LnGamma(a) - LnGamma(b) + a * System.Math
                                                            .Log(x) + b *
                                                        System.Math.Log(1.0 - x));
                // Uses I_x(a,b) = 1 - I_{1-x}(b,a) above the threshold (a+1)/(a+b+2), where the
                // fraction converges faster. Example: x = 0.5, a = b = 1 has threshold 0.5, so the
                // mirrored branch gives 1 - 0.25·2 = 0.5.
                if (x < (a + 1.0) / (a + b + 2.0))
                    result = y * IncompleteBetaFraction(x, a, b) / a;
                else
                    result = 1.0 - y * IncompleteBetaFraction(1.0 - x, b, a) / b;
            }
            return result;
        }

        // Fisher transformation: Calculates one half natural logarithm of (1+x)/(1-x).
        public static double FisherTransform(double x)
        {
            double result;
            double h;
            // Throws at ±1 and beyond, where (1+x)/(1-x) would be zero, infinite or negative.
            // Example: x = 0.5 gives 0.5·ln 3 ≈ 0.549.
            if (x <= -1.0 || x >= 1.0)
                throw new ETorvaTiaError("FisherTransform: argument out of range");
            h = (1.0 + x) / (1.0 - x);
            result = 0.5 * System.Math.Log(h);
            return result;
        }

        // Inverse Fisher transformation: Calculates (exp(2x)-1)/(exp(2x)+1).
        public static double FisherTransformInv(double x)
        {
            // This is the hyperbolic tangent written with exponentials, the inverse of
            // FisherTransform on its open range.
            double result;
            result = (System.Math.Exp(2.0 * x) - 1.0) / (System.Math.Exp(2.0 * x) + 1.0);
            return result;
        }

        // Calculate confidence interval half-width (with significance level alpha,
        // standard deviation and number of data points)
        public static double ConfidenceInterval(double alpha, double StdDev, int NumData)
        {
            double result;
            // Returns z_{1-α/2}·StdDev/sqrt(n). Example: α = 0.05, StdDev = 2, n = 16 gives about
            // 1.96·2/4 = 0.98.
            result = nDistriQuantile(1.0 - 0.5 * alpha) * StdDev / System.Math.Sqrt((double) NumData);
            return result;
        }

        //Calculates the probability density of the hypergeometric distribution
        //with parameters probability p, NPop, NSample and argument k = number
        //of successes in the population.
        // NPop    is the total size of the population.
        // NSample is the size of the sample drawn from the population.
        // p       is the probability of success; that is, this is the percentage of
        //         individuals in the population having the character of interest.
        public static double HyperGeoDistriDensity(double p, int npop, int nsample, int k)
        {
            // Computes C(m,k)·C(npop-m, nsample-k)/C(npop, nsample) in log space, where m is the
            // rounded number of successes in the population. Example: p = 0.5, npop = 10, nsample
            // = 4, k = 2 gives m = 5 and 100/210 ≈ 0.476.
            double result;
            int m;
            if (p < 0.0 || p > 1.0)
                throw new ETorvaTiaError("HyperGeoDistriDensity: probability p must be between 0.0 and 1.0");
            // Math.Round rounds halves to even by default, so p·npop = 2.5 becomes m = 2, not 3.
            m = (int) System.Math.Round(p * npop);
            if (npop < 1)
                throw new ETorvaTiaError("HyperGeoDistriDensity: npop must be greater than 0");
            if (nsample > npop)
                throw new ETorvaTiaError("HyperGeoDistriDensity: nsample must not be greater than npop");
            if (nsample < 1)
                throw new ETorvaTiaError("HyperGeoDistriDensity: nsample must not be less than 1");
            result = 0.0;
            // k must be feasible: not more than m or nsample, and not less than the number of
            // draws that failures alone cannot fill. Any other k gives density 0 without
            // evaluating LnGamma.
            if (k >= 0 && k <= m && k <= nsample && k >= nsample - (npop - m))
            {
                // Nine log-gamma terms, with three factorial ratios for the three binomials, which
                // avoids overflow for large populations.
                double LnDensity = LnGamma(m + 1) - LnGamma(k + 1) - LnGamma(m - k + 1) + LnGamma(npop - m + 1) -
                             LnGamma(nsample - k + 1) - LnGamma(npop - m - nsample + k + 1) - LnGamma(npop + 1) +
                             LnGamma(nsample + 1) + LnGamma(npop - nsample + 1);
                result = System.Math.Exp(LnDensity);
            }
            return result;
        }

        // ---------------------
        // Chi^2 distribution
        // ---------------------
        public static double chi2DistriIntegral(double chi2, int df)
        {
            // Every method from here through UDistriDensity does no computation. Each throws an
            // ESDLError whose message GetLightEdMsg builds around the name passed in, and that
            // name does not always match the method's own capitalisation.
            throw new BelsaRel.ESDLError(GetLightEdMsg("chi2DistriIntegral"));
        }

        public static double Chi2DistriDensity(double chi2, int df)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("chi2DistriDensity"));
        }

        public static double chi2DistriQuantile(double p, int df)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("Chi2DistriQuantile"));
        }

        // ---------------------
        // Fisher F distribution
        // ---------------------

        public static double FDistriDensity(double F, int df1, int df2)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("FDistriDensity"));
        }

        public static double FDistriIntegral(double F, int df1, int df2)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("FDistriIntegral"));
        }

        public static double FDistriQuantile(double p, int df1, int df2)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("FDistriQuantile"));
        }

        // ---------------------
        // Student's t distribution
        // ---------------------

        public static double tDistriIntegral(double t, int df)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("tDistriIntegral"));
        }

        public static double tDistriDensity(double t, int df)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("tDistriDensity"));
        }

        public static double tDistriQuantile(double p, int df)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("tDistriQuantile"));
        }

        /// <summary>
        /// Both overloads throw the same error before reading any argument, so the ref outputs are
        /// never assigned.
        /// </summary>
        public static double Perform2SampleTTest(ZenlaVex.TVector Data1, ZenlaVex.TVector Data2, TtTestVersion TestType, bool OneSided,
            ref double Mean1, ref double Mean2, ref double Stdv1, ref double Stdv2, ref double MeanDiff,
            ref double StdDiff, ref double tStatistic, ref int df)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("Perform2SampleTTest"));
        }

        public static double Perform2SampleTTest(ZenlaVex.TVector Data1, ZenlaVex.TVector Data2, TtTestVersion TestType, bool OneSided)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("Perform2SampleTTest"));
        }

        public static double PerformMannWhitneyUTest(ZenlaVex.TVector Data1, ZenlaVex.TVector Data2, bool OneSided, ref double UStatistic)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("PerformMannWhitneyUTest"));
        }

        // ---------------------
        // Mann-Whitney U distribution
        // ---------------------
        public static int UDistriQuantile(int m, int n, double prob)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("UDistriQuantile"));
        }

        public static double UDistriIntegral(int U, int M, int N)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("UDistriIntegral"));
        }

        public static double UDistriDensity(int U, int M, int N)
        {
            throw new BelsaRel.ESDLError(GetLightEdMsg("UDistriDensity"));
        }

        /// <summary>
        /// Has an empty body. The static constructor calls it last, after every table is assigned.
        /// </summary>
        public static void InitializeStatics()
        {
        }
    }


    /// <summary>
    /// Wraps a vector so DeanDixonTest can pass the caller's data to FindIndexOfValue by reference.
    /// </summary>
    internal struct DataHolder
    {
        public ZenlaVex.TVector Data;
    }
}
