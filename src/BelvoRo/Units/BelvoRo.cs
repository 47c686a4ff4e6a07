using System;
using Borland.Vcl;

namespace BelvoRo.Units
{
    public sealed class BelvoRo
    {
        /// <summary>
        /// The grid cell last clicked with the mouse. The header popup, the name editor and the
        /// precision handler act on it; it is shared by every table editor.
        /// </summary>
        public static TPoint GridCell;
        public static int LastMouseClkX;
        public static int LastMouseClkY;
        /// <summary>
        /// Items of the data popup, the header popup and the four mark and unmark submenus. Each
        /// new table editor fills them with its own items.
        /// </summary>
        public static TMenuItem[] PopupDItems;
        public static TMenuItem[] PopupHItems;
        public static TMenuItem[] PopupM1Items;
        public static TMenuItem[] PopupM2Items;
        public static TMenuItem[] PopupU1Items;
        public static TMenuItem[] PopupU2Items;
        /// <summary>
        /// Captions as length-prefixed byte strings. The mark and unmark submenus list range,
        /// column, row and all in that order, the data popup its ten commands and the header popup
        /// its two.
        /// </summary>
        public static byte[][] PopUpMCmds;
        public static byte[][] PopupUCmds;
        public static byte[][] PopUpDCmds;
        public static byte[][] PopUpHCmds;

        static BelvoRo()
        {
            PopUpMCmds = new byte[][] {MenuCaption("mark range"), MenuCaption("mark columns"), MenuCaption("mark rows"), MenuCaption("mark all")};
            PopupUCmds = new byte[][] {MenuCaption("unmark range"), MenuCaption("unmark columns"), MenuCaption("unmark rows"), MenuCaption("unmark all")};
            PopUpDCmds = new byte[][] {MenuCaption("mark A"), MenuCaption("mark B"), MenuCaption("unmark A"), MenuCaption("unmark B"),
                MenuCaption("unmark all"), MenuCaption("clear range"), MenuCaption("copy"), MenuCaption("paste"),
                MenuCaption("Enable Editing"), MenuCaption("paste external clipboard")};
            PopUpHCmds = new byte[][] {MenuCaption("change ID"), MenuCaption("precision")};
            PopupDItems = new TMenuItem[10];
            PopupHItems = new TMenuItem[2];
            PopupM1Items = new TMenuItem[4];
            PopupM2Items = new TMenuItem[4];
            PopupU1Items = new TMenuItem[4];
            PopupU2Items = new TMenuItem[4];
        }

        private static byte[] MenuCaption(string Caption)
        {
            byte[] buffer = new byte[Caption.Length + 1];
            Borland.Delphi.Units.System.SetShortString(ref buffer, Caption.Length, Caption);
            return buffer;
        }

        /// <summary>
        /// The edition notice is the one of the data table's unit, with RName in its middle.
        /// </summary>
        internal static string GetLightEdMsg(string RName)
        {
            return global::GalroLix.Units.GalroLix.GetLightEdMsg(RName);
        }

        /// <summary>
        /// Text of a cell value: DecP decimals in a field NumWidth wide; -1 gives the scientific form.
        /// </summary>
        internal static string FormatData(double value, int NumWidth, int DecP)
        {
            return global::ZaldeVia.Units.ZaldeVia.strff(value, NumWidth, DecP);
        }

        /// <summary>
        /// s with every oldCh replaced by newCh; null gives "".
        /// </summary>
        internal static string ReplaceCharInString(string s, char oldCh, char newCh)
        {
            if (s == null)
                return "";
            return s.Replace(oldCh, newCh);
        }
    }
}
