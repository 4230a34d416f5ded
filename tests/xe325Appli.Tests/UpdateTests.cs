/*
 * Runs the update check end to end and asserts the message-box texts the user sees. Check writes
 * latest.txt (version line, then installer name) into freshly reset settings, serves it on port
 * 18080 and runs Update.Execution on the UI thread while MessageBoxes records each text and gives
 * the chosen answer.
 */
using System.IO;
using System.Windows.Forms;
using xe325Appli.Properties;
using Xunit;

namespace xe325Appli.Tests
{
    /// <summary>
    /// Help › Update against the update server stand-in.
    /// </summary>
    public class UpdateTests
    {
        static string Check(string latest, DialogResult answer = DialogResult.No)
        {
            string dir = TestEnv.ResetSettings();
            UpdateServer.Server server = null;
            if (latest != null)
            {
                File.WriteAllText(Path.Combine(dir, "latest.txt"), latest);
                server = new UpdateServer.Server(dir, 18080);
                server.Start();
                Settings.Default.UpdateServerUrl = "http://127.0.0.1:18080";
            }
            else
            {
                // No server is started on 18081 here, so the connection fails.
                Settings.Default.UpdateServerUrl = "http://127.0.0.1:18081";
            }
            string text = null;
            try
            {
                TestEnv.Ui(() =>
                {
                    using (MessageBoxes boxes = new MessageBoxes { Answer = answer })
                    {
                        new Update().Execution(true);
                        // Joining with "|" lets one assertion check several boxes and their order.
                        text = string.Join("|", boxes.Texts);
                    }
                });
            }
            finally
            {
                // Stopping in finally frees port 18080 for the next test even when the check
                // throws.
                server?.Stop();
            }
            return text;
        }

        [Fact]
        public void NewerVersionIsOffered()
        {
            Assert.Equal(Resources.MsgUpdateLatestVersionAvailable, Check("9.0.0.0\nsetup.exe"));
        }

        [Fact]
        public void SameVersionIsTheLatest()
        {
            // Serving the assembly's own informational version makes the served and running
            // versions equal.
            Assert.Equal(Resources.MsgUpdateLatestVersion, Check(((System.Reflection.AssemblyInformationalVersionAttribute)typeof(Update).Assembly.GetCustomAttributes(typeof(System.Reflection.AssemblyInformationalVersionAttribute), false)[0]).InformationalVersion + "\nsetup.exe"));
        }

        [Fact]
        public void NoServerIsReported()
        {
            Assert.Equal(Resources.MsgUpdateNotConnectedInternet, Check(null));
        }

        [Fact]
        public void MissingInstallerFailsTheDownload()
        {
            // Answering Yes starts the download, and the directory holds no setup.exe.
            Assert.Equal(Resources.MsgUpdateLatestVersionAvailable + "|" + Resources.MsgUpdateDownloadFailed, Check("9.0.0.0\nsetup.exe", DialogResult.Yes));
        }
    }
}
