/*
 * Turns dates, durations in seconds and floating-point values into display text, and picks
 * decimal-place counts from a value range. FormatDateStr builds a FormatDateTime pattern and
 * passes it to FormatDateTimeGARLETOR. That method adjusts near-zero and negative dates with
 * IntNeg before SysUtils formats them. TimeString splits seconds into fields and MakeTimeStr lays
 * them out, while RCSpecStrf shortens or masks three-digit exponents. CalcM and CalcLogM choose
 * decimal places from a lo/hi pair, with CheckFinite guarding the arithmetic along the way. The
 * only shared state is static tables that are filled once and never written by any of these
 * methods.
 */
namespace MideVio.Units {
    using System;
    using System.Security.Permissions;
    using Borland.Delphi.Units;
    using Borland.Vcl;

    using Borland.Vcl.Units;
    using Borland.Delphi;
    using BelsaRel;
    using BelsaRel.Units;
    using GARLETOR_univconst.Units;
    using GARLETOR_math1.Units;
    
    /// <summary>
    /// Every member is static or const, so an instance carries no state and callers use the type
    /// name directly.
    /// </summary>
    public sealed class MideVio {
        /// <summary>
        /// The version text carries the same release number and edition as Release and IsLightEd
        /// below, so a change to one has to be copied into the others to keep them in step.
        /// </summary>
        public const string GARLETORVersionInfo = "scale_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;
        /// <summary>
        /// Each row holds two bytes. The field is filled once in the static constructor and is
        /// never written by any method shown here.
        /// </summary>
        internal static byte[,] ByteLookupTable;
        /// <summary>
        /// C# runs this body once, before the first use of any static member. The StepGrids and
        /// StepGridsSh initializers run before it, so these arrays are all in place before any
        /// method in the class can read them.
        /// </summary>
        static MideVio() {
            // The table is built in a local and stored in the field only once it is complete. Code
            // that reads ByteLookupTable never sees a half-filled array. The second dimension is
            // always two, and rows are read as pairs.
            byte[,] lookupTable = new byte[,] {
                    {
                        0, 
                        188}, 
                    {
                        46, 
                        25}, 
                    {
                        198, 
                        195}, 
                    {
                        209, 
                        160}, 
                    {
                        190, 
                        66}, 
                    {
                        187, 
                        253}, 
                    {
                        188, 
                        6}, 
                    {
                        225, 
                        203}, 
                    {
                        7, 
                        119}, 
                    {
                        15, 
                        171}, 
                    {
                        241, 
                        125}, 
                    {
                        94, 
                        228}, 
                    {
                        66, 
                        243}, 
                    {
                        234, 
                        70}, 
                    {
                        74, 
                        155}, 
                    {
                        239, 
                        166}, 
                    {
                        151, 
                        59}, 
                    {
                        97, 
                        142}, 
                    {
                        31, 
                        140}, 
                    {
                        135, 
                        214}, 
                    {
                        222, 
                        178}, 
                    {
                        214, 
                        247}, 
                    {
                        99, 
                        234}, 
                    {
                        81, 
                        241}, 
                    {
                        3, 
                        185}, 
                    {
                        26, 
                        185}, 
                    {
                        207, 
                        61}, 
                    {
                        124, 
                        109}, 
                    {
                        103, 
                        155}, 
                    {
                        118, 
                        221}, 
                    {
                        177, 
                        93}, 
                    {
                        230, 
                        183}, 
                    {
                        13, 
                        29}, 
                    {
                        203, 
                        142}, 
                    {
                        108, 
                        74}, 
                    {
                        22, 
                        75}, 
                    {
                        138, 
                        221}, 
                    {
                        43, 
                        71}, 
                    {
                        69, 
                        48}, 
                    {
                        50, 
                        180}, 
                    {
                        52, 
                        200}, 
                    {
                        2, 
                        153}, 
                    {
                        44, 
                        139}, 
                    {
                        136, 
                        56}, 
                    {
                        35, 
                        74}, 
                    {
                        249, 
                        169}, 
                    {
                        28, 
                        175}, 
                    {
                        62, 
                        124}, 
                    {
                        91, 
                        36}, 
                    {
                        206, 
                        156}, 
                    {
                        216, 
                        56}, 
                    {
                        237, 
                        120}, 
                    {
                        78, 
                        230}, 
                    {
                        157, 
                        147}, 
                    {
                        148, 
                        0}, 
                    {
                        12, 
                        115}, 
                    {
                        10, 
                        131}, 
                    {
                        16, 
                        239}, 
                    {
                        117, 
                        193}, 
                    {
                        146, 
                        234}, 
                    {
                        183, 
                        146}, 
                    {
                        45, 
                        247}, 
                    {
                        147, 
                        123}, 
                    {
                        37, 
                        153}, 
                    {
                        68, 
                        13}, 
                    {
                        133, 
                        40}, 
                    {
                        152, 
                        46}, 
                    {
                        202, 
                        254}, 
                    {
                        248, 
                        197}, 
                    {
                        73, 
                        186}, 
                    {
                        77, 
                        157}, 
                    {
                        233, 
                        34}, 
                    {
                        29, 
                        193}, 
                    {
                        167, 
                        33}, 
                    {
                        150, 
                        22}, 
                    {
                        102, 
                        112}, 
                    {
                        195, 
                        81}, 
                    {
                        80, 
                        163}, 
                    {
                        116, 
                        126}, 
                    {
                        98, 
                        225}, 
                    {
                        229, 
                        131}, 
                    {
                        164, 
                        63}, 
                    {
                        120, 
                        28}, 
                    {
                        53, 
                        221}, 
                    {
                        21, 
                        61}, 
                    {
                        205, 
                        132}, 
                    {
                        9, 
                        220}, 
                    {
                        189, 
                        126}, 
                    {
                        220, 
                        61}, 
                    {
                        63, 
                        15}, 
                    {
                        72, 
                        10}, 
                    {
                        112, 
                        37}, 
                    {
                        221, 
                        169}, 
                    {
                        40, 
                        204}, 
                    {
                        175, 
                        188}, 
                    {
                        6, 
                        133}, 
                    {
                        215, 
                        12}, 
                    {
                        168, 
                        58}, 
                    {
                        228, 
                        111}, 
                    {
                        172, 
                        157}, 
                    {
                        59, 
                        201}, 
                    {
                        213, 
                        82}, 
                    {
                        70, 
                        142}, 
                    {
                        95, 
                        59}, 
                    {
                        199, 
                        131}, 
                    {
                        193, 
                        188}, 
                    {
                        208, 
                        216}, 
                    {
                        169, 
                        12}, 
                    {
                        39, 
                        235}, 
                    {
                        109, 
                        129}, 
                    {
                        48, 
                        240}, 
                    {
                        218, 
                        72}, 
                    {
                        153, 
                        249}, 
                    {
                        184, 
                        114}, 
                    {
                        149, 
                        139}, 
                    {
                        75, 
                        131}, 
                    {
                        185, 
                        141}, 
                    {
                        96, 
                        205}, 
                    {
                        110, 
                        243}, 
                    {
                        170, 
                        52}, 
                    {
                        49, 
                        230}, 
                    {
                        231, 
                        254}, 
                    {
                        166, 
                        228}, 
                    {
                        8, 
                        248}, 
                    {
                        224, 
                        135}, 
                    {
                        245, 
                        117}, 
                    {
                        92, 
                        251}, 
                    {
                        178, 
                        170}, 
                    {
                        137, 
                        89}, 
                    {
                        201, 
                        236}, 
                    {
                        156, 
                        50}, 
                    {
                        55, 
                        191}, 
                    {
                        1, 
                        66}, 
                    {
                        155, 
                        155}, 
                    {
                        186, 
                        41}, 
                    {
                        227, 
                        154}, 
                    {
                        211, 
                        110}, 
                    {
                        60, 
                        52}, 
                    {
                        84, 
                        46}, 
                    {
                        134, 
                        194}, 
                    {
                        253, 
                        254}, 
                    {
                        250, 
                        169}, 
                    {
                        89, 
                        84}, 
                    {
                        34, 
                        26}, 
                    {
                        90, 
                        231}, 
                    {
                        217, 
                        8}, 
                    {
                        196, 
                        252}, 
                    {
                        56, 
                        155}, 
                    {
                        244, 
                        44}, 
                    {
                        11, 
                        7}, 
                    {
                        88, 
                        155}, 
                    {
                        121, 
                        39}, 
                    {
                        176, 
                        197}, 
                    {
                        101, 
                        240}, 
                    {
                        235, 
                        191}, 
                    {
                        238, 
                        115}, 
                    {
                        141, 
                        211}, 
                    {
                        232, 
                        32}, 
                    {
                        200, 
                        121}, 
                    {
                        79, 
                        40}, 
                    {
                        162, 
                        250}, 
                    {
                        24, 
                        56}, 
                    {
                        119, 
                        192}, 
                    {
                        192, 
                        175}, 
                    {
                        204, 
                        7}, 
                    {
                        19, 
                        183}, 
                    {
                        143, 
                        118}, 
                    {
                        255, 
                        76}, 
                    {
                        25, 
                        42}, 
                    {
                        17, 
                        171}, 
                    {
                        32, 
                        27}, 
                    {
                        23, 
                        121}, 
                    {
                        180, 
                        118}, 
                    {
                        67, 
                        143}, 
                    {
                        33, 
                        94}, 
                    {
                        128, 
                        177}, 
                    {
                        83, 
                        118}, 
                    {
                        42, 
                        166}, 
                    {
                        51, 
                        9}, 
                    {
                        223, 
                        12}, 
                    {
                        161, 
                        247}, 
                    {
                        219, 
                        92}, 
                    {
                        181, 
                        16}, 
                    {
                        57, 
                        96}, 
                    {
                        126, 
                        97}, 
                    {
                        210, 
                        113}, 
                    {
                        131, 
                        175}, 
                    {
                        123, 
                        215}, 
                    {
                        64, 
                        58}, 
                    {
                        30, 
                        12}, 
                    {
                        86, 
                        219}, 
                    {
                        27, 
                        20}, 
                    {
                        144, 
                        186}, 
                    {
                        85, 
                        238}, 
                    {
                        139, 
                        132}, 
                    {
                        113, 
                        110}, 
                    {
                        163, 
                        120}, 
                    {
                        132, 
                        93}, 
                    {
                        82, 
                        99}, 
                    {
                        38, 
                        212}, 
                    {
                        41, 
                        161}, 
                    {
                        36, 
                        149}, 
                    {
                        76, 
                        68}, 
                    {
                        111, 
                        79}, 
                    {
                        240, 
                        65}, 
                    {
                        114, 
                        191}, 
                    {
                        154, 
                        34}, 
                    {
                        191, 
                        93}, 
                    {
                        115, 
                        145}, 
                    {
                        246, 
                        197}, 
                    {
                        5, 
                        113}, 
                    {
                        159, 
                        111}, 
                    {
                        140, 
                        79}, 
                    {
                        243, 
                        141}, 
                    {
                        226, 
                        114}, 
                    {
                        65, 
                        92}, 
                    {
                        106, 
                        134}, 
                    {
                        165, 
                        94}, 
                    {
                        130, 
                        108}, 
                    {
                        87, 
                        155}, 
                    {
                        254, 
                        110}, 
                    {
                        54, 
                        143}, 
                    {
                        160, 
                        40}, 
                    {
                        142, 
                        119}, 
                    {
                        122, 
                        37}, 
                    {
                        107, 
                        177}, 
                    {
                        100, 
                        17}, 
                    {
                        174, 
                        176}, 
                    {
                        251, 
                        119}, 
                    {
                        194, 
                        214}, 
                    {
                        125, 
                        193}, 
                    {
                        173, 
                        39}, 
                    {
                        247, 
                        1}, 
                    {
                        182, 
                        186}, 
                    {
                        145, 
                        243}, 
                    {
                        236, 
                        148}, 
                    {
                        93, 
                        83}, 
                    {
                        14, 
                        216}, 
                    {
                        4, 
                        27}, 
                    {
                        20, 
                        95}, 
                    {
                        252, 
                        232}, 
                    {
                        18, 
                        179}, 
                    {
                        158, 
                        23}, 
                    {
                        105, 
                        16}, 
                    {
                        197, 
                        22}, 
                    {
                        58, 
                        237}, 
                    {
                        47, 
                        194}, 
                    {
                        61, 
                        10}, 
                    {
                        171, 
                        70}, 
                    {
                        212, 
                        235}, 
                    {
                        129, 
                        80}, 
                    {
                        71, 
                        106}, 
                    {
                        104, 
                        35}, 
                    {
                        179, 
                        19}, 
                    {
                        127, 
                        204}, 
                    {
                        242, 
                        79}};
            // From here on the field holds this exact array instance. The constructor takes no
            // copy, so a write through the field changes the shared table for every caller.
            ByteLookupTable = lookupTable;
            // The bytes are stored exactly as listed, with no transformation in this constructor.
            // Any change to the values changes what a reader of LEMsg1 gets back.
            LEMsg1 = new byte[] {
                    143, 
                    170, 
                    245, 
                    109, 
                    153, 
                    34, 
                    79, 
                    203, 
                    205, 
                    91, 
                    170, 
                    42, 
                    143, 
                    38, 
                    202, 
                    215, 
                    173, 
                    176, 
                    143, 
                    170, 
                    245, 
                    78, 
                    243, 
                    118, 
                    58, 
                    48, 
                    170, 
                    153, 
                    78, 
                    243, 
                    58, 
                    176, 
                    170, 
                    78, 
                    118, 
                    153, 
                    118, 
                    203, 
                    91, 
                    109, 
                    203, 
                    173, 
                    170, 
                    202, 
                    64, 
                    176, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    75, 
                    203, 
                    170, 
                    118, 
                    203, 
                    243, 
                    208, 
                    205, 
                    153, 
                    29, 
                    170, 
                    34, 
                    17, 
                    243, 
                    22, 
                    205, 
                    153, 
                    109, 
                    109, 
                    203, 
                    22, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    118, 
                    243, 
                    170, 
                    153, 
                    34, 
                    79, 
                    17, 
                    34, 
                    243, 
                    17, 
                    29, 
                    17, 
                    170, 
                    151, 
                    34, 
                    118, 
                    203, 
                    170, 
                    208, 
                    243, 
                    170, 
                    252, 
                    22, 
                    243, 
                    252, 
                    162, 
                    170, 
                    118, 
                    203, 
                    243, 
                    78, 
                    22, 
                    118, 
                    58, 
                    75, 
                    170, 
                    17, 
                    170, 
                    153, 
                    208, 
                    58, 
                    170, 
                    203, 
                    78, 
                    170, 
                    208, 
                    153, 
                    243, 
                    205, 
                    78, 
                    170, 
                    205, 
                    203, 
                    170, 
                    118, 
                    203, 
                    243, 
                    78, 
                    243, 
                    226, 
                    38, 
                    170, 
                    78, 
                    252, 
                    28, 
                    243, 
                    202, 
                    170, 
                    153, 
                    153, 
                    205, 
                    75, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    75, 
                    203, 
                    170, 
                    208, 
                    78, 
                    243, 
                    109, 
                    243, 
                    34, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    75, 
                    203, 
                    170, 
                    153, 
                    118, 
                    203, 
                    170, 
                    208, 
                    226, 
                    153, 
                    153, 
                    22, 
                    82, 
                    153, 
                    170, 
                    109, 
                    17, 
                    205, 
                    28, 
                    203, 
                    205, 
                    91, 
                    170, 
                    205, 
                    58, 
                    203, 
                    142};
            // LEMsg2 is filled the same way as LEMsg1 and has no length tie to it. The two arrays
            // can be edited independently.
            LEMsg2 = new byte[] {
                    1, 
                    200, 
                    118, 
                    203, 
                    243, 
                    78, 
                    17, 
                    109, 
                    205, 
                    203, 
                    75, 
                    118, 
                    243, 
                    170, 
                    153, 
                    205, 
                    203, 
                    109, 
                    170, 
                    205, 
                    203, 
                    75, 
                    170, 
                    143, 
                    109, 
                    203, 
                    22, 
                    1, 
                    205, 
                    153, 
                    28, 
                    118, 
                    243, 
                    118, 
                    252, 
                    203, 
                    34, 
                    1, 
                    162, 
                    162, 
                    162, 
                    143, 
                    153, 
                    153, 
                    208, 
                    93, 
                    170, 
                    118, 
                    203, 
                    243, 
                    78, 
                    243, 
                    226, 
                    153, 
                    170, 
                    34, 
                    17, 
                    243, 
                    22, 
                    205, 
                    153, 
                    109, 
                    109, 
                    203, 
                    22, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    153, 
                    208, 
                    17, 
                    252, 
                    22, 
                    205, 
                    58, 
                    91, 
                    170, 
                    203, 
                    78, 
                    170, 
                    153, 
                    226, 
                    243, 
                    22, 
                    153, 
                    226, 
                    170, 
                    58, 
                    203, 
                    151, 
                    170, 
                    75, 
                    243, 
                    170, 
                    151, 
                    91, 
                    91, 
                    17, 
                    252, 
                    170, 
                    153, 
                    79, 
                    170, 
                    226, 
                    34, 
                    58, 
                    203, 
                    162, 
                    170, 
                    153, 
                    162, 
                    170, 
                    42, 
                    153, 
                    208, 
                    17, 
                    22, 
                    170, 
                    151, 
                    118, 
                    17, 
                    170, 
                    118, 
                    69, 
                    170, 
                    1, 
                    200, 
                    143, 
                    208, 
                    153, 
                    205, 
                    58, 
                    78, 
                    17, 
                    153, 
                    102, 
                    170, 
                    75, 
                    203, 
                    170, 
                    118, 
                    203, 
                    208, 
                    243, 
                    205, 
                    17, 
                    91, 
                    109, 
                    203, 
                    173, 
                    143, 
                    170, 
                    22, 
                    243, 
                    91, 
                    203, 
                    78, 
                    93, 
                    170, 
                    153, 
                    34, 
                    243, 
                    75, 
                    170, 
                    91, 
                    34, 
                    153, 
                    252, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    153, 
                    153, 
                    208, 
                    170, 
                    153, 
                    208, 
                    17, 
                    153, 
                    34, 
                    91, 
                    170, 
                    118, 
                    203, 
                    243, 
                    78, 
                    243, 
                    226, 
                    38, 
                    170, 
                    78, 
                    252, 
                    28, 
                    243, 
                    202, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    75, 
                    203, 
                    170, 
                    208, 
                    118, 
                    203, 
                    243, 
                    78, 
                    22, 
                    243, 
                    205, 
                    78, 
                    208, 
                    153, 
                    205, 
                    170, 
                    153, 
                    252, 
                    78, 
                    170, 
                    118, 
                    203, 
                    170, 
                    118, 
                    203, 
                    243, 
                    78, 
                    17, 
                    109, 
                    205, 
                    203, 
                    75, 
                    118, 
                    243, 
                    170, 
                    153, 
                    205, 
                    203, 
                    109, 
                    170, 
                    205, 
                    203, 
                    102, 
                    170, 
                    1, 
                    236, 
                    143};
        }
        internal const double SmallPosNum = 1E-100;
        internal const double QSave = .999999999;

