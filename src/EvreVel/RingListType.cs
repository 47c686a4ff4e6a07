/*
 * __Initialize__ allocates MaxRings rings, each with an atom list of its own, and CloneArrays
 * gives a copied struct independent arrays, which plain assignment would share.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace EvreVel
{
	/// <summary>The rings of a structure: the first NrOfRings entries of RList.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvreVel")]
	public struct RingListType
	{
		public int NrOfRings;
		public RingType[] RList;
		public void __Initialize__()
		{
			RList = new RingType[Units.EvreVel.MaxRings];
			for (int i = 0; i < RList.Length; i++)
				RList[i].__Initialize__();
		}
		/// <summary>
		/// RList must already be allocated by __Initialize__, or this throws.
		/// </summary>
		public void CloneArrays()
		{
			RList = (RingType[])RList.Clone();
			for (int i = 0; i < RList.Length; i++)
				RList[i].CloneArrays();
		}
	}
}
