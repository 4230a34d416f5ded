/*
 * Writes rows of text into an Excel worksheet through COM interop, as an output target for
 * CommonWriterReader. With an empty path, Open attaches to a running Excel or starts one; with a
 * path, it starts a new Excel and opens that workbook. The first write binds the workbook, the
 * active sheet and the active cell. Each write fills one row rightwards from that cell and moves
 * down one row. Close releases every COM reference held here but leaves Excel running and visible.
 * Calls are expected in the order Open, any writes including OutputHeader, then Close.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// Excel操作クラス
    /// </summary>
    public class ExcelWriterReader : CommonWriterReader
    {

        /// <summary>
        /// Excelオブジェクト
        /// </summary>
        Microsoft.Office.Interop.Excel.Application mExcel;
        /// <summary>
        /// Every COM object is kept in a field so that Close can release each one explicitly.
        /// </summary>
        Workbooks mWorkbooks;
        Workbook mWorkbook;
        Sheets mWorksheets;
        Worksheet mWorksheet;
        Range mRange;

        /// <summary>
        /// Excel書き込み位置
        /// </summary>
        int row;
        /// <summary>
        /// Write cursor: row moves down by one per write, and column goes back to the starting
        /// cell's column after each row.
        /// </summary>
        int column;

        /// <summary>
        /// 開いたファイルのパス
        /// </summary>
        string path = "";

        /// <summary>
        /// Excel開く
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool Open(string path)
        {
            this.path = path;

            // With an empty path, a running Excel is reused; if none is found, a new one is
            // started, and a workbook is added when none is open so that SetObject finds an active
            // one.
            if (this.path == "")
            {
                //最開の時
                try
                {
                    mExcel = (Microsoft.Office.Interop.Excel.Application)Marshal.GetActiveObject("Excel.Application");
                }
                catch (Exception)
                {
                    //いない時
                    try
                    {
                        mExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }

                mWorkbooks = mExcel.Workbooks;

                if (0 == mWorkbooks.Count)
                {
                    mWorkbooks.Add();
                }
            }
            else
            {
                try
                {
                    mExcel = (Microsoft.Office.Interop.Excel.Application)Activator.CreateInstance(System.Runtime.InteropServices.Marshal.GetTypeFromCLSID(new Guid("00024500-0000-0000-C000-000000000046")));
                }
                catch (Exception)
                {
                    return false;
                }

                try
                {
                    // Type.Missing is passed for each optional argument so Excel uses its own
                    // defaults.
                    mWorkbook = mExcel.Workbooks.Open(this.path,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing,
                                    System.Type.Missing);
                }
                catch (Exception)
                {
                    // The Excel started above is still hidden, so it is quit and released.
                    mExcel.Quit();
                    Marshal.ReleaseComObject(mExcel);
                    mExcel = null;
                    return false;
                }

            }

            //Excel見えるようにしておく
            mExcel.Visible = true;

            // A null mRange marks the objects as not yet bound, so the next write calls SetObject;
            // calling Open again also resets this.
            mRange = null;


            return true;

        }

        /// <summary>
        /// オブジェクト周りをセット
        /// </summary>
        /// <returns></returns>
        bool SetObject()
        {
            try
            {

                // With a path, mWorkbook was set by Open; without one, the workbook active at the
                // first write is used, which can be one the user opened.
                if ("" == path)
                {
                    mWorkbook = (Workbook)mExcel.ActiveWorkbook;
                }

                mWorksheets = mWorkbook.Sheets;

                mWorksheet = (Worksheet)mWorkbook.ActiveSheet;

                // Writing starts at the active cell: an active cell of C5 gives row 5 and column
                // 3.
                mRange = mExcel.ActiveCell;
                row = mRange.Row;
                column = mRange.Column;
            }
            catch (Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Excel書込み
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Write(List<string> data)
        {
            // 初回はオブジェクトセットを行う
            if (null == mRange)
            {
                // When binding fails, false is returned and the next write tries to bind again.
                if (false == SetObject())
                {
                    return false;
                }
            }

            try
            {

                //printf的に行う
                //(列、行番号、書込文字列)
                for (int i = 0; i < data.Count; i++)
                {
                    // Cells are 1-based: starting at C5, data ["a","b"] fills C5 and D5, and the
                    // next row starts at C6.
                    mWorksheet.Cells[row, column] = data[i];
                    column++;
                }

                //改行したイメージで行をインクリメント
                row++;
                //列を最初に戻す
                column = mRange.Column;
            }
            catch (Exception)
            {
                // Cells written before the exception remain in the sheet.
                return false;
            }

            return true;
        }

        public override bool WriteLine(List<string> data)
        {
            return Write(data);
        }

        public override bool WriteLine(string data)
        {
            // A single string becomes a row with one cell.
            List<string> row = new List<string>();
            row.Add(data);
            return Write(row);
        }

        /// <summary>
        /// Excel閉じる
        /// </summary>
        public void Close()
        {
            try
            {
                //クリップボードをクリアしておく
                try
                {
                    // Clipboard errors are swallowed here so they cannot stop the releases below.
                    Clipboard.Clear();
                }
                catch (Exception)
                {
                }

                // References are released from the active cell up to the application, and each
                // field is set to null so a second Close does nothing.
                if (null != mRange)
                {
                    Marshal.ReleaseComObject(mRange);
                    mRange = null;
                }

                if (null != mWorksheet)
                {
                    Marshal.ReleaseComObject(mWorksheet);
                    mWorksheet = null;
                }

                if (null != mWorksheets)
                {
                    Marshal.ReleaseComObject(mWorksheets);
                    mWorksheets = null;
                }

                if (null != mWorkbook)
                {
                    Marshal.ReleaseComObject(mWorkbook);
                    mWorkbook = null;
                }

                if (null != mWorkbooks)
                {
                    Marshal.ReleaseComObject(mWorkbooks);
                    mWorkbooks = null;
                }

                if (null != mExcel)
                {
                    try
                    {
                        // Excel is left running and visible for the user; only the COM references
                        // are released, active cell first and the application last.
                        mExcel.DisplayAlerts = true;
                    }
                    finally
                    {
                        Marshal.ReleaseComObject(mExcel);
                        mExcel = null;
                    }
                }

            }
            catch (Exception)
            {

            }

        }

        /// <summary>
        /// The header goes through the overridden WriteLine, so it starts at the bound starting
        /// cell like any other rows.
        /// </summary>
        public bool OutputHeader()
        {
            return CommonOutputHeader();
        }

    }
}