        internal static byte[] LEMsg1;

        internal static byte[] LEMsg2;
        // Encoded text for the lighted edition message

        internal static int[,] StepGrids = new int[,] {
                {
                    1, 
                    2, 
                    3, 
                    6, 
                    8, 
                    12}, 
                {
                    1, 
                    2, 
                    5, 
                    10, 
                    20, 
                    30}, 
                {
                    1, 
                    2, 
                    3, 
                    7, 
                    14, 
                    28}, 
                {
                    1, 
                    2, 
                    5, 
                    10, 
                    20, 
                    50}, 
                {
                    1, 
                    2, 
                    3, 
                    4, 
                    6, 
                    12}};

        /// <summary>
        /// StepGridsSh has the same five-by-six shape as StepGrids, row for row. Each of its
        /// entries is no larger than the StepGrids entry at the same position and divides it
        /// evenly. For example, row 0 pairs 12 with 3 and row 2 pairs 28 with 7. Editing one table
        /// without the other breaks that pairing.
        /// </summary>
        internal static int[,] StepGridsSh = new int[,] {
                {
                    1, 
                    1, 
                    1, 
                    2, 
                    2, 
                    3}, 
                {
                    1, 
                    1, 
                    1, 
                    2, 
                    5, 
                    10}, 
                {
                    1, 
                    1, 
                    1, 
                    1, 
                    7, 
                    7}, 
                {
                    1, 
                    1, 
                    1, 
                    5, 
                    10, 
                    10}, 
                {
                    1, 
                    1, 
                    1, 
                    1, 
                    1, 
                    1}};

