// Stand-in for Borland's Delphi for .NET runtime: the ShortString type, which cannot be had here.
// The library only names it as a field type; ShortStrings that it reads and writes are byte arrays
// handled by the System unit's routines.
namespace Borland.Delphi
{
	public struct ShortString
	{
	}
}
