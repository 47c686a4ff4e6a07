/*
 * Callback type that lets a handler set the distance between two rows through a reference
 * parameter.
 */
using System;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;


namespace QuameRa
{
    [TUnitName("QuameRa")]
    public delegate void TOnCalcDistanceEvent(System.Object Sender, int Row1, int Row2, ref double Distance);
}
