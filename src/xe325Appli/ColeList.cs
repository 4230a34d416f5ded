/*
 * Keeps the form's measurement table, which the grid shows. The table has one row per frequency
 * parsed from saved settings and, for each of the 72 channels, string columns for R and X, plus V
 * when voltage measurement is enabled. UpdateHeader rebuilds the columns and rows, and
 * ColeListClear runs it before blanking channel cells, so a clear also picks up changed settings.
 * ColeListAddXY puts one reading's strings into the cells chosen by its frequency index and
 * channel. SaveCsv writes the whole table to one file, while SaveLogHeader and SaveLogData append
 * time-stamped snapshots to a writer that the caller keeps open.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data;
using StringExtensions;

namespace xe325Appli
{
	/// <summary>
	/// データリストクラス
	/// </summary>
	public class ColeList
	{
		/// <summary>
		/// Owner of the grid, the table Dt and the data set Ds that every method here reads and
		/// writes.
		/// </summary>
		private Form_Cole coleForm;

		public const int DEF_LIST_SIZE_SMALL = 12;
		public const int DEF_LIST_SIZE_MID = 15;
		public const int DEF_LIST_SIZE_LARGE = 18;

		public ColeList( Form_Cole coleForm )
		{
			this.coleForm = coleForm;
			UpdateHeader();
		}
		public void UpdateHeader()
		{
            coleForm.DataGridViewColeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			// Unbinding first lets the table's columns be replaced. Rebinding to the "ColeList"
			// member then makes the grid regenerate its columns, and the name lookups below rely
			// on those regenerated columns.
			coleForm.DataGridViewColeList.DataSource = null;
			coleForm.Dt.Columns.Clear();
			coleForm.Dt.Columns.Add("No.", Type.GetType("System.Int32"));
			coleForm.Dt.Columns.Add("Frequency[Hz]", Type.GetType("System.String"));
			string columnTitle;
            // The table has 2 + 72 × 2 = 146 columns, or 2 + 72 × 3 = 218 when voltage is enabled.
            for (int i = 0; i < ColeGraph.DEF_NUM_GRAPH; i++)
			{
				columnTitle = GetHeadStr( i, "R" );
				coleForm.Dt.Columns.Add(columnTitle, Type.GetType("System.String"));
				columnTitle = GetHeadStr( i, "X" );
				coleForm.Dt.Columns.Add(columnTitle, Type.GetType("System.String"));
				if( Properties.Settings.Default.SetColeMeasVolt )
				{
					columnTitle = GetHeadStr(i, "V");
					coleForm.Dt.Columns.Add(columnTitle, Type.GetType("System.String"));
				}
			}
			coleForm.DataGridViewColeList.DataSource = coleForm.Ds;
			coleForm.DataGridViewColeList.DataMember = "ColeList";

			// Freezing the number and frequency columns keeps them visible while the user scrolls
			// across the channel columns.
			coleForm.DataGridViewColeList.Columns["No."].Frozen = true;
			coleForm.DataGridViewColeList.Columns["Frequency[Hz]"].Frozen = true;

			coleForm.DataGridViewColeList.Columns["No."].SortMode = DataGridViewColumnSortMode.NotSortable;
			coleForm.DataGridViewColeList.Columns["Frequency[Hz]"].SortMode = DataGridViewColumnSortMode.NotSortable;

            for (int i = 0; i < ColeGraph.DEF_NUM_GRAPH; i++)
			{
				columnTitle = GetHeadStr( i, "R" );
				coleForm.DataGridViewColeList.Columns[columnTitle].SortMode = DataGridViewColumnSortMode.NotSortable;
				columnTitle = GetHeadStr( i, "X" );
				coleForm.DataGridViewColeList.Columns[columnTitle].SortMode = DataGridViewColumnSortMode.NotSortable;
				if( Properties.Settings.Default.SetColeMeasVolt )
				{
					columnTitle = GetHeadStr(i, "V");
					coleForm.DataGridViewColeList.Columns[columnTitle].SortMode = DataGridViewColumnSortMode.NotSortable;
				}
			}
			// Rows are rebuilt from the settings, so any cell values already in the table are
			// discarded.
			SetFreqFromString( Properties.Settings.Default.SetColeFreqList );
			coleForm.DataGridViewColeList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.EnableResizing;
			coleForm.DataGridViewColeList.Update();
		}
		/// <summary>
		/// Builds the column key shared by every reader and writer of a channel's cells. For
		/// example, i = 0 with "R" gives "(CH1) R[Ω]", and with "V" gives "(CH1) V[V]".
		/// </summary>
		private string GetHeadStr( int i, string para )
		{
			if( para == "V" )
			{
				return "(CH" + (i + 1).ValueToString("G") + ") " + para + "[V]";
			}
			else
			{
				return "(CH" + (i + 1).ValueToString("G") + ") " + para + "[Ω]";
			}
		}
		/// <summary>
		/// Lines that fail to parse are skipped and do not use up a number, so the No. column stays
		/// consecutive. The Frequency column keeps each line's original text.
		/// </summary>
		public void SetFreqFromString(string str)
		{
			var separator = new[] { Environment.NewLine };
			var array = str.Split(separator, StringSplitOptions.None);
			coleForm.Dt.Rows.Clear();
			foreach( string freqStr in array )
			{
				double val;
				if (TryParse.StringToValue(freqStr, out val))
				{
					DataRow newRow = coleForm.Dt.NewRow();
					coleForm.Dt.Rows.Add(newRow);
					int index = coleForm.Dt.Rows.IndexOf(newRow);
					newRow["No."] = (index + 1).ValueToString("G");
					newRow["Frequency[Hz]"] = freqStr;
				}
			}
		}
		/// <summary>
		/// measData.point selects the row, i.e. the frequency index, and measData.ch selects the
		/// channel's columns. Readings outside the channel range or beyond the grid's row count are
		/// dropped. The string forms are stored, not the numeric values.
		/// </summary>
		public void ColeListAddXY(ColeMeasData measData)
		{
			if(( measData.ch < ColeGraph.DEF_MIN_GRAPH_NO ) || ( measData.ch > ColeGraph.DEF_MAX_GRAPH_NO ))
			{
				return;
			}
			if(( measData.point < 0 ) || ( measData.point > coleForm.DataGridViewColeList.Rows.Count - 1 ))
			{
				return;
			}
			coleForm.Dt.Rows[measData.point][GetHeadStr( measData.ch, "R" )] = measData.r_str;
			coleForm.Dt.Rows[measData.point][GetHeadStr( measData.ch, "X" )] = measData.x_str;
			if( Properties.Settings.Default.SetColeMeasVolt )
			{
				coleForm.Dt.Rows[measData.point][GetHeadStr( measData.ch, "V" )] = measData.v_str;
			}
		}

		/// <summary>
		/// UpdateHeader already recreates the rows from settings; each channel's cells are then set
		/// to null row by row.
		/// </summary>
		public void ColeListClear()
		{
			UpdateHeader();
            for (int i = 0; i < ColeGraph.DEF_NUM_GRAPH; i++)
			{
				ColeListClear(i);
			}
		}
		public void ColeListClear(int no)
		{
			if((no < ColeGraph.DEF_MIN_GRAPH_NO) || ( no > ColeGraph.DEF_MAX_GRAPH_NO))
			{
				return;
			}
			for ( int i = 0 ; i < coleForm.DataGridViewColeList.Rows.Count ; i++ )
			{
				coleForm.Dt.Rows[i][GetHeadStr( no, "R" )] = null;
				coleForm.Dt.Rows[i][GetHeadStr( no, "X" )] = null;
				if( Properties.Settings.Default.SetColeMeasVolt )
				{
					coleForm.Dt.Rows[i][GetHeadStr( no, "V" )] = null;
				}
			}
		}
		/// <summary>
		/// Results are combined with &amp;=, so every step runs even after one fails, and the
		/// method returns false if any write or the close failed. The first line holds the column
		/// names, followed by one line per table row.
		/// </summary>
		public bool SaveCsv( string fp)
		{
			var cw = new CsvWriter(fp);
			var str = new List<string>();
			bool result = cw.OutputHeader();

			// 表題
			str.Clear();
			for (int i = 0 ; i <= coleForm.Dt.Columns.Count - 1 ; i++ )
			{
				if (coleForm.Dt.Columns[i] != null)
				{
					str.Add(coleForm.Dt.Columns[i].ToString());
				}
			}
			result &= cw.WriteLine(str);
			
			// 測定データ
			for ( int row = 0 ; row <= coleForm.Dt.Rows.Count - 1 ; row++ )
			{
				str.Clear();
				for ( int col = 0; col <= coleForm.Dt.Columns.Count - 1; col++ )
				{
					if ( coleForm.Dt.Rows[row][col] != null )
					{
						str.Add(coleForm.Dt.Rows[row][col].ToString());
					}
					else
					{
						str.Add( null );
					}
				}
				result &= cw.WriteLine(str);
			}
			result &= cw.Close();
			return result;
		}
		public bool SaveLogHeader(ref CsvWriter cw)
		{
			return cw.OutputHeader();
		}
		/// <summary>
		/// The measurement time is added as an extra first column, so each logged pass writes one
		/// line per frequency row, all with the same time. The header line is written only when
		/// Data1stFlag is set. Unlike SaveCsv, this stops at the first failed write and leaves
		/// closing to the caller, ending with a flush.
		/// </summary>
		public bool SaveLogData(ref CsvWriter cw, DateTime dt_meas, bool Data1stFlag = false)
		{
			var str = new List<string>();

			if(Data1stFlag)
			{
				// 表題
				str.Clear();
				str.Add(Properties.Resources.StrFileMeasTime);
				for ( int i = 0 ; i <= coleForm.Dt.Columns.Count - 1 ; i++ )
				{
					if ( coleForm.Dt.Columns[i] != null )
					{
						str.Add(coleForm.Dt.Columns[i].ToString());
					}
				}
				if(!cw.WriteLine(str))
				{
					return false;
				}
			}
			
			for ( int row = 0 ; row <= coleForm.Dt.Rows.Count - 1 ; row++ )
			{
				str.Clear();
				str.Add(dt_meas.ValueToString());
				for ( int col = 0; col <= coleForm.Dt.Columns.Count - 1; col++ )
				{
					if ( coleForm.Dt.Rows[row][col] != null )
					{
						str.Add(coleForm.Dt.Rows[row][col].ToString());
					}
					else
					{
						str.Add( null );
					}
				}
				if (!cw.WriteLine(str))
				{
					return false;
				}
			}
			return cw.Flush();
		}
	}
}
