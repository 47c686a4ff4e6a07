using SDL_fourier.Units;
using Borland.Delphi;

namespace SDL_fourier {
	/// <summary>weighting window functions for fast Fourier transformation</summary>
	public enum TFastFourierWgtWin : byte {fwRectangle, fwTriangle, fwCos2, fwGauss, fwHamming, fwBlackman, fwBlkmHarris, fwBlkmNuttall, fwUserDef };
}
