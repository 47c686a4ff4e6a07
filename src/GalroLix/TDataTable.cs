/*
 * Holds a 1-based numeric table (a QuameRa.TMatrix in NumericData) together with per-cell state
 * bytes, per-row and per-column attribute bytes, fixed-size length-prefixed row and column names,
 * and a comment, and keeps these parallel arrays sized to the matrix. The resize paths detach the
 * matrix change handler, resize the matrix first, then the side arrays, then reattach the handler
 * and raise OnResize. Sorting is done by the matrix, which calls ExchangeDuringSort on each swap
 * so that cell states, and optionally headers, move with the data. The range statistics clamp a
 * rectangle and use only cells whose state has neither of its two lowest bits set. The remaining
 * members forward component and object behaviour to TComponentHelper, TPersistentHelper and
 * TObjectHelper.
 */
namespace GalroLix
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;

	[Borland.Delphi.TUnitNameAttribute("GalroLix")]
	public partial class TDataTable : System.ComponentModel.Component, System.IDisposable, Borland.Vcl.IComponentOverrides, Borland.Vcl.IPersistentOverrides
	{
		/// <summary>
		/// Forces the class constructor of GalroLix.Units.GalroLix to run. That unit's static
		/// initialisation has then completed before any TDataTable member that reads from it, such
		/// as DT_NameWidth or csReset, is used.
		/// </summary>
		private static void InitRuntime()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GalroLix.Units.GalroLix).TypeHandle);
		}
		
		/// <summary>
		/// Runs once before the first use of TDataTable, and its only work is triggering the unit
		/// initialisation above.
		/// </summary>
		static TDataTable()
		{
			InitRuntime();
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public partial class DataTableClass : Borland.Delphi.DelphiObjectMetaclassBase
		{
			/// <summary>
			/// Binds this metaclass to TDataTable by storing TDataTable's type handle in the
			/// inherited FInstanceTypeHandle.
			/// </summary>
			public DataTableClass(): base()
			{
				FInstanceTypeHandle = typeof(GalroLix.TDataTable).TypeHandle;
			}
			static DataTableClass()
			{
				// The shared Instance is created first, and then TDataTable's own static
				// constructor is made to run, which in turn runs the unit initialisation.
				Instance = new DataTableClass();
				RuntimeHelpers.RunClassConstructor(typeof(GalroLix.TDataTable).TypeHandle);
			}
			
			/// <summary>
			/// Factory reached through the metaclass. It constructs a table owned by AOwner, which
			/// starts as the 1x1 table the TDataTable constructor builds.
			/// </summary>
			public virtual System.Object CreateInstance(System.ComponentModel.Component AOwner)
			{
				System.Object Result = default(System.Object);
				Result = new GalroLix.TDataTable(AOwner);
				return Result;
			}
			
			protected internal virtual void UpdateRegistry(bool Register, [In]System.String ClassID,  [In]System.String ProgID)
			{
				TComponentHelper.UpdateRegistry(this, Register, ClassID,  ProgID);
			}
		}
		
		/// <summary>
		/// Guard placed around each floating-point result in the statistics code. NaN or an
		/// infinity, for example from dividing by a zero count or summing past the double range,
		/// becomes an OverflowException instead of being returned.
		/// </summary>
		private static System.Double CheckFinite(System.Double Value)
		{
			if (System.Double.IsNaN(Value) || System.Double.IsInfinity(Value))
				throw new System.OverflowException();
			return Value;
		}
		
		/// <summary>
		/// Builds a 256-byte length-prefixed buffer in which byte 0 holds the length, capped at
		/// 255, and the characters follow in the system default encoding. Example: "C-3" gives [3,
		/// 'C', '-', '3', 0, ...], and null is treated as empty, giving a zero prefix. Callers copy
		/// only the first DT_NameWidth bytes of it into a name buffer.
		/// </summary>
		private static System.Byte[] ToShortString(System.String S)
		{
			System.Byte[] Result = new System.Byte[256];
			System.Byte[] Chars = System.Text.Encoding.Default.GetBytes(S != null ? S : "");
			System.Int32 Len = Chars.Length > 255 ? 255 : Chars.Length;
			Result[0] = (System.Byte) Len;
			System.Array.Copy(Chars, 0, Result, 1, Len);
			return Result;
		}
		
		/// <summary>
		/// Reverses ToShortString. The length prefix is clamped to the bytes actually present, so a
		/// 51-byte buffer whose first byte says 200 yields 50 characters instead of reading past
		/// the end. Null or empty input returns an empty string.
		/// </summary>
		private static System.String ShortStringToString(System.Byte[] S)
		{
			if (S == null || S.Length == 0)
				return "";
			System.Int32 Len = S[0];
			if (Len > S.Length - 1)
				Len = S.Length - 1;
			return System.Text.Encoding.Default.GetString(S, 1, Len);
		}
		
		/// <summary>
		/// Returns a new jagged array indexed [column][row], with NrCols columns of NrRows bytes.
		/// Values at positions present in both shapes are kept and new positions are zero. Example:
		/// going from 2x3 to 3x2 keeps the first two rows of columns 1 and 2 and gives column 3
		/// zeros. Negative counts yield empty arrays.
		/// </summary>
		private static System.Byte[][] ResizeCellStates(System.Byte[][] Old, System.Int32 NrCols, System.Int32 NrRows)
		{
			System.Int32 i = 0;
			System.Int32 n = 0;
			System.Byte[][] Result = new System.Byte[NrCols < 0 ? 0 : NrCols][];
			if (NrCols > 0)
			{
				if (Old != null)
				{
					n = Old.Length;
					if (n > NrCols)
						n = NrCols;
					if (n > 0)
						System.Array.Copy(Old, Result, n);
				}
				// Every column is replaced by a fresh array, so the result never shares a column
				// array with Old, even where a column's length did not change.
				for (i = 0; i < NrCols; i++)
				{
					System.Byte[] Column = new System.Byte[NrRows < 0 ? 0 : NrRows];
					if (NrRows > 0 && Result[i] != null)
					{
						n = Result[i].Length;
						if (n > NrRows)
							n = NrRows;
						if (n > 0)
							System.Array.Copy(Result[i], Column, n);
					}
					Result[i] = Column;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Resizes a name array in the same way. TDTNameStr is a value type, so kept entries are
		/// copied as values whose Data still refers to the same buffers. Each added entry gets its
		/// own zeroed 51-byte buffer, so later Array.Copy calls into it have a target.
		/// </summary>
		private static GalroLix.TDTNameStr[] ResizeNames(GalroLix.TDTNameStr[] Old, System.Int32 NewLength)
		{
			System.Int32 n = 0;
			GalroLix.TDTNameStr[] Result = new GalroLix.TDTNameStr[NewLength < 0 ? 0 : NewLength];
			if (NewLength > 0)
			{
				if (Old != null)
				{
					n = Old.Length;
					if (n > NewLength)
						n = NewLength;
					if (n > 0)
						System.Array.Copy(Old, Result, n);
				}
				// At this point n is the number of entries already copied, so only the added tail
				// receives new buffers.
				while (n < NewLength)
				{
					Result[n].Data = new System.Byte[51];
					n++;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Resizes an attribute array, keeping the overlapping prefix and zero-filling the rest; a
		/// negative length gives an empty array.
		/// </summary>
		private static System.Byte[] ResizeBytes(System.Byte[] Old, System.Int32 NewLength)
		{
			System.Int32 n = 0;
			System.Byte[] Result = new System.Byte[NewLength < 0 ? 0 : NewLength];
			if (NewLength > 0 && Old != null)
			{
				n = Old.Length;
				if (n > NewLength)
					n = NewLength;
				if (n > 0)
					System.Array.Copy(Old, Result, n);
			}
			return Result;
		}
		
		/// <summary>
		/// Sort callback that NumericData invokes after swapping two columns (ExchgWhat 1) or two
		/// rows (any other value), with 1-based indices. It swaps the matching cell states for
		/// positions first to last, so states stay with their values. Only when the running sort
		/// was started with IncludeHeaders are attributes and names swapped too. The exchange is
		/// then passed on to OnSortExchange.
		/// </summary>
		internal void ExchangeDuringSort(System.Object Sender, System.Byte ExchgWhat, System.Int32 index1, System.Int32 index2, System.Int32 first, System.Int32 last)
		{
			System.Int32 i = 0;
			System.Byte B = 0;
			System.Int32 j = 0;
			System.Int32 k = 0;
			GalroLix.TDTNameStr Temp;
			// Scratch buffer for the three-way name swap; its 51 bytes match the buffers
			// ResizeNames creates.
			Temp.Data = new System.Byte[51];
			if (ExchgWhat == 1)
			{
				{
					if (this.FSortIncludeHd)
					{
						B = this.FColAtt[index1 - 1];
						this.FColAtt[index1 - 1] = this.FColAtt[index2 - 1];
						this.FColAtt[index2 - 1] = B;
						// Each copy moves min(buffer length, DT_NameWidth) bytes: name 1 goes to
						// scratch, name 2 to name 1, and scratch to name 2.
						System.Array.Copy(this.FColName[index1 - 1].Data, Temp.Data, (Temp.Data.Length - Temp.Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? Temp.Data.Length - Temp.Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
						System.Array.Copy(this.FColName[index2 - 1].Data, this.FColName[index1 - 1].Data, (this.FColName[index1 - 1].Data.Length - this.FColName[index1 - 1].Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? this.FColName[index1 - 1].Data.Length - this.FColName[index1 - 1].Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
						System.Array.Copy(Temp.Data, this.FColName[index2 - 1].Data, (this.FColName[index2 - 1].Data.Length - this.FColName[index2 - 1].Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? this.FColName[index2 - 1].Data.Length - this.FColName[index2 - 1].Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
					}
				}
				{
					// Walks i from first to last inclusive. k is bumped one past last so the
					// do-while stops after last, and the check above skips a range whose last is
					// below first. States are stored [column][row], so here the row index varies
					// inside the two column arrays.
					j = first;
					k = last;
					i = j;
					if (k >= i)
					{
						k++;
						do
						{
							B = this.FCState[index1 - 1][i - 1];
							this.FCState[index1 - 1][i - 1] = this.FCState[index2 - 1][i - 1];
							this.FCState[index2 - 1][i - 1] = B;
							i++;
						}
						while(!(i == k));
					}
				}
			}
			else
			{
				if (this.FSortIncludeHd)
				{
					B = this.FRowAtt[index1 - 1];
					this.FRowAtt[index1 - 1] = this.FRowAtt[index2 - 1];
					this.FRowAtt[index2 - 1] = B;
					System.Array.Copy(this.FRowName[index1 - 1].Data, Temp.Data, (Temp.Data.Length - Temp.Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? Temp.Data.Length - Temp.Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
					System.Array.Copy(this.FRowName[index2 - 1].Data, this.FRowName[index1 - 1].Data, (this.FRowName[index1 - 1].Data.Length - this.FRowName[index1 - 1].Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? this.FRowName[index1 - 1].Data.Length - this.FRowName[index1 - 1].Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
					System.Array.Copy(Temp.Data, this.FRowName[index2 - 1].Data, (this.FRowName[index2 - 1].Data.Length - this.FRowName[index2 - 1].Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? this.FRowName[index2 - 1].Data.Length - this.FRowName[index2 - 1].Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
				}
				{
					j = first;
					k = last;
					i = j;
					if (k >= i)
					{
						k++;
						do
						{
							// For a row exchange the same walk runs over columns first to last,
							// swapping the two row entries inside each column's array.
							B = this.FCState[i - 1][index1 - 1];
							this.FCState[i - 1][index1 - 1] = this.FCState[i - 1][index2 - 1];
							this.FCState[i - 1][index2 - 1] = B;
							i++;
						}
						while(!(i == k));
					}
				}
			}
			// Listeners are notified only after the table's own arrays already reflect the swap.
			if (this.FOnSortExchange != null)
			{
				this.FOnSortExchange(this, ExchgWhat, index1, index2, first, last);
			}
		}
		
		/// <summary>
		/// The attribute and state getters return 0 for any index outside 1..count instead of
		/// throwing.
		/// </summary>
		internal System.Byte GetRowAttrib(System.Int32 RowNr)
		{
			System.Byte Result = 0;
			if (RowNr >= 1 && RowNr <= this.FNrOfRows)
				Result = this.FRowAtt[RowNr - 1];
			else
				Result = 0;
			return Result;
		}
		
		internal System.Byte GetCellState(System.Int32 ACol, System.Int32 ARow)
		{
			System.Byte Result = 0;
			if (ACol >= 1 && ACol <= this.FNrOfCols && ARow >= 1 && ARow <= this.FNrOfRows)
				Result = this.FCState[ACol - 1][ARow - 1];
			else
				Result = 0;
			return Result;
		}
		
		internal System.Byte GetColAttrib(System.Int32 ColNr)
		{
			System.Byte Result = 0;
			if (ColNr >= 1 && ColNr <= this.FNrOfCols)
				Result = this.FColAtt[ColNr - 1];
			else
				Result = 0;
			return Result;
		}
		
		/// <summary>
		/// Returns a fresh 51-byte copy of the stored name, so callers can change the result
		/// without touching the table. Outside 1..NrOfColumns the result has a zero length prefix,
		/// which reads back as an empty name.
		/// </summary>
		internal GalroLix.TDTNameStr GetColName(System.Int32 ColNr)
		{
			GalroLix.TDTNameStr Result = new GalroLix.TDTNameStr();
			Result.Data = new System.Byte[51];
			if (ColNr >= 1 && ColNr <= this.FNrOfCols)
				System.Array.Copy(this.FColName[ColNr - 1].Data, Result.Data, (Result.Data.Length - Result.Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? Result.Data.Length - Result.Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
			else
				Result.Data[0] = 0;
			return Result;
		}
		
		/// <summary>
		/// There is no range check here. The 1-based index pair, numbered as everywhere else in
		/// this class, goes straight to the matrix, so out-of-range behaviour is whatever the
		/// matrix does.
		/// </summary>
		internal System.Double GetElem(System.Int32 ACol, System.Int32 ARow)
		{
			return this.NumericData[ACol, ARow];
		}
		
		internal GalroLix.TDTNameStr GetRowName(System.Int32 RowNr)
		{
			GalroLix.TDTNameStr Result = new GalroLix.TDTNameStr();
			Result.Data = new System.Byte[51];
			if (RowNr >= 1 && RowNr <= this.FNrOfRows)
				System.Array.Copy(this.FRowName[RowNr - 1].Data, Result.Data, (Result.Data.Length - Result.Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? Result.Data.Length - Result.Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
			else
				Result.Data[0] = 0;
			return Result;
		}
		
		/// <summary>
		/// Attached to NumericData's OnChange, so any change the matrix reports is re-raised as
		/// this table's OnChange.
		/// </summary>
		internal void FDataHasChanged(System.Object Sender)
		{
			this.Changed();
		}
		
		/// <summary>
		/// The setters silently ignore indices outside 1..count and fire Changed only when they
		/// store something.
		/// </summary>
		internal void SetRowAttrib(System.Int32 RowNr, System.Byte Attrib)
		{
			if (RowNr >= 1 && RowNr <= this.FNrOfRows)
			{
				this.FRowAtt[RowNr - 1] = Attrib;
				this.Changed();
			}
		}
		
		/// <summary>
		/// Unlike the attribute setters, this one also skips both the write and Changed when the
		/// stored state already equals Value.
		/// </summary>
		internal void SetCellState(System.Int32 ACol, System.Int32 ARow,  [In]System.Byte Value)
		{
			if (ACol >= 1 && ACol <= this.FNrOfCols && ARow >= 1 && ARow <= this.FNrOfRows && this.FCState[ACol - 1][ARow - 1] != Value)
			{
				this.FCState[ACol - 1][ARow - 1] = Value;
				this.Changed();
			}
		}
		
		internal void SetColAttrib(System.Int32 ColNr, System.Byte Attrib)
		{
			if (ColNr >= 1 && ColNr <= this.FNrOfCols)
			{
				this.FColAtt[ColNr - 1] = Attrib;
				this.Changed();
			}
		}
		
		/// <summary>
		/// Copies min(stored buffer length, DT_NameWidth) bytes from HLine into the column's own
		/// buffer, so the table never keeps a reference to the caller's array.
		/// </summary>
		internal void SetColName(System.Int32 ColNr, GalroLix.TDTNameStr HLine)
		{
			HLine.Data = (System.Byte[]) HLine.Data.Clone();
			if (ColNr >= 1 && ColNr <= this.FNrOfCols)
			{
				System.Array.Copy(HLine.Data, this.FColName[ColNr - 1].Data, (this.FColName[ColNr - 1].Data.Length - this.FColName[ColNr - 1].Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? this.FColName[ColNr - 1].Data.Length - this.FColName[ColNr - 1].Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
				this.Changed();
			}
		}
		
		/// <summary>
		/// Writes straight to the matrix. Any change notification comes from the matrix's OnChange,
		/// which is routed to FDataHasChanged.
		/// </summary>
		internal void SetElem(System.Int32 ACol, System.Int32 ARow,  [In]System.Double Value)
		{
			this.NumericData[ACol, ARow] = Value;
		}
		
		/// <summary>
		/// Removes every character below code 32 by scanning in place. i advances only when the
		/// current character is kept, because Remove shifts the next character into position i.
		/// Example: "a\tb\r\n" becomes "ab". A null comment is stored as null. Changed fires even
		/// when nothing was removed.
		/// </summary>
		internal void SetFComment(System.String cmt)
		{
			System.Int32 i = 1;
			while (cmt != null && i <= cmt.Length)
			{
				if (cmt[i - 1] < 32)
					cmt = cmt.Remove(i - 1, 1);
				else
					i++;
			}
			this.FComment = cmt;
			this.Changed();
		}
		
		/// <summary>
		/// Changes the column count while keeping the row count. The matrix change handler is
		/// detached meanwhile, so resizing the matrix raises no data-change events here. The matrix
		/// is resized first, and the cell states, names and attributes follow. OnResize then
		/// reports the old and new sizes.
		/// </summary>
		internal void SetNrCols(System.Int32 NrCols)
		{
			System.Int32 i = 0;
			System.Int32 KeptCols = 0;
			System.Int32 OldCols = 0;
			System.Int32 OldRows = 0;
			if (NrCols != this.FNrOfCols)
			{
				this.NumericData.set_OnChange(null);
				OldCols = this.FNrOfCols;
				OldRows = this.FNrOfRows;
				this.FNrOfCols = NrCols;
				// KeptCols is the number of columns that survive. Only columns after KeptCols receive default
				// names.
				KeptCols = this.FNrOfCols;
				if (OldCols < KeptCols)
					KeptCols = OldCols;
				try
				{
					// Uses the new column count with the unchanged row count.
					this.NumericData.Resize(this.FNrOfCols, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					// Rolled back before the throw so that NrOfColumns still matches the matrix
					// and the untouched side arrays.
					this.FNrOfCols = OldCols;
					throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.NrOfColumns"));
				}
				try
				{
					this.FCState = ResizeCellStates(this.FCState, this.FNrOfCols, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FColName = ResizeNames(this.FColName, this.FNrOfCols);
					// Example: growing from 3 to 5 columns gives KeptCols 3, so columns 4 and 5
					// get "C-" plus their formatted index while columns 1 to 3 keep their names.
					// When shrinking, the loop does not run.
					for (i = KeptCols + 1; i <= this.FNrOfCols; i++)
					{
						System.Array.Copy(ToShortString("C-" + GalroLix.Units.GalroLix.FormatFloatField(i, 1, 0)), this.FColName[i - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
					}
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FColAtt = ResizeBytes(this.FColAtt, this.FNrOfCols);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				// Reattached only after every array matches the new size, so the handler is live
				// again before OnResize listeners run.
				this.NumericData.set_OnChange(new Borland.Vcl.TNotifyEvent(this.FDataHasChanged));
				if (this.FOnResize != null)
				{
					this.FOnResize(this, OldCols, OldRows, this.FNrOfCols, this.FNrOfRows);
				}
			}
		}
		
		/// <summary>
		/// This is the row counterpart of SetNrCols. KeptRows is the number of rows that survive, and rows
		/// after KeptRows are named R-n.
		/// </summary>
		internal void SetNrRows(System.Int32 NrRows)
		{
			System.Int32 i = 0;
			System.Int32 OldCols = 0;
			System.Int32 OldRows = 0;
			System.Int32 KeptRows = 0;
			if (NrRows != this.FNrOfRows)
			{
				this.NumericData.set_OnChange(null);
				OldCols = this.FNrOfCols;
				OldRows = this.FNrOfRows;
				this.FNrOfRows = NrRows;
				KeptRows = this.FNrOfRows;
				if (OldRows < KeptRows)
					KeptRows = OldRows;
				try
				{
					this.NumericData.Resize(this.FNrOfCols, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					this.FNrOfRows = OldRows;
					throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.NrOfRows"));
				}
				try
				{
					this.FCState = ResizeCellStates(this.FCState, this.FNrOfCols, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FRowName = ResizeNames(this.FRowName, this.FNrOfRows);
					// Example: growing from 4 to 6 rows names rows 5 and 6; shrinking from 6 to 4
					// gives KeptRows 4 and names nothing.
					for (i = KeptRows + 1; i <= this.FNrOfRows; i++)
					{
						System.Array.Copy(ToShortString("R-" + GalroLix.Units.GalroLix.FormatFloatField(i, 1, 0)), this.FRowName[i - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
					}
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FRowAtt = ResizeBytes(this.FRowAtt, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				this.NumericData.set_OnChange(new Borland.Vcl.TNotifyEvent(this.FDataHasChanged));
				if (this.FOnResize != null)
				{
					this.FOnResize(this, OldCols, OldRows, this.FNrOfCols, this.FNrOfRows);
				}
			}
		}
		
		/// <summary>
		/// Row counterpart of SetColName: copies the bounded byte count into the row's own buffer
		/// and fires Changed only for a valid RowNr.
		/// </summary>
		internal void SetRowName(System.Int32 RowNr, GalroLix.TDTNameStr HLine)
		{
			HLine.Data = (System.Byte[]) HLine.Data.Clone();
			if (RowNr >= 1 && RowNr <= this.FNrOfRows)
			{
				System.Array.Copy(HLine.Data, this.FRowName[RowNr - 1].Data, (this.FRowName[RowNr - 1].Data.Length - this.FRowName[RowNr - 1].Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? this.FRowName[RowNr - 1].Data.Length - this.FRowName[RowNr - 1].Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
				this.Changed();
			}
		}
		
		/// <summary>
		/// Builds a 1x1 table: a new matrix filled with 0, one cell in state csReset, the default
		/// "C-" and "R-" names for index 1, and zero attributes. Any failure in the nested steps
		/// clears Success, after which the matrix is freed and EGalroLixError is raised. The
		/// matrix's change and sort-exchange callbacks are hooked to this table only on success.
		/// </summary>
		public TDataTable(System.ComponentModel.Component AOwner)
		{
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Boolean Success = false;
			TComponentHelper.Create(this, AOwner);
			this.FNrOfCols = 1;
			this.FNrOfRows = 1;
			this.FOnChange = null;
			this.FOnResize = null;
			this.FOnSortExchange = null;
			Success = false;
			this.NumericData = new QuameRa.TMatrix(null);
			this.NumericData.Resize(this.FNrOfCols, this.FNrOfRows);
			// false marks the matrix as owned by this table, which makes Dispose and
			// AssignAnotherDataMatrix free it.
			this.FExtMatAssigned = false;
			if (this.NumericData != null)
			{
				Success = true;
				this.NumericData.Fill(0.00);
				try
				{
					this.FCState = ResizeCellStates(this.FCState, this.FNrOfCols, this.FNrOfRows);
					for (i = 1; i <= this.FNrOfCols; i++)
					{
						for (j = 1; j <= this.FNrOfRows; j++)
						{
							this.FCState[i - 1][j - 1] = GalroLix.Units.GalroLix.csReset;
						}
					}
					try
					{
						this.FColName = ResizeNames(this.FColName, this.FNrOfCols);
						for (i = 1; i <= this.FNrOfCols; i++)
						{
							System.Array.Copy(ToShortString("C-" + GalroLix.Units.GalroLix.FormatFloatField(i, 1, 0)), this.FColName[i - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
						}
						try
						{
							this.FRowName = ResizeNames(this.FRowName, this.FNrOfRows);
							for (i = 1; i <= this.FNrOfRows; i++)
							{
								System.Array.Copy(ToShortString("R-" + GalroLix.Units.GalroLix.FormatFloatField(i, 1, 0)), this.FRowName[i - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
							}
							try
							{
								this.FRowAtt = ResizeBytes(this.FRowAtt, this.FNrOfRows);
								for (i = 1; i <= this.FNrOfRows; i++)
								{
									this.FRowAtt[i - 1] = 0;
								}
								try
								{
									this.FColAtt = ResizeBytes(this.FColAtt, this.FNrOfCols);
									for (i = 1; i <= this.FNrOfCols; i++)
									{
										this.FColAtt[i - 1] = 0;
									}
								}
								catch (System.Exception)
								{
									Success = false;
								}
							}
							catch (System.Exception)
							{
								Success = false;
							}
						}
						catch (System.Exception)
						{
							Success = false;
						}
					}
					catch (System.Exception)
					{
						Success = false;
					}
				}
				catch (System.Exception)
				{
					Success = false;
				}
			}
			
			if (!Success)
			{
				// FExtMatAssigned is still false at this point, so this frees the matrix the
				// constructor just created.
				if (!this.FExtMatAssigned)
					this.NumericData.Free();
				throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": failed to initialize (out of memory)");
			}
			this.NumericData.set_OnChange(new Borland.Vcl.TNotifyEvent(this.FDataHasChanged));
			// From now on, every sort started on the matrix calls back into ExchangeDuringSort for
			// each swap.
			this.NumericData.set_OnSortExchange(new BelsaRel.TSortExchgEvent(this.ExchangeDuringSort));
		}
		
		/// <summary>
		/// An owned matrix is freed. An external one supplied through AssignAnotherDataMatrix stays
		/// alive, and only this table's callbacks are removed from it so it no longer calls into a
		/// disposed table. Disposed_ makes repeated calls do nothing.
		/// </summary>
		public new virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				if (!this.FExtMatAssigned && this.NumericData != null)
				{
					this.NumericData.Free();
					this.NumericData = null;
				}
				else
				{
					this.NumericData.set_OnChange(null);
					this.NumericData.set_OnSortExchange(null);
				}
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Switches the table onto NewDMat. Resize runs first, still on the current matrix, so
		/// names, states and attributes match NewDMat's dimensions, with default names at added
		/// positions. The current matrix is then freed if owned. The new one is marked external so
		/// Dispose leaves it alive. When the dimensions differ, OnResize is raised both inside
		/// Resize and by the call at the end.
		/// </summary>
		public void AssignAnotherDataMatrix(QuameRa.TMatrix NewDMat)
		{
			System.Int32 OldCol = 0;
			System.Int32 OldRow = 0;
			OldCol = this.FNrOfCols;
			OldRow = this.FNrOfRows;
			this.Resize(NewDMat.NrOfColumns, NewDMat.NrOfRows);
			if (!this.FExtMatAssigned)
				this.NumericData.Free();
			// The table stops using the previous matrix here, so its callbacks into this table are
			// replaced on the new matrix.
			this.NumericData = NewDMat;
			this.NumericData.set_OnChange(new Borland.Vcl.TNotifyEvent(this.FDataHasChanged));
			this.NumericData.set_OnSortExchange(new BelsaRel.TSortExchgEvent(this.ExchangeDuringSort));
			this.FExtMatAssigned = true;
			if (this.FOnResize != null)
			{
				this.FOnResize(this, OldCol, OldRow, NewDMat.NrOfColumns, NewDMat.NrOfRows);
			}
		}
		
		/// <summary>
		/// Single point of change notification: the setters, FDataHasChanged and the bulk
		/// operations all end here.
		/// </summary>
		public void Changed()
		{
			if (this.FOnChange != null)
			{
				this.FOnChange(this);
			}
		}
		
		/// <summary>
		/// Resets everything except the size: names return to their default "C-"/"R-" form, every
		/// state becomes csReset, attributes become 0, the comment becomes empty, and all values
		/// become 0. The comment is assigned directly, so SetFComment and its Changed call are
		/// bypassed.
		/// </summary>
		public void Clear()
		{
			System.Int32 Row = 0;
			System.Int32 Col = 0;
			for (Col = 1; Col <= this.FNrOfCols; Col++)
			{
				System.Array.Copy(ToShortString("C-" + GalroLix.Units.GalroLix.FormatFloatField(Col, 1, 0)), this.FColName[Col - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
			}
			for (Row = 1; Row <= this.FNrOfRows; Row++)
			{
				System.Array.Copy(ToShortString("R-" + GalroLix.Units.GalroLix.FormatFloatField(Row, 1, 0)), this.FRowName[Row - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
			}
			for (Col = 1; Col <= this.FNrOfCols; Col++)
			{
				for (Row = 1; Row <= this.FNrOfRows; Row++)
				{
					this.FCState[Col - 1][Row - 1] = GalroLix.Units.GalroLix.csReset;
				}
			}
			for (Row = 1; Row <= this.FNrOfRows; Row++)
			{
				this.FRowAtt[Row - 1] = 0;
			}
			for (Col = 1; Col <= this.FNrOfCols; Col++)
			{
				this.FColAtt[Col - 1] = 0;
			}
			this.FComment = "";
			this.NumericData.Fill(0.0);
		}
		
		/// <summary>
		/// Like the other ASC import, export and ReadFromASC overloads, this throws ESDLError
		/// carrying GetLightEdMsg's text for its own key, and no data is read or written.
		/// </summary>
		public void ExportAsASC(System.String FName, System.Int32 Precision)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ExportAsASC"));
		}
		
		public void ExportAsASC(Borland.Vcl.TStream OutStream, System.Int32 Precision)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ExportAsASC"));
		}
		
		public System.Int32 ImportASC(System.String FName)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ImportASC"));
		}
		
		public System.Int32 ImportASC(Borland.Vcl.TStream InStream)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ImportASC"));
		}
		
		public System.Int32 ImportASC(Borland.Vcl.TClipboard ClipBd)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ImportASC"));
		}
		
		/// <summary>
		/// Elem indexer: column first, then row, both 1-based, read and written directly on the
		/// matrix.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Elem"),  System.ComponentModel.BrowsableAttribute(false)]
		public System.Double this[System.Int32 ACol, System.Int32 ARow]
		{
			get
			{
				System.Double Result = 0;
				Result = GetElem(ACol, ARow);
				return Result;
			}
			[param: System.Runtime.InteropServices.InAttribute()]
			set
			{
				this.SetElem(ACol, ARow, value);
			}
		}
		
		/// <summary>
		/// CellState indexed property. Reads outside the table return 0, and writes there are
		/// ignored.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public System.Byte get_CellState(System.Int32 ACol, System.Int32 ARow)
		{
			System.Byte Result = 0;
			Result = GetCellState(ACol, ARow);
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_CellState(System.Int32 ACol, System.Int32 ARow,  [In]System.Byte Value)
		{
			this.SetCellState(ACol, ARow, Value);
		}
		
		/// <summary>
		/// Changes both dimensions with the same steps as SetNrCols and SetNrRows, so a combined
		/// change raises OnResize only once. If the matrix cannot be resized, both counts are
		/// restored before ESDLError is thrown. Equal dimensions make the call a no-op with no
		/// events.
		/// </summary>
		public void Resize(System.Int32 NrCols, System.Int32 NrRows)
		{
			System.Int32 i = 0;
			System.Int32 KeptCols = 0;
			System.Int32 KeptRows = 0;
			System.Int32 OldRow = 0;
			System.Int32 OldC = 0;
			if (NrCols != this.FNrOfCols || NrRows != this.FNrOfRows)
			{
				this.NumericData.set_OnChange(null);
				OldC = this.FNrOfCols;
				OldRow = this.FNrOfRows;
				this.FNrOfCols = NrCols;
				this.FNrOfRows = NrRows;
				// KeptCols and KeptRows are the surviving column and row counts. Only positions beyond them
				// receive default names.
				KeptCols = this.FNrOfCols;
				if (OldC < KeptCols)
					KeptCols = OldC;
				KeptRows = this.FNrOfRows;
				if (OldRow < KeptRows)
					KeptRows = OldRow;
				try
				{
					this.NumericData.Resize(this.FNrOfCols, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					this.FNrOfRows = OldRow;
					this.FNrOfCols = OldC;
					throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.Resize"));
				}
				try
				{
					this.FCState = ResizeCellStates(this.FCState, this.FNrOfCols, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					// Example: going from 3x4 to 2x6 gives KeptCols 2, so no column is renamed,
					// and KeptRows 4, so rows 5 and 6 get default names.
					this.FColName = ResizeNames(this.FColName, this.FNrOfCols);
					for (i = KeptCols + 1; i <= this.FNrOfCols; i++)
					{
						System.Array.Copy(ToShortString("C-" + GalroLix.Units.GalroLix.FormatFloatField(i, 1, 0)), this.FColName[i - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
					}
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FRowName = ResizeNames(this.FRowName, this.FNrOfRows);
					for (i = KeptRows + 1; i <= this.FNrOfRows; i++)
					{
						System.Array.Copy(ToShortString("R-" + GalroLix.Units.GalroLix.FormatFloatField(i, 1, 0)), this.FRowName[i - 1].Data, GalroLix.Units.GalroLix.DT_NameWidth);
					}
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FRowAtt = ResizeBytes(this.FRowAtt, this.FNrOfRows);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				try
				{
					this.FColAtt = ResizeBytes(this.FColAtt, this.FNrOfCols);
				}
				catch (System.Exception)
				{
					throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
				}
				this.NumericData.set_OnChange(new Borland.Vcl.TNotifyEvent(this.FDataHasChanged));
				if (this.FOnResize != null)
				{
					this.FOnResize(this, OldC, OldRow, this.FNrOfCols, this.FNrOfRows);
				}
			}
		}
		
		/// <summary>
		/// RowAttrib and ColAttrib indexed properties forward to the range-checked getters and
		/// setters above.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public System.Byte get_RowAttrib(System.Int32 RowNr)
		{
			System.Byte Result = 0;
			Result = GetRowAttrib(RowNr);
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_RowAttrib(System.Int32 RowNr, System.Byte Attrib)
		{
			this.SetRowAttrib(RowNr, Attrib);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public System.Byte get_ColAttrib(System.Int32 ColNr)
		{
			System.Byte Result = 0;
			Result = GetColAttrib(ColNr);
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColAttrib(System.Int32 ColNr, System.Byte Attrib)
		{
			this.SetColAttrib(ColNr, Attrib);
		}
		
		/// <summary>
		/// Counts the cells in column Col whose state shares at least one bit with StateMask,
		/// scanning rows 1..NrOfRows. Example: states 1, 2 and 3 with mask 2 give 2. An
		/// out-of-range Col gives 0 because get_CellState returns 0 there.
		/// </summary>
		public System.Int32 CountMarkedCellsInColumn(System.Int32 Col, System.Byte StateMask)
		{
			System.Int32 Result = 0;
			System.Int32 i = 0;
			System.Int32 j = 0;
			Result = 0;
			{
				j = 1;
				i = this.NrOfRows;
				while(i-- > 0)
				{
					if ((this.get_CellState(Col, j) & StateMask) != 0)
					{
						Result++;
					}
					j++;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Row counterpart: scans columns 1..NrOfColumns within row Row.
		/// </summary>
		public System.Int32 CountMarkedCellsInRow(System.Int32 Row, System.Byte StateMask)
		{
			System.Int32 Result = 0;
			System.Int32 i = 0;
			System.Int32 j = 0;
			Result = 0;
			{
				j = 1;
				i = this.NrOfColumns;
				while(i-- > 0)
				{
					if ((this.get_CellState(j, Row) & StateMask) != 0)
					{
						Result++;
					}
					j++;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// ORs all the states in the column and then tests the mask once, so the result is true
		/// when any cell carries any bit of CellState. Example: states 1 and 4 with mask 5 give
		/// true. An out-of-range column gives false.
		/// </summary>
		public System.Boolean IfColHasCellState(System.Int32 col, System.Byte CellState)
		{
			System.Boolean Result = false;
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Byte C = 0;
			Result = false;
			if (col >= 1 && col <= this.NrOfColumns)
			{
				C = 0;
				{
					j = 1;
					i = this.NrOfRows;
					while(i-- > 0)
					{
						C = (System.Byte) (C | this.FCState[col - 1][j - 1]);
						j++;
					}
				}
				Result = (C & CellState) != 0;
			}
			return Result;
		}
		
		/// <summary>
		/// Row counterpart: ORs the states of row `row` across all columns.
		/// </summary>
		public System.Boolean IfRowHasCellState(System.Int32 row, System.Byte CellState)
		{
			System.Boolean Result = false;
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Byte C = 0;
			Result = false;
			if (row >= 1 && row <= this.NrOfRows)
			{
				C = 0;
				{
					j = 1;
					i = this.NrOfColumns;
					while(i-- > 0)
					{
						C = (System.Byte) (C | this.FCState[j - 1][row - 1]);
						j++;
					}
				}
				Result = (C & CellState) != 0;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns its own 51-byte copy of GetColName's result, so the caller never holds the
		/// table's buffer.
		/// </summary>
		[System.Runtime.CompilerServices.SpecialName]
		public GalroLix.TDTNameStr get_ColName(System.Int32 ColNr)
		{
			GalroLix.TDTNameStr Result = new GalroLix.TDTNameStr();
			Result.Data = new System.Byte[51];
			System.Array.Copy(this.GetColName(ColNr).Data, Result.Data, (Result.Data.Length - Result.Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? Result.Data.Length - Result.Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_ColName(System.Int32 ColNr, GalroLix.TDTNameStr HLine)
		{
			this.SetColName(ColNr, HLine);
		}
		
		/// <summary>
		/// Makes this table a copy of ExtTab: size, names, attributes, values and cell states.
		/// FOnChange is cleared during the copy so the per-cell setters stay silent, then it is
		/// restored and fired once. Resize may already have raised OnResize; the final call reports
		/// the size before the copy against ExtTab's size.
		/// </summary>
		public void CopyContentsFrom(GalroLix.TDataTable ExtTab)
		{
			System.Int32 Col = 0;
			System.Int32 Row = 0;
			System.Int32 OldC = 0;
			System.Int32 OldR = 0;
			Borland.Vcl.TNotifyEvent StoredEvent = null;
			StoredEvent = this.FOnChange;
			this.FOnChange = null;
			OldC = this.FNrOfCols;
			OldR = this.FNrOfRows;
			this.Resize(ExtTab.NrOfColumns, ExtTab.NrOfRows);
			for (Col = 1; Col <= this.NrOfColumns; Col++)
			{
				this.set_ColName(Col, ExtTab.get_ColName(Col));
				this.set_ColAttrib(Col, ExtTab.get_ColAttrib(Col));
				for (Row = 1; Row <= this.NrOfRows; Row++)
				{
					this[Col, Row] = ExtTab[Col, Row];
				}
			}
			for (Row = 1; Row <= this.NrOfRows; Row++)
			{
				this.set_RowName(Row, ExtTab.get_RowName(Row));
				this.set_RowAttrib(Row, ExtTab.get_RowAttrib(Row));
			}
			for (Col = 1; Col <= this.NrOfColumns; Col++)
			{
				for (Row = 1; Row <= this.NrOfRows; Row++)
				{
					// set_CellState writes only the states that differ, which is enough here
					// because each position ends up equal to ExtTab's.
					this.set_CellState(Col, Row, ExtTab.get_CellState(Col, Row));
				}
			}
			this.FOnChange = StoredEvent;
			this.Changed();
			if (this.FOnResize != null)
			{
				this.FOnResize(this, OldC, OldR, ExtTab.NrOfColumns, ExtTab.NrOfRows);
			}
		}
		
		/// <summary>
		/// Counts the cells in the rectangle whose state has neither of the two lowest bits set;
		/// the other range statistics use the same test. Each bound is clamped to 1..count and
		/// reversed bounds are swapped. Example: LowCol 5 and HighCol 2 on a 4-column table become
		/// columns 2 to 4.
		/// </summary>
		public System.Int32 CountNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow)
		{
			System.Int32 Result = 0;
			System.Int32 j = 0;
			System.Byte State = 0;
			System.Int32 Col = 0;
			Result = 0;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
						Result++;
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Geometric mean exp(sum of ln x / n) over the counted cells, with the range clamped as in
		/// CountNumCells. Example: 2 and 8 give exp((ln 2 + ln 8) / 2) = 4. A negative value throws
		/// EQuameRaError. A zero makes the result 0, though positive values are still summed.
		/// NumData counts only positive values. With nothing counted and no zero, Sum/0 is NaN and
		/// CheckFinite throws OverflowException.
		/// </summary>
		public System.Double GeometricMeanOfNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Int32 NumData)
		{
			System.Double Result = 0;
			System.Int32 j = 0;
			System.Byte State = 0;
			System.Int32 Col = 0;
			System.Double Temp = 0;
			System.Double Sum = 0;
			System.Boolean HasZero = false;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			Sum = 0;
			HasZero = false;
			NumData = 0;
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
					{
						Temp = this.NumericData[Col, j];
						if (Temp < 0.0)
							throw new QuameRa.EQuameRaError("Component \"" + this.get_Name() + "\": negative argument passed to GeometricMean");
						else if (Temp == 0.0)
						{
							HasZero = true;
						}
						else
						{
							// Summing logarithms instead of multiplying the values keeps the
							// running total in range for long runs of large or small values.
							Sum = CheckFinite(Sum + Borland.Delphi.Units.System.Ln(Temp));
							NumData++;
						}
					}
				}
			}
			if (HasZero)
			{
				Result = 0.0;
			}
			else
			{
				Result = Borland.Delphi.Units.System.Exp(CheckFinite(Sum / NumData));
			}
			return Result;
		}
		
		/// <summary>
		/// Harmonic mean n / sum(1/x) over the counted cells. Example: 1, 2 and 4 give 3 / 1.75 ≈
		/// 1.714. Any counted value at or below zero throws EQuameRaError. With no counted cells,
		/// 0/0 is NaN and CheckFinite throws OverflowException.
		/// </summary>
		public System.Double HarmonicMeanOfNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Int32 NumData)
		{
			System.Double Result = 0;
			System.Int32 j = 0;
			System.Byte State = 0;
			System.Int32 Col = 0;
			System.Double Temp = 0;
			System.Double Sum = 0;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			Sum = 0;
			NumData = 0;
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
					{
						Temp = this.NumericData[Col, j];
						if (Temp <= 0.0)
							throw new QuameRa.EQuameRaError("Component \"" + this.get_Name() + "\": negative or zero argument passed to HarmonicMean");
						Sum = CheckFinite(Sum + 1 / Temp);
						NumData++;
					}
				}
			}
			Result = CheckFinite(1.0 * NumData / Sum);
			return Result;
		}
		
		/// <summary>
		/// Returns the number of counted cells and sets Mean and Variance from running sums of x
		/// and x squared. Mean is 0 when there are no cells.
		/// </summary>
		public System.Int32 MeanVarOfNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Double Mean, ref System.Double Variance)
		{
			System.Int32 Result = 0;
			System.Int32 j = 0;
			System.Byte State = 0;
			System.Int32 Col = 0;
			System.Double Temp = 0;
			System.Double SumX = 0;
			System.Double SumX2 = 0;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			Result = 0;
			SumX = 0.0;
			SumX2 = 0.0;
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
					{
						Temp = this.NumericData[Col, j];
						SumX = CheckFinite(SumX + Temp);
						SumX2 = CheckFinite(SumX2 + Temp * Temp);
						Result++;
					}
				}
			}
			if (Result > 0)
			{
				Mean = CheckFinite(SumX / Result);
			}
			else
			{
				Mean = 0.0;
			}
			// Variance is the sample variance (divisor n - 1), but only from three cells up; below
			// that it stays 1.0. Example: 1, 2 and 3 give SumX 6, SumX2 14, Mean 2 and Variance
			// (14 - 36/3) / 2 = 1.
			Variance = 1.0;
			if (Result >= 3)
			{
				Variance = CheckFinite((SumX2 - SumX * SumX / Result) / (Result - 1));
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the number of counted cells. Minimum starts at uc_MaxReal and Maximum at its
		/// negation, so with a count of 0 both keep those starting values.
		/// </summary>
		public System.Int32 MinMaxOfNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Double Minimum, ref System.Double Maximum)
		{
			System.Int32 Result = 0;
			System.Int32 j = 0;
			System.Double Temp = 0;
			System.Int32 Col = 0;
			System.Byte State = 0;
			Minimum = GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxReal;
			Maximum = CheckFinite(-GARLETOR_univconst.Units.GARLETOR_univconst.uc_MaxReal);
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			Result = 0;
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
					{
						Result++;
						Temp = this.NumericData[Col, j];
						if (Temp < Minimum)
							Minimum = Temp;
						if (Temp > Maximum)
							Maximum = Temp;
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Collects the counted values, sorts them ascending and interpolates linearly at position
		/// (n - 1) * prob / 100 in the 0-based sorted array, with prob clamped to 0..100. Example:
		/// n = 5 and prob = 30 give position 1.2, so Result = T[1] + 0.2 * (T[2] - T[1]). No
		/// counted cells gives 0.
		/// </summary>
		public System.Double PercentileOfNumCells(System.Double prob, System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Int32 NumData)
		{
			System.Double Result = 0;
			System.Int32 j = 0;
			System.Byte State = 0;
			System.Double[] Temp = null;
			System.Int32 Col = 0;
			System.Int32 JustBelow = 0;
			System.Double Remain = 0;
			Result = 0.0;
			if (prob < 0.00)
				prob = 0.0;
			if (prob > 100.0)
				prob = 100.0;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			// Every exception inside this block, including OverflowException from CheckFinite,
			// surfaces as EQuameRaError with the out-of-memory message.
			try
			{
				Temp = new System.Double[(HighRow - LowRow + 1) * (HighCol - LowCol + 1)];
				NumData = 0;
				for (Col = LowCol; Col <= HighCol; ++Col)
				{
					for (j = LowRow; j <= HighRow; ++j)
					{
						State = this.GetCellState(Col, j);
						if ((State & 3) == 0)
						{
							Temp[NumData] = this.NumericData[Col, j];
							NumData++;
						}
					}
				}
				// Trims the buffer, which was sized for the whole rectangle, to the values
				// actually collected.
				System.Array.Resize(ref Temp, NumData);
				GARLETOR_math1.Units.GARLETOR_math1.SortArray(ref Temp, true);
				if (NumData > 0)
				{
					if (NumData == 1)
						Result = Temp[0];
					else if (prob == 100)
						Result = Temp[NumData - 1];
					else
					{
						// The product is truncated to an integer before the division by 100, so
						// JustBelow is the whole part of the position and Remain its fractional
						// part.
						JustBelow = (System.Int32) ((System.Int64) ((NumData - 1) * prob) / 100);
						Remain = Borland.Delphi.Units.System.Frac(CheckFinite((NumData - 1) * prob / 100.0));
						Result = CheckFinite(Temp[JustBelow] + (Temp[JustBelow + 1] - Temp[JustBelow]) * Remain);
					}
				}
			}
			catch (System.Exception)
			{
				throw new QuameRa.EQuameRaError("Component \"" + this.get_Name() + "\": not enough memory on heap");
			}
			return Result;
		}
		
		/// <summary>
		/// Quartiles by the same linear interpolation as PercentileOfNumCells, at positions (n - 1)
		/// / 4, 2(n - 1) / 4 and 3(n - 1) / 4. Integer division gives i - 1 as the whole part, and
		/// the remainder mod 4 counts quarter steps across the gap. Example: n = 6 gives position
		/// 1.25, so Q1 = X[1] + (X[2] - X[1]) / 4. Returns true once the buffer is allocated.
		/// </summary>
		public System.Boolean QuartilesOfNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Double Q1, ref System.Double Q2, ref System.Double Q3, ref System.Int32 NumData)
		{
			System.Boolean Result = false;
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Double[] X = null;
			System.Byte State = 0;
			System.Double Step = 0;
			System.Int32 Col = 0;
			Q1 = 0.0;
			Q2 = 0.0;
			Q3 = 0.0;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			try
			{
				X = new System.Double[(HighRow - LowRow + 1) * (HighCol - LowCol + 1)];
				Result = true;
			}
			catch (System.Exception)
			{
				throw new GalroLix.EGalroLixError("Component \"" + this.get_Name() + "\": not enough memory on heap");
			}
			NumData = 0;
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
					{
						X[NumData] = this.NumericData[Col, j];
						NumData++;
					}
				}
			}
			System.Array.Resize(ref X, NumData);
			GARLETOR_math1.Units.GARLETOR_math1.SortArray(ref X, true);
			{
				if (NumData > 1)
				{
					i = 1 + ((NumData - 1) / 4);
					// Step is a quarter of the gap between the two neighbouring sorted values, and
					// the remainder selects how many quarters to add.
					Step = CheckFinite((X[i] - X[i - 1]) / 4.0);
					Q1 = CheckFinite(X[i - 1] + (NumData - 1) % 4 * Step);
					i = 1 + (2 * (NumData - 1) / 4);
					Step = CheckFinite((X[i] - X[i - 1]) / 4.0);
					Q2 = CheckFinite(X[i - 1] + 2 * (NumData - 1) % 4 * Step);
					i = 1 + (3 * (NumData - 1) / 4);
					Step = CheckFinite((X[i] - X[i - 1]) / 4.0);
					Q3 = CheckFinite(X[i - 1] + 3 * (NumData - 1) % 4 * Step);
				}
				else if (NumData == 0)
				{
					Q1 = 0.0;
					Q2 = 0.0;
					Q3 = 0.0;
				}
				else
				{
					// A single counted value is all three quartiles, since there is no gap to
					// interpolate across.
					Q1 = X[0];
					Q2 = X[0];
					Q3 = X[0];
				}
			}
			return Result;
		}
		
		/// <summary>
		/// For each column, takes the mean and variance of its counted cells. When the variance is
		/// positive, each counted value becomes (x - mean) / sqrt(variance), so 1, 2, 3 become -1,
		/// 0, 1. MeanVarOfNumCells reports 1.0 below three cells, so such columns are only shifted
		/// by their mean. Means and StdDevs, when given, receive the results at the 1-based column
		/// index. Changed fires once.
		/// </summary>
		public void StandardizeNumCellColumns(ZenlaVex.TVector Means, ZenlaVex.TVector StdDevs)
		{
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Double Mean = 0;
			System.Double Var = 0;
			System.Byte State = 0;
			i = 1;
			j = this.NrOfColumns;
			while(j-- > 0)
			{
				this.MeanVarOfNumCells(i, 1, i, this.NrOfRows, ref Mean, ref Var);
				if (Var > 0.0)
				{
					System.Int32 Row = 1;
					System.Int32 RowsLeft = NrOfRows;
					while(RowsLeft-- > 0)
					{
						State = this.GetCellState(i, Row);
						if ((State & 3) == 0)
						{
							this.NumericData[i, Row] = CheckFinite((this.NumericData[i, Row] - Mean) / Borland.Delphi.Units.System.Sqrt(Var));
						}
						Row++;
					}
				}
				if (Means != null)
				{
					Means[i] = Mean;
				}
				if (StdDevs != null)
				{
					StdDevs[i] = Borland.Delphi.Units.System.Sqrt(Var);
				}
				i++;
			}
			this.Changed();
		}
		
		/// <summary>
		/// Row counterpart: statistics and rewriting run across each row, and results land at the
		/// 1-based row index.
		/// </summary>
		public void StandardizeNumCellRows(ZenlaVex.TVector Means, ZenlaVex.TVector StdDevs)
		{
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Double Mean = 0;
			System.Double Var = 0;
			System.Byte State = 0;
			i = 1;
			j = this.NrOfRows;
			while(j-- > 0)
			{
				this.MeanVarOfNumCells(1, i, this.NrOfColumns, i, ref Mean, ref Var);
				if (Var > 0.0)
				{
					System.Int32 col = 1;
					System.Int32 ColsLeft = NrOfColumns;
					while(ColsLeft-- > 0)
					{
						State = this.GetCellState(col, i);
						if ((State & 3) == 0)
						{
							this.NumericData[col, i] = CheckFinite((this.NumericData[col, i] - Mean) / Borland.Delphi.Units.System.Sqrt(Var));
						}
						col++;
					}
				}
				if (Means != null)
				{
					Means[i] = Mean;
				}
				if (StdDevs != null)
				{
					StdDevs[i] = Borland.Delphi.Units.System.Sqrt(Var);
				}
				i++;
			}
			this.Changed();
		}
		
		/// <summary>
		/// Sums the counted cells in the clamped rectangle and sets NumData to how many were added.
		/// CheckFinite turns an overflowing sum into OverflowException.
		/// </summary>
		public System.Double SumOfNumCells(System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, ref System.Int32 NumData)
		{
			System.Double Result = 0;
			System.Int32 j = 0;
			System.Byte State = 0;
			System.Int32 Col = 0;
			if (LowCol < 1)
				LowCol = 1;
			if (LowCol > this.FNrOfCols)
				LowCol = this.FNrOfCols;
			if (LowRow < 1)
				LowRow = 1;
			if (LowRow > this.FNrOfRows)
				LowRow = this.FNrOfRows;
			if (HighCol < 1)
				HighCol = 1;
			if (HighCol > this.FNrOfCols)
				HighCol = this.FNrOfCols;
			if (HighRow < 1)
				HighRow = 1;
			if (HighRow > this.FNrOfRows)
				HighRow = this.FNrOfRows;
			if (LowRow > HighRow)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowRow, ref HighRow);
			if (LowCol > HighCol)
				GARLETOR_math1.Units.GARLETOR_math1.ExChange(ref LowCol, ref HighCol);
			Result = 0.0;
			NumData = 0;
			for (Col = LowCol; Col <= HighCol; ++Col)
			{
				for (j = LowRow; j <= HighRow; ++j)
				{
					State = this.GetCellState(Col, j);
					if ((State & 3) == 0)
					{
						NumData++;
						Result = CheckFinite(Result + this.NumericData[Col, j]);
					}
				}
			}
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public GalroLix.TDTNameStr get_RowName(System.Int32 RowNr)
		{
			GalroLix.TDTNameStr Result = new GalroLix.TDTNameStr();
			Result.Data = new System.Byte[51];
			System.Array.Copy(this.GetRowName(RowNr).Data, Result.Data, (Result.Data.Length - Result.Data.GetLowerBound(0) <= GalroLix.Units.GalroLix.DT_NameWidth? Result.Data.Length - Result.Data.GetLowerBound(0): GalroLix.Units.GalroLix.DT_NameWidth));
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_RowName(System.Int32 RowNr, GalroLix.TDTNameStr HLine)
		{
			this.SetRowName(RowNr, HLine);
		}
		
		/// <summary>
		/// FSortIncludeHd must be set before the sort starts, because ExchangeDuringSort reads it
		/// on every swap the matrix reports.
		/// </summary>
		public void SortCols(System.Int32 SortRowIx, System.Boolean Ascending, System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, System.Boolean IncludeHeaders)
		{
			this.FSortIncludeHd = IncludeHeaders;
			this.NumericData.SortCols(SortRowIx, Ascending, LowCol, LowRow, HighCol, HighRow);
		}
		
		public void SortRows(System.Int32 SortColIx, System.Boolean Ascending, System.Int32 LowCol, System.Int32 LowRow, System.Int32 HighCol, System.Int32 HighRow, System.Boolean IncludeHeaders)
		{
			this.FSortIncludeHd = IncludeHeaders;
			this.NumericData.SortRows(SortColIx, Ascending, LowCol, LowRow, HighCol, HighRow);
		}
		
		/// <summary>
		/// Writes every state directly without per-cell notification, then fires Changed once.
		/// </summary>
		public void SetAllCellStates(System.Byte CellState)
		{
			System.Int32 Col = 0;
			System.Int32 Row = 0;
			for (Col = 1; Col <= this.NrOfColumns; Col++)
			{
				for (Row = 1; Row <= this.NrOfRows; Row++)
				{
					this.FCState[Col - 1][Row - 1] = CellState;
				}
			}
			this.Changed();
		}
		
		/// <summary>
		/// Finds the first column whose name matches ColID after both pass through StripLTBlanks
		/// and UpperCase, returning its 1-based index or 0. ColID's buffer is cloned first because
		/// the struct parameter still shares the caller's array, and the normalised form is then
		/// written back into that buffer.
		/// </summary>
		public System.Int32 FindColIndex(GalroLix.TDTNameStr ColID)
		{
			System.Int32 Result = 0;
			System.Int32 Rank = 0;
			System.Boolean Found = false;
			ColID.Data = (System.Byte[]) ColID.Data.Clone();
			System.Array.Copy(ToShortString(Borland.Vcl.Units.SysUtils.UpperCase(GalroLix.Units.GalroLix.StripLTBlanks(ShortStringToString(ColID.Data)))), ColID.Data, GalroLix.Units.GalroLix.DT_NameWidth);
			Rank = 0;
			Found = false;
			while(!(Found || Rank >= this.FNrOfCols))
			{
				Rank++;
				// Each stored name is normalised afresh for the comparison; the table's own names
				// are left unchanged.
				if (System.String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(GalroLix.Units.GalroLix.StripLTBlanks(ShortStringToString(this.GetColName(Rank).Data))), ShortStringToString(ColID.Data)) == 0)
				{
					Found = true;
				}
			}
			if (Found)
				Result = Rank;
			else
				Result = 0;
			return Result;
		}
		
		/// <summary>
		/// Row counterpart of FindColIndex, searching 1..NrOfRows and returning 0 when nothing
		/// matches.
		/// </summary>
		public System.Int32 FindRowIndex(GalroLix.TDTNameStr RowID)
		{
			System.Int32 Result = 0;
			System.Int32 Rank = 0;
			System.Boolean Found = false;
			RowID.Data = (System.Byte[]) RowID.Data.Clone();
			System.Array.Copy(ToShortString(Borland.Vcl.Units.SysUtils.UpperCase(GalroLix.Units.GalroLix.StripLTBlanks(ShortStringToString(RowID.Data)))), RowID.Data, GalroLix.Units.GalroLix.DT_NameWidth);
			Rank = 0;
			Found = false;
			while(!(Found || Rank >= this.FNrOfRows))
			{
				Rank++;
				if (System.String.CompareOrdinal(Borland.Vcl.Units.SysUtils.UpperCase(GalroLix.Units.GalroLix.StripLTBlanks(ShortStringToString(this.GetRowName(Rank).Data))), ShortStringToString(RowID.Data)) == 0)
				{
					Found = true;
				}
			}
			if (Found)
				Result = Rank;
			else
				Result = 0;
			return Result;
		}
		
		public System.Int32 ReadFromASC(System.String FName, System.Int32 PosX, System.Int32 PosY, System.Boolean ReplaceIDs)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ReadFromASC"));
		}
		
		public System.Int32 ReadFromASC(Borland.Vcl.TStream InStream, System.Int32 PosX, System.Int32 PosY, System.Boolean ReplaceIDs)
		{
			throw new BelsaRel.ESDLError(GalroLix.Units.GalroLix.GetLightEdMsg("TDataTable.ReadFromASC"));
		}
		
		/// <summary>
		/// The setter goes through SetFComment, so control characters are stripped and Changed
		/// fires.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public System.String Comment
		{
			get
			{
				System.String Result = null;
				Result = this.FComment;
				return Result;
			}
			set
			{
				this.SetFComment(value);
			}
		}
		
		/// <summary>
		/// Setting this resizes the table through SetNrCols; a value equal to the current count
		/// does nothing.
		/// </summary>
		[System.ComponentModel.BrowsableAttribute(true)]
		public System.Int32 NrOfColumns
		{
			get
			{
				System.Int32 Result = 0;
				Result = this.FNrOfCols;
				return Result;
			}
			set
			{
				this.SetNrCols(value);
			}
		}
		
		[System.ComponentModel.BrowsableAttribute(true)]
		public System.Int32 NrOfRows
		{
			get
			{
				System.Int32 Result = 0;
				Result = this.FNrOfRows;
				return Result;
			}
			set
			{
				this.SetNrRows(value);
			}
		}
		
		/// <summary>
		/// Like the event add and remove accessors below, these accessors are synchronized on the
		/// instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public Borland.Vcl.TNotifyEvent get_OnChange()
		{
			Borland.Vcl.TNotifyEvent Result = null;
			Result = this.FOnChange;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
		{
			this.FOnChange = Value;
		}
		
		/// <summary>
		/// Single-handler event: add replaces any current handler instead of combining with it, and
		/// remove clears it only when the given handler is the current one.
		/// </summary>
		public event Borland.Vcl.TNotifyEvent OnChange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnChange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnChange() == value)
				{
					this.set_OnChange(null);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public GalroLix.TDataTableResizeEvent get_OnResize()
		{
			GalroLix.TDataTableResizeEvent Result = null;
			Result = this.FOnResize;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnResize(GalroLix.TDataTableResizeEvent Value)
		{
			this.FOnResize = Value;
		}
		
		/// <summary>
		/// Same single-handler scheme as OnChange; the handler receives the old and new column and
		/// row counts.
		/// </summary>
		public event GalroLix.TDataTableResizeEvent OnResize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnResize(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnResize() == value)
				{
					this.set_OnResize(null);
				}
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public BelsaRel.TSortExchgEvent get_OnSortExchange()
		{
			BelsaRel.TSortExchgEvent Result = null;
			Result = this.FOnSortExchange;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnSortExchange(BelsaRel.TSortExchgEvent Value)
		{
			this.FOnSortExchange = Value;
		}
		
		/// <summary>
		/// Same single-handler scheme; ExchangeDuringSort forwards each swap here after updating
		/// the table.
		/// </summary>
		public event BelsaRel.TSortExchgEvent OnSortExchange
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_OnSortExchange(value);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			remove
			{
				if (this.get_OnSortExchange() == value)
				{
					this.set_OnSortExchange(null);
				}
			}
		}
		
		/// <summary>
		/// Name, Tag and the other component members from here on forward to TComponentHelper,
		/// passing this instance.
		/// </summary>
		[return: Borland.Vcl.TComponentName]
		protected internal System.String GetName()
		{
			string Result = default(System.String);
			Result = TComponentHelper.GetName(this);
			return Result;
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		[return: Borland.Vcl.TComponentName]
		public System.String get_Name()
		{
			System.String Result = null;
			Result = this.GetName();
			return Result;
		}
		
		protected internal virtual void SetName( [In, Borland.Vcl.TComponentName]System.String NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		/// <summary>
		/// Explicit interface implementations route through the protected virtual methods, so an
		/// override in a subclass also applies when called through IComponentOverrides.
		/// </summary>
		void Borland.Vcl.IComponentOverrides.SetName(System.String NewName)
		{
			this.SetName(NewName);
		}
		
		[System.Runtime.CompilerServices.SpecialName]
		public void set_Name( [In, Borland.Vcl.TComponentName]System.String NewName)
		{
			this.SetName(NewName);
		}
		
		public System.Boolean stored_Name()
		{
			System.Boolean Result = false;
			Result = TComponentHelper.stored_Name(this);
			return Result;
		}
		
		[return: Borland.Vcl.Variant]
		protected internal System.Object GetTag()
		{
			System.Object Result = default(System.Object);
			Result = TComponentHelper.GetTag(this);
			return Result;
		}
		
		[Borland.Vcl.Variant, System.ComponentModel.BrowsableAttribute(true)]
		public System.Object Tag
		{
			[return: Borland.Vcl.Variant]
			get
			{
				System.Object Result = default(System.Object);
				Result = this.GetTag();
				return Result;
			}
			[param: Borland.Vcl.Variant]
			set
			{
				this.SetTag(value);
			}
		}
		
		protected internal void SetTag( [Borland.Vcl.Variant]System.Object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		
		protected internal void ChangeName( [In, Borland.Vcl.TComponentName]System.String NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		
		protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		/// <summary>
		/// Same routing for IPersistentOverrides, so overriding DefineProperties changes streaming
		/// through the interface too.
		/// </summary>
		void Borland.Vcl.IPersistentOverrides.DefineProperties(Borland.Vcl.TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		
		protected internal virtual void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			TComponentHelper.GetChildren(this, Proc, Root);
		}
		void Borland.Vcl.IComponentOverrides.GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		
		protected internal virtual System.ComponentModel.Component GetChildOwner()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = TComponentHelper.GetChildOwner(this);
			return Result;
		}
		System.ComponentModel.Component Borland.Vcl.IComponentOverrides.GetChildOwner()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = this.GetChildOwner();
			return Result;
		}
		
		protected internal virtual System.ComponentModel.Component GetChildParent()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = TComponentHelper.GetChildParent(this);
			return Result;
		}
		System.ComponentModel.Component Borland.Vcl.IComponentOverrides.GetChildParent()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = this.GetChildParent();
			return Result;
		}
		
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			System.MarshalByRefObject Result = default(System.MarshalByRefObject);
			Result = TComponentHelper.GetOwner(this);
			return Result;
		}
		System.MarshalByRefObject Borland.Vcl.IPersistentOverrides.GetOwner()
		{
			System.MarshalByRefObject Result = default(System.MarshalByRefObject);
			Result = this.GetOwner();
			return Result;
		}
		
		protected internal Borland.Vcl.TComponentSite GetSiteObject()
		{
			Borland.Vcl.TComponentSite Result = null;
			Result = TComponentHelper.GetSiteObject(this);
			return Result;
		}
		
		protected internal void HandleDisposed(System.Object Sender, System.EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		void Borland.Vcl.IComponentOverrides.Loaded()
		{
			this.Loaded();
		}
		
		protected internal virtual void Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		void Borland.Vcl.IComponentOverrides.Notification(System.ComponentModel.Component AComponent, Borland.Vcl.TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		void Borland.Vcl.IComponentOverrides.PaletteCreated()
		{
			this.PaletteCreated();
		}
		
		protected internal virtual void ReadState(Borland.Vcl.TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		void Borland.Vcl.IComponentOverrides.ReadState(Borland.Vcl.TReader Reader)
		{
			this.ReadState(Reader);
		}
		
		protected internal void SetAncestor(System.Boolean Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		
		protected internal void SetDesigning(System.Boolean Value,  [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)]System.Boolean SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value,  SetChildren);
		}
		
		protected internal void SetInline(System.Boolean Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		
		protected internal void SetDesignInstance(System.Boolean Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		
		protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
		{
			TComponentHelper.SetChildOrder(this, Child, Order);
		}
		void Borland.Vcl.IComponentOverrides.SetChildOrder(System.ComponentModel.Component Child, System.Int32 Order)
		{
			this.SetChildOrder(Child, Order);
		}
		
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		void Borland.Vcl.IComponentOverrides.Updating()
		{
			this.Updating();
		}
		
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		void Borland.Vcl.IComponentOverrides.Updated()
		{
			this.Updated();
		}
		
		protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent,  [In]System.String CurName,  [In]System.String NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent,  CurName,  NewName);
		}
		void Borland.Vcl.IComponentOverrides.ValidateRename(System.ComponentModel.Component AComponent, System.String CurName, System.String NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		
		protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void Borland.Vcl.IComponentOverrides.ValidateContainer(System.ComponentModel.Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		
		protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void Borland.Vcl.IComponentOverrides.ValidateInsert(System.ComponentModel.Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		
		protected internal virtual void WriteState(Borland.Vcl.TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		void Borland.Vcl.IComponentOverrides.WriteState(Borland.Vcl.TWriter Writer)
		{
			this.WriteState(Writer);
		}
		
		/// <summary>
		/// Public component operations forward to TComponentHelper with this instance and return
		/// its result unchanged.
		/// </summary>
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		
		public virtual System.Boolean ExecuteAction(Borland.Vcl.TBasicAction Action)
		{
			System.Boolean Result = false;
			Result = TComponentHelper.ExecuteAction(this, Action);
			return Result;
		}
		
		public System.ComponentModel.Component FindComponent( [In]System.String AName)
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = TComponentHelper.FindComponent(this, AName);
			return Result;
		}
		
		public void FreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		
		public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		
		public Borland.Vcl.TComponentEnumerator GetEnumerator()
		{
			Borland.Vcl.TComponentEnumerator Result = null;
			Result = TComponentHelper.GetEnumerator(this);
			return Result;
		}
		
		public virtual System.ComponentModel.Component GetParentComponent()
		{
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = TComponentHelper.GetParentComponent(this);
			return Result;
		}
		
		public virtual System.String GetNamePath()
		{
			System.String Result = null;
			Result = TComponentHelper.GetNamePath(this);
			return Result;
		}
		
		public virtual System.Boolean HasParent()
		{
			System.Boolean Result = false;
			Result = TComponentHelper.HasParent(this);
			return Result;
		}
		
		public void InsertComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		
		public void RemoveComponent(System.ComponentModel.Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		
		public virtual void SetParentComponent(System.ComponentModel.Component Value)
		{
			TComponentHelper.SetParentComponent(this, Value);
		}
		
		public void SetSubComponent(System.Boolean IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		
		public virtual System.Boolean UpdateAction(Borland.Vcl.TBasicAction Action)
		{
			System.Boolean Result = false;
			Result = TComponentHelper.UpdateAction(this, Action);
			return Result;
		}
		
		public System.Boolean IsImplementorOf( [In, Borland.Delphi.IInterface]System.Object I)
		{
			System.Boolean Result = false;
			Result = TComponentHelper.IsImplementorOf(this, I);
			return Result;
		}
		
		public System.Boolean ReferenceInterface( [In, Borland.Delphi.IInterface]System.Object I, Borland.Vcl.TOperation Operation)
		{
			System.Boolean Result = false;
			Result = TComponentHelper.ReferenceInterface(this, I, Operation);
			return Result;
		}
		
		public static void ChangeComponentName(System.ComponentModel.Component Instance,  [In]System.String NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		
		public static void SetComponentParent(System.ComponentModel.Component Instance, System.ComponentModel.Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		
		/// <summary>
		/// Persistence assignment forwards to TPersistentHelper; no table data is copied here,
		/// unlike CopyContentsFrom.
		/// </summary>
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void Borland.Vcl.IPersistentOverrides.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		
		public virtual Borland.Vcl.IDesignerNotify GetRootDesigner()
		{
			Borland.Vcl.IDesignerNotify Result = null;
			Result = TPersistentHelper.GetRootDesigner(this);
			return Result;
		}
		
		/// <summary>
		/// Free and ClassType forward to TObjectHelper with this instance.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.DelphiObjectMetaclassBase))]
		public Borland.Delphi.DelphiObjectMetaclassBase ClassType()
		{
			Borland.Delphi.DelphiObjectMetaclassBase Result = null;
			Result = TObjectHelper.ClassType(this);
			return Result;
		}
		
		/// <summary>
		/// Class-level members take the metaclass as Self and forward to TObjectHelper.
		/// </summary>
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.String ClassName(GalroLix.TDataTable.DataTableClass Self)
		{
			System.String Result = null;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Boolean ClassNameIs(GalroLix.TDataTable.DataTableClass Self,  [In]System.String Name)
		{
			System.Boolean Result = false;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.DelphiObjectMetaclassBase))]
		public static Borland.Delphi.DelphiObjectMetaclassBase ClassParent(GalroLix.TDataTable.DataTableClass Self)
		{
			Borland.Delphi.DelphiObjectMetaclassBase Result = null;
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(GalroLix.TDataTable.DataTableClass Self)
		{
			System.Type Result = null;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Boolean InheritsFrom(GalroLix.TDataTable.DataTableClass Self, Borland.Delphi.DelphiObjectMetaclassBase AClass)
		{
			System.Boolean Result = false;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(GalroLix.TDataTable.DataTableClass Self,  [In]System.String AName)
		{
			System.Reflection.MemberInfo Result = null;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}
		
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.String MethodName(GalroLix.TDataTable.DataTableClass Self, System.Reflection.MemberInfo ACode)
		{
			System.String Result = null;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}
		
		/// <summary>
		/// Instance-level reflection and message dispatch also forward to TObjectHelper.
		/// </summary>
		public System.Object FieldAddress( [In]System.String AName)
		{
			System.Object Result = default(System.Object);
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}
		
		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
	}
}
