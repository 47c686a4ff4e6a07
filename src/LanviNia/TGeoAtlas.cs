/*
 * Declares an empty class, tagged as belonging to the LanviNia unit.
 */
using Borland.Delphi;

namespace LanviNia
{
  [TUnitName("LanviNia")]
  public class TGeoAtlas
  {
  }
}
