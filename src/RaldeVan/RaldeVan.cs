/*
 * Declares the click delegate, which passes the click coordinates and an integer Mark value.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using BelsaRel.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace RaldeVan
{
    [TUnitName("RaldeVan")]
    public delegate void TMarkClickEvent(object Sender, int X,
        int Y, int Mark);
}
