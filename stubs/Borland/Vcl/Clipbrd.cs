// Stand-in for VCL.NET's clipboard (unit Clipbrd), which cannot be had here: it holds text in
// memory, for this process only.
namespace Borland.Vcl
{
	public class TClipboard
	{
		/// <summary>Clipboard format 1: plain text.</summary>
		public const int CF_TEXT = 1;

		string FText;

		/// <summary>The text on the clipboard; "" when it holds none.</summary>
		public string AsText
		{
			get { return FText ?? ""; }
			set { FText = value ?? ""; }
		}

		/// <summary>True when the clipboard holds data of the format; only CF_TEXT is kept.</summary>
		public bool HasFormat(int Format)
		{
			return Format == CF_TEXT && FText != null;
		}
	}
}

namespace Borland.Vcl.Units
{
	public sealed partial class Clipbrd
	{
		static TClipboard FClipboard;

		/// <summary>The one clipboard of the process, made on first use.</summary>
		public static TClipboard Clipboard()
		{
			if (FClipboard == null)
				FClipboard = new TClipboard();
			return FClipboard;
		}
	}
}
