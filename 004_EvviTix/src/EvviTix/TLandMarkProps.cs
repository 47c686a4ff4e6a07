using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace EvviTix
{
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
