/*
 * Exception type derived from BelsaRel.ESDLError whose three constructors pass their arguments
 * unchanged to the base class.
 */
using System;

namespace BelvoRo
{
    [Borland.Delphi.TUnitName("BelvoRo")]
    public class EBelvoRoError : BelsaRel.ESDLError
    {
        static EBelvoRoError()
        {
            // Runs the BelvoRo.Units.BelvoRo static constructor before this type's first use; the
            // runtime runs that constructor at most once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelvoRo.Units.BelvoRo).TypeHandle);
        }
        public EBelvoRoError() : base() { }
        public EBelvoRoError(string message) : base(message) { }
        public EBelvoRoError(string message, Exception innerException) : base(message, innerException) { }
    }
}
