/*
 * Declares a three-value isotope visibility enumeration and two single-field auto-layout structs,
 * one holding a plausibility-check flag and one holding an input string.
 */
using Borland.Delphi;
using Borland.Vcl;
using BelsaRel;
using GARLETOR_math1;
using EvreVel;
using FenraVex;
using System.Runtime.InteropServices;
namespace FenraVex
{
	[TUnitName("FenraVex")]
	public enum TIsotVisib : byte
	{
		ivNone,	// 0
		ivSpecial,	// 1
		ivAlways,	// 2
	}
	/// <summary>
	/// Auto layout leaves field order in memory to the runtime.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct FormulaCheckOptions
	{
		public bool CheckPlausibility;
	}
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct InputState
	{
		public string Instring;
	}
}
