// Stand-in for VCL.NET's TWinControl (Controls unit), which cannot be had here: a control that
// takes the keyboard. Keys reach it through Perform (WM_KEYDOWN, WM_CHAR); SetFocus makes it the
// control that keys go to, kept as Forms.Screen.ActiveControl.
using System.ComponentModel;

namespace Borland.Vcl
{
	public class TWinControl : TControl
	{
		public TWinControl Parent;
		public TKeyEvent OnKeyDown { get; set; }
		public TKeyEvent OnKeyUp { get; set; }
		public TKeyPressEvent OnKeyPress { get; set; }

		public TWinControl(Component AOwner) : base(AOwner)
		{
		}

		/// <summary>WM_KEYDOWN carries the virtual key in WParam, WM_CHAR the character.</summary>
		protected override void DefaultHandler(int Msg, int WParam, ref TWMMouse Message)
		{
			switch (Msg)
			{
				case WM_KEYDOWN:
					ushort Key = (ushort)WParam;
					KeyDown(ref Key, 0);
					break;
				case WM_CHAR:
					char Ch = (char)WParam;
					KeyPress(ref Ch);
					break;
				default:
					base.DefaultHandler(Msg, WParam, ref Message);
					break;
			}
		}

		protected internal virtual void KeyDown(ref ushort Key, TShiftState Shift)
		{
			if (OnKeyDown != null)
				OnKeyDown(this, ref Key, Shift);
		}

		protected internal virtual void KeyPress(ref char Key)
		{
			if (OnKeyPress != null)
				OnKeyPress(this, ref Key);
		}

		protected internal virtual void Loaded()
		{
		}

		/// <summary>Makes this control the one that keys go to.</summary>
		public virtual void SetFocus()
		{
			if (Units.Forms.Screen.ActiveControl != this)
			{
				Units.Forms.Screen.FActiveControl = this;
				DoEnter();
			}
		}

		public bool Focused()
		{
			return Units.Forms.Screen.ActiveControl == this;
		}

		/// <summary>Runs when the control receives the focus.</summary>
		protected virtual void DoEnter()
		{
		}

		/// <summary>Screen position of the client area: the control's place within its parents.</summary>
		public TPoint GetClientOrigin()
		{
			TPoint Result = new TPoint(Left, Top);
			if (Parent != null)
			{
				TPoint origin = Parent.GetClientOrigin();
				Result.X += origin.X;
				Result.Y += origin.Y;
			}
			return Result;
		}
	}
}
