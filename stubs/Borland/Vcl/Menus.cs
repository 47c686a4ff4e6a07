// Stand-in for VCL.NET's Menus unit, which cannot be had here. A popup menu shows nothing: Popup
// raises OnPopup and remembers where it was asked to appear; an item is chosen by calling its
// Click, which runs OnClick while the item is enabled.
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace Borland.Vcl
{
	public enum TPopupAlignment { paLeft }

	public class EMenuError : Exception
	{
		public EMenuError(string message) : base(message)
		{
		}
	}

	public class TMenuItem : Component
	{
		readonly List<TMenuItem> FItems = new List<TMenuItem>();
		TMenuItem FParent;
		internal TMenu FMenu;
		TBitmap FBitmap;
		public string Name = "";
		public string Caption = "";
		public bool Enabled = true;
		public TNotifyEvent OnClick { get; set; }

		public TMenuItem(Component AOwner)
		{
		}

		/// <summary>The child item Index, 0-based.</summary>
		public TMenuItem this[int Index]
		{
			get { return FItems[Index]; }
		}

		/// <summary>The item's glyph, made empty on first use.</summary>
		public TBitmap Bitmap
		{
			get
			{
				if (FBitmap == null)
					FBitmap = new TBitmap();
				return FBitmap;
			}
		}

		public void Add(TMenuItem Item)
		{
			if (Item.FParent != null)
				throw new EMenuError("Menu inserted twice");
			FItems.Add(Item);
			Item.FParent = this;
		}

		/// <summary>The menu this item belongs to, through its parents.</summary>
		public TMenu GetParentMenu()
		{
			TMenuItem item = this;
			while (item.FParent != null)
				item = item.FParent;
			return item.FMenu;
		}

		public virtual void Click()
		{
			if (Enabled && OnClick != null)
				OnClick(this);
		}
	}

	public class TMenu : Component
	{
		public string Name = "";
		public readonly TMenuItem Items;

		public TMenu(Component AOwner)
		{
			Items = new TMenuItem(this);
			Items.FMenu = this;
		}

		public void Free()
		{
			Dispose();
		}
	}

	public class TPopupMenu : TMenu
	{
		public TNotifyEvent OnPopup { get; set; }
		/// <summary>Screen position of the last Popup.</summary>
		public TPoint PopupPoint { get; private set; }

		public TPopupMenu(Component AOwner) : base(AOwner)
		{
		}

		public virtual void Popup(int X, int Y)
		{
			PopupPoint = new TPoint(X, Y);
			if (OnPopup != null)
				OnPopup(this);
		}
	}

	public partial class TControl
	{
		public TPopupMenu PopupMenu;
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Menus
	{
		public static Borland.Vcl.TMenuItem NewItem(string ACaption, ushort AShortCut, bool AChecked, bool AEnabled,
			Borland.Vcl.TNotifyEvent AOnClick, int hCtx, string AName)
		{
			Borland.Vcl.TMenuItem Result = new Borland.Vcl.TMenuItem(null);
			Result.Caption = ACaption;
			Result.Enabled = AEnabled;
			Result.OnClick = AOnClick;
			Result.Name = AName;
			return Result;
		}

		public static Borland.Vcl.TMenuItem NewSubMenu(string ACaption, int hCtx, string AName, Borland.Vcl.TMenuItem[] Items,
			bool AEnabled)
		{
			Borland.Vcl.TMenuItem Result = NewItem(ACaption, 0, false, AEnabled, null, hCtx, AName);
			foreach (Borland.Vcl.TMenuItem item in Items)
				Result.Add(item);
			return Result;
		}

		public static Borland.Vcl.TPopupMenu NewPopupMenu(System.ComponentModel.Component Owner, string AName,
			Borland.Vcl.TPopupAlignment Alignment, bool AutoPopup, Borland.Vcl.TMenuItem[] Items)
		{
			Borland.Vcl.TPopupMenu Result = new Borland.Vcl.TPopupMenu(Owner);
			Result.Name = AName;
			foreach (Borland.Vcl.TMenuItem item in Items)
				Result.Items.Add(item);
			return Result;
		}
	}
}
