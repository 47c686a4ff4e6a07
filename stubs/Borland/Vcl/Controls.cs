// Stand-in for VCL.NET's Controls unit, which cannot be had here. Windows and the VCL message loop
// are replaced by TControl.Perform: it runs the most-derived method marked [MessageMethod(Msg)],
// else the control's own handler, which is how a click or a key reaches a control here.
using System;
using System.ComponentModel;
using System.Reflection;

namespace Borland.Vcl
{
	public delegate void TNotifyEvent(object Sender);

	[Flags]
	public enum TShiftState { ssShift = 1, ssCtrl = 4, ssLeft = 8, ssRight = 16, ssDouble = 64 }

	public enum TMouseButton { mbLeft, mbRight }

	public enum TAlign { alNone }

	public delegate void TMouseEvent(object Sender, TMouseButton Button, TShiftState Shift, int X, int Y);

	public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, int X, int Y);

	public delegate void TKeyEvent(object Sender, ref ushort Key, TShiftState Shift);

	public delegate void TKeyPressEvent(object Sender, ref char Key);

	/// <summary>Marks a method that handles the window message Msg (Delphi's "message" methods).</summary>
	[AttributeUsage(AttributeTargets.Method)]
	public sealed class MessageMethodAttribute : Attribute
	{
		public int Msg;

		public MessageMethodAttribute(int Msg)
		{
			this.Msg = Msg;
		}
	}

	/// <summary>A mouse message: the position in client coordinates.</summary>
	public struct TWMMouse
	{
		public int Msg;
		public int Keys;
		public short XPos;
		public short YPos;
		public int Result;
	}

	public partial class TControl : Component
	{
		public const int WM_PAINT = 0x000F;
		public const int WM_KEYDOWN = 0x0100;
		public const int WM_CHAR = 0x0102;
		public const int WM_MOUSEMOVE = 0x0200;
		public const int WM_LBUTTONDOWN = 0x0201;
		public const int WM_LBUTTONUP = 0x0202;
		public const int WM_LBUTTONDBLCLK = 0x0203;
		public const int WM_RBUTTONDOWN = 0x0204;

		protected bool Disposed_;
		public string Name = "";
		public int Left;
		public int Top;
		public int Width;
		public int Height;
		public TColor Color = TColor.clBtnFace;
		public TFont Font = new TFont();
		public bool Visible = true;
		public TAlign Align;
		public bool ParentFont = true;
		public bool ParentShowHint = true;
		public bool ShowHint;
		public TNotifyEvent OnClick { get; set; }
		public TNotifyEvent OnDblClick { get; set; }
		public TMouseEvent OnMouseDown { get; set; }
		public TMouseEvent OnMouseUp { get; set; }
		public TMouseMoveEvent OnMouseMove { get; set; }
		public TControl(Component AOwner)
		{
		}

		/// <summary>
		/// Delivers the message Msg to this control: the most-derived method marked
		/// [MessageMethod(Msg)] runs if there is one, else the control's default handling. For
		/// mouse messages LParam holds X in its low and Y in its high 16 bits; for WM_KEYDOWN
		/// WParam is the virtual key, for WM_CHAR the character.
		/// </summary>
		public int Perform(int Msg, int WParam, int LParam)
		{
			TWMMouse mouse = new TWMMouse();
			mouse.Msg = Msg;
			mouse.Keys = WParam;
			mouse.XPos = (short)(LParam & 0xFFFF);
			mouse.YPos = (short)((LParam >> 16) & 0xFFFF);
			for (Type t = GetType(); t != null; t = t.BaseType)
			{
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					MessageMethodAttribute a = m.GetCustomAttribute<MessageMethodAttribute>();
					if (a != null && a.Msg == Msg)
					{
						object[] args = { mouse };
						m.Invoke(this, args);
						return ((TWMMouse)args[0]).Result;
					}
				}
			}
			DefaultHandler(Msg, WParam, ref mouse);
			return mouse.Result;
		}

		protected virtual void DefaultHandler(int Msg, int WParam, ref TWMMouse Message)
		{
			switch (Msg)
			{
				case WM_PAINT:
					Paint();
					break;
				case WM_LBUTTONDOWN:
					MouseDown(TMouseButton.mbLeft, KeysToShiftState(Message.Keys), Message.XPos, Message.YPos);
					break;
				case WM_RBUTTONDOWN:
					MouseDown(TMouseButton.mbRight, KeysToShiftState(Message.Keys), Message.XPos, Message.YPos);
					break;
				case WM_LBUTTONUP:
					WMLButtonUp(ref Message);
					break;
				case WM_LBUTTONDBLCLK:
					WMLButtonDblClk(ref Message);
					break;
				case WM_MOUSEMOVE:
					MouseMove(KeysToShiftState(Message.Keys), Message.XPos, Message.YPos);
					break;
			}
		}

		/// <summary>The key flags of a mouse message: MK_LBUTTON 1, MK_RBUTTON 2, MK_SHIFT 4, MK_CONTROL 8.</summary>
		static TShiftState KeysToShiftState(int Keys)
		{
			TShiftState Result = 0;
			if ((Keys & 1) != 0)
				Result |= TShiftState.ssLeft;
			if ((Keys & 2) != 0)
				Result |= TShiftState.ssRight;
			if ((Keys & 4) != 0)
				Result |= TShiftState.ssShift;
			if ((Keys & 8) != 0)
				Result |= TShiftState.ssCtrl;
			return Result;
		}

		/// <summary>The default left-button release: MouseUp, then Click.</summary>
		protected void WMLButtonUp(ref TWMMouse Message)
		{
			MouseUp(TMouseButton.mbLeft, KeysToShiftState(Message.Keys), Message.XPos, Message.YPos);
			Click();
		}

		/// <summary>The default double click: DblClick, then MouseDown with ssDouble.</summary>
		protected void WMLButtonDblClk(ref TWMMouse Message)
		{
			DblClick();
			MouseDown(TMouseButton.mbLeft, KeysToShiftState(Message.Keys) | TShiftState.ssDouble, Message.XPos, Message.YPos);
		}

		/// <summary>Draws the control; the host asks for it with WM_PAINT. A plain control draws nothing.</summary>
		protected internal virtual void Paint()
		{
		}

		protected internal virtual void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (OnMouseDown != null)
				OnMouseDown(this, Button, Shift, X, Y);
		}

		protected internal virtual void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (OnMouseUp != null)
				OnMouseUp(this, Button, Shift, X, Y);
		}

		protected internal virtual void MouseMove(TShiftState Shift, int X, int Y)
		{
			if (OnMouseMove != null)
				OnMouseMove(this, Shift, X, Y);
		}

		protected internal virtual void Click()
		{
			if (OnClick != null)
				OnClick(this);
		}

		protected internal virtual void DblClick()
		{
			if (OnDblClick != null)
				OnDblClick(this);
		}

		public bool stored_OnClick()
		{
			return true;
		}

		public bool stored_Visible()
		{
			return true;
		}

		public bool stored_ShowHint()
		{
			return true;
		}

		public bool stored_Font()
		{
			return true;
		}

		public void Show()
		{
			Visible = true;
		}

		/// <summary>A focused control that is hidden loses the focus to its nearest visible parent.</summary>
		public void Hide()
		{
			Visible = false;
			if (Units.Forms.Screen.FActiveControl == this)
				Units.Forms.Screen.FActiveControl = Units.Forms.Screen.ActiveControl;
		}

		public virtual void Destroy()
		{
			Disposed_ = true;
		}

		public void Free()
		{
			if (!Disposed_)
				Destroy();
			Dispose();
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Controls
	{
	}

	public sealed partial class Messages
	{
	}
}