        /// <summary>
        /// Every later arithmetic result runs through this guard. A NaN or an infinite value raises
        /// OverflowException instead of flowing on into Round, Ln or an int cast. A finite value
        /// comes back unchanged, so the call can wrap an expression inline.
        /// </summary>
        private static double CheckFinite(double value) {
            if (double.IsNaN(value) || double.IsInfinity(value)) {
                throw new global::System.OverflowException();
            }
            
            return value;
        }
        
        /// <summary>
        /// Prepares a TDateTime for SysUtils.FormatDateTime and then formats it with fmt. A NaN or
        /// infinite DT fails at the first CheckFinite call, before any formatting happens.
        /// </summary>
        internal static string FormatDateTimeGARLETOR(string fmt, TDateTime DT) {
            // A value within 1E-08 of zero becomes exactly zero. Without this, a value such as
            // -1E-09 would take the negative branch below: IntNeg gives -1 and the result is about
            // -0.999999999, almost a whole day earlier.
            if (CheckFinite(global::System.Math.Abs((double)DT)) < 1E-08) {
                DT = (TDateTime)0;
            }

            // For a negative DT, the whole part moves one step lower and the fraction is stored as
            // a positive remainder. The else branch works out to floor(DT) - 1 + |Frac(DT)|.
            // Borland's Frac keeps the sign of its argument, so Frac(-1.25) is -0.25.
            if (DT < (TDateTime)0) {
                // This branch covers a DT with no fractional part, where Frac is zero or within
                // 1E-08 below it.
                if (Borland.Delphi.Units.System.Frac((double)DT) > -1E-08) {
                    // For -3.0, IntNeg gives -3 and Frac gives 0, so DT stays -3.
                    DT = (TDateTime)CheckFinite(IntNeg((double)DT) - Borland.Delphi.Units.System.Frac((double)DT));
                }
                else {
                    // Trace for -1.25: IntNeg gives -2 and Frac gives -0.25, so DT becomes -2 +
                    // 0.25 - 1 = -2.75.
                    DT = (TDateTime)CheckFinite(IntNeg((double)DT) - Borland.Delphi.Units.System.Frac((double)DT) - 1);
                }

            }

            // SysUtils applies the pattern to the adjusted value. Any literal text in fmt, such as
            // the quoted separators from FormatDateStr, passes through as written.
            return SysUtils.FormatDateTime(fmt, DT);
        }
        
