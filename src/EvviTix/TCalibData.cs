using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace EvviTix
{
	/// <summary>The calibration of one map, as ParseCalibData reads it.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvviTix")]
	public struct TCalibData
	{
		public string MapFName;
		public string Caption;
		public int NumCalLines;
		public TCalLine[] CalLines;
		/// <summary>Indexed by TCorners.</summary>
		public TCoords[] Corners;
		public int NumCalQuads;
		public TCalQuad[] CalQuads;
		public double Resolution;

		/// <summary>
		/// Arrays start null; call before ParseCalibData, which fills them but never allocates.
		/// </summary>
		public void __Initialize__()
		{
			CalLines = new TCalLine[EvviTix.Units.EvviTix.MAXCALLINES];
			for (int i = 0; i < CalLines.Length; i++)
				CalLines[i].__Initialize__();
			Corners = new TCoords[4];
			CalQuads = new TCalQuad[EvviTix.Units.EvviTix.MAXCALQUADS];
		}
	}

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
