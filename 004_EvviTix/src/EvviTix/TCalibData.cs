using System.Runtime.InteropServices;
using Borland.Delphi;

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
}