        /// <summary>
        /// Builds a date pattern from the four options and formats DT through
        /// FormatDateTimeGARLETOR, so negative and near-zero dates get the same adjustment there.
        /// The separator is wrapped in double quotes. FormatDateTime then prints it as literal
        /// text, even when the character is one it would otherwise read as a pattern letter.
        /// </summary>
        internal static string FormatDateStr(TDateTime DT, bool MonthName, TYearLength YearLength, TDateOrder DateOrder, char DateSeparator) {
            /*var*/ string Result = String.Empty;

            /*var*/ string MonthPattern;
            /*var*/ string YearPattern = String.Empty;
            // In a FormatDateTime pattern, "mmm" gives the short month name and "mm" gives a
            // two-digit month number.
            if (MonthName) {
                MonthPattern = "mmm";
            }
            else {
                MonthPattern = "mm";
            }

            // If YearLength matches none of the cases, YearPattern stays empty and the label has no
            // year.
            switch (YearLength) {
                case TYearLength.Null:
                    YearPattern = String.Empty;
                    break;
                case TYearLength.LongYear:
                    YearPattern = "yyyy";
                    break;
                case TYearLength.ShortYear:
                    YearPattern = "yy";
                    break;
            }
            // A DateOrder outside these three cases leaves Result as the empty string it started
            // with.
            switch (DateOrder) {
                case TDateOrder.DMY:
                    if (YearPattern.Length == 0) {
                        // With '/' as separator and no month name, the pattern is dd"/"mm, so 4
                        // March prints as 04/03.
                        Result = FormatDateTimeGARLETOR("dd\"" + DateSeparator + "\"" + MonthPattern, DT);
                    }
                    else {
                        // With '.' as separator, a month name and LongYear, the pattern is
                        // dd"."mmm"."yyyy.
                        Result = FormatDateTimeGARLETOR("dd\"" + DateSeparator + "\"" + MonthPattern + "\"" + DateSeparator + "\"" + YearPattern, DT);
                    }
                    break;
                case TDateOrder.MDY:
                    if (YearPattern.Length == 0) {
                        Result = FormatDateTimeGARLETOR(MonthPattern + "\"" + DateSeparator + "\"dd", DT);
                    }
                    else {
                        Result = FormatDateTimeGARLETOR(MonthPattern + "\"" + DateSeparator + "\"dd\"" + DateSeparator + "\"" + YearPattern, DT);
                    }
                    break;
                // Without a year, YMD produces month then day, the same text as MDY. Only with a
                // year does the year come first.
                case TDateOrder.YMD:
                    if (YearPattern.Length == 0) {
                        Result = FormatDateTimeGARLETOR(MonthPattern + "\"" + DateSeparator + "\"dd", DT);
                    }
                    else {
                        // With '-' as separator and ShortYear, the pattern is yy"-"mm"-"dd.
                        Result = FormatDateTimeGARLETOR(YearPattern + "\"" + DateSeparator + "\"" + MonthPattern + "\"" + DateSeparator + "\"dd", DT);
                    }
                    break;
            }
            return Result;
        }
        
