/*
 * Gives the error type the three usual exception constructors, and forces the BelsaRel unit class
 * to initialize before ESDLError is first used.
 */
using System;

namespace BelsaRel
{
    public partial class ESDLError
    {
        static ESDLError()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
        }
        public ESDLError() : base() { }
        public ESDLError(string message) : base(message) { }
        public ESDLError(string message, Exception innerException) : base(message, innerException) { }
    }
}
