/*
 * Settings page for Cole measurement. The constructor fills every box from Properties.Settings and
 * seeds a frequency generator from the saved list, so the owner can validate the page before it is
 * ever shown. Each time the page becomes visible it adapts to the model and useRSTransfer fields
 * set by the owner: these decide the voltage measurement, the transfer timeout and the frequency
 * range shown. The frequency button turns start, stop and a point count into the list text through
 * ColeFreq. UCtrl_SetCole_Update checks the fields in a fixed order, stops at the first failure,
 * and only after every check passes writes all values back to Settings.Default.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using StringExtensions;
using xe325Appli.Properties;
using Product;

namespace xe325Appli
{
    public partial class UCtrl_SetCole : UserControl
    {
        /// <summary>
        /// Set by Form_Set (the instrument page's pending Cole model and the communication page's
        /// forward setting). model is also set before CheckFreqStartStop on a page never shown.
        /// </summary>
        public int model;
        /// <summary>
        /// Enables the transfer timeout box when the page is shown, and decides whether
        /// UCtrl_SetCole_Update checks and saves that box; while false the saved timeout is left
        /// unchanged.
        /// </summary>
        public bool useRSTransfer;
        // The range text from the resources, {0} = min, {1} = max [Hz].
        private readonly string freqRangeFormat;

        public UCtrl_SetCole()
        {
            InitializeComponent();
            // Read once here, before VisibleChanged replaces labelFreqRange.Text with numbers, so
            // the {0} and {1} placeholders are still there for every later showing.
            freqRangeFormat = this.labelFreqRange.Text;

            // Filled here, not in Load: Form_Set calls CheckFreqStartStop even when this page was
            // never shown, and it must then check the saved list.
            this.textBoxStartCH.Text = Settings.Default.SetColeStartCH;
            this.textBoxEndCH.Text = Settings.Default.SetColeEndCH;
            this.textBoxFreqList.Text = Settings.Default.SetColeFreqList;
            this.checkBoxMeasVolt.Checked = Settings.Default.SetColeMeasVolt;
            this.textBoxRSTimeout.Text = Settings.Default.SetColeRSTimeout.ToString();

            // ロギング
            this.checkBoxLoggingEnable.Checked = Settings.Default.SetColeLoggingEnable;
            this.textBoxLoggingInterval.Text = Settings.Default.SetColeLoggingInterval.ToString();
            this.textBoxLoggingStopCount.Text = Settings.Default.SetColeLoggingStopCount.ToString();
            this.textBoxLoggingStopEpTime.Text = Settings.Default.SetColeLoggingStopEpTime.ToString();
            // A stored value that is neither EP_TIME nor CONTINUOUS falls through to the count
            // option, so one radio button is always on.
            switch ((ColeMeas.LOGGING_STOP)Settings.Default.SetColeLoggingStop)
            {
                case ColeMeas.LOGGING_STOP.EP_TIME:
                    this.radioButtonLoggingStopEpTime.Checked = true;
                    break;
                case ColeMeas.LOGGING_STOP.CONTINUOUS:
                    this.radioButtonLoggingContinuous.Checked = true;
                    break;
                default:        // COUNT
                    this.radioButtonLoggingStopCount.Checked = true;
                    break;
            }

            // 軸
            this.textBoxRaxisMin.Text = Settings.Default.SetColeRaxisMin;
            this.textBoxXaxisMin.Text = Settings.Default.SetColeXaxisMin;
            this.textBoxAxisWidth.Text = Settings.Default.SetColeAxisWidth;
            this.textBoxSaveDirectory.Text = Settings.Default.SetColeSaveDirectory;

            // The generator starts from the saved list: first, last and number of values.
            List<double> freqs = new ColeFreq().freqs;
            // With an empty saved list the three generator boxes keep the text InitializeComponent
            // gave them.
            if (freqs.Count > 0)
            {
                this.textBoxFreqStart.Text = freqs.First().ValueToString("G");
                this.textBoxFreqStop.Text = freqs.Last().ValueToString("G");
                this.textBoxFreqNum.Text = freqs.Count.ToString();
            }
            // Log spacing is picked on every construction; the lin/log choice is not read from or
            // written to Settings.
            this.radioButtonFreqLog.Checked = true;
        }

        // コントロール読み込み時
        private void UCtrl_SetCole_Load(object sender, EventArgs e)
        {
            // Load only forwards to VisibleChanged, so the first showing gets the same
            // model-dependent setup as later ones.
            UCtrl_SetCole_VisibleChanged(sender, e);
        }

        // 表示状態変更での被選択
        private void UCtrl_SetCole_VisibleChanged(object sender, EventArgs e)
        {
            // The setup runs only when the page becomes visible, so model and useRSTransfer must
            // be set before it is shown. Hiding the page changes nothing.
            if (this.Visible)
            {
                // IM3590 without battery mode measures no voltage (UCtrl_SetInstrument forces it off).
                if (model == (int)MODEL.IM3590 && Settings.Default.SetInstrumentNotUseIM3590Batt)
                {
                    // Unchecking here also clears the value on the page. UCtrl_SetCole_Update
                    // forces it false again, so the saved setting is false even for a page never
                    // shown.
                    this.checkBoxMeasVolt.Checked = false;
                    this.checkBoxMeasVolt.Enabled = false;
                }
                else
                {
                    this.checkBoxMeasVolt.Enabled = true;
                }

                // 転送タイムアウトは転送使用時のみ
                this.labelRSTimeout.Enabled = useRSTransfer;
                this.textBoxRSTimeout.Enabled = useRSTransfer;

                GetFreqRange(out double min, out double max);
                // Example: on IM3590 the values 0.001 and 200000 go into {0} and {1}; any other
                // model shows 0.1 and 1050.
                this.labelFreqRange.Text = string.Format(freqRangeFormat, min.ValueToString("G"), max.ValueToString("G"));

                // Brings the stop-value boxes in line with the radio buttons each time the page
                // appears, including the button the constructor chose.
                controlEnable_CheckedChanged(sender, e);
            }
        }

        // A value box is enabled only while its radio button is on.
        private void controlEnable_CheckedChanged(object sender, EventArgs e)
        {
            this.textBoxLoggingStopCount.Enabled = this.radioButtonLoggingStopCount.Checked;
            this.textBoxLoggingStopEpTime.Enabled = this.radioButtonLoggingStopEpTime.Checked;
        }

        /// <summary>
        /// 機種ごとの周波数範囲[Hz]. XE505 and BT4560sp use BT4560's range.
        /// </summary>
        private void GetFreqRange(out double min, out double max)
        {
            // Only IM3590 gets the wide range. Every other model value, including an unset 0, gets
            // 0.1 to 1050 Hz.
            if (model == (int)MODEL.IM3590)
            {
                min = 0.001;
                max = 200000;
            }
            else
            {
                min = 0.1;
                max = 1050;
            }
        }

        // 開始・終了周波数と点数から周波数リストを作る
        private void buttonFreqSet_Click(object sender, EventArgs e)
        {
            GetFreqRange(out double min, out double max);
            foreach (TextBoxCustom box in new[] { this.textBoxFreqStart, this.textBoxFreqStop })
            {
                // The start and stop limits come from the current model right before checking. For
                // example, 0.001 passes on IM3590 and fails on other models. The count box keeps
                // its own limits.
                box.MinValue = (decimal)min;
                box.MaxValue = (decimal)max;
            }
            foreach (TextBoxCustom box in new[] { this.textBoxFreqStart, this.textBoxFreqStop, this.textBoxFreqNum })
            {
                if (box.InputCheck() == false)
                {
                    // The first failing box takes the focus and the list box is left unchanged.
                    box.Focus(); box.SelectAll();
                    return;
                }
            }
            TryParse.StringToValue(this.textBoxFreqStart.Text, out double start);
            TryParse.StringToValue(this.textBoxFreqStop.Text, out double stop);
            TryParse.StringToValue(this.textBoxFreqNum.Text, out decimal num);

            ColeFreq coleFreq = new ColeFreq();
            List<double> flist = new List<double>();
            // SetStartStop fills flist. The lin radio button selects linear spacing; otherwise the
            // spacing is logarithmic.
            coleFreq.SetStartStop(start, stop, (int)num, this.radioButtonFreqLin.Checked ? ColeFreq.FREQ_TYPE.LIN : ColeFreq.FREQ_TYPE.LOG, flist, (MODEL)model);
            // Writes one value per line, the text that CheckFreqStartStop later checks line by
            // line.
            this.textBoxFreqList.Text = string.Join(Environment.NewLine, flist.Select(f => f.ValueToString("G")));
        }

        // 保存先フォルダの参照
        private void buttonSaveDirectory_Click(object sender, EventArgs e)
        {
            // The dialog opens at the current text; on Cancel the box keeps its old path.
            this.folderBrowserDialog1.SelectedPath = this.textBoxSaveDirectory.Text;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSaveDirectory.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Returns the frequency list box when a line is not a number or lies outside the range of
        /// `model`, else null. showMsg shows MsgInvalidFrequency on failure.
        /// </summary>
        public TextBox CheckFreqStartStop(bool showMsg)
        {
            GetFreqRange(out double min, out double max);
            // Checks the list box text, not the setting. Because the constructor copies the
            // setting into the box, a page never shown checks the saved list.
            if (new ColeFreq().CheckFreqFromString(this.textBoxFreqList.Text, min, max))
            {
                return null;
            }
            if (showMsg)
            {
                MessageBox.Show(Resources.MsgInvalidFrequency, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            return this.textBoxFreqList;
        }

        /// <summary>
        /// Validates every field and returns the first offending text box (its message has been
        /// shown), or null after writing Properties.Settings.Default (the caller saves).
        /// flagDispRefresh is only ever set to true.
        /// </summary>
        public TextBox UCtrl_SetCole_Update(ref bool flagDispRefresh)
        {
            // -------------------------------------------------------------------------
            // 入力チェック
            // -------------------------------------------------------------------------
            if (this.textBoxStartCH.InputCheck() == false)
            {
                // Checks run in screen order and stop at the first failure, so only one box and
                // one message are reported per call.
                return this.textBoxStartCH;
            }
            // 終了CHは開始CH以上: the range message then reads "start to 72".
            TryParse.StringToValue(this.textBoxStartCH.Text, out decimal startCH);
            // Example: a start of 5 makes the end channel's minimum 5, so an end of 3 fails and an
            // end of 5 passes.
            this.textBoxEndCH.MinValue = startCH;
            if (this.textBoxEndCH.InputCheck() == false)
            {
                return this.textBoxEndCH;
            }

            // CheckFreqStartStop(true) shows the message itself, so here the box is only passed
            // on.
            TextBox freqBox = CheckFreqStartStop(true);
            if (freqBox != null)
            {
                return freqBox;
            }

            // 転送タイムアウトは転送使用時のみチェック
            if (useRSTransfer && this.textBoxRSTimeout.InputCheck() == false)
            {
                return this.textBoxRSTimeout;
            }

            // The stop count and elapsed-time boxes are checked even while their radio button is
            // off, so a bad value in a disabled box still blocks saving.
            TextBoxCustom[] boxes = {
                this.textBoxLoggingInterval, this.textBoxLoggingStopCount, this.textBoxLoggingStopEpTime,
                this.textBoxRaxisMin, this.textBoxXaxisMin, this.textBoxAxisWidth };
            foreach (TextBoxCustom box in boxes)
            {
                if (box.InputCheck() == false)
                {
                    return box;
                }
            }

            // An axis maximum of 0 (minimum == -width) hangs ColeGraph.SetAxisFormat.
            TryParse.StringToValue(this.textBoxAxisWidth.Text, out decimal width);
            foreach (TextBoxCustom box in new[] { this.textBoxRaxisMin, this.textBoxXaxisMin })
            {
                TryParse.StringToValue(box.Text, out decimal axisMin);
                // Example: an R axis minimum of -5 with a width of 5 sums to exactly 0 in decimal
                // and is rejected. A width of 6 passes.
                if (axisMin + width == 0)
                {
                    MessageBox.Show(Resources.MsgSetInputError, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return box;
                }
            }

            // 保存先フォルダの存在
            if (!Directory.Exists(this.textBoxSaveDirectory.Text))
            {
                // An empty path also fails Directory.Exists, so a folder must always be chosen.
                MessageBox.Show(Resources.MsgSetFileExistError, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this.textBoxSaveDirectory;
            }

            // -------------------------------------------------------------------------
            // 入力チェック完了で値を設定に反映させる
            // -------------------------------------------------------------------------
            // IM3590 without battery mode: keep the value UCtrl_SetInstrument forced off.
            bool measVolt = this.checkBoxMeasVolt.Checked
                && !(model == (int)MODEL.IM3590 && Settings.Default.SetInstrumentNotUseIM3590Batt);

            // The Cole list rebuilds its V columns and frequency rows only on a refresh.
            if (Settings.Default.SetColeMeasVolt != measVolt
                || Settings.Default.SetColeFreqList != this.textBoxFreqList.Text)
            {
                // The flag is only ever raised. A true value from the caller is never cleared, and
                // false stays false when neither the voltage setting nor the list text changed.
                flagDispRefresh = true;
            }

            // Nothing is written until every check above has passed, so a failed call leaves all
            // Settings values as they were.
            Settings.Default.SetColeStartCH = this.textBoxStartCH.Text;
            Settings.Default.SetColeEndCH = this.textBoxEndCH.Text;
            Settings.Default.SetColeFreqList = this.textBoxFreqList.Text;
            Settings.Default.SetColeMeasVolt = measVolt;
            if (useRSTransfer)
            {
                // When transfer is off the box was not checked, so its text is not parsed and the
                // old timeout stays.
                Settings.Default.SetColeRSTimeout = ToInt(this.textBoxRSTimeout);
            }

            Settings.Default.SetColeLoggingEnable = this.checkBoxLoggingEnable.Checked;
            Settings.Default.SetColeLoggingInterval = ToInt(this.textBoxLoggingInterval);
            Settings.Default.SetColeLoggingStopCount = ToInt(this.textBoxLoggingStopCount);
            Settings.Default.SetColeLoggingStopEpTime = ToInt(this.textBoxLoggingStopEpTime);
            // The stop mode is taken from the radio buttons in order: count first, then elapsed
            // time, otherwise continuous.
            if (this.radioButtonLoggingStopCount.Checked)
            {
                Settings.Default.SetColeLoggingStop = (int)ColeMeas.LOGGING_STOP.COUNT;
            }
            else if (this.radioButtonLoggingStopEpTime.Checked)
            {
                Settings.Default.SetColeLoggingStop = (int)ColeMeas.LOGGING_STOP.EP_TIME;
            }
            else
            {
                Settings.Default.SetColeLoggingStop = (int)ColeMeas.LOGGING_STOP.CONTINUOUS;
            }

            Settings.Default.SetColeRaxisMin = this.textBoxRaxisMin.Text;
            Settings.Default.SetColeXaxisMin = this.textBoxXaxisMin.Text;
            Settings.Default.SetColeAxisWidth = this.textBoxAxisWidth.Text;
            Settings.Default.SetColeSaveDirectory = this.textBoxSaveDirectory.Text;

            // ここで正常と判断できます。
            return null;
        }

        // A box that passed InputCheck parses as decimal; a fraction is cut off.
        private static int ToInt(TextBox box)
        {
            TryParse.StringToValue(box.Text, out decimal val);
            // Example: a text of "12.7" parses as 12.7m and becomes 12.
            return (int)val;
        }
    }
}
