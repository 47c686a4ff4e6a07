/*
 * Carries version constants for the sline unit, and on first use of the class it forces four
 * runtime units' static initializers to run before calling InitSline.
 */
namespace MidaRex.Units
{
using System.Runtime.CompilerServices;

    public sealed class MidaRex
    {
        public const string GARLETORVersionInfo = "sline_r900_lighted";
        public const bool IsLightEd = true;
        public const ushort Release = 900;

    public static void InitSline()
    {
    }

    /// <summary>
    /// Each RunClassConstructor call runs that type's static initializer only if it has not already
    /// run.
    /// </summary>
    static MidaRex()
    {
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
        RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
        InitSline();
    }
}
}
