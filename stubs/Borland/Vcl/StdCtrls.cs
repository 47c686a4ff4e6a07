// Stand-in for VCL.NET's StdCtrls unit, which cannot be had here. An edit control keeps its text
// and types into it the characters that reach it through Perform(WM_CHAR) and that its KeyPress
// leaves non-zero, as the window's own handling would.
using System.ComponentModel;

namespace Borland.Vcl
{
	public class TCustomEdit : TWinControl
	{
		protected bool FAutoSelect;
		protected bool FAllSelected;
		string FText = "";

		public TCustomEdit(Component AOwner) : base(AOwner)
		{
		}

		public string Text
		{
			get { return FText; }
			set
			{
				FText = value ?? "";
				FAllSelected = false;
			}
		}

		protected override void DefaultHandler(int Msg, int WParam, ref TWMMouse Message)
		{
			if (Msg == WM_CHAR)
			{
				char Key = (char)WParam;
				KeyPress(ref Key);
				if (Key != '\0')
					TypeChar(Key);
			}
			else
				base.DefaultHandler(Msg, WParam, ref Message);
		}

		/// <summary>With AutoSelect the whole text is selected on entry, so typing replaces it.</summary>
		protected override void DoEnter()
		{
			FAllSelected = FAutoSelect;
		}

		/// <summary>Backspace removes the last character, Enter starts a new line in a memo.</summary>
		protected virtual void TypeChar(char Key)
		{
			if (FAllSelected && (Key == '\b' || Key >= ' '))
				FText = "";
			FAllSelected = false;
			if (Key == '\b')
			{
				if (FText.Length > 0)
					FText = FText.Substring(0, FText.Length - 1);
			}
			else if (Key >= ' ')
				FText += Key;
		}
	}

	public class TEdit : TCustomEdit
	{
		public TEdit(Component AOwner) : base(AOwner)
		{
			FAutoSelect = true;
		}
	}

	public class TMemo : TCustomEdit
	{
		public TMemo(Component AOwner) : base(AOwner)
		{
		}

		protected override void TypeChar(char Key)
		{
			base.TypeChar(Key);
			if (Key == '\r')
				Text += "\r\n";
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class StdCtrls
	{
	}
}
