/*
 * Error type whose static constructor first runs SyriTia.Units.SyriTia's static constructor; its
 * three constructors hand message and inner exception to the base class.
 */
using System;

namespace SyriTia
{
    public partial class ESyriTiaError
    {
        static ESyriTiaError()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SyriTia.Units.SyriTia).TypeHandle);
        }
        public ESyriTiaError() : base() { }
        public ESyriTiaError(string message) : base(message) { }
        public ESyriTiaError(string message, Exception innerException) : base(message, innerException) { }
    }
}
