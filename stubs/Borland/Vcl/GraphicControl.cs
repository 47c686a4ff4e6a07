// Stand-in for VCL.NET's TGraphicControl, which cannot be had here: a control without a window of
// its own that paints itself on a canvas. The host's repaint request is the message WM_PAINT,
// delivered through Perform; Canvas is the recording canvas, public so that a caller can read
// what a Paint showed.
using System.ComponentModel;

namespace Borland.Vcl
{
	public class TGraphicControl : TControl
	{
		public readonly TCanvas Canvas = new TCanvas();

		public TGraphicControl(Component AOwner) : base(AOwner)
		{
		}
	}
}
