/*
 * Declares an empty class, tagged to the FenraTo unit, with no members.
 */
using Borland.Delphi;

namespace FenraTo
{
    [TUnitName("FenraTo")]
    public class TColSel
    {
    }
}
