using System.Runtime.InteropServices;
using Borland.Delphi;

namespace EvreVel
{
	/// <summary>One ring: the numbers of its RingSize atoms in AtList.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvreVel")]
	public struct RingType
	{
		public int RingSize;
		public ushort[] AtList;
		/// <summary>
		/// Arrays start null; call before use or CloneArrays throws.
		/// </summary>
		public void __Initialize__()
		{
			AtList = new ushort[Units.EvreVel.MaxRingSize];
		}
		/// <summary>
		/// Struct assignment shares the arrays; call this on a copy so edits don't reach the original.
		/// </summary>
		public void CloneArrays()
		{
			AtList = (ushort[])AtList.Clone();
		}
	}
}
