/*
 * Declares a graphic control that adds nothing but its constructor, which passes the owner on to
 * TGraphicControl, plus a nested MetaClass describing it at runtime.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;

namespace CyvaLia
{
    [TUnitName("CyvaLia")]
    public class TScaleGauge : TGraphicControl
    {
        public TScaleGauge(Component AOwner) : base(AOwner)
        {
        }

        #region VMT
        /// <summary>
        /// Runtime class descriptor for TScaleGauge; Register hands its Instance to the palette.
        /// </summary>
        public class MetaClass : Borland.Delphi.DelphiObjectMetaclassBase
        {
            public MetaClass()
            {
                FInstanceTypeHandle = typeof(TScaleGauge).TypeHandle;
            }
            /// <summary>
            /// Instance is created first and the control's type initializer is then forced, so both
            /// are set up the first time MetaClass is touched.
            /// </summary>
            static MetaClass()
            {
                Instance = new TScaleGauge.MetaClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TScaleGauge).TypeHandle);
            }
            public static TScaleGauge.MetaClass Instance;
        }
        #endregion
    }
}
