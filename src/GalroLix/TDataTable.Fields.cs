namespace GalroLix
{
	using System;

	public partial class TDataTable
	{
		public partial class DataTableClass
		{
			internal static DataTableClass Instance;
		}

		internal int FNrOfCols;
		internal int FNrOfRows;
		internal Borland.Vcl.TNotifyEvent FOnChange;
		internal GalroLix.TDataTableResizeEvent FOnResize;
		internal BelsaRel.TSortExchgEvent FOnSortExchange;
		/// <summary>
		/// FCState[col - 1][row - 1] holds the state flags of cell [col, row].
		/// </summary>
		internal byte[][] FCState;
		internal GalroLix.TDTNameStr[] FColName;
		internal GalroLix.TDTNameStr[] FRowName;
		internal byte[] FColAtt;
		internal byte[] FRowAtt;
		internal bool FExtMatAssigned;
		internal bool FSortIncludeHd;
		internal string FComment;
		internal bool Disposed_;

		/// <summary>
		/// The values, indexed [col, row] from 1.
		/// </summary>
		public QuameRa.TMatrix NumericData { get; private set; }
	}
}
