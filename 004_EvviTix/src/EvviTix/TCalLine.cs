using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace EvviTix
{
	/// <summary>One graticule line of a map: its kind, its value and the map points on it.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvviTix")]
	public struct TCalLine
	{
		public TGratLineKind LineType;
		public double LineValue;
		public int NumPoints;
		public TPoint[] CalPoints;

		public void __Initialize__()
		{
			CalPoints = new TPoint[EvviTix.Units.EvviTix.MAXCALPOINTS];
		}
	}
}
