using System.Runtime.InteropServices;
using Borland.Delphi;

namespace EvviTix
{
	/// <summary>One geographic position, latitude and longitude.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvviTix")]
	public struct TCoords
	{
		public double Latit;
		public double Longit;
	}
}
