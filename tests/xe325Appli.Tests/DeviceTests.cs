using System;
using System.Collections.Generic;
using System.Linq;
using DeviceSim;
using Product;
using StringExtensions;
using xe325Appli.Properties;
using Xunit;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The measuring path over loopback against the device stand-in, through the classes the
    /// screens use: Measure.Basic as Form_Basic drives it, Measure.Cole as ColeMeas drives it.
    /// </summary>
    public class DeviceTests
    {
        /// <summary>The instrument models with a LAN interface; their settings are SetComm&lt;Xx9999&gt;….</summary>
        static readonly string[] LanModels = { "BT3562", "BT4560", "BT6065", "DM7275", "IM3590", "IM3536", "RM3545", "XE505" };

        /// <summary>
        /// Starts the stand-in on free ports and enters 127.0.0.1 and those ports on the
        /// communication settings, as the settings page would.
        /// </summary>
        internal static Simulator StartSimulator(string form = "Form_Basic")
        {
            // Resetting first clears what an earlier test left in Settings.Default and SetNotSave,
            // which all tests share.
            TestEnv.ResetSettings();
            Simulator sim = new Simulator();
            // Port 0 lets the simulator take a free port when it starts, so the real ports can
            // only be read after Start.
            sim.ScannerPort = 0;
            foreach (string m in Simulator.InstrumentModels)
            {
                sim.SetPort(m, 0);
            }
            // Start must come before the settings below, because ScannerPort and GetPort return
            // the assigned ports only after it.
            sim.Start();

            // Only the Cole test passes Form_Cole; the other callers keep the default Form_Basic.
            Settings.Default.FormStartName = form;
            Settings.Default.SetCommScannerInterface = (int)COMMTYPE.LAN;
            Settings.Default.SetCommScannerLanIp = "127.0.0.1";
            Settings.Default.SetCommScannerLanPort = sim.ScannerPort;
            foreach (string m in LanModels)
            {
                // Builds the settings key from the model name by lower-casing its second letter,
                // e.g. "BT3562" gives "SetCommBt3562" and "IM3590" gives "SetCommIm3590".
                string key = "SetComm" + m.Substring(0, 1) + m.Substring(1, 1).ToLowerInvariant() + m.Substring(2);
                Settings.Default[key + "Interface"] = (int)COMMTYPE.LAN;
                Settings.Default[key + "LanIp"] = "127.0.0.1";
                // The port is cast to decimal because the settings indexer stores the value as
                // given and does not convert it to the property's type.
                Settings.Default[key + "LanPort"] = (decimal)sim.GetPort(m);
            }
            return sim;
        }

        /// <summary>Equal to 6 significant digits (the instruments print 6).</summary>
        static void Near(double expected, double actual, string what)
        {
            // The tolerance is relative: for an expected 3.6 the reading may be off by up to
            // 1.8e-5. An expected 0 allows only an exact 0.
            Assert.True(Math.Abs(expected - actual) <= 5e-6 * Math.Abs(expected), what + ": expected " + expected + ", got " + actual);
        }

        /// <summary>
        /// One-shot of the Basic screen for channel index 2: Open, TriggerMeasure, open all
        /// channels, Close.
        /// </summary>
        static BasicMeasData BasicOneShot(Simulator sim, MODEL model, int expectedChannel)
        {
            Settings.Default.SetInstrumentModelBasic = (int)model;
            Measure.Basic meas = new Measure.Basic();
            // When Open fails, the reason is in ErrorMsg, so it goes into the assertion text.
            Assert.True(meas.Open(), model + ": " + meas.ErrorMsg);
            BasicMeasData data = new BasicMeasData();
            bool ok = meas.TriggerMeasure(2, data);
            // Checked before OpenAllChannel, while the measured channel is still closed.
            Assert.Equal(expectedChannel, sim.ClosedChannel);
            Assert.True(meas.OpenAllChannel());
            Assert.True(meas.Close());
            // The result of TriggerMeasure is checked only after Close. A failed measurement
            // therefore still opens the relays and closes the connection before the test fails.
            Assert.True(ok, model + ": " + meas.ErrorMsg);
            Assert.Equal(0, sim.ClosedChannel);
            return data;
        }

        /// <summary>
        /// Measures once with each LAN model and compares every reported parameter with the value
        /// computed from CellModel for the closed channel.
        /// </summary>
        [Fact]
        public void BasicOneShotParsesWhatEachLanInstrumentMeasured()
        {
            Simulator sim = StartSimulator();
            try
            {
                // Channel index 2 is channel 3 of the first slot that fits the model's wire mode:
                // slot 1 (SW9001) for 2- and 4-wire, slot 2 (SW9002) for 6-wire.
                var cases = new (MODEL model, int ch, PARAMETER[] para)[]
                {
                    (MODEL.BT3562, 103, new[] { PARAMETER.R, PARAMETER.V }),
                    (MODEL.BT6065, 103, new[] { PARAMETER.R, PARAMETER.V }),
                    (MODEL.RM3545, 103, new[] { PARAMETER.R }),
                    (MODEL.DM7275, 103, new[] { PARAMETER.V }),
                    (MODEL.XE505, 103, new[] { PARAMETER.R, PARAMETER.X, PARAMETER.V, PARAMETER.T }),
                    (MODEL.BT4560, 203, new[] { PARAMETER.R, PARAMETER.X, PARAMETER.V, PARAMETER.T }),
                    (MODEL.IM3590, 203, new[] { PARAMETER.Z, PARAMETER.PH, PARAMETER.RS, PARAMETER.X, PARAMETER.V }),
                    (MODEL.IM3536, 203, new[] { PARAMETER.Z, PARAMETER.PH, PARAMETER.RS, PARAMETER.X, PARAMETER.V }),
                };
                foreach (var c in cases)
                {
                    // The simulator object stays the same across all models; only
                    // SetInstrumentModelBasic changes between the one-shots.
                    BasicMeasData data = BasicOneShot(sim, c.model, c.ch);

                    // The status panel shows the *IDN? replies.
                    Assert.Equal("SW1001", SetNotSave.Default.ScannerModel);
                    // Reads the property named after the model by reflection, e.g.
                    // SetNotSave.Default.BT3562Model for BT3562. It must hold the model name from
                    // the instrument's reply.
                    Assert.Equal(c.model.ToString(), typeof(SetNotSave).GetProperty(c.model + "Model").GetValue(SetNotSave.Default));

                    // r and x are the cell's impedance at 1000 Hz; Z and PH below are derived from
                    // them, e.g. r = 3, x = -4 give Z = 5.
                    CellModel.Impedance(c.ch, 1000, out double r, out double x);
                    var expected = new Dictionary<PARAMETER, double>
                    {
                        // The resistance meters report Rs, the impedance meters Re Z at 1 kHz.
                        [PARAMETER.R] = c.model == MODEL.BT4560 || c.model == MODEL.XE505 ? r : CellModel.Rs(c.ch),
                        [PARAMETER.RS] = r,
                        [PARAMETER.X] = x,
                        [PARAMETER.Z] = Math.Sqrt(r * r + x * x),
                        [PARAMETER.PH] = Math.Atan2(x, r) * 180 / Math.PI,
                        // IM3536 has no battery monitor: the class appends 0.
                        [PARAMETER.V] = c.model == MODEL.IM3536 ? 0 : CellModel.Voltage(c.ch),
                        [PARAMETER.T] = CellModel.Temperature(c.ch),
                    };
                    // The OFF slots are dropped and the rest is joined with commas, so both which
                    // parameters appear and their order must match, e.g. "R,V" for BT3562.
                    Assert.Equal(string.Join(",", c.para), string.Join(",", data.Para.Where(p => p != PARAMETER.OFF)));
                    for (int i = 0; i < data.Para.Length; i++)
                    {
                        if (data.Para[i] != PARAMETER.OFF)
                        {
                            // Each reported value is looked up by its parameter in the expected
                            // table; OFF slots are skipped.
                            Near(expected[data.Para[i]], data.Value[i], c.model + " " + data.Para[i]);
                        }
                    }
                    // No simulated channel reports a contact-check error.
                    Assert.False(data.flagCcError);
                }

                // In a culture with a decimal comma the scanner still gets its delay with a point.
                var culture = System.Threading.Thread.CurrentThread.CurrentCulture;
                // de-DE uses a comma as decimal separator, so the delay setting is written "0,5"
                // as a user in that culture would type it.
                System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
                try
                {
                    Settings.Default.SetDelay = true;
                    Settings.Default.SetDelaySec = "0,5";
                    BasicOneShot(sim, MODEL.BT3562, 103);
                }
                finally
                {
                    // Restoring the culture in finally keeps the comma culture from leaking into
                    // later assertions and tests.
                    System.Threading.Thread.CurrentThread.CurrentCulture = culture;
                }
                // The simulator received the delay as 0.5; GetDelay(1) is read after the one-shot
                // has ended.
                Assert.Equal(0.5, sim.Scanner.GetDelay(1));
            }
            finally
            {
                sim.Stop();
            }
        }

        /// <summary>
        /// RM3542 and DMM3237 have no LAN settings here, so the scanner forwards their commands and
        /// the one-shot still runs through its LAN connection.
        /// </summary>
        [Fact]
        public void Rs232cOnlyModelsAreMeasuredByForwardingThroughTheScanner()
        {
            Simulator sim = StartSimulator();
            try
            {
                Settings.Default.SetCommUseForward = true;
                // The timeout of 30 must reach the scanner as the text "30".
                Settings.Default.SetBasicRSTimeout = 30;
                // RM3542 is measured on channel 203 and read as resistance; DMM3237 is measured on
                // channel 103 and read as voltage.
                foreach (var c in new[] { (model: MODEL.RM3542, ch: 203, value: CellModel.Rs(203)), (model: MODEL.DMM3237, ch: 103, value: CellModel.Voltage(103)) })
                {
                    Settings.Default.SetCommForwardInstrument = (int)c.model;
                    // ForwardModel tells the simulator which instrument answers behind the
                    // forwarding.
                    sim.ForwardModel = c.model.ToString();

                    BasicMeasData data = BasicOneShot(sim, c.model, c.ch);

                    // Only the first value is checked, because each of the two models reports a
                    // single quantity here.
                    Near(c.value, data.Value[0], c.model.ToString());
                    Assert.Equal(c.model.ToString(), typeof(SetNotSave).GetProperty(c.model + "Model").GetValue(SetNotSave.Default));
                    // The speed is not set by the test, so its reset value must be what the
                    // scanner receives.
                    Assert.Equal(Settings.Default.SetCommForwardSpeed, sim.Scanner.ForwardSpeed);
                    Assert.Equal("30", sim.Scanner.ForwardTimeout);
                }
            }
            finally
            {
                sim.Stop();
            }
        }

        /// <summary>
        /// With SetInstrumentUseDM4Volt the one-shot also reads the DM7275, and its voltage takes
        /// the place of the BT3562's.
        /// </summary>
        [Fact]
        public void TheDm7275ReplacesTheMainInstrumentsVoltage()
        {
            Simulator sim = StartSimulator();
            try
            {
                Settings.Default.SetInstrumentUseDM4Volt = true;

                BasicMeasData data = BasicOneShot(sim, MODEL.BT3562, 103);

                // R and V keep their order; only the source of V changes.
                Assert.Equal("R,V", string.Join(",", data.Para.Take(2)));
                Near(CellModel.Rs(103), data.Value[0], "R");
                Near(CellModel.Voltage(103), data.Value[1], "V");
                // The text is the DM7275's reading (8 digits), not the BT3562's (6 digits).
                Assert.Equal(CellModel.Voltage(103).ToString("+0.0000000E+00", System.Globalization.CultureInfo.InvariantCulture), data.ValueStr[1]);
                // The DM7275 was identified even though Basic's model is BT3562.
                Assert.Equal("DM7275", SetNotSave.Default.DM7275Model);
                // The slot was switched to 2-wire for the voltmeter.
                Assert.Equal("WIRE2", sim.Scanner.GetWireMode(1));
            }
            finally
            {
                sim.Stop();
            }
        }

        /// <summary>
        /// Sweeps two frequencies with each Cole-capable model and compares R, X and, where the
        /// model gives one, V with CellModel at that frequency.
        /// </summary>
        [Fact]
        public void ColeSweepPointsGiveTheImpedanceAtTheFrequencySet()
        {
            Simulator sim = StartSimulator("Form_Cole");
            try
            {
                // With SetColeMeasVolt on, the reply also carries the voltage checked below.
                Settings.Default.SetColeMeasVolt = true;
                double[] freqs = { 0.1, 1000 };
                // SetScannerChannel(1) must close channel 2 of the slot for the model's wire mode:
                // 202 for BT4560 and IM3590, 102 for XE505.
                foreach (var c in new[] { (model: MODEL.BT4560, ch: 202), (model: MODEL.IM3590, ch: 202), (model: MODEL.XE505, ch: 102) })
                {
                    Settings.Default.SetInstrumentModelCole = (int)c.model;
                    Measure.Cole meas = new Measure.Cole();
                    Assert.True(meas.Open(), c.model + ": " + meas.ErrorMsg);
                    // Calibration runs after Open and before the channel is selected, as the sweep
                    // expects.
                    Assert.True(meas.ExecCalibration(), meas.ErrorMsg);
                    Assert.True(meas.SetScannerChannel(1), meas.ErrorMsg);
                    Assert.Equal(c.ch, sim.ClosedChannel);
                    foreach (double f in freqs)
                    {
                        ColeMeasData data = new ColeMeasData();
                        // The frequency is passed as text; ValueToString("G") formats with a
                        // decimal point, e.g. "0.1".
                        Assert.True(meas.SetFrequency(f.ValueToString("G")), meas.ErrorMsg);
                        Assert.True(meas.TriggerMeasure(data), meas.ErrorMsg);
                        // The instrument's frequency must have changed to the value sent before
                        // the measurement.
                        Assert.Equal(f, sim.GetInstrument(c.model.ToString()).Frequency);

                        // ColeMeas then plots r × 1000 and x × -1000 (mΩ, capacitive arc upward).
                        CellModel.Impedance(c.ch, f, out double r, out double x);
                        Near(r, data.r, c.model + " R at " + f);
                        Near(x, data.x, c.model + " X at " + f);
                        Assert.True(data.valid);
                        // IM3590 gives no voltage here, so only BT4560 and XE505 are checked for
                        // V.
                        if (c.model != MODEL.IM3590)
                        {
                            Near(CellModel.Voltage(c.ch), data.v, c.model + " V");
                        }
                    }
                    // Each model's session is opened and closed in turn on the same simulator.
                    Assert.True(meas.OpenAllChannel());
                    Assert.True(meas.Close());
                }
                // Without voltage the BT4560 replies R, X and the temperature, which is no V.
                Settings.Default.SetColeMeasVolt = false;
                Settings.Default.SetInstrumentModelCole = (int)MODEL.BT4560;
                Measure.Cole cole = new Measure.Cole();
                ColeMeasData noVolt = new ColeMeasData();
                // The && chain stops at the first failing call, and ErrorMsg then holds that
                // call's reason.
                Assert.True(cole.Open() && cole.SetScannerChannel(1) && cole.TriggerMeasure(noVolt), cole.ErrorMsg);
                // The temperature in the reply's third field must not be taken as V.
                Assert.Equal(0, noVolt.v);
                Assert.True(cole.Close());
                // The IM3590 session above left these parameter settings on the simulated
                // instrument: RS first and X third.
                Assert.Equal("RS", sim.GetInstrument("IM3590").Get(":PAR1"));
                Assert.Equal("X", sim.GetInstrument("IM3590").Get(":PAR3"));
            }
            finally
            {
                sim.Stop();
            }
        }

        /// <summary>
        /// Both Open and SetFrequency must fail with the class's message text followed by the
        /// command that failed.
        /// </summary>
        [Fact]
        public void AnInstrumentErrorIsRefusedWithItsMessage()
        {
            Simulator sim = StartSimulator();
            try
            {
                // The IM3590 address leads to the BT4560, which does not know the IM3590's setup
                // commands: *ESR? answers 32 after ":HEAD OFF".
                Settings.Default.SetCommIm3590LanPort = sim.GetPort("BT4560");
                Settings.Default.SetInstrumentModelBasic = (int)MODEL.IM3590;
                Measure.Basic meas = new Measure.Basic();

                Assert.False(meas.Open());
                // The message is the command-error text, a line break and the command ":HEAD OFF".
                Assert.Contains(Resources.MsgCmdError + Environment.NewLine + ":HEAD OFF", meas.ErrorMsg);
                // The same ErrorMsg also carries the initialisation-failure text.
                Assert.Contains(Resources.MsgCommInitialiseError, meas.ErrorMsg);

                // A frequency the instrument cannot set (*ESR? 16) stops a sweep with its message.
                Settings.Default.FormStartName = "Form_Cole";
                Settings.Default.SetInstrumentModelCole = (int)MODEL.BT4560;
                Measure.Cole cole = new Measure.Cole();
                Assert.True(cole.Open(), cole.ErrorMsg);
                // SetFrequency("0") returns false instead of throwing.
                Assert.False(cole.SetFrequency("0"));
                Assert.Contains(Resources.MsgExecError + Environment.NewLine + ":FREQ 0", cole.ErrorMsg);
                // The refused frequency is not applied: the BT4560 stays at 1000 Hz.
                Assert.Equal(1000, sim.GetInstrument("BT4560").Frequency);
                Assert.True(cole.Close());
            }
            finally
            {
                sim.Stop();
            }
        }
    }
}
