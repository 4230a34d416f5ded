/*
 * Writes CSV rows to a StreamWriter that the constructor opens. List rows follow the saved
 * decimal-symbol and list-separator settings, and each line ends with CRLF. Flush retries while
 * the file cannot be written, Close releases the file, and OutputHeader hands the header to the
 * CommonWriterReader base.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// アプリケーション－CSVファイル書込みクラス
    /// </summary>
    public class CsvWriter : CommonWriterReader
    {
        public const int DEF_RETRY_INTERVAL_ms = 100; // 2019.1.15 xe573
        public const int DEF_TIMEOUT_ms = 10000; // 2019.1.15 xe573

        private StreamWriter sw;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path"></param>
        /// <param name="append"></param>
        /// <param name="encoding"></param>
        public CsvWriter(string path, bool append = false, Encoding encoding = null)
        {
            // A null encoding follows the same rule as CsvReader.Open: Shift-JIS when the saved
            // language is ja-JP, UTF-8 otherwise.
            if (encoding == null)
            {
                if (Settings.Default.Language == "ja-JP")
                {
                    encoding = System.Text.Encoding.GetEncoding("SHIFT-JIS");
                }
                else
                {
                    encoding = System.Text.Encoding.GetEncoding("UTF-8");
                }
            }

            // With append false an existing file is overwritten; with true, rows are added to its
            // end. The file stays open until Close.
            sw = new StreamWriter(path, append, encoding);
        }

        /// <summary>
        /// ライン先頭区切り文字での書込み処理
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Write(List<String> data)
        {
            try
            {
                // Decimal symbol 1 turns every point into a comma and changes the caller's list in
                // place. Null entries are skipped here and become empty fields in the join.
                if (Settings.Default.SetGeneralDecimalSymbol == 1)
                {
                    for (int i = 0; i < data.Count; i++)
                    {
                        if (data[i] == null)
                        {
                            continue;
                        }
                        data[i] = data[i].Replace(".", ",");
                    }
                }

                string delim;
                // Separator 0 gives a comma, and any other value a semicolon. For example, with
                // symbol 1 and separator 1, ["1.5", "2.25"] is written as 1,5;2,25.
                if (Settings.Default.SetGeneralListSeparator == 0)
                {
                    delim = ",";
                }
                else
                {
                    delim = ";";
                }
                // No line end is written here, so the row stays open until WriteLine ends it.
                sw.Write(string.Join(delim, data));
            }
            catch (Exception)
            {
                // Any exception in the conversion or the write returns false instead of
                // propagating.
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一行分での書込み処理
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool WriteLine(List<String> data)
        {
            // If Write fails, the method returns false without writing the line end.
            if (Write(data))
            {
                try
                {
                    sw.Write("\r\n");   // 2017.10.26 Environment.NewLine → "\r\n"
                }
                catch (Exception)
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 一行分での書込み処理
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public override bool WriteLine(String data)
        {
            try
            {
                // This overload writes the text as given, with no decimal or separator conversion.
                sw.Write(data);
                sw.Write("\r\n");   // 2017.10.26 Environment.NewLine → "\r\n"
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        // ファイルアクセスできた時点でFlushするように変更する xe573 2019.1.15
        public bool Flush()
        {
            // Retries a failing flush every DEF_RETRY_INTERVAL_ms. After 101 failures, about 10 s,
            // it gives up and returns false.
            int num = 0;
            while (true)
            {
                try
                {
                    sw.Flush();
                }
                catch
                {
                    Thread.Sleep(DEF_RETRY_INTERVAL_ms);
                    num++;
                    if (num > DEF_TIMEOUT_ms / DEF_RETRY_INTERVAL_ms) return false;
                    continue;
                }
                break;
            }
            return true;
		}

        /// <summary>
        /// 終了処理
        /// </summary>
        public bool Close()
        {
            try
            {
                // An error on close, including the final flush, returns false.
                sw.Close();
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        public bool OutputHeader()
        {
            // The result of the base class is returned unchanged.
            return CommonOutputHeader();
        }
    }
}
