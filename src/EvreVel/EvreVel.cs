/*
 * Declares value types for the EvreVel unit: two auto-layout structs that group related state
 * fields, and three byte-backed enumerations whose members carry the ordinal values noted beside
 * them.
 */
using Borland.Delphi;
namespace EvreVel
{
	/// <summary>
	/// Auto layout lets the runtime reorder these fields, so code must not rely on their memory
	/// order or pass the struct where a fixed layout is expected.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct RingSearchState
	{
		public ShortString Result;
		public int MaxPleng;
		public ushort FirstAtom;
		public RingType Ring;
	}
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct MatchState
	{
		public bool CompareBonds;
		public byte[] AtomUsedSmall;
		public AtListType ResultSmall;
		public AtListType ResultLarge;
		public int Level;
		public byte[] AtomUsedLarge;
	}
	[TUnitName("EvreVel")]
	public enum CoordUnitType : byte
	{
		cuUnknown,	// 0
		cuPixel,	// 1
		cuNanoM,	// 2
		cuPicoM,	// 3
		cuAngstrom,	// 4
	}
	[TUnitName("EvreVel")]
	public enum FrgType : byte
	{
		NSglBnd,	// 0
		NCCSgl,	// 1
		NDblBnd,	// 2
		NCCDbl,	// 3
		NTrplBnd,	// 4
		NCCTrpl,	// 5
		NAroBnd,	// 6
		NBranch,	// 7
		XCnt,	// 8
		COOH,	// 9
		COO,	// 10
		NO2,	// 11
		AnyCO,	// 12
		AroCl,	// 13
		AroBr,	// 14
		AnyOH,	// 15
		PhOH,	// 16
		NH2,	// 17
		NHR,	// 18
		NR2,	// 19
		NCON,	// 20
		CN,	// 21
		CONR2,	// 22
		CHO,	// 23
		COX,	// 24
		AnySO,	// 25
		OCH3,	// 26
		NO,	// 27
		NNH2,	// 28
	}
	[TUnitName("EvreVel")]
	public enum SSSMode : byte
	{
		smSkeleton,	// 0
		smAtoms,	// 1
		smBonds,	// 2
		smAtomAndBonds,	// 3
	}
}
