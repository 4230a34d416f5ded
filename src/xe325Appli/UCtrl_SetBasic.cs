/*
 * A settings page that copies the basic measurement options between Properties.Settings.Default
 * and its controls. Load fills every control from the stored values and then runs the visibility
 * handler, so enabled states always match what was loaded. That handler reads the public fields
 * model, useDM and useRSTransfer, so they must be assigned before the page is loaded or shown, and
 * it then passes control to the routine that links each value box to its switch.
 * UCtrl_SetBasic_Update stops at the first invalid field, and it writes to Settings only after
 * every check has passed. It also raises the caller's refresh flag when a setting that affects the
 * display has changed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using xe325Appli.Properties;
using Product;

namespace xe325Appli
{
    public partial class UCtrl_SetBasic : UserControl
    {
        /// <summary>
        /// Set by Form_Set before the page is shown (the instrument page's pending choices and the
        /// communication page's forward setting). They are read on Load and each time the page
        /// becomes visible.
        /// </summary>
        public int model;
        /// <summary>
        /// When true, the whole calibration group is disabled. A control whose parent is disabled
        /// reports itself disabled too, so the calibration boxes cannot be used whatever their own
        /// check boxes say.
        /// </summary>
        public bool useDM;
        /// <summary>
        /// When true, the timeout box is enabled, validated and saved. When false, the timeout box
        /// is ignored, and SetBasicRSTimeout keeps whatever value it already had.
        /// </summary>
        public bool useRSTransfer;

        public UCtrl_SetBasic()
        {
            InitializeComponent();
        }

        // コントロール読み込み時
        private void UCtrl_SetBasic_Load(object sender, EventArgs e)
        {
            // 設定ファイルを使って各オブジェクトを初期化する ------------------------------------
            // Types and ranges of the numeric boxes are set in InitializeComponent.
            this.textBoxStartCH.Text = Settings.Default.SetBasicStartCH;
            // Start and end are loaded as text with no cross-check here. An end below the start is
            // caught only later, by the MinValue set in UCtrl_SetBasic_Update.
            this.textBoxEndCH.Text = Settings.Default.SetBasicEndCH;

            // ロギング
            this.textBoxLoggingInterval.Text = Settings.Default.SetBasicLoggingInterval.ToString();
            this.textBoxLoggingStopCount.Text = Settings.Default.SetBasicLoggingStopCount.ToString();
            this.textBoxLoggingStopEpTime.Text = Settings.Default.SetBasicLoggingStopEpTime.ToString();
            // The stored int is cast without a range check. Any number other than COUNT or
            // EP_TIME, including one that matches no member of the enum, falls to the default
            // branch.
            switch ((Form_Basic.LOGGING_STOP)Settings.Default.SetBasicLoggingStop)
            {
                case Form_Basic.LOGGING_STOP.COUNT:
                    this.radioButtonLoggingStopCount.Checked = true;
                    break;
                case Form_Basic.LOGGING_STOP.EP_TIME:
                    this.radioButtonLoggingStopEpTime.Checked = true;
                    break;
                default:        // CONTINUOUS
                    this.radioButtonLoggingContinuous.Checked = true;
                    break;
            }

            // OCV
            this.checkBoxOCV.Checked = Settings.Default.SetBasicOCV;
            this.checkBoxOcvDv.Checked = Settings.Default.SetBasicOcvDv;
            this.textBoxOcvDv.Text = Settings.Default.SetBasicOcvDvValue;
            this.checkBoxOcvDvDay.Checked = Settings.Default.SetBasicOcvDvDay;
            this.textBoxOcvDvDay.Text = Settings.Default.SetBasicOcvDvDayValue;
            this.checkBoxOcvDvHour.Checked = Settings.Default.SetBasicOcvDvHour;
            this.textBoxOcvDvHour.Text = Settings.Default.SetBasicOcvDvHourValue;

            // 校正
            this.checkBoxCalibration.Checked = Settings.Default.SetBasicCalibration;
            this.textBoxCalCH.Text = Settings.Default.SetBasicCalCH;
            this.textBoxCalInput.Text = Settings.Default.SetBasicCalInput;
            this.textBoxCalInterval.Text = Settings.Default.SetBasicCalInterval.ToString();
            // Only DAY selects the day button. Every other stored number, valid or not, shows
            // interval timing.
            if (Settings.Default.SetBasicCalTiming == (int)Form_Basic.OCV_CAL_TIMING.DAY)
            {
                this.radioButtonCalTimingDay.Checked = true;
            }
            else
            {
                this.radioButtonCalTimingInterval.Checked = true;
            }

            // 保存
            this.checkBoxSaveAuto.Checked = Settings.Default.SetBasicSaveAuto;
            this.textBoxSaveCcFilter.Text = Settings.Default.SetBasicSaveCcFilter.ToString();
            this.checkBoxSaveEp.Checked = Settings.Default.SetBasicSaveEp;
            this.textBoxSaveEpTime.Text = Settings.Default.SetBasicSaveEpTime.ToString();
            this.checkBoxSaveFileComment.Checked = Settings.Default.SetBasicSaveFileComment;
            this.checkBoxSaveFileJudgeOut.Checked = Settings.Default.SetBasicSaveFileJudgeOut;
            this.checkBoxSaveFolderPerCH.Checked = Settings.Default.SetBasicSaveFolderPerCH;
            this.checkBoxSavePerCH.Checked = Settings.Default.SetBasicSavePerCH;
            // Only EXCEL selects the Excel button. Any other stored number selects CSV.
            if (Settings.Default.SetBasicSaveFileFormat == (int)Form_Basic.FILE_FORMAT.EXCEL)
            {
                this.radioButtonSaveExcel.Checked = true;
            }
            else
            {
                this.radioButtonSaveCsv.Checked = true;
            }
            this.textBoxSaveDirectory.Text = Settings.Default.SetBasicSaveDirectory;

            // その他
            this.checkBoxDispSlotCh.Checked = Settings.Default.SetBasicDispSlotCh;
            this.checkBoxExtTrigStart.Checked = Settings.Default.SetExtTrigStart;
            this.checkBoxDelay.Checked = Settings.Default.SetDelay;
            this.textBoxDelaySec.Text = Settings.Default.SetDelaySec;
            this.textBoxRSTimeout.Text = Settings.Default.SetBasicRSTimeout.ToString();

            // Layout last, so the enabled states follow the values just loaded.
            UCtrl_SetBasic_VisibleChanged(sender, e);
        }

        // 表示状態変更での被選択
        private void UCtrl_SetBasic_VisibleChanged(object sender, EventArgs e)
        {
            // Nothing is done while hidden. If model or the flags change while the page is
            // visible, the new values take effect only the next time it is shown.
            if (this.Visible)
            {
                // OCV is impossible for these models (the same list as CommonFunc.IsOcvMeas).
                this.checkBoxOCV.Enabled = !(model == (int)MODEL.BRILAVEL3522 || model == (int)MODEL.BRILAVEL3532
                    || model == (int)MODEL.BRILAVEL3561 || model == (int)MODEL.BTESTER);

                // DM使用時は校正無効 (Form_Basic.IsOcvCalibration)
                this.groupBoxCalibration.Enabled = !useDM;

                // 転送タイムアウトは転送使用時のみ
                this.labelRSTimeout.Enabled = useRSTransfer;
                // The label and the box are toggled together, so a disabled timeout never looks
                // active.
                this.textBoxRSTimeout.Enabled = useRSTransfer;

                // Called after the group and check-box states are set, so each value box is
                // re-enabled according to the values now on screen.
                controlEnable_CheckedChanged(sender, e);
            }
        }

        // A value box is enabled only while its check box or radio button is on.
        private void controlEnable_CheckedChanged(object sender, EventArgs e)
        {
            // The continuous option has no value box of its own. Choosing it therefore disables
            // both stop boxes.
            this.textBoxLoggingStopCount.Enabled = this.radioButtonLoggingStopCount.Checked;
            this.textBoxLoggingStopEpTime.Enabled = this.radioButtonLoggingStopEpTime.Checked;
            this.textBoxOcvDv.Enabled = this.checkBoxOcvDv.Checked;
            this.textBoxOcvDvDay.Enabled = this.checkBoxOcvDvDay.Checked;
            this.textBoxOcvDvHour.Enabled = this.checkBoxOcvDvHour.Checked;
            // With day timing chosen, the interval box is disabled.
            this.textBoxCalInterval.Enabled = this.radioButtonCalTimingInterval.Checked;
            this.textBoxSaveCcFilter.Enabled = this.checkBoxSaveAuto.Checked;
            this.textBoxSaveEpTime.Enabled = this.checkBoxSaveEp.Checked;
            this.textBoxDelaySec.Enabled = this.checkBoxDelay.Checked;
        }

        // 保存先フォルダの参照
        private void buttonSaveDirectory_Click(object sender, EventArgs e)
        {
            // The dialog opens at the folder currently typed. If the user cancels, the text stays
            // as it was.
            this.folderBrowserDialog1.SelectedPath = this.textBoxSaveDirectory.Text;
            if (this.folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                this.textBoxSaveDirectory.Text = this.folderBrowserDialog1.SelectedPath;
            }
        }

        /// <summary>
        /// Validates every field in screen order and returns the first offending text box (its
        /// message has been shown), or null after writing Properties.Settings.Default (the caller
        /// saves). flagDispRefresh is only ever set to true.
        /// </summary>
        public TextBox UCtrl_SetBasic_Update(ref bool flagDispRefresh)
        {
            // -------------------------------------------------------------------------
            // 入力チェック
            // -------------------------------------------------------------------------
            if (this.textBoxStartCH.InputCheck() == false)
            {
                // Returning here stops all later checks. The caller gets the first invalid box, in
                // the order the fields appear on screen.
                return this.textBoxStartCH;
            }
            // 終了CHは開始CH以上: the range message then reads "start to 264".
            StringExtensions.TryParse.StringToValue(this.textBoxStartCH.Text, out decimal startCH);
            // The end box's lower limit is raised to the parsed start. For example, with start 10
            // and end 5, the end check fails with a range of 10 upward. The start has already
            // passed InputCheck, so it parses.
            this.textBoxEndCH.MinValue = startCH;
            if (this.textBoxEndCH.InputCheck() == false)
            {
                return this.textBoxEndCH;
            }

            // The order of this array is the order of checking. It therefore decides which box is
            // returned when several fields are invalid.
            TextBoxCustom[] boxes = {
                this.textBoxLoggingInterval, this.textBoxLoggingStopCount, this.textBoxLoggingStopEpTime,
                this.textBoxOcvDv, this.textBoxOcvDvDay, this.textBoxOcvDvHour,
                this.textBoxCalCH, this.textBoxCalInput, this.textBoxCalInterval,
                this.textBoxSaveCcFilter, this.textBoxSaveEpTime, this.textBoxDelaySec };
            foreach (TextBoxCustom box in boxes)
            {
                if (box.InputCheck() == false)
                {
                    // The offending box is returned as soon as it fails. The caller gets only one
                    // box back, even when several are wrong.
                    return box;
                }
            }

            // 転送タイムアウトは転送使用時のみチェック
            if (useRSTransfer && this.textBoxRSTimeout.InputCheck() == false)
            {
                return this.textBoxRSTimeout;
            }

            // 保存先フォルダの存在
            if (!Directory.Exists(this.textBoxSaveDirectory.Text))
            {
                // This check is not done by a custom text box, so it shows its own message before
                // returning the plain folder box.
                MessageBox.Show(Resources.MsgSetFileExistError, Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                return this.textBoxSaveDirectory;
            }

            // -------------------------------------------------------------------------
            // 入力チェック完了で値を設定に反映させる
            // -------------------------------------------------------------------------
            int saveFileFormat = (int)(this.radioButtonSaveExcel.Checked ? Form_Basic.FILE_FORMAT.EXCEL : Form_Basic.FILE_FORMAT.CSV);

            // Form_Basic rebuilds its tiles or grid only on a refresh: channel range, OCV and the
            // save options that add columns change what it shows.
            if (Settings.Default.SetBasicStartCH != this.textBoxStartCH.Text
                || Settings.Default.SetBasicEndCH != this.textBoxEndCH.Text
                || Settings.Default.SetBasicOCV != this.checkBoxOCV.Checked
                || Settings.Default.SetBasicSaveAuto != this.checkBoxSaveAuto.Checked
                || Settings.Default.SetBasicSaveFileComment != this.checkBoxSaveFileComment.Checked
                || Settings.Default.SetBasicSaveFileFormat != saveFileFormat
                || Settings.Default.SetBasicDispSlotCh != this.checkBoxDispSlotCh.Checked)
            {
                // The flag is only ever set here, never cleared. A true value passed in stays
                // true.
                flagDispRefresh = true;
            }

            // Writing starts only here, once every check has passed, so a failed validation leaves
            // Settings untouched. The refresh comparison above must stay before these assignments;
            // if it came after them, each pair would already be equal and no refresh would ever be
            // signalled.
            Settings.Default.SetBasicStartCH = this.textBoxStartCH.Text;
            Settings.Default.SetBasicEndCH = this.textBoxEndCH.Text;

            // Each numeric setting goes through ToInt, which drops any fraction.
            Settings.Default.SetBasicLoggingInterval = ToInt(this.textBoxLoggingInterval);
            Settings.Default.SetBasicLoggingStopCount = ToInt(this.textBoxLoggingStopCount);
            Settings.Default.SetBasicLoggingStopEpTime = ToInt(this.textBoxLoggingStopEpTime);
            // The radio buttons are tested in screen order. If neither stop button is checked,
            // continuous is stored, which mirrors the default branch on Load.
            if (this.radioButtonLoggingStopCount.Checked)
            {
                Settings.Default.SetBasicLoggingStop = (int)Form_Basic.LOGGING_STOP.COUNT;
            }
            else if (this.radioButtonLoggingStopEpTime.Checked)
            {
                Settings.Default.SetBasicLoggingStop = (int)Form_Basic.LOGGING_STOP.EP_TIME;
            }
            else
            {
                Settings.Default.SetBasicLoggingStop = (int)Form_Basic.LOGGING_STOP.CONTINUOUS;
            }

            Settings.Default.SetBasicOCV = this.checkBoxOCV.Checked;
            Settings.Default.SetBasicOcvDv = this.checkBoxOcvDv.Checked;
            // The OCV, calibration and delay values are stored as the text typed, without
            // conversion, and Load puts that text back into the boxes unchanged.
            Settings.Default.SetBasicOcvDvValue = this.textBoxOcvDv.Text;
            Settings.Default.SetBasicOcvDvDay = this.checkBoxOcvDvDay.Checked;
            Settings.Default.SetBasicOcvDvDayValue = this.textBoxOcvDvDay.Text;
            Settings.Default.SetBasicOcvDvHour = this.checkBoxOcvDvHour.Checked;
            Settings.Default.SetBasicOcvDvHourValue = this.textBoxOcvDvHour.Text;

            Settings.Default.SetBasicCalibration = this.checkBoxCalibration.Checked;
            Settings.Default.SetBasicCalCH = this.textBoxCalCH.Text;
            Settings.Default.SetBasicCalInput = this.textBoxCalInput.Text;
            // Any state other than day stores interval timing, which matches how Load shows every
            // non-DAY value.
            Settings.Default.SetBasicCalTiming = (int)(this.radioButtonCalTimingDay.Checked ? Form_Basic.OCV_CAL_TIMING.DAY : Form_Basic.OCV_CAL_TIMING.INERVAL);
            // The interval is stored even when day timing is chosen. Switching back to interval
            // later then shows the last value.
            Settings.Default.SetBasicCalInterval = ToInt(this.textBoxCalInterval);

            Settings.Default.SetBasicSaveAuto = this.checkBoxSaveAuto.Checked;
            Settings.Default.SetBasicSaveCcFilter = ToInt(this.textBoxSaveCcFilter);
            Settings.Default.SetBasicSaveEp = this.checkBoxSaveEp.Checked;
            Settings.Default.SetBasicSaveEpTime = ToInt(this.textBoxSaveEpTime);
            Settings.Default.SetBasicSaveFileComment = this.checkBoxSaveFileComment.Checked;
            Settings.Default.SetBasicSaveFileJudgeOut = this.checkBoxSaveFileJudgeOut.Checked;
            Settings.Default.SetBasicSaveFolderPerCH = this.checkBoxSaveFolderPerCH.Checked;
            Settings.Default.SetBasicSavePerCH = this.checkBoxSavePerCH.Checked;
            // The value computed before the refresh check is reused, so the stored format and the
            // refresh decision always agree.
            Settings.Default.SetBasicSaveFileFormat = saveFileFormat;
            Settings.Default.SetBasicSaveDirectory = this.textBoxSaveDirectory.Text;

            Settings.Default.SetBasicDispSlotCh = this.checkBoxDispSlotCh.Checked;
            Settings.Default.SetExtTrigStart = this.checkBoxExtTrigStart.Checked;
            Settings.Default.SetDelay = this.checkBoxDelay.Checked;
            Settings.Default.SetDelaySec = this.textBoxDelaySec.Text;
            if (useRSTransfer)
            {
                // The timeout is written only when transfer is in use, matching the validation
                // that ran above.
                Settings.Default.SetBasicRSTimeout = ToInt(this.textBoxRSTimeout);
            }

            // ここで正常と判断できます。
            return null;
        }

        // A box that passed InputCheck parses as decimal; a fraction is cut off.
        private static int ToInt(TextBox box)
        {
            // The return value of TryParse is not checked. Callers must pass only boxes that have
            // already passed InputCheck.
            StringExtensions.TryParse.StringToValue(box.Text, out decimal val);
            // The explicit decimal-to-int cast truncates toward zero. For example, 12.7 becomes 12
            // and -3.5 becomes -3. A value outside the int range throws OverflowException.
            return (int)val;
        }
    }
}