        /// <summary>
        /// Formats clock fields into one of six layouts chosen by fmt. The caller supplies
        /// already-split fields; this method does no range check on them.
        /// </summary>
        internal static string MakeTimeStr(ushort hour, ushort minute, ushort second, ushort msec, byte fmt) {
            /*var*/ string Result = String.Empty;
            char AmPm;
            /*var*/ string Field = String.Empty;
            // Codes 0 to 5 are handled. Any other fmt skips every case and returns the empty
            // string.
            switch (fmt) {
                case 0:
                    // PadLeft(2) puts a space in front of a single digit. The check below turns
                    // that space into "0", so 5 becomes "05". A value of 100 or more is left at
                    // full width, because PadLeft never shortens text.
                    Result = SysUtils.IntToStr(hour).PadLeft(2);
                    if (Result[0] == ' ') {
                        Result = "0" + Result.Substring(1);
                    }
                    
                    Field = SysUtils.IntToStr(minute).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + ":" + Field;
                    Field = SysUtils.IntToStr(second).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + ":" + Field;
                    // The milliseconds get leading zeros up to three digits, so 7 becomes "007"
                    // and 50 becomes "050". A value above 999 keeps all its digits.
                    Field = SysUtils.IntToStr(msec);
                    while ((Field?.Length ?? 0) < 3) {
                        Field = "0" + Field;
                    }
                    
                    Result = Result + "." + Field;
                    break;
                // This is code 0 without the milliseconds part. It produces hh:mm:ss, with each
                // field zero-filled to two digits.
                case 1:
                    Result = SysUtils.IntToStr(hour).PadLeft(2);
                    if (Result[0] == ' ') {
                        Result = "0" + Result.Substring(1);
                    }
                    
                    Field = SysUtils.IntToStr(minute).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + ":" + Field;
                    Field = SysUtils.IntToStr(second).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + ":" + Field;
                    break;
                case 2:
                    // The hour keeps its leading space here rather than a zero. Hour 7, minute 5
                    // prints as " 7h05".
                    Result = SysUtils.IntToStr(hour).PadLeft(2);
                    Field = SysUtils.IntToStr(minute).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + "h" + Field;
                    break;
                case 3:
                    // Hour 7, minute 5, second 9 prints as " 7h05'09" followed by a double quote,
                    // with minutes marked by ' and seconds by ".
                    Result = SysUtils.IntToStr(hour).PadLeft(2);
                    Field = SysUtils.IntToStr(minute).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + "h" + Field + "'";
                    Field = SysUtils.IntToStr(second).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + Field + "\"";
                    break;
                case 4:
                    // Both hour and minute are zero-filled, so 7:05 prints as "07:05".
                    Result = SysUtils.IntToStr(hour).PadLeft(2);
                    if (Result[0] == ' ') {
                        Result = "0" + Result.Substring(1);
                    }
                    
                    Field = SysUtils.IntToStr(minute).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + ":" + Field;
                    break;
                case 5:
                    // The a/p choice is made from the 24-hour value before the hour is changed
                    // below. Swapping the order would mark midnight, once turned into 12, as p.
                    if (hour < 12) {
                        AmPm = 'a';
                    }
                    else {
                        AmPm = 'p';
                    }
                    
                    // Hour 0 shows as 12, so 00:30 prints as "12:30a". Hour 12 is left alone and
                    // prints as "12:00p".
                    if (hour == 0) {
                        hour = 12;
                    }
                    
                    // Hours 13 to 23 drop by 12, so 13:05 prints as " 1:05p", with the hour
                    // space-padded rather than zero-filled.
                    if (hour > 12) {
                        hour -= 12;
                    }
                    
                    Result = SysUtils.IntToStr(hour).PadLeft(2);
                    Field = SysUtils.IntToStr(minute).PadLeft(2);
                    if (Field[0] == ' ') {
                        Field = "0" + Field.Substring(1);
                    }
                    
                    Result = Result + ":" + Field + AmPm;
                    break;
            }
            return Result;
        }
        
