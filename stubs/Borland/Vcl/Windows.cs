// Stand-in for VCL.NET's Windows unit, which cannot be had here: the Win32 colour macro RGB.
namespace Borland.Vcl.Units
{
	public sealed partial class Windows
	{
		/// <summary>The COLORREF $00BBGGRR of the three channels.</summary>
		public static uint RGB(byte r, byte g, byte b)
		{
			return (uint)(r | (g << 8) | (b << 16));
		}
	}
}
