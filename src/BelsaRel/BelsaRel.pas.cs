/*
 * Supplies a metaclass object for ESDLError. The static constructor builds one ErrorClass instance
 * that records the exception's type handle. Its virtual CreateInstance overloads build ESDLError
 * objects with no arguments, a message, or a message and inner exception, and subclasses can
 * override them.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace BelsaRel
{
    [Borland.Delphi.TUnitName("BelsaRel")]
    public partial class ESDLError : Exception
    {
        #region VMT
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class ErrorClass : Borland.Delphi.ExceptClass
        {
            public ErrorClass()
            {
                // Records ESDLError's type handle, which matches the type every CreateInstance
                // overload here returns.
                FInstanceTypeHandle = typeof(ESDLError).TypeHandle;
            }
            static ErrorClass()
            {
                Instance = new ESDLError.ErrorClass();
                // Forces ESDLError's own static initialization to run, after Instance has already
                // been assigned.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ESDLError).TypeHandle);
            }
            public static new ESDLError.ErrorClass Instance;

            #region virtual methods
            public virtual object CreateInstance()
            {
                return new ESDLError();
            }

            public virtual object CreateInstance(string message)
            {
                return new ESDLError(message);
            }

            public virtual object CreateInstance(string message, Exception innerException)
            {
                return new ESDLError(message, innerException);
            }
            #endregion
        }
        #endregion
    }
}
