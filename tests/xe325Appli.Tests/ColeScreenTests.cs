using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using StringExtensions;
using xe325Appli.Properties;
using Xunit;
using static xe325Appli.Tests.ToolDialogTests;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The program started once on the Cole-Cole screen, as Program does, for the tests of this
    /// class (building the three screens takes seconds under Mono). Each run reads the channel,
    /// frequency and logging settings afresh at Start.
    /// </summary>
    public sealed class ColeProgram : IDisposable
    {
        public Form_Cole Form;

        public ColeProgram()
        {
            TestEnv.ResetSettings();
            Settings.Default.IsUpgrade = true;
            Settings.Default.SetGeneralMode = false;
            Settings.Default.FormStartName = "Form_Cole";
            SetNotSave.Default.UpdateCheckDone = true;
            TestEnv.Ui(() =>
            {
                Program.AppliMainFormContext = new AppContext();
                Form = Program.AppliMainFormContext.form_cole;
                Assert.Same(Form, Program.AppliMainFormContext.MainForm);
                Form.Show();
                TestEnv.Pump(100);
            });
        }

        public void Dispose()
        {
            TestEnv.Ui(() =>
            {
                AppContext ctx = Program.AppliMainFormContext;
                Form.Close();
                ctx.form_mode.Dispose();
                ctx.form_basic.Dispose();
            });
        }
    }

    /// <summary>
    /// The Cole-Cole screen as the program builds it, sweeping the simulated instrument
    /// (SetNotSave.SetEtcColeDummy): the list, the charts, Stop, Save and logging.
    /// </summary>
    public class ColeScreenTests : IClassFixture<ColeProgram>
    {
        static readonly double[] Freqs = { 1000, 100, 10, 1 };

        readonly Form_Cole form;

        public ColeScreenTests(ColeProgram program)
        {
            form = program.Form;
        }

        /// <summary>
        /// Fresh settings for a sweep of the simulated instrument over the given 1-based
        /// channels and <see cref="Freqs"/>; returns the save folder.
        /// </summary>
        static string Prepare(string startCH, string endCH)
        {
            string dir = TestEnv.ResetSettings();
            Settings.Default.SetColeStartCH = startCH;
            Settings.Default.SetColeEndCH = endCH;
            Settings.Default.SetColeFreqList = string.Join(Environment.NewLine, Freqs.Select(f => f.ValueToString("G")));
            SetNotSave.Default.UpdateCheckDone = true;
            SetNotSave.Default.SetEtcColeDummy = true;
            return dir;
        }

        /// <summary>Clicks Start and pumps until the run has ended (Start is enabled again).</summary>
        void Sweep()
        {
            Button start = Field<Button>(form, "buttonStart");
            start.PerformClick();
            TestEnv.WaitUntil(() => start.Enabled, 30000);
        }

        /// <summary>The buttons, progress and menu are back to stopped.</summary>
        void AssertStopped()
        {
            Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOP, form.Progress.measStatus);
            Assert.False(form.buttonStop.Enabled);
            Assert.True(Field<Button>(form, "buttonSave").Enabled);
            Assert.False(SetNotSave.Default.MeasStart);
        }

        int Points(int ch)
        {
            return form.Graph.charts[ch].Series["Data"].Points.Count;
        }

        /// <summary>R of the simulated cell (L1 + Rs + R1 ∥ C1) as the instrument returns it.</summary>
        static double DummyR(double f)
        {
            double wrc = 2 * Math.PI * f * 500 * 0.000002;
            return (200 + 500 / (1 + wrc * wrc)) / 1000;
        }

        /// <summary>A part of Mono's file dialog (FileDialog's own fields).</summary>
        static T DialogField<T>(FileDialog dialog, string name)
        {
            return (T)typeof(FileDialog).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
        }

        [Fact]
        public void SweepEndsNormallyWithOneRowPerFrequencyAndSavesTheShownList()
        {
            string dir = Prepare("2", "3");
            TestEnv.Ui(() =>
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Sweep();

                    // MsgMeasureEnd: no message, everything back.
                    Assert.Empty(boxes.Texts);
                    AssertStopped();

                    // One row per frequency; channels 2 and 3 (indexes 1, 2) measured, 1 not.
                    DataGridView grid = form.DataGridViewColeList;
                    Assert.Equal(Freqs.Length, grid.Rows.Count);
                    for (int i = 0; i < Freqs.Length; i++)
                    {
                        Assert.Equal(Freqs[i].ValueToString("G"), grid.Rows[i].Cells["Frequency[Hz]"].Value);
                        foreach (string ch in new[] { "(CH2) R[Ω]", "(CH3) R[Ω]" })
                        {
                            Assert.True(TryParse.StringToValue((string)grid.Rows[i].Cells[ch].Value, out double r), ch);
                            Assert.True(Math.Abs(r - DummyR(Freqs[i])) < 0.001 * r, ch + " at " + Freqs[i]);
                        }
                        Assert.IsType<DBNull>(grid.Rows[i].Cells["(CH1) R[Ω]"].Value);
                    }
                    Assert.Equal(0, Points(0));
                    Assert.Equal(Freqs.Length, Points(1));
                    Assert.Equal(Freqs.Length, Points(2));

                    // Save through the save dialog, answered with a new file in the Cole folder.
                    string path = Path.Combine(dir, "list.csv");
                    SaveFileDialog dialog = Field<SaveFileDialog>(form, "saveFileDialog1");
                    using (Timer answer = new Timer { Interval = 100 })
                    {
                        answer.Tick += (s, e) =>
                        {
                            Form df = DialogField<Form>(dialog, "form");
                            if (df != null && df.Visible)
                            {
                                answer.Stop();
                                Assert.Equal(dir, dialog.InitialDirectory);
                                DialogField<ComboBox>(dialog, "fileNameComboBox").Text = path;
                                DialogField<Button>(dialog, "openSaveButton").PerformClick();
                            }
                        };
                        answer.Start();
                        Field<Button>(form, "buttonSave").PerformClick();
                    }
                    Assert.Empty(boxes.Texts);

                    // The file holds the shown list after its header block: the column titles,
                    // then each row's cells.
                    string[] lines = File.ReadAllLines(path);
                    int title = Array.FindIndex(lines, l => l.StartsWith("No.,"));
                    Assert.True(title > 0);
                    Assert.Equal(string.Join(",", grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText)), lines[title]);
                    Assert.Equal(Freqs.Length, lines.Length - title - 1);
                    for (int i = 0; i < Freqs.Length; i++)
                    {
                        Assert.Equal(string.Join(",", grid.Rows[i].Cells.Cast<DataGridViewCell>().Select(c => c.Value.ToString())), lines[title + 1 + i]);
                    }
                }
            });
        }

        /// <summary>The axes of each plotted chart hold all its points.</summary>
        void AssertAxesHoldThePoints()
        {
            foreach (ColeChartMaster c in form.Graph.charts.Where(c => c.Series["Data"].Points.Count > 0))
            {
                var a = c.ChartAreas["Area"];
                Assert.True(a.AxisX.Minimum <= c.xMin && c.xMax <= a.AxisX.Maximum && a.AxisY.Minimum <= c.yMin && c.yMax <= a.AxisY.Maximum,
                    $"R {c.xMin}..{c.xMax} in {a.AxisX.Minimum}..{a.AxisX.Maximum}, -X {c.yMin}..{c.yMax} in {a.AxisY.Minimum}..{a.AxisY.Maximum}");
            }
        }

        [Fact]
        public void AutoScaleKeepsEveryPointInsideTheAxes()
        {
            Prepare("1", "2");
            // At 1 MHz and 100 kHz the cell is inductive, so -X is below zero.
            Settings.Default.SetColeFreqList = "1000000" + Environment.NewLine + "100000";
            TestEnv.Ui(() =>
            {
                Sweep();
                AssertAxesHoldThePoints();
                // -X far from zero with a small spread, R a little wider.
                form.Graph.ColeGraphClear();
                form.SetColeGraphPoint(new ColeMeasData { r = 10, x = 9000, valid = true });
                form.SetColeGraphPoint(new ColeMeasData { r = 1800, x = 9050, valid = true });
                AssertAxesHoldThePoints();
            });
        }

        [Fact]
        public void StopEndsARunAsCancelledAndAStartPastTheEndIsRefused()
        {
            Prepare("1", "72");
            TestEnv.Ui(() =>
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // All 72 channels would take about 15 s; Stop once channel 1 is plotted. (Mono's
                    // DoEvents returns only when the queue is empty, which it is not during a run,
                    // so Stop is clicked from a timer inside the loop.)
                    bool? lockedWhileRunning = null;
                    UCtrl_Progress.MEAS_STATUS? afterStop = null;
                    using (Timer stopper = new Timer { Interval = 20 })
                    {
                        stopper.Tick += (s, e) =>
                        {
                            if (Points(0) == Freqs.Length)
                            {
                                stopper.Stop();
                                lockedWhileRunning = SetNotSave.Default.MeasStart && !Field<Button>(form, "buttonStart").Enabled && !Field<Button>(form, "buttonSave").Enabled;
                                form.buttonStop.PerformClick();
                                afterStop = form.Progress.measStatus;
                            }
                        };
                        stopper.Start();
                        Sweep();
                    }
                    Assert.True(lockedWhileRunning);
                    Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOPPROC, afterStop);

                    // MsgMeasureCancel: no message, everything back, the rest not measured.
                    Assert.Empty(boxes.Texts);
                    AssertStopped();
                    Assert.Equal(0, Points(71));
                    Assert.IsType<DBNull>(form.DataGridViewColeList.Rows[0].Cells["(CH72) R[Ω]"].Value);

                    // Start channel past the end channel: nothing measured, MeasEnd("") shows an
                    // empty error message.
                    Settings.Default.SetColeStartCH = "3";
                    Settings.Default.SetColeEndCH = "2";
                    Sweep();
                    Assert.Equal(new[] { "" }, boxes.Texts);
                    AssertStopped();
                    Assert.All(Enumerable.Range(0, ColeGraph.DEF_NUM_GRAPH), ch => Assert.Equal(0, Points(ch)));
                }
            });
        }

        [Fact]
        public void DisplaySizeSizesTheChartsAndTheListCells()
        {
            Prepare("1", "1");
            TestEnv.Ui(() =>
            {
                Sweep();
                TrackBar size = Field<TrackBar>(form, "trackBarDispSize");
                DataGridView grid = form.DataGridViewColeList;
                int chartWidth = form.Graph.charts[0].Width;
                int rowHeight = grid.Rows[0].Height;
                int headerHeight = grid.ColumnHeadersHeight;
                MethodInfo scroll = typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic);
                size.Value = 3;
                scroll.Invoke(size, new object[] { EventArgs.Empty });
                Assert.True(form.Graph.charts[0].Width > chartWidth);
                Assert.Equal(ColeList.DEF_LIST_SIZE_LARGE, grid.Rows[0].Cells[1].InheritedStyle.Font.Size);
                Assert.Equal(ColeList.DEF_LIST_SIZE_LARGE, grid.Columns[1].HeaderCell.InheritedStyle.Font.Size);
                Assert.True(grid.ColumnHeadersHeight > headerHeight);
                // The rows of the next sweep keep the size.
                Sweep();
                Assert.True(grid.Rows[0].Height > rowHeight);
                size.Value = 1;
                scroll.Invoke(size, new object[] { EventArgs.Empty });
                Assert.Equal(ColeList.DEF_LIST_SIZE_SMALL, grid.Rows[0].Cells[1].InheritedStyle.Font.Size);
            });
        }

        [Fact]
        public void LoggingIntoAMissingFolderIsRefusedAndClosesTheDevices()
        {
            DeviceSim.Simulator sim = DeviceTests.StartSimulator("Form_Cole");
            StringWriter log = new StringWriter();
            TextWriter synced = sim.Log = TextWriter.Synchronized(log);
            Settings.Default.SetInstrumentModelCole = (int)Product.MODEL.BT4560;
            Settings.Default.SetColeFreqList = "1000";
            Settings.Default.SetColeLoggingEnable = true;
            Settings.Default.SetColeSaveDirectory = Path.Combine(TestEnv.Home, "missing");
            Func<string, int> count = end => { lock (synced) return log.ToString().Split('\n').Count(l => l.TrimEnd().EndsWith(end)); };
            try
            {
                TestEnv.Ui(() =>
                {
                    using (MessageBoxes boxes = new MessageBoxes())
                    {
                        Sweep();
                        Assert.Equal(new[] { Resources.MsgSetFileExistError }, boxes.Texts);
                        Assert.True(count(" connected") > 0);
                        TestEnv.WaitUntil(() => count(" closed") == count(" connected"), 3000);
                    }
                });
            }
            finally
            {
                sim.Stop();
            }
        }

        [Fact]
        public void LoggingStopsByCountAndWritesItsLogIntoTheColeFolder()
        {
            string dir = Prepare("1", "1");
            Settings.Default.SetColeLoggingEnable = true;
            Settings.Default.SetColeLoggingStop = (int)ColeMeas.LOGGING_STOP.COUNT;
            Settings.Default.SetColeLoggingStopCount = 2;
            Settings.Default.SetColeLoggingInterval = 1;
            TestEnv.Ui(() =>
            {
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    Sweep();
                    Assert.Empty(boxes.Texts);
                    AssertStopped();
                    Assert.Equal("2", form.labelCountNum.Text);
                    Assert.Equal("0:00:01", form.labelElapsedTime.Text);

                    // The log: header block, the column titles after the time column, then each
                    // pass's rows stamped with its time, a second apart.
                    string[] logs = Directory.GetFiles(dir, "*.csv");
                    Assert.Single(logs);
                    string[] lines = File.ReadAllLines(logs[0]);
                    int title = Array.FindIndex(lines, l => l.StartsWith(Resources.StrFileMeasTime + ",No.,"));
                    Assert.True(title > 0);
                    string[][] rows = lines.Skip(title + 1).Select(l => l.Split(',')).ToArray();
                    Assert.Equal(2 * Freqs.Length, rows.Length);
                    Assert.Equal(Freqs.Concat(Freqs).Select(f => f.ValueToString("G")), rows.Select(r => r[2]));
                    Assert.All(rows, r => Assert.NotEqual("", r[3]));
                    Assert.Equal(2, rows.Select(r => r[0]).Distinct().Count());
                    Assert.Equal(form.labelLoggingTime.Text, rows.Last()[0]);
                }
            });
        }
    }
}
