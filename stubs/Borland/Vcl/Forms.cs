// Stand-in for VCL.NET's Forms unit, which cannot be had here. There is no message loop, so
// ProcessMessages has nothing to do; Screen keeps the control that has the focus.
namespace Borland.Vcl
{
	public class TApplication
	{
		public void ProcessMessages()
		{
		}
	}

	public class TScreen
	{
		internal TWinControl FActiveControl;

		/// <summary>
		/// The control that keys go to. A hidden control cannot keep the focus: it passes to the
		/// nearest visible parent.
		/// </summary>
		public TWinControl ActiveControl
		{
			get
			{
				TWinControl control = FActiveControl;
				while (control != null && !control.Visible)
					control = control.Parent;
				return control;
			}
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Forms
	{
		public static Borland.Vcl.TApplication Application = new Borland.Vcl.TApplication();
		public static Borland.Vcl.TScreen Screen = new Borland.Vcl.TScreen();
	}
}
