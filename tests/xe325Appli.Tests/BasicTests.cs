using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using DeviceSim;
using Product;
using xe325Appli.Properties;
using Xunit;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The Basic screen's jobs, from their buttons to their results, on Form_Basic as the program
    /// starts it, with the simulated instrument (Settings › Etc "Basic dummy") and a save folder of
    /// the test's own.
    /// </summary>
    public class BasicTests
    {
        /// <summary>
        /// GetField is asked on typeof(Form_Basic) with Instance|NonPublic, so it finds fields
        /// declared in Form_Basic itself. A misspelt name gives null and then a
        /// NullReferenceException on GetValue, and a field of another type fails the cast.
        /// </summary>
        static T Field<T>(object form, string name)
        {
            return (T)typeof(Form_Basic).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Buttons are looked up by their designer field name, so renaming a button field in
        /// Form_Basic breaks every test that clicks it.
        /// </summary>
        static Button Button(Form_Basic form, string name)
        {
            return Field<Button>(form, name);
        }

        /// <summary>
        /// The progress control's measStatus serves as the screen's run state throughout: ST_STOP
        /// when idle, ST_WAIT between logging cycles, ST_MEAS inside one, ST_PAUSE and ST_STOPPROC
        /// in between.
        /// </summary>
        static UCtrl_Progress.MEAS_STATUS Status(Form_Basic form)
        {
            return Field<UCtrl_Progress>(form, "progress").measStatus;
        }

        /// <summary>Settings for the simulated instrument and channels start..end; returns the save folder.</summary>
        static string Preset(MODEL model, int start, int end)
        {
            // The reset comes first and gives the test its own save folder, which is returned. The
            // Basic start-up settings and the dummy flag are then laid over it; the dummy flag is
            // held in SetNotSave, not in Settings.
            string dir = TestEnv.ResetSettings();
            StartOnBasic(model, start, end);
            SetNotSave.Default.SetEtcBasicDummy = true;
            return dir;
        }

        /// <summary>The program starts on the Basic screen, measuring the model on channels start..end.</summary>
        static void StartOnBasic(MODEL model, int start, int end)
        {
            Settings.Default.IsUpgrade = true;
            Settings.Default.SetGeneralMode = false;
            // FormStartName together with SetGeneralMode = false is what WithBasic relies on when
            // it asserts that the context's MainForm is form_basic.
            Settings.Default.FormStartName = "Form_Basic";
            Settings.Default.SetInstrumentModelBasic = (int)model;
            // Channel numbers are stored as text: StartOnBasic(BT3562, 3, 10) stores "3" and "10",
            // and a later ApplySettings picks up changes such as SetBasicEndCH = "40".
            Settings.Default.SetBasicStartCH = start.ToString();
            Settings.Default.SetBasicEndCH = end.ToString();
            SetNotSave.Default.UpdateCheckDone = true;
        }

        /// <summary>WithBasic with the model on channels start..end over the device stand-in.</summary>
        static void WithBasicOverTheDeviceStandIn(MODEL model, int start, int end, Action<Form_Basic, MessageBoxes, Simulator> body)
        {
            // SetEtcBasicDummy is not set on this path, so the screen measures through the
            // simulator. Stopping it in finally closes its listeners and connections even when the
            // body or an assertion throws, so the ports are free for the next test.
            Simulator sim = DeviceTests.StartSimulator();
            try
            {
                StartOnBasic(model, start, end);
                WithBasic((form, boxes) => body(form, boxes, sim));
            }
            finally
            {
                sim.Stop();
            }
        }

        /// <summary>Starts the program's Basic screen as Program does, runs the body on the UI
        /// thread with message boxes answered, and closes the screen.</summary>
        static void WithBasic(Action<Form_Basic, MessageBoxes> body)
        {
            // The WinForms controls are created and clicked on the thread TestEnv.Ui runs this
            // body on, and the timers used below tick there too.
            TestEnv.Ui(() =>
            {
                // The MessageBoxes scope encloses the finally block, so a box raised while the
                // form closes is still answered and recorded rather than left waiting.
                using (MessageBoxes boxes = new MessageBoxes())
                {
                    // ApplySettings reaches the running screen through
                    // Program.AppliMainFormContext, so each run stores its new context there
                    // before anything else.
                    Program.AppliMainFormContext = new AppContext();
                    AppContext ctx = Program.AppliMainFormContext;
                    Form_Basic form = ctx.form_basic;
                    Assert.Same(form, ctx.MainForm);
                    // Show creates and lays out the controls, which the layout and label-height
                    // assertions read, and lets form.Close raise the screen's closing logic.
                    form.Show();
                    try
                    {
                        body(form, boxes);
                    }
                    finally
                    {
                        // The context also created form_mode and form_cole; they are disposed as
                        // well, so no window of one test survives into the next.
                        form.Close();
                        form.Dispose();
                        ctx.form_mode.Dispose();
                        ctx.form_cole.Dispose();
                    }
                }
            });
        }

        static void OneShot(Form_Basic form)
        {
            // The click only starts the measurement. The button turns disabled at once, and its
            // return to enabled is what marks the end of the one-shot.
            Button(form, "button1shotStart").PerformClick();
            Assert.False(Button(form, "button1shotStart").Enabled);
            TestEnv.WaitUntil(() => Button(form, "button1shotStart").Enabled);
        }

        /// <summary>Answers the next file dialog shown by the given dialog object with the file, or cancels it for null.</summary>
        static Timer AnswerFileDialog(FileDialog dialog, string path)
        {
            // This is a WinForms timer, so its ticks run on the UI thread inside the modal
            // dialog's message loop and keep firing while ShowDialog blocks the click that opened
            // it. Every 100 ms it checks whether the dialog's window is up yet. It reads private
            // fields of the Windows Forms implementation in use, so it depends on those field
            // names.
            Timer t = new Timer { Interval = 100 };
            t.Tick += (s, e) =>
            {
                Form f = (Form)typeof(CommonDialog).GetField("form", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                if (f != null && f.Visible)
                {
                    // Stopping before answering makes the dialog get exactly one answer. For a
                    // null path the name box gets null and Cancel is clicked instead of Open/Save.
                    t.Stop();
                    ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).Text = path;
                    ((Button)typeof(FileDialog).GetField(path == null ? "cancelButton" : "openSaveButton", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog)).PerformClick();
                }
            };
            t.Start();
            return t;
        }

        /// <summary>Save of a one-shot result, the save dialog answered with the given file.</summary>
        static void Save(Form_Basic form, string path)
        {
            // The timer has to be running before the click, because PerformClick does not return
            // until the modal save dialog is answered. The using then disposes the timer once the
            // save is done.
            using (AnswerFileDialog(Field<SaveFileDialog>(form, "saveFileDialog1"), path))
            {
                Button(form, "button1shotSave").PerformClick();
            }
        }

        static string[] Lines(string path)
        {
            return File.ReadAllLines(path);
        }

        /// <summary>Rows after the column line of a logging or one-shot file, split at commas.</summary>
        static List<string[]> Rows(string path)
        {
            string[] lines = Lines(path);
            // The column line is the first one that starts with "No.". If there is none, FindIndex
            // gives -1, Skip(0) keeps every line, and header lines come back as rows. A value that
            // itself contains a comma would be split across two cells.
            int k = Array.FindIndex(lines, l => l.StartsWith("No."));
            return lines.Skip(k + 1).Select(l => l.Split(',')).ToList();
        }

        /// <summary>Rows of the one CSV file in the folder, which is then deleted.</summary>
        static List<string[]> TakeRows(string dir)
        {
            // Single throws on zero files and on more than one, so this also checks that the run
            // wrote exactly one file. Deleting it lets the next run's file be the only one again,
            // even when it starts in the same second and would get the same name.
            string file = Directory.GetFiles(dir, "*.csv").Single();
            List<string[]> rows = Rows(file);
            File.Delete(file);
            return rows;
        }

        static DateTime Time(string[] row)
        {
            // Column 1 is the wall-clock time of the row, cut to the second. Column 2 holds the
            // elapsed time, as "0:00:01".
            return DateTime.ParseExact(row[1], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        /// <summary>Logging every second, stopped as given.</summary>
        static void LogEverySecond(Form_Basic.LOGGING_STOP stop, int count = 1)
        {
            // An interval of 1 shows up in the file header as "1sec". The stop count matters to
            // the COUNT stop and is left at 1 by the tests that pass another mode.
            Settings.Default.SetBasicLoggingInterval = 1;
            Settings.Default.SetBasicLoggingStop = (int)stop;
            Settings.Default.SetBasicLoggingStopCount = count;
        }

        /// <summary>Starts logging and waits until it has ended by itself (stopped or paused).</summary>
        static void LogUntilEnd(Form_Basic form)
        {
            // Stop is enabled at once after the click, so logging has started. The wait ends only
            // when start is enabled again, after a stop by count, by time or by an error, and it
            // hangs until TestEnv's wait gives up if the run never ends.
            Button(form, "buttonLoggingStart").PerformClick();
            Assert.True(Button(form, "buttonLoggingStop").Enabled);
            TestEnv.WaitUntil(() => Button(form, "buttonLoggingStart").Enabled);
        }

        /// <summary>Waits until the logging count shows count and the state is status.</summary>
        static void WaitForCycle(Form_Basic form, int count, UCtrl_Progress.MEAS_STATUS status)
        {
            // The count alone is not enough: it already shows n while cycle n is still measuring.
            // ST_WAIT means the cycle's row is done, and ST_MEAS means the cycle is in progress.
            TestEnv.WaitUntil(() => Field<Label>(form, "labelCountNum").Text == count.ToString() && Status(form) == status);
        }

        static double Num(object cell)
        {
            // Grid cells hold invariant-culture text. A cell holding anything other than a string
            // fails the cast, and a null cell fails the parse.
            return double.Parse((string)cell, CultureInfo.InvariantCulture);
        }

        /// <summary>Applies changed settings as the settings dialog's OK does.</summary>
        static void ApplySettings()
        {
            // The refresh flag is raised before ChangeSettings, as the settings dialog's OK does.
            // Settings written after the form was built are applied this way before the next run.
            SetNotSave.Default.SetFlagDispRefresh = true;
            Program.AppliMainFormContext.ChangeSettings();
        }

        /// <summary>Pauses after the first row, moves the count to just below the row limit of a
        /// file, resumes, and stops when the shown count reaches lastCount.</summary>
        static void LogAcrossTheRowLimit(Form_Basic form, Action setCount, int lastCount)
        {
            // Trace with max = DEF_CSV_MEAS_COUNT_MAX: row 1 is written and the run pauses in
            // ST_WAIT. setCount moves the counter to max − 1, so the resumed run writes row max
            // and then row max + 1, which no longer fits the first file. The shown count is waited
            // on separately as lastCount, because it can run apart from the row numbers.
            Button start = Button(form, "buttonLoggingStart");
            start.PerformClick();
            WaitForCycle(form, 1, UCtrl_Progress.MEAS_STATUS.ST_WAIT);
            Button(form, "buttonLoggingPause").PerformClick();
            TestEnv.WaitUntil(() => start.Enabled);
            setCount();
            start.PerformClick();
            WaitForCycle(form, lastCount, UCtrl_Progress.MEAS_STATUS.ST_WAIT);
            Button(form, "buttonLoggingStop").PerformClick();
            TestEnv.WaitUntil(() => start.Enabled);
        }

        /// <summary>The simulated instrument with a constant-current error (the BT3562's " 10.0000E+9")
        /// on the trigger numbers given; neither simulated instrument gives one by itself.</summary>
        sealed class CcDummy : BasicDummy
        {
            /// <summary>
            /// The error pattern is applied per conversion call and repeats. With {F,F,T,T,F,F},
            /// the seventh call uses cc[0] again (6 % 6 = 0).
            /// </summary>
            readonly bool[] cc;
            int trigger;

            public CcDummy(bool[] cc)
            {
                this.cc = cc;
            }

            public override bool IsCcError(string str)
            {
                // The program asks this method whether a parameter text is a constant-current
                // error. Only this exact text counts, leading space included, so it must match
                // what ConvertMeasureToParamStr writes below.
                return str == " 10.0000E+9";
            }

            public override void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str)
            {
                // The base fills p_str with the simulated values first; on a chosen call only
                // parameter 0 is then replaced, and the other parameters keep their readings. The
                // counter counts calls, which equals cycles only while a single channel is
                // measured, as in the test that uses it.
                base.ConvertMeasureToParamStr(str, measparam, param, p_str);
                if (cc[trigger++ % cc.Length])
                {
                    p_str[0] = " 10.0000E+9";
                }
            }
        }

        /// <summary>Measure.Basic opening CcDummy in place of the simulated instrument.</summary>
        sealed class CcBasic : Measure.Basic
        {
            readonly bool[] cc;

            public CcBasic(bool[] cc)
            {
                this.cc = cc;
            }

            public override bool Open()
            {
                // The base result is ignored and true is returned, so the run goes ahead with a
                // fresh CcDummy. Its counter restarts on every Open, while the base may still have
                // set up whatever else Open prepares.
                base.Open();
                instrument = new CcDummy(cc);
                return true;
            }
        }

        /// <summary>The simulated instrument whose first trigger fails.</summary>
        sealed class FailFirstDummy : BasicDummy
        {
            int triggers;

            public override bool CmdTrgMeasure()
            {
                // The first call gives 0 > 0, which is false, and short-circuits without
                // triggering the instrument. From the second call on the base trigger runs, and
                // its result is returned.
                return triggers++ > 0 && base.CmdTrgMeasure();
            }
        }

        /// <summary>Measure.Basic opening one FailFirstDummy on every connection.</summary>
        sealed class FailFirstBasic : Measure.Basic
        {
            /// <summary>
            /// Unlike CcBasic, one dummy is kept for the object's whole life, so the failed first
            /// trigger stays spent across reconnections and a retry reaches the real trigger.
            /// </summary>
            readonly FailFirstDummy dummy = new FailFirstDummy();

            public override bool Open()
            {
                base.Open();
                instrument = dummy;
                return true;
            }
        }

        /// <summary>
        /// Used to make a CSV name a symbolic link to /dev/full, where every write fails with "no
        /// space left on device". The return value (0, or -1 on error) is ignored.
        /// </summary>
        [DllImport("libc")]
        static extern int symlink(string target, string link);

        /// <summary>
        /// Channels 3 to 10 are tiles list[2] to list[9] (index = channel − 1). Only these tiles
        /// are placed on panelMoni; list[1] and list[10] keep no parent.
        /// </summary>
        [Fact]
        public void OneShotFillsEveryTileOfTheRangeAndStopEndsIt()
        {
            Preset(MODEL.BT3562, 3, 10);
            WithBasic((form, boxes) =>
            {
                Panel moni = Field<Panel>(form, "panelMoni");
                OneShot(form);
                for (int i = 2; i < 10; i++)
                {
                    UCtrl_BasicMaster tile = form.list[i];
                    Assert.Same(moni, tile.Parent);
                    Assert.StartsWith("CH" + (i + 1), tile.labelCh.Text);
                    Assert.Equal(tile.ValueStr[0], tile.labelPara1Data.Text);
                    Assert.Equal(tile.ValueStr[1], tile.labelPara2Data.Text);
                    // These are the simulated instrument's two BT3562 readings, resistance and
                    // voltage, each checked against a narrow window.
                    Assert.InRange(tile.Value[0], 0.00129, 0.00131);
                    Assert.InRange(tile.Value[1], 3.69, 3.71);
                    Assert.Equal(SystemColors.Control, tile.BackColor);
                    // Drawn under Mono too: a value label holds a line of its font, and the empty
                    // rows of the model cover not the channel header.
                    Assert.True(tile.labelPara1Data.Height >= tile.labelPara1Data.PreferredHeight);
                    Assert.All(new[] { tile.labelPara3Data, tile.labelPara4Data, tile.labelPara5Data },
                        l => Assert.False(l.Bounds.IntersectsWith(tile.labelCh.Bounds)));
                }
                Assert.Null(form.list[1].Parent);
                Assert.Null(form.list[10].Parent);
                Assert.True(Button(form, "button1shotSave").Enabled);
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOP, Status(form));

                // Stop during a longer range: the channels not reached stay empty and Save stays off.
                Settings.Default.SetBasicEndCH = "40";
                ApplySettings();
                Button(form, "button1shotStart").PerformClick();
                TestEnv.WaitUntil(() => form.list[5].labelPara1Data.Text != "");
                Button(form, "button1shotStop").PerformClick();
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOPPROC, Status(form));
                TestEnv.WaitUntil(() => Button(form, "button1shotStart").Enabled);
                Assert.Equal("", form.list[39].labelPara1Data.Text);
                Assert.False(Button(form, "button1shotSave").Enabled);
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOP, Status(form));
                Assert.Empty(boxes.Texts);
            });
        }

        [Fact]
        public void SaveWritesANewFileThenAppendsAndRefusesForeignOrBlockedFiles()
        {
            string dir = Preset(MODEL.BT3562, 2, 3);
            WithBasic((form, boxes) =>
            {
                // The only box expected while saving is the save dialog's question about replacing
                // one.csv, and Yes lets the save go on.
                boxes.Answer = DialogResult.Yes;   // "replace the file?" of the save dialog
                string path = Path.Combine(dir, "one.csv");
                OneShot(form);
                Save(form, path);
                string[] lines = Lines(path);
                Assert.Equal(new StatCode().GetStatCode(), lines[0]);
                Assert.StartsWith(Resources.StrAppName + ",Ver.", lines[1]);
                Assert.Equal(Resources.MenuStripMeas + ":," + Resources.StrFileSingle, lines[3]);
                Assert.Contains(Resources.StrFileMeasCH + ",CH2 - CH3", lines);
                Assert.Equal("No.," + Resources.StrFileMeasTime + "," + Resources.StrFileEpTime + ",CH2 R [Ω],CH2 V [V],CH3 R [Ω],CH3 V [V]", lines[lines.Length - 2]);
                string[] row = lines[lines.Length - 1].Split(',');
                // Index 1, the wall-clock time, is skipped because it depends on when the test
                // runs. The rest is row number 1, elapsed 0:00:00 and both channels' two values as
                // the tiles show them.
                Assert.Equal(new[] { "1", "0:00:00", form.list[1].ValueStr[0], form.list[1].ValueStr[1], form.list[2].ValueStr[0], form.list[2].ValueStr[1] },
                    row.Where((c, k) => k != 1).ToArray());

                // A second save appends one row.
                OneShot(form);
                Save(form, path);
                string[] lines2 = Lines(path);
                Assert.Equal(lines.Length + 1, lines2.Length);
                Assert.Equal(lines, lines2.Take(lines.Length));
                // Index 6 is CH3 V in the seven columns No., time, elapsed, CH2 R, CH2 V, CH3 R,
                // CH3 V.
                Assert.Equal(form.list[2].ValueStr[1], lines2.Last().Split(',')[6]);
                // Boxes other than the replace question about one.csv, null texts aside, fail the
                // test.
                Assert.Empty(boxes.Texts.Where(t => t != null && !t.Contains("one.csv")));

                // A file written with other settings (its status code line differs) is refused.
                string foreign = Path.Combine(dir, "foreign.csv");
                // A 13-digit first line that differs from the current status code is enough for
                // the save to be refused; the file must stay byte for byte as written.
                File.WriteAllText(foreign, "0000000000000\r\nother\r\n");
                boxes.Texts.Clear();
                Save(form, foreign);
                Assert.Contains(Resources.MsgCsvCodeError, boxes.Texts);
                Assert.Equal("0000000000000\r\nother\r\n", File.ReadAllText(foreign));

                // A file another program holds, and a read-only file, give their messages.
                boxes.Texts.Clear();
                // FileShare.None holds the file exclusively for the duration of the using, so the
                // save inside it must fail with the locked-file message.
                using (new FileStream(path, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
                {
                    Save(form, path);
                }
                Assert.Contains(string.Format(Resources.MsgFileLockedError, path), boxes.Texts);
                boxes.Texts.Clear();
                File.SetAttributes(path, FileAttributes.ReadOnly);
                Save(form, path);
                Assert.Contains(string.Format(Resources.MsgFileReadOnlyError, path), boxes.Texts);
                // Neither refused save changed the file: it still has the lines written after the
                // second save.
                Assert.Equal(lines2, Lines(path));
            });
        }

        [Fact]
        public void LoggingWritesOneRowPerIntervalToOneFileAndStopsByCountTimeOrButton()
        {
            // Channels 1 and 2 with BT3562 give the columns No., time, elapsed, CH1 R, CH1 V, CH2
            // R, CH2 V, which is why CH2 V is read at index 6 below.
            string dir = Preset(MODEL.BT3562, 1, 2);
            LogEverySecond(Form_Basic.LOGGING_STOP.COUNT, 3);
            WithBasic((form, boxes) =>
            {
                LogUntilEnd(form);
                string file = Directory.GetFiles(dir, "*.csv").Single();
                string[] lines = Lines(file);
                Assert.Equal(Resources.MenuStripMeas + ":," + Resources.StrFileLogging, lines[3]);
                // The header carries the interval label's text, whatever its language, followed by
                // ",1sec". Controls.Find searches nested containers too.
                Assert.Contains(form.Controls.Find("labelInterval", true)[0].Text + ",1sec", lines);
                List<string[]> rows = Rows(file);
                Assert.Equal(new[] { "1", "2", "3" }, rows.Select(r => r[0]));
                // One row a second, on the interval from the first row, not back to back. (The
                // times are cut to the second, the elapsed times are taken before cutting.)
                Assert.Equal(new[] { "0:00:00", "0:00:01", "0:00:02" }, rows.Select(r => r[2]));
                for (int k = 0; k < 3; k++)
                {
                    // Row k lies k to k + 1 seconds after row 0. The times are whole seconds, so a
                    // row taken at 0.9 s can show as 1 s later or as 0 s later.
                    Assert.InRange((Time(rows[k]) - Time(rows[0])).TotalSeconds, k, k + 1);
                }
                Assert.Equal(form.list[1].ValueStr[1], rows[2][6]);
                Assert.Equal("3", Field<Label>(form, "labelCountNum").Text);
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOP, Status(form));
                // FlagLoggingTotal is expected to be false again once a run has stopped by its
                // count.
                Assert.False(Settings.Default.FlagLoggingTotal);

                // By elapsed time: 1 s gives rows at 0 and 1 s. (Each run's file is taken away, as
                // the next run in the same second would get the same name.)
                File.Delete(file);
                Settings.Default.SetBasicLoggingStop = (int)Form_Basic.LOGGING_STOP.EP_TIME;
                Settings.Default.SetBasicLoggingStopEpTime = 1;
                ApplySettings();
                LogUntilEnd(form);
                Assert.Equal(new[] { "0:00:00", "0:00:01" }, TakeRows(dir).Select(r => r[2]));

                // Continuous, ended by Stop.
                Settings.Default.SetBasicLoggingStop = (int)Form_Basic.LOGGING_STOP.CONTINUOUS;
                ApplySettings();
                // Waiting for count 2 in ST_WAIT means two rows are complete before Stop, and the
                // file must hold exactly those two.
                Button(form, "buttonLoggingStart").PerformClick();
                WaitForCycle(form, 2, UCtrl_Progress.MEAS_STATUS.ST_WAIT);
                Button(form, "buttonLoggingStop").PerformClick();
                TestEnv.WaitUntil(() => Button(form, "buttonLoggingStart").Enabled);
                Assert.Equal(new[] { "1", "2" }, TakeRows(dir).Select(r => r[0]));

                // Stopped within a cycle, the cycle's row is not written, not even in part.
                Button(form, "buttonLoggingStart").PerformClick();
                // Count 2 in ST_MEAS catches the run inside its second cycle. Stopping there must
                // leave only row 1, without a partial row 2.
                WaitForCycle(form, 2, UCtrl_Progress.MEAS_STATUS.ST_MEAS);
                Button(form, "buttonLoggingStop").PerformClick();
                TestEnv.WaitUntil(() => Button(form, "buttonLoggingStart").Enabled);
                Assert.Equal(new[] { "1" }, TakeRows(dir).Select(r => r[0]));
                // After a stopped run the one-shot button is expected to be usable again.
                Assert.True(Button(form, "button1shotStart").Enabled);
                Assert.Empty(boxes.Texts);

                // On a full disk the flush of the first row fails: the run ends with the write
                // error. A writer's close reports the failing final flush.
                for (int s = 0; s < 10; s++)
                {
                    // Files are named by the second logging starts in (yyyyMMdd_HHmmss). Links are
                    // made for each of the next ten seconds, so the run's file is a link to
                    // /dev/full whichever of those seconds it starts in.
                    symlink("/dev/full", Path.Combine(dir, DateTime.Now.AddSeconds(s).ToString("yyyyMMdd_HHmmss") + ".csv"));
                }
                LogUntilEnd(form);
                Assert.Equal(new[] { string.Format(Resources.MsgFileWriteError, "CSV") }, boxes.Texts);
                // Checks the writer directly: a line fits in its buffer, and the final flush on
                // Close hits /dev/full, so Close must return false.
                CsvWriter full = new CsvWriter("/dev/full");
                full.WriteLine("1");
                Assert.False(full.Close());
            });
        }

        [Fact]
        public void PauseThenResumeContinuesTheSameFileAlsoAfterARestart()
        {
            string dir = Preset(MODEL.BT3562, 1, 2);
            LogEverySecond(Form_Basic.LOGGING_STOP.CONTINUOUS);
            string file = null;
            WithBasic((form, boxes) =>
            {
                Button start = Button(form, "buttonLoggingStart");
                // Paused while waiting for the next cycle.
                start.PerformClick();
                // Paused at count 2 while waiting for cycle 3. The button then reads Restart, Stop
                // stays on and one-shot is locked, and the pause state, file path and total count
                // are written to Settings for a later start.
                WaitForCycle(form, 2, UCtrl_Progress.MEAS_STATUS.ST_WAIT);
                Button(form, "buttonLoggingPause").PerformClick();
                TestEnv.WaitUntil(() => start.Enabled);
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_PAUSE, Status(form));
                Assert.Equal(Resources.StrButtonRestart, start.Text);
                Assert.True(Button(form, "buttonLoggingStop").Enabled);
                Assert.False(Button(form, "button1shotStart").Enabled);
                file = Directory.GetFiles(dir, "*.csv").Single();
                Assert.True(Settings.Default.FlagLoggingPause);
                // The stored path joins folder and name with a backslash; it is compared here with
                // forward slashes.
                Assert.Equal(file, Settings.Default.LoggingFilePath.Replace('\\', '/'));   // joined with a backslash (MONO_IOMAP)
                Assert.Equal(2, Settings.Default.LoggingCountTotal);

                // Resumed, then paused while measuring: the cycle ends and is written first.
                start.PerformClick();
                Assert.Equal(Resources.StrButtonStart, start.Text);
                // Pausing inside cycle 3 does not drop it: the cycle finishes and its row is
                // written before the state turns ST_PAUSE.
                WaitForCycle(form, 3, UCtrl_Progress.MEAS_STATUS.ST_MEAS);
                Button(form, "buttonLoggingPause").PerformClick();
                TestEnv.WaitUntil(() => start.Enabled);
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_PAUSE, Status(form));
                Assert.Equal(new[] { "1", "2", "3" }, Rows(file).Select(r => r[0]));
                Assert.Empty(boxes.Texts);
            });

            // The program is closed while paused and started again: Restart continues the file.
            Settings.Default.Reload();
            Assert.True(Settings.Default.FlagLoggingPause);
            WithBasic((form, boxes) =>
            {
                Button start = Button(form, "buttonLoggingStart");
                Assert.Equal(Resources.StrButtonRestart, start.Text);
                Assert.Equal("3", Field<Label>(form, "labelCountNum").Text);
                Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_PAUSE, Status(form));
                Assert.False(Button(form, "button1shotStart").Enabled);
                start.PerformClick();
                WaitForCycle(form, 4, UCtrl_Progress.MEAS_STATUS.ST_WAIT);
                Button(form, "buttonLoggingStop").PerformClick();
                TestEnv.WaitUntil(() => start.Enabled && Status(form) == UCtrl_Progress.MEAS_STATUS.ST_STOP);
                Assert.False(Settings.Default.FlagLoggingPause);
                Assert.True(Button(form, "button1shotStart").Enabled);
                Assert.Empty(boxes.Texts);
            });
            // The restart appends to the same single file, without a second column line, so the
            // rows run 1 to 4.
            Assert.Equal(file, Directory.GetFiles(dir, "*.csv").Single());
            Assert.Single(Lines(file).Where(l => l.StartsWith("No.")));
            List<string[]> rows = Rows(file);
            Assert.Equal(new[] { "1", "2", "3", "4" }, rows.Select(r => r[0]));
            // Times and elapsed times go on from the first start.
            for (int k = 1; k < rows.Count; k++)
            {
                Assert.True(Time(rows[k]) > Time(rows[k - 1]));
                // The elapsed time keeps counting from the first start across the pause and the
                // restart. For each row the wall-clock gap to row 0 must lie within one second
                // above its elapsed value.
                double elapsed = TimeSpan.Parse(rows[k][2], CultureInfo.InvariantCulture).TotalSeconds;
                Assert.InRange((Time(rows[k]) - Time(rows[0])).TotalSeconds, elapsed, elapsed + 1);
            }
        }

        [Fact]
        public void PerChannelLoggingWritesAFilePerChannelAndAutoSaveFollowsTheCcFilter()
        {
            string dir = Preset(MODEL.BT3562, 2, 3);
            LogEverySecond(Form_Basic.LOGGING_STOP.COUNT, 2);
            Settings.Default.SetBasicSavePerCH = true;
            Settings.Default.SetBasicSaveFolderPerCH = true;
            WithBasic((form, boxes) =>
            {
                // A folder and a file per channel, each with its own header, info and columns.
                LogUntilEnd(form);
                foreach (int ch in new[] { 2, 3 })
                {
                    // Both per-channel settings together give one folder per channel, dir/CH2 and
                    // dir/CH3. Each holds a single file named CHn_yyyyMMdd_HHmmss.csv.
                    string file = Directory.GetFiles(Path.Combine(dir, "CH" + ch)).Single();
                    Assert.Matches(@"CH" + ch + @"_\d{8}_\d{6}\.csv$", file);
                    string[] lines = Lines(file);
                    // The status code line is 13 digits, optionally preceded by a UTF-8 byte order
                    // mark that ReadAllLines may leave in place.
                    Assert.Matches(@"^\uFEFF?\d{13}$", lines[0]);
                    Assert.Contains(Resources.StrFileMeasCH + ",CH" + ch, lines);
                    Assert.Contains("No.," + Resources.StrFileMeasTime + "," + Resources.StrFileEpTime + ",CH" + ch + " R [Ω],CH" + ch + " V [V]", lines);
                    List<string[]> rows = Rows(file);
                    Assert.Equal(new[] { "1", "2" }, rows.Select(r => r[0]));
                    Assert.Equal(form.list[ch - 1].ValueStr[1], rows[1][4]);
                    // A per-channel row has five cells (No., time, elapsed, R, V), so index 4 is
                    // that channel's voltage.
                    Assert.Equal(5, rows[1].Length);
                }

                // Automatic save in OCV mode: a channel's file opens after two cycles without a
                // constant-current error and closes after two cycles with one; its name ends with
                // the channel's comment from the grid.
                Settings.Default.SetBasicSavePerCH = false;
                Settings.Default.SetBasicSaveFolderPerCH = false;
                Settings.Default.SetBasicSaveAuto = true;
                Settings.Default.SetBasicSaveCcFilter = 2;
                Settings.Default.SetBasicSaveFileComment = true;
                Settings.Default.SetBasicOCV = true;
                Settings.Default.SetBasicStartCH = "1";
                Settings.Default.SetBasicEndCH = "1";
                Settings.Default.SetBasicLoggingStopCount = 6;
                ApplySettings();
                // The measuring object is swapped by reflection after ApplySettings, and the next
                // run uses CcBasic with the error pattern for cycles 1 to 6.
                typeof(Form_Basic).GetField("meas_basic", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(form, new CcBasic(new[] { false, false, true, true, false, false }));
                // The comment holds a slash, which cannot stand in a file name; the test expects
                // it as "_cell_A" at the end of the name.
                form.dataGridViewBasicOcv.Rows[0].Cells["CMT"].Value = "cell/A";
                LogUntilEnd(form);
                // Trace with filter 2 and pattern F,F,T,T,F,F: two clean cycles open a file at
                // cycle 2, cycle 3 is written with the error, and the second error at cycle 4
                // closes it. Clean cycles 5 and 6 open a new file at cycle 6, which is numbered
                // from 1 at elapsed 0:00:00. The names sort by their time stamps.
                string[] files = Directory.GetFiles(dir, "CH1_*.csv").OrderBy(f => f).ToArray();
                Assert.Equal(2, files.Length);
                Assert.All(files, f => Assert.EndsWith("_cell_A.csv", f));
                // Cycles 2 and 3 (the first with the error) in the first file, cycle 6 in the second.
                Assert.Equal(new[] { "1", "2" }, Rows(files[0]).Select(r => r[0]));
                // Index 3 is parameter 0 of the single channel, the value CcDummy replaced on
                // cycle 3.
                Assert.Equal(" 10.0000E+9", Rows(files[0])[1][3]);
                Assert.Equal(new[] { "1" }, Rows(files[1]).Select(r => r[0]));
                Assert.Equal("0:00:00", Rows(files[1])[0][2]);
                Assert.Empty(boxes.Texts);

                // The name of a channel's new file is taken by a read-only file: No ends the run.
                for (int s = 0; s < 10; s++)
                {
                    // Read-only empty files take the names of the next ten seconds, so the
                    // channel's new file cannot be written whichever second it opens in.
                    string taken = Path.Combine(dir, "CH1_" + DateTime.Now.AddSeconds(s).ToString("yyyyMMdd_HHmmss") + "_cell_A.csv");
                    File.WriteAllText(taken, "");
                    File.SetAttributes(taken, FileAttributes.ReadOnly);
                }
                boxes.Answer = DialogResult.No;
                LogUntilEnd(form);
                // Answering No to the single error box ends the run; no second box follows.
                Assert.Single(boxes.Texts);
            });
            // The comments are kept for the next start.
            Assert.Equal("cell/A", Settings.Default.LoggingCommentCh[0]);
        }

        [Fact]
        public void OcvGridTakesTheInitialValueAndJudgesTheDrift()
        {
            // The DM7275 reads to 1 µV, so the simulated cells (±10 µV) drift on nearly every reading.
            Preset(MODEL.DM7275, 2, 5);
            Settings.Default.SetBasicOCV = true;
            Settings.Default.SetBasicOcvDv = true;
            // A dV threshold of 0 mV turns any change from the initial value red. The per-day
            // threshold is set so high that it does not fire in this test.
            Settings.Default.SetBasicOcvDvValue = "0";
            Settings.Default.SetBasicOcvDvDay = true;
            Settings.Default.SetBasicOcvDvDayValue = "1000000000";
            WithBasic((form, boxes) =>
            {
                DataGridView grid = form.dataGridViewBasicOcv;
                Assert.Same(Field<Panel>(form, "panelMoni"), grid.Parent);
                Assert.Null(form.list[1].Parent);
                // In OCV mode the grid replaces the tiles on panelMoni, with one row per channel
                // from 2 to 5 in order.
                Assert.Equal(new[] { "2", "3", "4", "5" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["CH"].Value));

                OneShot(form);
                Assert.True(Button(form, "buttonSetInitValue").Enabled);
                Assert.False(Button(form, "buttonClearInitValue").Enabled);
                for (int j = 0; j < 4; j++)
                {
                    Assert.Equal(form.list[j + 1].ValueStr[0], grid.Rows[j].Cells["P1"].Value);
                    // Until Set V1st is clicked there is no initial value, so V1st stays null.
                    Assert.Null(grid.Rows[j].Cells["V1st"].Value);
                }

                // Every value fits its column.
                Assert.All(grid.Rows.Cast<DataGridViewRow>().SelectMany(r => r.Cells.Cast<DataGridViewCell>()),
                    c => Assert.True(c.PreferredSize.Width <= c.OwningColumn.Width, c.OwningColumn.Name + " " + c.Value));

                // Set V1st takes each channel's voltage as its initial value.
                Button(form, "buttonSetInitValue").PerformClick();
                Assert.False(Button(form, "buttonSetInitValue").Enabled);
                Assert.True(Button(form, "buttonClearInitValue").Enabled);
                Assert.NotEqual("----/--/-- --:--:--", Field<Label>(form, "labelStartTime").Text);
                for (int j = 0; j < 4; j++)
                {
                    // V1st holds the voltage as text, equal to the tile's value to six decimals.
                    Assert.Equal(form.list[j + 1].Value[0], Num(grid.Rows[j].Cells["V1st"].Value), 6);
                }

                // The next one-shot shows the drift from it, red above the dV threshold (0 mV).
                OneShot(form);
                int red = 0;
                for (int j = 0; j < 4; j++)
                {
                    DataGridViewRow r = grid.Rows[j];
                    // Drift in mV: a reading of 3.700012 V against a V1st of 3.700003 V gives
                    // (0.000009) × 1000 = 0.009 mV. That is above 0, so the cell is red.
                    double dv = (form.list[j + 1].Value[0] - Num(r.Cells["V1st"].Value)) * 1000;
                    Assert.Equal(dv, Num(r.Cells["VChg"].Value), 3);
                    Assert.Equal(dv != 0 ? Color.Red : Color.White, r.Cells["VChg"].Style.BackColor);
                    red += dv != 0 ? 1 : 0;
                    Assert.Equal(Color.White, r.Cells["VAvg"].Style.BackColor);
                    // VAvg stays white, and VImm shows the dash placeholder because it is filled
                    // only while logging.
                    Assert.Equal("-----", r.Cells["VImm"].Value);     // only while logging
                }
                // At least one channel must have drifted, or the red branch would go untested.
                Assert.NotEqual(0, red);

                // Clear V1st empties the initial values and their results.
                Button(form, "buttonClearInitValue").PerformClick();
                Assert.True(Button(form, "buttonSetInitValue").Enabled);
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Null(r.Cells["V1st"].Value));
                Assert.All(grid.Rows.Cast<DataGridViewRow>(), r => Assert.Null(r.Cells["VChg"].Value));
                Assert.Equal("----/--/-- --:--:--", Field<Label>(form, "labelStartTime").Text);
                Assert.Empty(boxes.Texts);
            });
        }

        [Fact]
        public void OcvLoggingCalibratesAgainstTheReferenceChannelAndWritesTheJudgement()
        {
            string dir = Preset(MODEL.DM7275, 1, 2);
            Settings.Default.SetBasicOCV = true;
            Settings.Default.SetBasicCalibration = true;
            Settings.Default.SetBasicCalCH = "2";
            // Channel 2 is the reference, with a known voltage of 3.600 V entered.
            // SetBasicOcvDvHourValue = 0 makes any hourly drift a FAIL, and judge output adds
            // judge columns to the file.
            Settings.Default.SetBasicCalInput = "3.600";
            Settings.Default.SetBasicOcvDvHour = true;
            Settings.Default.SetBasicOcvDvHourValue = "0";
            Settings.Default.SetBasicSaveFileJudgeOut = true;
            LogEverySecond(Form_Basic.LOGGING_STOP.COUNT, 3);
            WithBasic((form, boxes) =>
            {
                LogUntilEnd(form);
                DataGridView grid = form.dataGridViewBasicOcv;
                string file = Directory.GetFiles(dir, "*.csv").Single();
                string[] columns = Lines(file).First(l => l.StartsWith("No.")).Split(',');
                string judge = " " + Resources.StrBasicColumnItemJudge;
                // Each channel has twelve columns, starting at index 3, in the order shown: CH2's
                // block starts at 15 with its Vraw.
                Assert.Equal(new[] { "CH1 Vraw [V]", "CH1 V [V]", "CH1 " + Resources.StrFileV1st + " [V]", "CH1 dV [mV]", "CH1 dV [mV/day]",
                    "CH1 " + Resources.StrFileVChgImm + " [mV/hr]", "CH1 dV [mV/interval]", "CH1 V" + judge,
                    "CH1 " + Resources.StrFileV1st + judge, "CH1 dV" + judge, "CH1 " + Resources.StrFileVChgAvg + judge, "CH1 " + Resources.StrFileVChgImm + judge,
                    "CH2 Vraw [V]" }, columns.Skip(3).Take(13));
                List<string[]> rows = Rows(file);
                Assert.Equal(3, rows.Count);
                int fail = 0;
                foreach (string[] row in rows)
                {
                    for (int c = 3; c < row.Length; c += 12)
                    {
                        // The reading (about 3.7 V) is scaled by 3.600 V over the reference channel's reading.
                        double vraw = double.Parse(row[c], CultureInfo.InvariantCulture);
                        double v = double.Parse(row[c + 1], CultureInfo.InvariantCulture);
                        Assert.InRange(vraw, 3.699, 3.701);
                        Assert.InRange(v, 3.599, 3.601);
                        // dV/hour over the logged points, judged against 0 mV/hr.
                        bool over = row[0] != "1" && double.Parse(row[c + 5], CultureInfo.InvariantCulture) != 0;
                        Assert.Equal(over ? "FAIL" : "", row[c + 11]);
                        fail += over ? 1 : 0;
                    }
                }
                Assert.NotEqual(0, fail);
                // Column 26 is 15 + 11, CH2's mV/hr judge in the last row. The grid's VImm cell
                // for CH2, row 1, must be red exactly when that judge says FAIL.
                Assert.Equal(rows[2][26] == "FAIL" ? Color.Red : Color.White, grid.Rows[1].Cells["VImm"].Style.BackColor);
                Assert.Equal(rows[2][4], grid.Rows[0].Cells["P1"].Value);
                // The grid shows the last row's V as P1 and the first logged row's V as V1st.
                Assert.Equal(rows[0][4], grid.Rows[0].Cells["V1st"].Value);
                Assert.Empty(boxes.Texts);

                // A file per channel, and the reference measurement before the first cycle fails:
                // Yes measures it again, and the channels are calibrated.
                Settings.Default.SetBasicSavePerCH = true;
                ApplySettings();
                // With FailFirstBasic the first trigger fails, and the screen's reference
                // measurement before cycle 1 is that trigger. The single box is answered Yes to
                // measure again, and the retry reaches the working trigger.
                typeof(Form_Basic).GetField("meas_basic", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(form, new FailFirstBasic());
                boxes.Answer = DialogResult.Yes;
                LogUntilEnd(form);
                Assert.Single(boxes.Texts);
                // P1 near 3.600 V shows that the retried reference measurement did calibrate the
                // readings.
                Assert.InRange(Num(grid.Rows[0].Cells["P1"].Value), 3.599, 3.601);
            });
        }

        [Fact]
        public void ComparatorLimitsColourTheTilesOfEachModelAndTheGridAndTheFile()
        {
            string dir = Preset(MODEL.BT3562, 1, 2);
            // Model, the limit that each simulated reading breaks, the row (0-based) it judges.
            var cases = new (MODEL model, string limit, string value, int row, string name)[]
            {
                (MODEL.BT3562, "SetBasicCompBT3562ResiUpper", "1", 0, "R"),       // mΩ: 1.3 mΩ > 1 mΩ
                (MODEL.BT3562, "SetBasicCompBT3562VoltLower", "3.8", 1, "V"),
                (MODEL.BT6065, "SetBasicCompBT3562VoltUpper", "3.6", 1, "V"),
                (MODEL.BT4560, "SetBasicCompBT4560P2Lower", "0", 1, "X"),         // X is about -35 mΩ
                (MODEL.XE505, "SetBasicCompBT4560TempUpper", "20", 3, "T"),
                (MODEL.IM3590, "SetBasicCompIM3590VoltUpper", "3", 4, "V"),
                (MODEL.IM3536, "SetBasicCompIM3536P2Lower", "-10", 1, "θ"),       // phase about -13.3°
                (MODEL.DM7275, "SetBasicCompDM7275VoltUpper", "3.5", 0, "V"),
                (MODEL.RM3545, "SetBasicCompRM3545ResiUpper", "0.001", 0, "R"),
                (MODEL.RM3542, "SetBasicCompRM3542ResiLower", "0.002", 0, "R"),
                (MODEL.DMM3237, "SetBasicCompDMM3237FuncUpper", "3", 0, ""),
            };
            WithBasic((form, boxes) =>
            {
                foreach (var c in cases)
                {
                    Settings.Default.SetInstrumentModelBasic = (int)c.model;
                    // The settings indexer takes a property name as text, so each limit and its
                    // "Chk" partner must exist as settings properties. A misspelt name throws
                    // instead of being ignored.
                    Settings.Default[c.limit] = c.value;
                    ApplySettings();
                    OneShot(form);
                    // With the limit set but its check off, no tile may turn red.
                    Assert.All(form.list.Take(2), t => Assert.Equal(SystemColors.Control, t.BackColor));

                    // The check is switched on without ApplySettings, and the next one-shot is
                    // expected to judge with it already.
                    Settings.Default[c.limit + "Chk"] = true;
                    OneShot(form);
                    foreach (UCtrl_BasicMaster tile in form.list.Take(2))
                    {
                        Assert.True(Color.Red == tile.BackColor, c.model + " " + c.limit);
                        // Exactly one of the five rows fails, the one at c.row: for XE505, row 3
                        // gives false, false, false, true, false.
                        Assert.Equal(Enumerable.Range(0, 5).Select(k => k == c.row), tile.FlagJudgeFail);
                        Assert.Equal(c.name, tile.Controls["labelPara" + (c.row + 1)].Text);
                        Assert.NotEqual("", tile.Controls["labelPara" + (c.row + 1) + "Data"].Text);
                    }
                    // The check is cleared so the next model starts unjudged. The limit values
                    // themselves stay as set.
                    Settings.Default[c.limit + "Chk"] = false;
                }

                // BT6065 and XE505 (special mode) chosen with the DM7275 voltmeter in the settings
                // dialog: the comparator page shows their group and the DM7275 group, and the limit
                // saved there is the one the screen judges with.
                Settings.Default.SetSpecialMode = true;
                var chosen = new (string model, string group, string box, string value, int row, string limit)[]
                {
                    ("BT6065", "BT3562", "ResiUpper", "1", 0, "SetBasicCompBT3562ResiUpperChk"),
                    ("XE505", "BT4560", "P4Upper", "20", 3, "SetBasicCompBT4560TempUpperChk"),
                };
                foreach (var c in chosen)
                {
                    // Here the limits go in through the settings dialog's own pages instead of
                    // Settings. The checks that follow expect BT6065 under the BT3562 group and
                    // XE505 under the BT4560 group, each shown beside the DM7275 group when the
                    // DM7275 voltmeter is chosen.
                    Form_Set set = SettingsDialogTests.Open();
                    SettingsDialogTests.Select(set, Form_Set.SET_PAGE.INSTRUMENT);
                    ToolDialogTests.Field<RadioButton>(Form_Set.ctrl_instrument, "radioButtonBasic" + c.model).Checked = true;
                    ToolDialogTests.Field<CheckBox>(Form_Set.ctrl_instrument, "checkBoxUseDM4Volt").Checked = true;
                    SettingsDialogTests.Select(set, Form_Set.SET_PAGE.BASIC_COMP);
                    UCtrl_SetBasicComp page = Form_Set.ctrl_basic_comp;
                    GroupBox group = ToolDialogTests.Field<GroupBox>(page, "groupBox" + c.group);
                    Assert.True(group.Visible, c.model);
                    Assert.True(ToolDialogTests.Field<GroupBox>(page, "groupBoxDM7275").Visible, c.model);
                    if (c.model == "XE505")
                    {
                        Assert.Equal("BT4560, BT4560-50, BT4560-60, XE505", group.Text);
                    }
                    ToolDialogTests.Field<CheckBox>(page, "checkBox" + c.group + c.box).Checked = true;
                    ToolDialogTests.Field<TextBox>(page, "textBox" + c.group + c.box).Text = c.value;
                    // Ok must accept the page. ApplySettings then hands the saved limit to the
                    // screen, whose next one-shot fails only the row that limit judges.
                    Assert.True(SettingsDialogTests.Ok(set));
                    SettingsDialogTests.Close(set);
                    ApplySettings();
                    OneShot(form);
                    Assert.All(form.list.Take(2), t => Assert.Equal(Enumerable.Range(0, 5).Select(k => k == c.row), t.FlagJudgeFail));
                    // Only the check is reset; the voltmeter choice is reset once after the loop.
                    Settings.Default[c.limit] = false;
                }
                Settings.Default.SetInstrumentUseDM4Volt = false;

                // In OCV mode the grid cell of the value is red as well, and a logging file with
                // judge output says FAIL in that value's judge column.
                Settings.Default.SetInstrumentModelBasic = (int)MODEL.BT3562;
                Settings.Default.SetBasicCompBT3562ResiUpperChk = true;
                Settings.Default.SetBasicOCV = true;
                Settings.Default.SetBasicSaveFileJudgeOut = true;
                Settings.Default.SetBasicLoggingStop = (int)Form_Basic.LOGGING_STOP.COUNT;
                Settings.Default.SetBasicLoggingStopCount = 1;
                ApplySettings();
                LogUntilEnd(form);
                // Grid row 1 is CH2. P1 is the resistance that breaks the upper limit, so it is
                // red, while P2 (voltage) stays white.
                DataGridViewRow r = form.dataGridViewBasicOcv.Rows[1];
                Assert.Equal(Color.Red, r.Cells["P1"].Style.BackColor);
                Assert.Equal(Color.White, r.Cells["P2"].Style.BackColor);
                string file = Directory.GetFiles(dir, "*.csv").Single();
                string[] columns = Lines(file).First(l => l.StartsWith("No.")).Split(',');
                string[] row = Rows(file).Single();
                // The judge columns are found by name, so the test does not depend on how many
                // columns come before them.
                Assert.Equal("FAIL", row[Array.IndexOf(columns, "CH2 R " + Resources.StrBasicColumnItemJudge)]);
                Assert.Equal("", row[Array.IndexOf(columns, "CH2 V " + Resources.StrBasicColumnItemJudge)]);
                Assert.Empty(boxes.Texts);
            });
        }

        [Fact]
        public void ExcelOutputEndsWithExcelNotFoundAndACleanCancel()
        {
            string dir = Preset(MODEL.BT3562, 1, 2);
            Settings.Default.SetBasicSaveFileFormat = (int)Form_Basic.FILE_FORMAT.EXCEL;
            string book = Path.Combine(dir, "book.xlsx");
            // An empty book.xlsx is the existing file the Excel dialog is pointed at. It must also
            // remain the only file in the folder after both runs.
            File.WriteAllText(book, "");
            WithBasic((form, boxes) =>
            {
                foreach (bool existing in new[] { false, true })
                {
                    bool startEnabled = true;
                    using (Timer t = new Timer { Interval = 100 })
                    {
                        t.Tick += (s, e) =>
                        {
                            // The timer waits until the Excel dialog is visible. The click below
                            // blocks in ShowDialog while the dialog is open.
                            Form_Excel dialog = Application.OpenForms.OfType<Form_Excel>().FirstOrDefault(f => f.Visible);
                            if (dialog == null)
                            {
                                return;
                            }
                            t.Stop();
                            Func<string, Control> c = name => dialog.Controls.Find(name, true).Single();
                            ((RadioButton)c(existing ? "radioButtonFile" : "radioButtonNewFile")).Checked = true;
                            OpenFileDialog open = (OpenFileDialog)typeof(Form_Excel).GetField("openFileDialog", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(dialog);
                            // A using on null is allowed and disposes nothing. For a new file no
                            // file dialog opens, so no answerer is started.
                            using (existing ? AnswerFileDialog(open, book) : null)
                            {
                                ((Button)c("buttonExcel")).PerformClick();
                            }
                            if (existing)
                            {
                                // Choosing again and cancelling the file dialog opens nothing.
                                using (AnswerFileDialog(open, null))
                                {
                                    ((Button)c("buttonExcel")).PerformClick();
                                }
                            }
                            // The start button's state is recorded before Cancel closes the
                            // dialog. It must still be disabled, since Excel could not be opened.
                            startEnabled = c("buttonStart").Enabled;
                            ((Button)c("buttonCancel")).PerformClick();
                        };
                        t.Start();
                        Button(form, "buttonLoggingStart").PerformClick();
                        TestEnv.WaitUntil(() => Button(form, "buttonLoggingStart").Enabled);
                    }
                    // Each run is expected to raise exactly one box, the Excel-not-found message.
                    // After it logging has not started, and no flag or stop button is left on.
                    Assert.Equal(new[] { Resources.MsgExcelNotFound }, boxes.Texts);
                    boxes.Texts.Clear();
                    Assert.False(startEnabled);
                    Assert.Equal(UCtrl_Progress.MEAS_STATUS.ST_STOP, Status(form));
                    Assert.True(Button(form, "button1shotStart").Enabled);
                    Assert.False(Button(form, "buttonLoggingStop").Enabled);
                    Assert.False(Button(form, "buttonLoggingPause").Enabled);
                    Assert.False(Settings.Default.FlagLoggingTotal);
                    Assert.Equal(new[] { book }, Directory.GetFiles(dir));
                }
            });
        }

        [Fact]
        public void CloseIsRefusedWhileMeasuring()
        {
            Preset(MODEL.BT3562, 1, 2);
            LogEverySecond(Form_Basic.LOGGING_STOP.CONTINUOUS);
            WithBasic((form, boxes) =>
            {
                Button(form, "buttonLoggingStart").PerformClick();
                // Closing during logging is refused with one box and the window stays up. Logging
                // is then stopped, so the finally block in WithBasic can close the form.
                form.Close();
                TestEnv.WaitUntil(() => boxes.Texts.Count == 1);
                Assert.Equal(Resources.MsgAppClose, boxes.Texts[0]);
                Assert.True(form.Visible);
                Button(form, "buttonLoggingStop").PerformClick();
                TestEnv.WaitUntil(() => Button(form, "buttonLoggingStart").Enabled);
            });
        }

        [Fact]
        public void DisplaySizeAndWindowSizeLayOutTheTiles()
        {
            Preset(MODEL.BT3562, 1, 12);
            WithBasic((form, boxes) =>
            {
                Panel moni = Field<Panel>(form, "panelMoni");
                TrackBar size = Field<TrackBar>(form, "trackBarDispSize");
                // The tiles in the first row have Top 0, so counting them gives the number of
                // columns.
                Func<int> columns = () => form.list.Take(12).Count(t => t.Top == 0);
                OneShot(form);
                Assert.Equal(new Size(194, 54), form.list[0].Size);
                // Tiles are 194 wide and set 193 apart (list[1] at x 193). For a 600-wide panel
                // this formula expects (600 − 17) / 193 = 3 columns.
                Assert.Equal((moni.Width - 17) / 193, columns());
                Assert.Equal(new Point(193, 0), form.list[1].Location);

                size.Value = 3;
                // Setting Value does not raise Scroll, which only user input raises. The protected
                // OnScroll is therefore invoked by reflection so that the screen reacts as to a
                // drag.
                typeof(TrackBar).GetMethod("OnScroll", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(size, new object[] { EventArgs.Empty });
                // At size 3 a tile is 258 × 72 and set 257 apart, and its value label must still
                // be tall enough for its font.
                Assert.Equal(new Size(258, 72), form.list[0].Size);
                Assert.Equal((moni.Width - 17) / 257, columns());
                Assert.True(form.list[0].labelPara1Data.Height >= form.list[0].labelPara1Data.PreferredHeight);
                Assert.Equal(form.list[0].ValueStr[0], form.list[0].labelPara1Data.Text);

                // A wider window widens the panel; the tiles flow into more columns.
                int before = columns();
                form.Width += 600;
                // The panel grows by exactly as much as the window exceeds its minimum width.
                Assert.Equal(moni.MinimumSize.Width + form.Width - form.MinimumSize.Width, moni.Width);
                Assert.True(columns() > before);
                Assert.Equal((moni.Width - 17) / 257, columns());

                // In OCV mode the grid takes the panel's size and the size's font.
                Settings.Default.SetBasicOCV = true;
                ApplySettings();
                Assert.Equal(moni.Size, form.dataGridViewBasicOcv.Size);
                // In OCV mode the grid takes the panel's whole size and an 18-point font at
                // display size 3.
                Assert.Equal(18, form.dataGridViewBasicOcv.Font.Size);
                Assert.Empty(boxes.Texts);
            });
        }

        [Fact]
        public void OneShotOverTheDeviceStandInShowsWhatEachChannelMeasured()
        {
            WithBasicOverTheDeviceStandIn(MODEL.BT3562, 1, 3, (form, boxes, sim) =>
            {
                Settings.Default.SetBasicDispSlotCh = true;
                OneShot(form);
                Assert.Empty(boxes.Texts);
                for (int i = 0; i < 3; i++)
                {
                    // 4-wire channels of slot 1: index i is the scanner's channel 101 + i.
                    UCtrl_BasicMaster tile = form.list[i];
                    // SetBasicDispSlotCh adds the scanner position to each label: channel 1 is
                    // slot 1, channel 1, which is scanner channel 101.
                    Assert.Equal("CH" + (i + 1) + " (S1C" + (i + 1) + "):", tile.labelCh.Text);
                    // CellModel gives the value the simulator returns for each scanner channel.
                    // The tile must show that channel's value, so a mix-up of channels is caught.
                    Assert.Equal(CellModel.Rs(101 + i), tile.Value[0], 6);
                    Assert.Equal(CellModel.Voltage(101 + i), tile.Value[1], 5);
                    Assert.Equal(tile.ValueStr[0], tile.labelPara1Data.Text);
                    Assert.Equal(tile.ValueStr[1], tile.labelPara2Data.Text);
                }
                // After the run every scanner channel is open again, which the simulator reports
                // as ClosedChannel 0.
                Assert.Equal(0, sim.ClosedChannel);
                Assert.Equal("SW1001", form.Controls.Find("labelScannerModel", true).Single().Text);

                // Stop after the first channel of eleven.
                Settings.Default.SetBasicEndCH = "11";
                ApplySettings();
                Button(form, "button1shotStart").PerformClick();
                // Over TCP the first channel can take longer, so the wait allows 5000 ms.
                TestEnv.WaitUntil(() => form.list[0].labelPara1Data.Text != "", 5000);
                Button(form, "button1shotStop").PerformClick();
                TestEnv.WaitUntil(() => Button(form, "button1shotStart").Enabled);
                Assert.Equal("", form.list[10].labelPara1Data.Text);
                Assert.False(Button(form, "button1shotSave").Enabled);
                // A stop part-way through also has to leave every scanner channel open.
                Assert.Equal(0, sim.ClosedChannel);
                Assert.Empty(boxes.Texts);
            });
        }

        [Fact]
        public void SaveAppendsABt6065OneShotOverTheDeviceStandInAlsoWithLabelledStatusCodes()
        {
            WithBasicOverTheDeviceStandIn(MODEL.BT6065, 1, 4, (form, boxes, sim) =>
            {
                boxes.Answer = DialogResult.Yes;   // "replace the file?" of the save dialog
                foreach (bool labelled in new[] { false, true })
                {
                    SetNotSave.Default.SetEtcGeneralStatCode = labelled;
                    // One file for each of the two status-code settings, named False.csv and
                    // True.csv. Each gets two one-shots, and the second save must be appended, not
                    // refused.
                    string path = Path.Combine(Settings.Default.SetBasicSaveDirectory, labelled + ".csv");
                    OneShot(form);
                    Save(form, path);
                    OneShot(form);
                    Save(form, path);
                    Assert.Equal(new StatCode().GetStatCode(), Lines(path)[0]);
                    List<string[]> rows = Rows(path);
                    Assert.Equal(2, rows.Count);
                    // rows[1] is the second save's row. Its last cell is CH4's second value, as
                    // the tile shows it.
                    Assert.Equal(form.list[3].ValueStr[1], rows[1].Last());
                }
                Assert.DoesNotContain(Resources.MsgCsvCodeError, boxes.Texts);

                // IM3536 in OCV mode from channel 2, with first values: the first-value row has
                // the header's columns, and the next save reads the first values back from it.
                Settings.Default.SetInstrumentModelBasic = (int)MODEL.IM3536;
                Settings.Default.SetBasicOCV = true;
                Settings.Default.SetBasicStartCH = "2";
                ApplySettings();
                string ocv = Path.Combine(Settings.Default.SetBasicSaveDirectory, "ocv.csv");
                OneShot(form);
                Button(form, "buttonSetInitValue").PerformClick();
                OneShot(form);
                Save(form, ocv);
                Save(form, ocv);
                // Row 0 is the first-value row written with the header, and row 1 the first save's
                // values. Row 2 is the second save's row, whose V1st must equal row 0's; that V1st
                // was read back from the file.
                string[] columns = Lines(ocv).First(l => l.StartsWith("No.")).Split(',');
                List<string[]> ocvRows = Rows(ocv);
                Assert.All(ocvRows, r => Assert.Equal(columns.Length, r.Length));
                int v1st = Array.IndexOf(columns, "CH3 " + Resources.StrFileV1st + " [V]");
                Assert.Equal(ocvRows[0][v1st], ocvRows[2][v1st]);
            });
        }

        [Fact]
        public void LoggingGoesOnInANewFileAfterTheRowLimit()
        {
            string dir = Preset(MODEL.BT3562, 1, 1);
            LogEverySecond(Form_Basic.LOGGING_STOP.CONTINUOUS);
            // The row limit of one file, read from the form so the test follows any change to it.
            int max = Form_Basic.DEF_CSV_MEAS_COUNT_MAX;
            WithBasic((form, boxes) =>
            {
                // One file: row numbers run on, the next file starts with its own header.
                LogAcrossTheRowLimit(form, () => form.loggingCountTotal = max - 1, max + 1);
                // The continuation file carries "(1)" and so has the longer path; sorting by
                // length puts the first file first.
                string[] files = Directory.GetFiles(dir, "*.csv").OrderBy(f => f.Length).ToArray();
                Assert.Equal(2, files.Length);
                Assert.EndsWith(Path.GetFileNameWithoutExtension(files[0]) + "(1).csv", files[1]);
                Assert.Equal(new[] { "1", max.ToString() }, Rows(files[0]).Select(r => r[0]));
                Assert.Equal(new[] { (max + 1).ToString() }, Rows(files[1]).Select(r => r[0]));
                Assert.Matches(@"^\uFEFF?\d{13}$", Lines(files[1])[0]);

                // One file per channel in its folder, counted per channel with automatic save.
                foreach (string f in files)
                {
                    File.Delete(f);
                }
                Settings.Default.SetBasicSaveAuto = true;
                Settings.Default.SetBasicSaveFolderPerCH = true;
                ApplySettings();
                LogAcrossTheRowLimit(form, () =>
                {
                    // With automatic save and folders per channel, each channel keeps its own
                    // count in LoggingCountCh. CH1's count is moved to max − 1 and the collection
                    // is assigned back through the setter. The shown count only reaches 3, while
                    // CH1's rows are numbered 1, max and max + 1.
                    System.Collections.Specialized.StringCollection counts = Settings.Default.LoggingCountCh;
                    counts[0] = (max - 1).ToString();
                    Settings.Default.LoggingCountCh = counts;
                }, 3);
                files = Directory.GetFiles(Path.Combine(dir, "CH1")).OrderBy(f => f.Length).ToArray();
                Assert.Equal(2, files.Length);
                Assert.EndsWith(Path.GetFileNameWithoutExtension(files[0]) + "(1).csv", files[1]);
                Assert.Equal(new[] { "1", max.ToString() }, Rows(files[0]).Select(r => r[0]));
                Assert.Equal(new[] { (max + 1).ToString() }, Rows(files[1]).Select(r => r[0]));
                Assert.Empty(boxes.Texts);
            });
        }
    }
}
