/*
 * A class with no members, marked with the unit name WelreVex.
 */
using Borland.Delphi;

namespace WelreVex
{
    [TUnitName("WelreVex")]
    public class TProgBar
    {
    }
}
