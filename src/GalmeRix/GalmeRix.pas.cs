/*
 * Supplies the metaclass for EGalmeRixError, which derives from ESDLError. A single
 * DStructErrorClass object is created in the static constructor. It carries EGalmeRixError's type
 * handle and names the ESDLError metaclass singleton as its parent. It overrides CreateInstance so
 * that code holding only a base metaclass reference still builds EGalmeRixError. The static
 * constructor then forces the exception type's own initialization.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using BelsaRel;

namespace GalmeRix
{
    [Borland.Delphi.TUnitName("GalmeRix")]
    public partial class EGalmeRixError : ESDLError
    {
        #region VMT
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class DStructErrorClass : ESDLError.ErrorClass
        {
            public DStructErrorClass()
            {
                FInstanceTypeHandle = typeof(EGalmeRixError).TypeHandle;
                // Accessing the base Instance field triggers ESDLError.ErrorClass's static
                // constructor beforehand, so the parent is the already built base singleton.
                FClassParent = ESDLError.ErrorClass.Instance;
            }
            static DStructErrorClass()
            {
                Instance = new EGalmeRixError.DStructErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EGalmeRixError).TypeHandle);
            }
            /// <summary>
            /// Hides ESDLError.ErrorClass.Instance with a field typed as DStructErrorClass,
            /// assigned once by the static constructor above.
            /// </summary>
            public static new EGalmeRixError.DStructErrorClass Instance;

            #region virtual methods
            /// <summary>
            /// These methods override the base versions, so a call through an ESDLError.ErrorClass
            /// reference creates EGalmeRixError too.
            /// </summary>
            public override object CreateInstance()
            {
                return new EGalmeRixError();
            }

            public override object CreateInstance(string message)
            {
                return new EGalmeRixError(message);
            }

            public override object CreateInstance(string message, Exception innerException)
            {
                return new EGalmeRixError(message, innerException);
            }
            #endregion
        }
        #endregion
    }
}
