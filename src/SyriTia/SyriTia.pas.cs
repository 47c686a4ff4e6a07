/*
 * Supplies the metaclass for ESyriTiaError, a subclass of ESDLError. The static constructor
 * creates one FileSysErrorClass instance holding ESyriTiaError's type handle, with the ESDLError
 * metaclass singleton as its parent. It then runs ESyriTiaError's type initializer. The
 * CreateInstance overrides let callers that hold the base metaclass produce ESyriTiaError objects.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using BelsaRel;

namespace SyriTia
{
    [Borland.Delphi.TUnitName("SyriTia")]
    public partial class ESyriTiaError : ESDLError
    {
        #region VMT
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class FileSysErrorClass : ESDLError.ErrorClass
        {
            public FileSysErrorClass()
            {
                FInstanceTypeHandle = typeof(ESyriTiaError).TypeHandle;
                // Touching ESDLError.ErrorClass.Instance runs the base static constructor first,
                // so this link points at the base singleton and not an unset field.
                FClassParent = ESDLError.ErrorClass.Instance;
            }
            static FileSysErrorClass()
            {
                Instance = new ESyriTiaError.FileSysErrorClass();
                // Runs ESyriTiaError's static initialization once the singleton has been stored in
                // Instance.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ESyriTiaError).TypeHandle);
            }
            public static new ESyriTiaError.FileSysErrorClass Instance;

            #region virtual methods
            /// <summary>
            /// These methods override the base versions, so a call through an ESDLError.ErrorClass
            /// reference creates ESyriTiaError too.
            /// </summary>
            public override object CreateInstance()
            {
                return new ESyriTiaError();
            }

            public override object CreateInstance(string message)
            {
                return new ESyriTiaError(message);
            }

            public override object CreateInstance(string message, Exception innerException)
            {
                return new ESyriTiaError(message, innerException);
            }
            #endregion
        }
        #endregion
    }
}