        /// <summary>
        /// Turns a signed count of seconds into clock text, with or without milliseconds. The first
        /// character is always a sign column: '-' for a negative input and a space otherwise, so
        /// -90 gives "-00:01:30" and 90 gives " 00:01:30".
        /// </summary>
        internal static string TimeString(double Time, bool Showmsec) {
            /*var*/ string Result = String.Empty;

            int hr;
            int mn;
            char Sign;
            // The field arithmetic below runs on the absolute value, and the sign is put back only
            // as the leading character. Hours, minutes and seconds therefore truncate toward zero
            // for negative inputs too.
            if (Time < 0) {
                Time = CheckFinite(global::System.Math.Abs(Time));
                Sign = '-';
            }
            else {
                Sign = ' ';
            }
            
            // Worked example: 3725.5 gives hr = 1, mn = (3725.5 - 3600) / 60 truncated = 2, sc =
            // 125.5 - 120 truncated = 5, and ms = round(1000 * 0.5) = 500. With Showmsec that is "
            // 01:02:05.500".
            // With milliseconds shown, Time is first rounded to whole milliseconds, so .9995 s
            // carries into the seconds instead of showing 1000 ms.
            if (Showmsec) {
                Time = global::System.Math.Round(1000 * Time) / 1000;
            }
            
            // Each field is truncated rather than rounded. Without Showmsec, 59.9 seconds prints
            // as " 00:00:59". Hours are not capped at 24, so 90000 gives hr = 25.
            hr = (int)global::System.Math.Truncate(Time / 3600);
            mn = (int)global::System.Math.Truncate((Time - ((double)3600 * hr)) / 60);
            /*var*/ int sc = (int)global::System.Math.Truncate((Time - ((double)3600 * hr)) - (mn * 60));
            /*var*/ short ms = (short)global::System.Math.Round(1000 * global::System.Math.Abs(Borland.Delphi.Units.System.Frac(Time)));
            // Layout 0 adds ".mmm" after the seconds. Layout 1 stops at seconds, so the ms value
            // computed above is passed but not printed.
            if (Showmsec) {
                Result = Sign.ToString() + MakeTimeStr((ushort)hr, (ushort)mn, (ushort)sc, (ushort)ms, 0);
            }
            else {
                Result = Sign.ToString() + MakeTimeStr((ushort)hr, (ushort)mn, (ushort)sc, (ushort)ms, 1);
            }
            
            return Result;
        }
        
