using System.Runtime.InteropServices;
using Borland.Delphi;

namespace EvviTix
{
	/// <summary>One calibration point: a geographic position and its pixel in the map.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvviTix")]
	public struct TCalQuad
	{
		public double Latitude;
		public double Longitude;
		public int MapX;
		public int MapY;
	}
}
