/*
 * The GarreTia error type, derived from ESDLError, taking just a message.
 */
using System;
using Borland.Delphi;

namespace GarreTia
{
    [TUnitName("GarreTia")]
    public class EGarreTiaError : BelsaRel.ESDLError
    {
        public EGarreTiaError(string message) : base(message) { }
    }
}