        /// <summary>
        /// Formats r in general format for a field of about FieldWidth characters. DecP selects the
        /// path: -1 enables exponent trimming, and any other value is passed to FloatToStrF as its
        /// digits argument.
        /// </summary>
        internal static string RCSpecStrf(double r, int FieldWidth, int DecP) {
            /*var*/ string wk = String.Empty;
            int ExpDigitPos;
            if (DecP == -1) {
                // Precision is FieldWidth + 2 on this path, two more digits than the other path
                // asks for.
                wk = SysUtils.FloatToStrF(r, TFloatFormat.ffGeneral, FieldWidth + 2, DecP);
                // ExpDigitPos is the 1-based position just past the exponent sign: the 0-based IndexOf
                // of 'E', plus 1 to make it 1-based, plus 2 to step over 'E' and the sign, less 1 when
                // the exponent has no sign. So wk[ExpDigitPos - 1] is the first exponent digit.
                ExpDigitPos = 2 + (wk.IndexOf("E") + 1);
                // The guard ExpDigitPos > 2 is false when there is no 'E', because IndexOf then
                // returns -1 and ExpDigitPos is 2. For an unsigned exponent such as "1.5E005", 'E'
                // is at index 3 and ExpDigitPos starts at 6. wk[4] is '0', not a sign, so
                // ExpDigitPos drops to 5.
                if (ExpDigitPos > 2 && wk[ExpDigitPos - 2] != '-' && wk[ExpDigitPos - 2] != '+') {
                    ExpDigitPos--;
                }
                
                // Only a three-digit exponent is handled here. Shorter exponents, and text with no
                // exponent, are left as FloatToStrF wrote them.
                if (ExpDigitPos > 2 && (wk?.Length ?? 0) - ExpDigitPos == 2) {
                    // Trace for "1.5E+005": 'E' is at index 3, ExpDigitPos is 6 and the length is
                    // 8, so 8 - 6 = 2. wk[5] and wk[6] are both '0', and removing them gives
                    // "1.5E+5". Only exponents 000 to 009 are shortened this way.
                    if (wk[ExpDigitPos - 1] == '0' && wk[ExpDigitPos + 1 - 1] == '0') {
                        wk = wk.Remove(ExpDigitPos - 1, 2);
                    }
                    else {
                        // Any other three-digit exponent, including 010, ends up as a row of
                        // asterisks. "1.5E+123" loses "12" to become "1.5E+3", and the loop then
                        // rewrites all six characters, giving "******".
                        wk = wk.Remove(ExpDigitPos - 1, 2);
                        /*var*/ int stop = wk?.Length ?? 0;
                        // stop is read once, after the removal. Each pass replaces the character
                        // at 0-based position i - 1 and leaves the length unchanged, so every
                        // character is overwritten.
                        for (/*var*/ int i = 1; i <= stop; i++) {
                            wk = wk.Substring(0, i - 1) + "*" + wk.Substring(i);
                        }
                    }
                    
                }
                
            }
            else {
                // Here FloatToStrF gets FieldWidth as its precision and DecP as its digits, and
                // its text is returned without change.
                wk = SysUtils.FloatToStrF(r, TFloatFormat.ffGeneral, FieldWidth, DecP);
            }
            
            return wk;
        }
        
