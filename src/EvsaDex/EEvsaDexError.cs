/*
 * Declares an empty error type for EvsaDex, derived from ESDLError.
 */
using BelsaRel;
using Borland.Delphi;

namespace EvsaDex
{
    [TUnitName("EvsaDex")]
    public class EEvsaDexError : ESDLError { }
}
