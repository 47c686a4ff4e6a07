/*
 * Declares an empty class, tagged to the SDL_gradfl unit, without members.
 */
using Borland.Delphi;

namespace SDL_gradfl
{
    [TUnitName("SDL_gradfl")]
    public class TGradFill
    {
    }
}
