using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace EvviTix
{
	/// <summary>One landmark symbol: how it is drawn, its name (a ShortString) and category.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvviTix")]
	public struct TSymbol
	{
		public TLandMarkProps Properties;
		/// <summary>ShortString: byte 0 holds the length.</summary>
		public byte[] Name;
		public int Category;

		public void __Initialize__()
		{
			Name = new byte[256];
		}
	}

	/// <summary>How a landmark symbol is drawn, as DrawLandMarkSymbolOnCanvas takes it.</summary>
	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	[TUnitName("EvviTix")]
	public struct TLandMarkProps
	{
		public TLandMarkElement Kind;
		public int Size;
		public TColor FGColor;
		public TColor BGColor;
		public bool Transparent;
		public int Direction;
		public int Length;
	}
}
