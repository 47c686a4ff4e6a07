/*
 * Declares an empty class, tagged to the SDL_math2 unit, without members.
 */
using Borland.Delphi;

namespace SDL_math2
{
	[TUnitName("SDL_math2")]
	public class TCurveFit
	{
	}
}