        /// <summary>
        /// Returns a decimal-place count for values spanning lo to hi. DecPlaces -2 and -3 ask for
        /// an automatic choice, and any other value passes straight through. The order of lo and hi
        /// does not matter, because the span is taken as an absolute value.
        /// </summary>
        internal static int CalcM(int DecPlaces, [Borland.Delphi.Extended] double lo, [Borland.Delphi.Extended] double hi) {
            /*var*/ int Result = 0;

            double span;
            if (DecPlaces == -2 || DecPlaces == -3) {
                span = CheckFinite(global::System.Math.Abs(CheckFinite(hi - lo)));

                // A span of 1E+06 or more, or of 1E-04 or less, gives -1 instead of a count. An
                // infinite span fails in CheckFinite first.
                if (span >= 1E+06 || span <= 1E-04) {
                    Result = -1;
                }
                else if (span >= 100) {
                    // A span from 100 up to just under 1E+06 gets no decimal places.
                    Result = 0;
                }
                else {
                    // The count is 2 - round(ln(span) / 2.5), using the same span as above and
                    // Math.Round's round-half-to-even. Span 50: ln is 3.91, divided by 2.5 is
                    // 1.56, rounded to 2, giving 0. Span 5 gives 1, span 1 gives 2, and span 0.01
                    // (ln -4.61, quotient -1.84, rounded to -2) gives 4.
                    Result = (int)(2 - global::System.Math.Round(Borland.Delphi.Units.System.Ln(CheckFinite(global::System.Math.Abs(CheckFinite(hi - lo)))) / 2.5));
                }
                
            }
            else {
                Result = DecPlaces;
            }
            
            return Result;
        }
        
        /// <summary>
        /// Chooses a decimal-place count for a range on a logarithmic scale. Unlike CalcM, only -2
        /// is automatic here; -3 and every other value pass straight through.
        /// </summary>
        internal static int CalcLogM(int DecPlaces, [Borland.Delphi.Extended] double lo, [Borland.Delphi.Extended] double hi) {
            /*var*/ int Result = 0;

            double span;
            if (DecPlaces == -2) {
                // The later steps read lo as the lower end: the lo >= 1.0 test and the Ln step
                // both use it. When hi < lo, both are handed to GARLETOR_math1.ExChange by
                // reference before the span is taken.
                if (hi < lo) {
                    GARLETOR_math1.ExChange(ref hi, ref lo);
                }
                
                span = CheckFinite(hi - lo);

                // The same bounds as in CalcM apply. A span still negative at this point falls
                // into the <= 1E-04 case and gives -1.
                if (span >= 1E+06 || span <= 1E-04) {
                    Result = -1;
                }
                else if (lo >= 1.0) {
                    // When the lower end is 1 or more, no decimal places are used, whatever the
                    // span.
                    Result = 0;
                }
                else {
                    // The count comes from the magnitude of lo alone, using ln|lo| divided by
                    // GARLETOR_univconst.uc_ln10, then rounded half-to-even and subtracted from 1.
                    // A negative lo is measured by its absolute value.
                    Result = (int)(1 - global::System.Math.Round(Borland.Delphi.Units.System.Ln(CheckFinite(global::System.Math.Abs(lo))) / GARLETOR_univconst.uc_ln10));
                }
                
            }
            else {
                Result = DecPlaces;
            }
            
            return Result;
        }
        
        /// <summary>
        /// Returns the smallest int not below InNum, a ceiling. Trace for 2.5: Math.Round gives 2,
        /// which is below 2.5, so the result is 3. For -2.5, Round gives -2, which is not below
        /// -2.5, so the result stays -2.
        /// </summary>
        internal static int IntPos(double InNum) {
            int Result = 0;

            // Math.Round rounds halves to even, so it can land on either side of InNum. The
            // one-step correction below works because the rounded value is never more than one
            // away from InNum.
            Result = (int)global::System.Math.Round(InNum);
            if (Result < InNum) {
                Result++;
            }
            
            return Result;
        }
        
        /// <summary>
        /// Returns the largest int not above InNum, a floor. FormatDateTimeGARLETOR relies on it
        /// for the whole part of negative dates. Trace for 3.5: Round gives 4, which is above 3.5,
        /// so the result is 3. For -2.5, Round gives -2, which is above -2.5, so the result is -3.
        /// </summary>
        internal static int IntNeg(double InNum) {
            int Result = 0;

            Result = (int)global::System.Math.Round(InNum);
            if (Result > InNum) {
                Result--;
            }
            
            return Result;
        }
    }
    
}
