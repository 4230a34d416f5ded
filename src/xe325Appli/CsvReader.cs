/*
 * Reads text lines from a CSV file. One StreamReader is held between Open and Close, and the
 * flagOpen field makes a second Open, or a Close without an Open, do nothing. ReadLineRandom and
 * ReadLineFirstData open, read and close in a single call. ReadLinesSearch reads the file through
 * File.ReadLines and never touches the held reader.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using xe325Appli.Properties;

namespace xe325Appli
{
    class CsvReader
    {
        private StreamReader sr;
        /// <summary>
        /// True between a successful Open and the next Close. ReadLineOnce and ReadLineFirstData
        /// check it before using sr.
        /// </summary>
        private bool flagOpen;

        public CsvReader()
        {
            flagOpen = false;
        }

        /// <summary>
        /// ファイルが書込みアクセス中かを判定する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool IsFileLocked(string path)
        {
            FileStream fs = null;

            try
            {
                // Asking for FileShare.None fails while any other handle is open on the file. Any
                // exception, including one for a missing file or denied access, is reported as
                // locked.
                fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None);
            }
            catch
            {
                return true;	// ファイルアクセスできない
            }
            finally
            {
                // The probe handle is closed at once, so the check itself does not keep the file
                // locked.
                if (fs != null) fs.Close();
            }
            return false;
        }

        /// <summary>
        /// ファイルが読込み専用かを判定する
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public bool IsFileReadOnly(string path)
        {
            FileInfo fileInfo = new FileInfo(path);
            return fileInfo.IsReadOnly;
        }

        /// <summary>
        /// 開く処理
        /// </summary>
        /// <param name="path"></param>
        /// <param name="encoding"></param>
        public void Open(string path, Encoding encoding)
        {
            // ファイルがオープン中の時の対応
            if (flagOpen)
            {
                // A second Open while a file is open is ignored, even with another path or
                // encoding, and the old reader stays in use.
                return;
            }

            // A null encoding picks Shift-JIS when the saved language is ja-JP and UTF-8
            // otherwise. CsvWriter uses the same rule, so a file written and read under the same
            // saved language uses one encoding.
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
            // If the StreamReader constructor throws, the exception propagates and flagOpen stays
            // false.
            sr = new StreamReader(path, encoding);
            flagOpen = true;
        }

        /// <summary>
        /// 終了処理
        /// </summary>
        public void Close()
        {
            if (!flagOpen)
            {
                return;
            }
            sr.Close();
            flagOpen = false;
        }

        /// <summary>
        /// lineNo番目のデータを読む
        /// </summary>
        /// <param name="line_offset"></param>
        /// <returns></returns>
        public string ReadLineOnce(long line_offset)
        {
            string buf = "";
            if (!flagOpen)
            {
                return buf;
            }
            if (line_offset < 1)
            {
                return buf;
            }

            // Lines are counted 1-based from the reader's current position: line_offset 3 reads
            // three lines and returns the third. Calls on an open reader continue where the
            // previous call stopped.
            for (int i = 0; i < line_offset; i++)
            {
                // Reaching the end before the requested line returns an empty string, not the last
                // line read. For example, with two lines left, asking for 3 gives "".
                if (sr.Peek() < 0)
                {
                    buf = "";
                    break;
                }
                buf = sr.ReadLine();
            }
            return buf;
        }

        /// <summary>
        /// line_no番目のデータを読む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="encoding"></param>
        /// <param name="line_no"></param>
        /// <returns></returns>
        public string ReadLineRandom(string path, Encoding encoding = null, long line_no = 1)
        {
            // If the reader is already open, Open is ignored. The read then continues from the
            // open stream's position, and the Close below closes that stream.
            Open(path, encoding);
            String data = ReadLineOnce(line_no);
            Close();
            return data;
        }

        /// <summary>
        /// ファイル先頭から当該文字列を検索した最初のデータを読む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="encoding"></param>
        /// <param name="strSearch"></param>
        /// <returns></returns>
        public string ReadLinesSearch(string path, Encoding encoding, string strSearch)
        {
            string buf = "";
            // File.ReadLines is lazy, so the break stops reading at the first match. Without a
            // match the result stays empty, and Contains compares case-sensitively.
            foreach (string line in File.ReadLines(path, encoding).Where(line => line.Contains(strSearch)))
            {
                buf = line;
                break;	// ファイル先頭行から検索を始めて最初に見つかったデータが必要であるため
            }
            return buf;
        }

        /// <summary>
        /// ファイル先頭の数値ラインを読む
        /// </summary>
        /// <param name="path"></param>
        /// <param name="encoding"></param>
        /// <returns></returns>
        public string ReadLineFirstData(string path, Encoding encoding)
        {
            string buf = "";
            // This goes through Open, so the same encoding default applies.
            Open(path, encoding);
            if (!flagOpen)
            {
                return buf;
            }
            bool found = false;
            while (sr.Peek() >= 0)
            {
                buf = sr.ReadLine();
                // The header row is the first line starting with "No", and the line after it is
                // returned as the first data row.
                if (buf.StartsWith("No"))
                {
                    found = true;
                    break;
                }
            }
            if (found)
            {
                // If the header is the last line, ReadLine returns null, and so does this method.
                buf = sr.ReadLine();
            }
            else
            {
                buf = "";
            }

            Close();
            return buf;
        }
    }
}
