using System;
using Borland.Delphi;
using Borland.Vcl;

namespace QuameRa
{
	/// <summary>
	/// A matrix of reals, indexed [col, row] from 1. Changing an element or filling the matrix
	/// raises OnChange; each exchange made by a sort is reported to OnSortExchange.
	/// </summary>
	[TUnitName("QuameRa")]
	public class TMatrix : System.ComponentModel.Component
	{
		internal double[,] FElem = new double[0, 0];
		internal TNotifyEvent FOnChange;
		internal BelsaRel.TSortExchgEvent FOnSortExchange;

		public TMatrix(System.ComponentModel.Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
		}

		public int NrOfColumns
		{
			get { return FElem.GetLength(0); }
		}

		public int NrOfRows
		{
			get { return FElem.GetLength(1); }
		}

		public double this[int Col, int Row]
		{
			get { return FElem[Col - 1, Row - 1]; }
			set
			{
				FElem[Col - 1, Row - 1] = value;
				Changed();
			}
		}

		internal void Changed()
		{
			if (FOnChange != null)
				FOnChange(this);
		}

		public void set_OnChange(TNotifyEvent Value)
		{
			FOnChange = Value;
		}

		public void set_OnSortExchange(BelsaRel.TSortExchgEvent Value)
		{
			FOnSortExchange = Value;
		}

		/// <summary>
		/// Changes the dimensions. The values where the old and the new matrix overlap are kept,
		/// new cells are 0.
		/// </summary>
		public bool Resize(int NrColumns, int NrRows)
		{
			double[,] NewElem = new double[NrColumns, NrRows];
			int Cols = Math.Min(NrColumns, NrOfColumns);
			int Rows = Math.Min(NrRows, NrOfRows);
			for (int i = 0; i < Cols; i++)
				for (int j = 0; j < Rows; j++)
					NewElem[i, j] = FElem[i, j];
			FElem = NewElem;
			return true;
		}

		public void Fill(double Value)
		{
			for (int i = 0; i < NrOfColumns; i++)
				for (int j = 0; j < NrOfRows; j++)
					FElem[i, j] = Value;
			Changed();
		}

		/// <summary>
		/// Puts the columns LowCol..HighCol in order of their values in row SortRowIx. Each
		/// exchange swaps two neighbouring columns over the rows LowRow..HighRow, and is reported
		/// to OnSortExchange with ExchgWhat 1. Equal values keep their order.
		/// </summary>
		public void SortCols(int SortRowIx, bool Ascending, int LowCol, int LowRow, int HighCol, int HighRow)
		{
			for (int i = LowCol + 1; i <= HighCol; i++)
				for (int k = i; k > LowCol && InWrongOrder(FElem[k - 2, SortRowIx - 1], FElem[k - 1, SortRowIx - 1], Ascending); k--)
				{
					for (int j = LowRow; j <= HighRow; j++)
						ExChangeElems(k - 1, j, k, j);
					if (FOnSortExchange != null)
						FOnSortExchange(this, 1, k - 1, k, LowRow, HighRow);
				}
			Changed();
		}

		/// <summary>
		/// Puts the rows LowRow..HighRow in order of their values in column SortColIx, swapping
		/// neighbouring rows over the columns LowCol..HighCol; each exchange is reported to
		/// OnSortExchange with ExchgWhat 2.
		/// </summary>
		public void SortRows(int SortColIx, bool Ascending, int LowCol, int LowRow, int HighCol, int HighRow)
		{
			for (int j = LowRow + 1; j <= HighRow; j++)
				for (int k = j; k > LowRow && InWrongOrder(FElem[SortColIx - 1, k - 2], FElem[SortColIx - 1, k - 1], Ascending); k--)
				{
					for (int i = LowCol; i <= HighCol; i++)
						ExChangeElems(i, k - 1, i, k);
					if (FOnSortExchange != null)
						FOnSortExchange(this, 2, k - 1, k, LowCol, HighCol);
				}
			Changed();
		}

		static bool InWrongOrder(double First, double Second, bool Ascending)
		{
			return Ascending ? First > Second : First < Second;
		}

		void ExChangeElems(int Col1, int Row1, int Col2, int Row2)
		{
			GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref FElem[Col1 - 1, Row1 - 1], ref FElem[Col2 - 1, Row2 - 1]);
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
	}
}
