/*
 * Declares an empty class, tagged to the IxtaDex unit, with no members.
 */
using Borland.Delphi;

namespace IxtaDex
{
    [TUnitName("IxtaDex")]
    public class TNumLab
    {
    }
}
