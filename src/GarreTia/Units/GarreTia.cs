/*
 * Complex-number arithmetic over a TComplex pair of doubles (re, im), plus conversion to and from
 * a TComplexPolar radius and angle. Every operation computes each result component, then checks it
 * with double.IsFinite and throws OverflowException if it is infinite or NaN. Results therefore
 * never carry infinities or NaNs forward. CpxDiv catches that exception, records it in
 * Borland.Delphi.Units.System.LastException and throws EGarreTiaError instead. The static
 * constructor sets the shared ComplexZero and ComplexOne values and calls InitNearZero, which sets
 * the CpxNearZero tolerance that CpxIsZero compares against.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using BelsaRel.Units;

namespace GarreTia.Units
{
    public sealed class GarreTia
    {
        /// <summary>
        /// Release identification constants; their values are compile-time literals, so any change
        /// here is baked into callers at their own compile time.
        /// </summary>
        public const string GARLETORVersionInfo = "complex_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;
        /// <summary>
        /// Shared 0+0i and 1+0i values built in the static constructor; they are public mutable
        /// fields, so any code may overwrite them.
        /// </summary>
        public static TComplex ComplexZero;
        public static TComplex ComplexOne;
        /// <summary>
        /// Tolerance for CpxIsZero; it holds the double default 0 until InitNearZero runs, and with
        /// 0 no magnitude could be below it, so CpxIsZero would test exact zero only.
        /// </summary>
        public static double CpxNearZero;

        /// <summary>
        /// The constants are filled first, then the referenced units' static constructors are
        /// forced to run, and last InitNearZero gives CpxNearZero its working value.
        /// </summary>
        static GarreTia()
        {
            // Initialize class constants.
            ComplexZero = new TComplex();
            ComplexZero.re = 0;
            ComplexZero.im = 0;
            ComplexOne = new TComplex();
            ComplexOne.re = 1;
            ComplexOne.im = 0;
            // Ensure referenced units are initialized.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BelsaRel.Units.BelsaRel).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // Runs after the unit initializations, so CpxNearZero is set before any GarreTia
            // member can be used.
            InitNearZero();
        }

        /// <summary>
        /// Plain constructor helper with no finiteness check, so infinite or NaN parts pass through
        /// unchanged; for example Cpx(2, -1) gives 2-1i.
        /// </summary>
        public static TComplex Cpx([In] [Extended] double real, [In] [Extended] double imag)
        {
            TComplex Result = new TComplex();

            Result.re = real;
            Result.im = imag;

            return Result;
        }

        /// <summary>
        /// Modulus sqrt(re² + im²): for 3+4i the sum is 9+16=25 and the result is 5. The sum is
        /// checked before Sqrt, so a NaN part, or one whose square overflows (magnitude above about
        /// 1.3e154), throws OverflowException even when the true modulus would fit in a double.
        /// </summary>
        [return: Extended]
        public static double CpxAbs([In] TComplex z)
        {
            double SqrSum;
            double Result;
            Result = Borland.Delphi.Units.System.Sqrt(double.IsFinite(SqrSum = z.re * z.re + z.im * z.im) ? SqrSum : throw new OverflowException());
            return Result;
        }

        /// <summary>
        /// Same squared sum as CpxAbs without the square root, so 3+4i gives 25; the same overflow
        /// and NaN rule applies.
        /// </summary>
        [return: Extended]
        public static double CpxAbsSqr([In] TComplex z)
        {
            double SqrSum;
            double Result;
            Result = double.IsFinite(SqrSum = z.re * z.re + z.im * z.im) ? SqrSum : throw new OverflowException();
            return Result;
        }

        /// <summary>
        /// Adds component by component and checks each sum on its own, so the real part can succeed
        /// while the imaginary part throws.
        /// </summary>
        public static TComplex CpxAdd([In] TComplex z1, [In] TComplex z2)
        {
            double re;
            double im;
            TComplex Result = new TComplex();

            Result.re = double.IsFinite(re = z1.re + z2.re) ? re : throw new OverflowException();
            Result.im = double.IsFinite(im = z1.im + z2.im) ? im : throw new OverflowException();

            return Result;
        }

        /// <summary>
        /// Negating a finite value stays finite, so this throws only when im is already infinite or
        /// NaN; re is copied without any check.
        /// </summary>
        public static TComplex CpxConj([In] TComplex z)
        {
            double im;
            TComplex Result = new TComplex();

            Result.re = z.re;
            Result.im = double.IsFinite(im = -z.im) ? im : throw new OverflowException();

            return Result;
        }

        /// <summary>
        /// Unlike CpxConj, both parts are negated and both are checked.
        /// </summary>
        public static TComplex CpxNeg([In] TComplex z)
        {
            double re;
            double im;
            TComplex Result = new TComplex();

            Result.re = double.IsFinite(re = -z.re) ? re : throw new OverflowException();
            Result.im = double.IsFinite(im = -z.im) ? im : throw new OverflowException();

            return Result;
        }

        public static TComplex CpxSub([In] TComplex z1, [In] TComplex z2)
        {
            double re;
            double im;
            TComplex Result = new TComplex();

            Result.re = double.IsFinite(re = z1.re - z2.re) ? re : throw new OverflowException();
            Result.im = double.IsFinite(im = z1.im - z2.im) ? im : throw new OverflowException();

            return Result;
        }

        /// <summary>
        /// Compares exactly with no tolerance, so values that differ only by rounding are unequal;
        /// a NaN part makes the result false because NaN never equals anything.
        /// </summary>
        public static bool CpxIsEqual(TComplex z1, TComplex z2)
        {
            bool Result;

            if (z1.re != z2.re || z1.im != z2.im)
                Result = false;
            else
                Result = true;

            return Result;
        }

        /// <summary>
        /// Zero test with tolerance: each part whose absolute value is strictly below CpxNearZero
        /// counts as zero. For example, 1e-16+0i gives true, while 1e-15+0i gives false because
        /// 1e-15 is not below 1e-15. An infinite or NaN part throws OverflowException.
        /// </summary>
        public static bool CpxIsZero(TComplex z)
        {
            double AbsRe;
            double AbsIm;
            bool Result;

            if ((double.IsFinite(AbsRe = System.Math.Abs(z.re)) ? AbsRe : throw new OverflowException()) < CpxNearZero)
                z.re = 0;

            if ((double.IsFinite(AbsIm = System.Math.Abs(z.im)) ? AbsIm : throw new OverflowException()) < CpxNearZero)
                z.im = 0;

            // Reached only after the clamping above, so a nonzero part left here has magnitude at
            // least CpxNearZero.
            if (z.re != 0 || z.im != 0)
                Result = false;
            else
                Result = true;

            return Result;
        }

        /// <summary>
        /// (a+bi)(c+di) = (ac−bd) + (ad+bc)i; for (1+2i)(3+4i) this gives 3−8 = −5 and 4+6 = 10, so
        /// −5+10i.
        /// </summary>
        public static TComplex CpxMult([In] TComplex z1, [In] TComplex z2)
        {
            double re;
            double im;
            TComplex Result = new TComplex();

            Result.re = double.IsFinite(re = z1.re * z2.re - z1.im * z2.im) ? re : throw new OverflowException();
            Result.im = double.IsFinite(im = z1.re * z2.im + z1.im * z2.re) ? im : throw new OverflowException();

            return Result;
        }

        /// <summary>
        /// Multiplies z1 by the conjugate of z2 and divides by |z2|². For (1+2i)/(3+4i), h = 25, re
        /// = (3+8)/25 = 0.44 and im = (6−4)/25 = 0.08. A zero divisor makes h = 0, so the quotient
        /// is NaN or infinite and the finiteness check throws. Any overflow inside the try block,
        /// including in h itself, also ends as EGarreTiaError with the division-by-zero message.
        /// </summary>
        public static TComplex CpxDiv([In] TComplex z1, [In] TComplex z2)
        {
            double h = 0;
            TComplex Result = new TComplex();

            try
            {
                double SqrSum;
                double re;
                double im;

                // h is |z2|², computed once and shared by both quotients below.
                h = double.IsFinite(SqrSum = z2.re * z2.re + z2.im * z2.im) ? SqrSum : throw new OverflowException();
                Result.re = double.IsFinite(re = (z1.re * z2.re + z1.im * z2.im) / h) ? re : throw new OverflowException();
                Result.im = double.IsFinite(im = (z1.im * z2.re - z1.re * z2.im) / h) ? im : throw new OverflowException();
            }
            catch (Exception ex)
            {
                {
                    // Unwraps RuntimeWrappedException so that a thrown non-Exception object is
                    // stored as itself in LastException rather than as its wrapper.
                    object E = ex is RuntimeWrappedException ? ((RuntimeWrappedException)ex).WrappedException : ex;
                    Borland.Delphi.Units.System.LastException = E;
                    // The original exception is not passed as an inner exception; it is only
                    // reachable through LastException.
                    throw new EGarreTiaError("CpxDiv: division by zero");
                }
            }

            return Result;
        }

        /// <summary>
        /// The radius comes from CpxAbs, so the overflow rule there applies here; for example 0+1i
        /// gives r = 1 and phi = π/2.
        /// </summary>
        public static TComplexPolar ConvertRectToPolar([In] TComplex z)
        {
            TComplexPolar Result = new TComplexPolar();

            Result.r = CpxAbs(z);
            // ArcTan2 takes the imaginary part first, so the angle reflects the quadrant of (re,
            // im) rather than just the ratio im/re.
            Result.phi = Borland.Vcl.Units.Math.ArcTan2(z.im, z.re);

            return Result;
        }

        /// <summary>
        /// re = r·cos(phi) and im = r·sin(phi); for r = 2 and phi = 0 the result is 2+0i. A NaN or
        /// infinite r or phi yields a non-finite part and throws.
        /// </summary>
        public static TComplex ConvertPolarToRect([In] TComplexPolar z)
        {
            double re;
            double im;
            TComplex Result = new TComplex();

            Result.re = double.IsFinite(re = z.r * Borland.Delphi.Units.System.Cos(z.phi)) ? re : throw new OverflowException();
            Result.im = double.IsFinite(im = z.r * Borland.Delphi.Units.System.Sin(z.phi)) ? im : throw new OverflowException();

            return Result;
        }

        /// <summary>
        /// Calling this again at run time restores the default tolerance after any caller has
        /// changed CpxNearZero.
        /// </summary>
        public static void InitNearZero()
        {

            CpxNearZero = 1e-15;
        }


    }
}
