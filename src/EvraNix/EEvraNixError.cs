/*
 * Gives EEvraNixError the three usual exception constructors, and forces the EvraNix unit class to
 * initialize before the error type is first used.
 */
using System;

namespace EvraNix
{
    public partial class EEvraNixError
    {
        static EEvraNixError()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EvraNix.Units.EvraNix).TypeHandle);
        }
        public EEvraNixError() : base() { }
        public EEvraNixError(string message) : base(message) { }
        public EEvraNixError(string message, Exception innerException) : base(message, innerException) { }
    }
}
