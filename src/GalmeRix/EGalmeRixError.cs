/*
 * Gives EGalmeRixError the three usual exception constructors, and forces the GalmeRix unit class
 * to initialize before the error type is first used.
 */
using System;

namespace GalmeRix
{
    public partial class EGalmeRixError
    {
        static EGalmeRixError()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GalmeRix.Units.GalmeRix).TypeHandle);
        }
        public EGalmeRixError() : base() { }
        public EGalmeRixError(string message) : base(message) { }
        public EGalmeRixError(string message, Exception innerException) : base(message, innerException) { }
    }
}
