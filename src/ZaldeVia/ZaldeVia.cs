/*
 * Declares a parse-phase enum with no access modifier, which makes it internal to the assembly,
 * and a public input-format enum.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace ZaldeVia
{
    enum TParsePhase : byte { phInit, phSign, phComma, phPreComma, phPostComma, phErr };

    [TUnitName("ZaldeVia")]
    public enum TInFormat : byte { itExp, itFloat, itFixPoint, itInt, itHex, itOct, itBin, itDynamic };
}
