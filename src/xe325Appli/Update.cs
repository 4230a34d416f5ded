/*
 * Checks a web server for a newer release of the program and, if the user agrees, downloads and
 * opens its installer. Execution fetches the version file with a five-second timeout. It treats
 * any failure, or a file with fewer than two non-empty lines, as no connection. It compares the
 * first line with the running product version and asks the user only when the comparison reports
 * NEW, then passes the installer URL and a temp-folder path to Download. Download runs the
 * transfer behind a small modal dialog with a Cancel button, then opens the saved file. The manual
 * flag only decides whether the no-connection and up-to-date outcomes are shown.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using CommonTools;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// アップデート確認
    /// The update server is the setting UpdateServerUrl (empty: no server). It serves
    /// LATEST_FILE, whose first line is the latest version and second line the installer's file
    /// name, and the installer itself beside it.
    /// </summary>
    class Update
    {
        const string LATEST_FILE = "latest.txt";
        const int DEF_TIMEOUT = 5000;

        /// <summary>
        /// 更新確認を実行する
        /// </summary>
        /// <param name="manual">true:メニューから（結果を必ず表示する）、false:起動時の確認</param>
        public void Execution(bool manual)
        {
            // Trailing slashes are stripped so that exactly one slash separates the server URL
            // from each file name appended below.
            string url = Settings.Default.UpdateServerUrl.TrimEnd('/');
            string[] latest = null;
            try
            {
                // An empty setting leaves latest null, so no request is made and the code falls
                // into the not-connected branch.
                if (url != "")
                {
                    HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url + "/" + LATEST_FILE);
                    req.Timeout = DEF_TIMEOUT;
                    using (WebResponse res = req.GetResponse())
                    using (StreamReader sr = new StreamReader(res.GetResponseStream()))
                    {
                        // Splitting on both CR and LF while dropping empty entries accepts Windows
                        // and Unix line endings and skips blank lines. For example,
                        // "1.2.0\r\n\r\nsetup.exe\r\n" becomes ["1.2.0", "setup.exe"].
                        latest = sr.ReadToEnd().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
                    }
                }
            }
            catch (Exception)
            {
                // Every exception (name lookup, timeout, HTTP error status, read failure) ends in
                // the same not-connected outcome as an empty server setting.
                latest = null;
            }

            // サーバーに接続できない
            if (latest == null || latest.Length < 2)
            {
                if (manual)
                {
                    MessageBox.Show(Resources.MsgUpdateNotConnectedInternet, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            // 最新版を使用中
            if (Tools.CompareVersion(latest[0].Trim(), Application.ProductVersion) != Tools.COMP_VER.NEW)
            {
                if (manual)
                {
                    MessageBox.Show(Resources.MsgUpdateLatestVersion, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                return;
            }

            // 新しいバージョンあり
            if (MessageBox.Show(Resources.MsgUpdateLatestVersionAvailable, Resources.StrAppName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            // Path.GetFileName keeps only the last segment of the second line. A line such as
            // "v2/setup.exe" is downloaded from the server's v2 folder but saved as setup.exe in
            // the temp folder.
            Download(url + "/" + latest[1].Trim(), Path.Combine(Path.GetTempPath(), Path.GetFileName(latest[1].Trim())));
        }

        /// <summary>
        /// インストーラーをダウンロードして開く（ダウンロード中はキャンセル可能）
        /// </summary>
        void Download(string url, string path)
        {
            AsyncCompletedEventArgs result = null;
            using (WebClient client = new WebClient())
            using (Form form = new Form { Text = Resources.StrAppName, FormBorderStyle = FormBorderStyle.FixedDialog, ControlBox = false, StartPosition = FormStartPosition.CenterScreen, ClientSize = new System.Drawing.Size(320, 90) })
            {
                Label label = new Label { Text = Resources.MsgUpdateDownloading, Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(296, 30) };
                Button buttonCancel = new Button { Text = "Cancel", Location = new System.Drawing.Point(233, 55), Size = new System.Drawing.Size(75, 23) };
                // CancelAsync does not stop the dialog directly. It makes DownloadFileCompleted
                // fire with Cancelled set, and that handler closes the form.
                buttonCancel.Click += (s, e) => client.CancelAsync();
                form.Controls.Add(label);
                form.Controls.Add(buttonCancel);
                // Closing the form ends ShowDialog. Storing the event args first makes the outcome
                // readable after both using blocks have disposed the client and the form.
                client.DownloadFileCompleted += (s, e) => { result = e; form.Close(); };
                // The download starts only once the dialog is showing, so the completion handler
                // always closes a form that is already on screen.
                form.Shown += (s, e) => client.DownloadFileAsync(new Uri(url), path);
                form.ShowDialog();
            }

            // Cancellation is checked before Error, so a cancelled download is reported as
            // information rather than as a failure.
            if (result.Cancelled)
            {
                MessageBox.Show(Resources.MsgUpdateOperationCanceled, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            try
            {
                if (result.Error != null)
                {
                    // Rethrowing sends a download error and a failure to start the file to the
                    // same error message.
                    throw result.Error;
                }
                // Process.Start with a file path opens the file through its shell association,
                // which runs an installer executable.
                Process.Start(path);
            }
            catch (Exception)
            {
                MessageBox.Show(Resources.MsgUpdateDownloadFailed, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
