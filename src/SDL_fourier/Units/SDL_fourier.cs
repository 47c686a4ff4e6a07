/*
 * Declares an empty sealed class standing for the SDL_fourier unit.
 */
using System;

namespace SDL_fourier.Units
{
	public sealed class SDL_fourier
	{
	}
}
