/*
 * Declares an empty value type, tagged as part of the EvreVel unit.
 */
using Borland.Delphi;

namespace EvreVel
{
	[TUnitName("EvreVel")]
	public struct AtListType
	{
	}
}
