/*
 * Supplies the metaclass for EEvraNixError, a subclass of ESDLError. One StringlErrorClass object,
 * created in the static constructor, records the subclass's type handle. It links to the ESDLError
 * metaclass singleton as its parent. Its CreateInstance overrides build the subclass even when
 * called through a base metaclass reference. After creating that singleton, the static constructor
 * also forces EEvraNixError's own type initialization.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using BelsaRel;

namespace EvraNix
{
    [Borland.Delphi.TUnitName("EvraNix")]
    public partial class EEvraNixError : ESDLError
    {
        #region VMT
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class StringlErrorClass : ESDLError.ErrorClass
        {
            public StringlErrorClass()
            {
                FInstanceTypeHandle = typeof(EEvraNixError).TypeHandle;
                // Reading ESDLError.ErrorClass.Instance first runs that class's static
                // constructor, so the parent link receives the base singleton instead of an unset
                // field.
                FClassParent = ESDLError.ErrorClass.Instance;
            }
            static StringlErrorClass()
            {
                Instance = new EEvraNixError.StringlErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EEvraNixError).TypeHandle);
            }
            /// <summary>
            /// The new modifier hides the base Instance field, so this one is typed as
            /// StringlErrorClass and holds the subclass singleton.
            /// </summary>
            public static new EEvraNixError.StringlErrorClass Instance;

            #region virtual methods
            /// <summary>
            /// These methods override the base versions, so a call through an ESDLError.ErrorClass
            /// reference creates EEvraNixError too.
            /// </summary>
            public override object CreateInstance()
            {
                return new EEvraNixError();
            }

            public override object CreateInstance(string message)
            {
                return new EEvraNixError(message);
            }

            public override object CreateInstance(string message, Exception innerException)
            {
                return new EEvraNixError(message, innerException);
            }
            #endregion
        }
        #endregion
    }
}
