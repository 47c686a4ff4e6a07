/*
 * Declares an empty value type, tagged to the EvviTix unit.
 */
using Borland.Delphi;

namespace EvviTix
{
	[TUnitName("EvviTix")]
	public struct TLandMark
	{
	}
}
