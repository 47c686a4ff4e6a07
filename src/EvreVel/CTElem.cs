using System.Runtime.InteropServices;
using Borland.Delphi;

namespace EvreVel
{
	/// <summary>
	/// One atom of a connection table: its element, isotope, flags, charge, coordinates and bonds
	/// (ConnTo holds the atom numbers it is bonded to, 0 for none, and TypConn the bt* codes).
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvreVel")]
	public struct CTElem
	{
		public byte AtNum;
		public byte AtFlag;
		public byte AtWeight;
		public byte Attrib;
		public sbyte Charge;
		public float[] Coords;
		public ushort[] ConnTo;
		public byte[] TypConn;
		public int AtDispAtb;
		/// <summary>
		/// Arrays start null; call before use or ClearCTElem and CloneArrays throw.
		/// </summary>
		public void __Initialize__()
		{
			Coords = new float[Units.EvreVel.MaxDim];
			ConnTo = new ushort[Units.EvreVel.MaxConn];
			TypConn = new byte[Units.EvreVel.MaxConn];
		}
		/// <summary>
		/// Struct assignment shares the arrays; call this on a copy so edits don't reach the original.
		/// </summary>
		public void CloneArrays()
		{
			Coords = (float[])Coords.Clone();
			ConnTo = (ushort[])ConnTo.Clone();
			TypConn = (byte[])TypConn.Clone();
		}
	}
}
