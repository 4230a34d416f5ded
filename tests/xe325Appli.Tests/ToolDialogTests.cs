/*
 * Opens the Tool dialogs on TestEnv's UI thread while a Simulator from DeviceTests.StartSimulator
 * answers, and checks what they send to the scanner and show. Private controls and fields are
 * reached by reflection through Field and Click. MessageBoxes answers the dialogs' message boxes
 * so that shown boxes do not stop the test. Scanner info is checked both live and after the
 * simulator stops. Relay check and manual channel are checked step by step. The last test starts
 * the Basic screen with external-trigger start and raises the trigger input on the simulator.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DeviceSim;
using xe325Appli.Properties;
using Xunit;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The Tool menu's dialogs, opened as the menu opens them, and the external-trigger polling of
    /// the Basic screen, against the device stand-in.
    /// </summary>
    public class ToolDialogTests
    {
        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, so the
        /// call fails with a NullReferenceException.
        /// </summary>
        internal static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);
        }

        /// <summary>
        /// Clicks a private button field of the form, as a user would.
        /// </summary>
        static void Click(Form form, string button)
        {
            Field<Button>(form, button).PerformClick();
        }

        [Fact]
        public void ScannerInfoShowsTheModulesAndColoursWornRelays()
        {
            Simulator sim = DeviceTests.StartSimulator();
            try
            {
                // The two relay counts the colours are checked against: 12000000 on relay 5 of
                // slot 1 and 60000000 on relay 7 of slot 2.
                sim.Scanner.SetRelayCount(1, 5, 12000000);
                sim.Scanner.SetRelayCount(2, 7, 60000000);
                TestEnv.Ui(() =>
                {
                    using (new MessageBoxes())
                    {
                        // Live: read from the scanner.
                        DataGridView grid = ShowScannerInfo(out Form form);
                        // One row for the mainframe and one per slot; the empty slot 3 shows "-"
                        // as its model.
                        Assert.Equal(new[] { "MAINFLAME", "SLOT1", "SLOT2", "SLOT3" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Module"].Value));
                        Assert.Equal(new[] { "SW1001", "SW9001", "SW9002", "-" }, grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["Model"].Value));
                        // The relay count shown is compared with the simulator's own count, not
                        // with a fixed number.
                        Assert.Equal(sim.Scanner.GetRelayCount(1, 1).ToString(), grid.Rows[1].Cells["Relay1"].Value);
                        Assert.Equal("12000000", grid.Rows[1].Cells["Relay5"].Value);
                        Assert.Equal("60000000", grid.Rows[2].Cells["Relay(max)"].Value);
                        // A relay with its default count has no background colour, while the count
                        // of 12000000 shows yellow and 60000000 red.
                        Assert.Equal(Color.Empty, grid.Rows[1].Cells["Relay1"].Style.BackColor);
                        Assert.Equal(Color.Yellow, grid.Rows[1].Cells["Relay5"].Style.BackColor);
                        // The Relay(max) column takes the colour of the slot's highest count.
                        Assert.Equal(Color.Yellow, grid.Rows[1].Cells["Relay(max)"].Style.BackColor);
                        Assert.Equal(Color.Red, grid.Rows[2].Cells["Relay7"].Style.BackColor);
                        Assert.Equal(Color.Red, grid.Rows[2].Cells["Relay(max)"].Style.BackColor);
                        // While the scanner answers, the status label is empty.
                        Assert.Equal("", Field<Label>(form, "labelStatus").Text);
                        form.Close();

                        // Scanner gone: the same table from the values kept in memory.
                        sim.Stop();
                        grid = ShowScannerInfo(out form);
                        // The status label then shows the reference message, and the grid keeps
                        // the model, the counts and the colours read before.
                        Assert.Equal(Resources.MsgRelayCheckReference, Field<Label>(form, "labelStatus").Text);
                        Assert.Equal("SW9002", grid.Rows[2].Cells["Model"].Value);
                        Assert.Equal("12000000", grid.Rows[1].Cells["Relay5"].Value);
                        Assert.Equal(Color.Red, grid.Rows[2].Cells["Relay7"].Style.BackColor);
                        form.Close();
                    }
                });
            }
            finally
            {
                sim.Stop();
            }
        }

        /// <summary>
        /// Pumps until the grid has its four rows, so the check works whether the dialog fills the
        /// grid during Show or after it.
        /// </summary>
        static DataGridView ShowScannerInfo(out Form form)
        {
            Form_ScannerInfo info = new Form_ScannerInfo();
            info.Show();
            DataGridView grid = Field<DataGridView>(info, "dataGridViewList");
            TestEnv.WaitUntil(() => grid.Rows.Count == 4);
            form = info;
            return grid;
        }

        [Fact]
        public void RelayCheckSendsTheTestOfEachStepToTheChosenSlot()
        {
            Simulator sim = DeviceTests.StartSimulator();
            try
            {
                TestEnv.Ui(() =>
                {
                    using (MessageBoxes boxes = new MessageBoxes())
                    using (Form_RelayCheck form = new Form_RelayCheck())
                    {
                        form.Show();
                        // Show raises the attention box at once and sends "1,OPEN" to the scanner
                        // for slot 1, the preselected slot.
                        Assert.Equal(new[] { Resources.MsgRelayCheckAttention }, boxes.Texts);
                        Assert.Equal("1,OPEN", sim.Scanner.LastRelayTest);
                        Assert.Equal(string.Format(Resources.MsgRelayCheckS0, Resources.StrRelayCheckStart), Field<TextBox>(form, "textBoxMsg").Text);

                        // Slot 3 is empty and not offered.
                        ComboBox slot = Field<ComboBox>(form, "comboBoxSlot");
                        // Only slots 1 and 2 are offered, because the simulator's slot 3 is empty.
                        Assert.Equal(new[] { "1", "2" }, slot.Items.Cast<string>());
                        // Index 1 is slot 2; every later test command goes to slot 2.
                        slot.SelectedIndex = 1;
                        for (int i = 0; i < 3; i++)
                        {
                            Click(form, "buttonNext");      // S1, S2, S3
                        }
                        // After three Next clicks the scanner's last test is "2,CH".
                        Assert.Equal("2,CH", sim.Scanner.LastRelayTest);
                        // In the middle of the steps, OK cancels and sends "2,OPEN".
                        Click(form, "buttonOK");            // cancel: back to S0
                        Assert.Equal("2,OPEN", sim.Scanner.LastRelayTest);
                        for (int i = 0; i < 5; i++)
                        {
                            Click(form, "buttonNext");      // S1 … S5
                        }
                        // After five Next clicks the scanner's last test is "2,BUS".
                        Assert.Equal("2,BUS", sim.Scanner.LastRelayTest);
                        // Next on the last step ends the check, opens the slot again and shows the
                        // end message.
                        Click(form, "buttonNext");          // end: S0 again
                        Assert.Equal("2,OPEN", sim.Scanner.LastRelayTest);
                        Assert.Equal(Resources.MsgRelayCheckEnd, boxes.Texts.Last());
                        Click(form, "buttonOK");
                        // After OK the dialog is gone: either disposed or hidden.
                        Assert.True(form.IsDisposed || !form.Visible);
                    }
                });
            }
            finally
            {
                sim.Stop();
            }
        }

        [Fact]
        public void ManualChannelClosesAChannelInTheInstrumentsWireModeAndOpensAllOnClose()
        {
            Simulator sim = DeviceTests.StartSimulator();
            try
            {
                TestEnv.Ui(() =>
                {
                    using (MessageBoxes boxes = new MessageBoxes())
                    using (Form_ManualChannel form = new Form_ManualChannel())
                    {
                        form.Show();
                        ComboBox instrument = Field<ComboBox>(form, "comboBoxInstrument");
                        // The item texts are the wire-mode switch's case labels.
                        Assert.Equal(new[]
                        {
                            "3237, 3238", "BT3561A, BT3562(A), BT3563(A), 3561", "BT4560, BT4560-50, BT4560-60", "BT6065, BT6075",
                            "DM7275, DM7276", "IM3536, IM3570, IM3523, IM3523A, IM3533", "IM3590", "RM3542(A), RM3543", "RM3544, RM3545(A), RM3546",
                        }, instrument.Items.Cast<string>().OrderBy(s => s, System.StringComparer.Ordinal));

                        // 6-wire: the channels of the SW9002 in slot 2.
                        instrument.SelectedItem = "BT4560, BT4560-50, BT4560-60";
                        // Selecting a 6-wire model switches slot 2 to "TP4".
                        Assert.Equal("TP4", sim.Scanner.GetWireMode(2));
                        Field<NumericUpDown>(form, "numericUpDownCh").Value = 3;
                        Click(form, "buttonRelayClose");
                        // Channel 3 in slot 2 closes channel 203, and the status text names slot
                        // and channel.
                        Assert.Equal(203, sim.ClosedChannel);
                        Assert.EndsWith("(Slot 2, CH 3)", Field<TextBox>(form, "textBoxStatus").Text);
                        // The instrument choice stays locked while a channel is closed and is
                        // enabled again once it is opened.
                        Assert.False(instrument.Enabled);

                        Click(form, "buttonRelayOpen");
                        Assert.Equal(0, sim.ClosedChannel);
                        Assert.True(instrument.Enabled);

                        // 2-wire: slot 1 first; left closed, then the dialog is closed.
                        instrument.SelectedItem = "DM7275, DM7276";
                        // Selecting a 2-wire model switches slot 1 to "WIRE2"; the same channel
                        // number 3 then closes 103.
                        Assert.Equal("WIRE2", sim.Scanner.GetWireMode(1));
                        Click(form, "buttonRelayClose");
                        Assert.Equal(103, sim.ClosedChannel);
                        // OK opens all channels even though one is still closed, and shows no
                        // message box.
                        Click(form, "buttonOK");
                        Assert.Equal(0, sim.ClosedChannel);
                        Assert.Empty(boxes.Texts);
                        // The last channel number, 3, is kept in SetNotSave.FormManualCheckCh.
                        Assert.Equal(3m, SetNotSave.Default.FormManualCheckCh);
                    }
                });
            }
            finally
            {
                sim.Stop();
            }
        }
        [Fact]
        public void TheExternalTriggerInputStartsLogging()
        {
            Simulator sim = DeviceTests.StartSimulator();
            try
            {
                // These settings make the Basic screen start logging on the external trigger input
                // with a BT3562 as the meter.
                Settings.Default.IsUpgrade = true;
                Settings.Default.SetExtTrigStart = true;
                Settings.Default.SetInstrumentModelBasic = (int)Product.MODEL.BT3562;
                SetNotSave.Default.UpdateCheckDone = true;
                string dir = Settings.Default.SetBasicSaveDirectory;
                TestEnv.Ui(() =>
                {
                    using (new MessageBoxes())
                    {
                        // Creating the AppContext also creates the mode and Cole forms; they are
                        // disposed at the end.
                        Program.AppliMainFormContext = new AppContext();
                        Form_Basic form = Program.AppliMainFormContext.form_basic;
                        form.Show();
                        Button start = Field<Button>(form, "buttonLoggingStart");

                        // Scanner info, opened from the menu, pauses the polling while it is open.
                        Timer timer1 = Field<Timer>(form, "timer1");
                        Assert.True(timer1.Enabled);
                        bool? pollingWhileOpen = null;
                        // The closer timer has to close the scanner info dialog while the
                        // reflected call is still running. pollingWhileOpen is read right after
                        // it, and Assert.False fails if it is still null.
                        using (Timer closer = new Timer { Interval = 100 })
                        {
                            closer.Tick += (s, e) =>
                            {
                                Form info = Application.OpenForms.OfType<Form_ScannerInfo>().FirstOrDefault();
                                if (info != null && info.Visible)
                                {
                                    pollingWhileOpen = timer1.Enabled;
                                    info.Close();
                                }
                            };
                            closer.Start();
                            object cms = Field<object>(form, "cms");
                            // Calls the context menu's private click handler as the menu does.
                            cms.GetType().GetMethod("scannerInfo_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(cms, new object[] { null, null });
                        }
                        Assert.False(pollingWhileOpen);
                        // Closing the dialog restarts the polling.
                        Assert.True(timer1.Enabled);

                        // Polled every 200 ms; nothing happens while the input is low.
                        TestEnv.Pump(1500);
                        Assert.True(start.Enabled);
                        // No CSV file is written while the trigger input is low.
                        Assert.Empty(System.IO.Directory.GetFiles(dir));

                        // Raising the input starts logging, which disables the start button; the
                        // input is lowered again once logging has started.
                        sim.SetExtTrigger(true);
                        TestEnv.WaitUntil(() => !start.Enabled, 5000);
                        sim.SetExtTrigger(false);
                        Assert.True(Field<Button>(form, "buttonLoggingStop").Enabled);
                        // Logging writes one CSV file into the save folder set by ResetSettings.
                        TestEnv.WaitUntil(() => System.IO.Directory.GetFiles(dir, "*.csv").Length == 1);

                        // Stopping logging enables the start button again and leaves all channels
                        // open.
                        Click(form, "buttonLoggingStop");
                        TestEnv.WaitUntil(() => start.Enabled);
                        Assert.Equal(0, sim.ClosedChannel);
                        form.Close();
                        // The other forms of the context are disposed so they do not stay open on
                        // the shared UI thread.
                        Program.AppliMainFormContext.form_mode.Dispose();
                        Program.AppliMainFormContext.form_cole.Dispose();
                    }
                });
            }
            finally
            {
                sim.Stop();
            }
        }
    }
}
