/*
 * An empty sealed class standing for the SDL_math2 unit, without members.
 */
using System;

namespace SDL_math2.Units
{
	public sealed class SDL_math2
	{
	}
}
