/*
 * Two byte-backed enumerations choose a padding mode for signal ends and a wavelet family; only
 * the order and values of their members are fixed here.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl.SysUtils;


namespace RalleFen
{
	//-----------------------------------------------------------------------------
	// Wavelet signal extension (padding) modes
	//-----------------------------------------------------------------------------
	[TUnitName("RalleFen")]
	public enum TWLSigExtMode : byte
	{
		wseWrap,
		wseZeroPad,
		wseSymmetric
	}

	//-----------------------------------------------------------------------------
	// Wavelet family types
	//-----------------------------------------------------------------------------
	[TUnitName("RalleFen")]
	public enum TWaveletFamily : byte
	{
		/// <summary>
		/// This is the sole member and has value zero, so it is also the type's default.
		/// </summary>
		wlfDaubechies
	}

}
