/*
 * Displays one channel's measurement results on the basic form and derives open-circuit-voltage
 * statistics from them. The instrument model stored in
 * Properties.Settings.Default.SetInstrumentModelBasic decides, in every method here, how many
 * parameters a reading carries and which slot of Value/ValueStr holds the OCV: slot 0 for DM7275,
 * 2 for BT4560 and XE505, 4 for IM3590 and IM3536, and 1 for any other model. DispMeasure fills
 * the channel panel and the OCV grid row and records pass/fail flags, and the two DispMeasParaUnit
 * methods set parameter names and units. DispMeasStats compares the current OCV with the first
 * value that SetOcv1stValue or SetOcv1stValueFromList stored in Volt1stStr. Grid rows are found by
 * shifting the channel index by the first channel reported by GetMeasCH.
 */
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using StringExtensions;

namespace xe325Appli
{
    public partial class Form_Basic : Form_Master
    {
        // ----------------------------------------------------
        // 内部処理
        // ----------------------------------
        // 測定データの表示
        public void DispMeasure(int indexMeasCH, BasicMeasData bmData, CancellationToken cToken)
        {
            // DispMeasure writes the reading's strings to the channel panel in list and, while
            // CommonFunc.IsOcvMeas is true, to the matching row of dataGridViewBasicOcv, then
            // colours them. A CC error turns them light yellow and skips judgement, a parameter
            // for which IsCompError returns true turns red, and passing values turn white in the
            // grid and SystemColors.Control on the panel.
            int startCH;
            int endCH;
            int indexM;
            // One flag collects failures from all parameter checks of the chosen model, so the
            // panel colour is decided once after every check has run.
            bool flagFail = false;
            // Clears the per-parameter fail flags left by the previous reading; any path that
            // breaks out early (CC error, DM7275 failure) therefore leaves the remaining flags
            // false rather than stale.
            for (int i = 0; i < DEF_NUM_PARA; i++)
            {
                list[indexMeasCH].FlagJudgeFail[i] = false;
            }
            GetMeasCH(out startCH, out endCH);
            // Converts the channel index to a grid row index relative to the first measured
            // channel; with startCH 3 and indexMeasCH 5 the row is 5 - (3 - 1) = 3.
            indexM = indexMeasCH - (startCH - 1);

            // The setting is an int cast to Product.MODEL; a value that matches no listed case
            // falls into the default group below.
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.BT3562:
                case Product.MODEL.BT4560sp:
                case Product.MODEL.BT6065:
                // BT3562, BT4560sp, BT6065 and any unlisted model share this two-parameter layout
                // using grid columns P1 and P2.
                default:
                    list[indexMeasCH].labelPara1Data.Text = bmData.ValueStr[0];
                    list[indexMeasCH].labelPara2Data.Text = bmData.ValueStr[1];
                    if (CommonFunc.IsOcvMeas() == true)
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Value = bmData.ValueStr[0];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Value = bmData.ValueStr[1];
                    }
                    // A CC error skips judgement entirely, so FlagJudgeFail stays false for this
                    // channel and only the yellow marking shows the condition.
                    if (bmData.flagCcError == true)
                    {
                        list[indexMeasCH].BackColor = Color.LightYellow;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.LightYellow;
                        }
                        break;
                    }
                    // Both parameters are checked even when the first fails, so each grid cell
                    // gets its own red or white colour while flagFail records that at least one
                    // failed.
                    if (IsCompError(0, bmData.Value[0]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[0] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(1, bmData.Value[1]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[1] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.White;
                        }
                    }
                    // The panel turns red if any parameter failed; otherwise it returns to the
                    // normal control colour, which clears red or yellow left from an earlier
                    // reading.
                    if (flagFail == true)
                    {
                        list[indexMeasCH].BackColor = Color.Red;
                        break;
                    }
                    list[indexMeasCH].BackColor = SystemColors.Control;
                    break;

                // DM7275 reports a single parameter, so only label 1 and grid column P1 are used.
                case Product.MODEL.DM7275:
                    list[indexMeasCH].labelPara1Data.Text = bmData.ValueStr[0];
                    if (CommonFunc.IsOcvMeas() == true)
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Value = bmData.ValueStr[0];
                    }
                    if (bmData.flagCcError == true)
                    {
                        list[indexMeasCH].BackColor = Color.LightYellow;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.LightYellow;
                        }
                        break;
                    }
                    // Unlike the multi-parameter models, a failure breaks out at once, because
                    // there is no second parameter left to colour.
                    if (IsCompError(0, bmData.Value[0]))
                    {
                        list[indexMeasCH].BackColor = Color.Red;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[0] = true;
                        break;
                    }
                    list[indexMeasCH].BackColor = SystemColors.Control;
                    if (CommonFunc.IsOcvMeas() == true)
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.White;
                    }
                    break;
                // These single-parameter models update only the channel panel; the OCV grid row is
                // not written or coloured here even in OCV mode.
                case Product.MODEL.RM3545:
                case Product.MODEL.RM3542:
                case Product.MODEL.DMM3237:
                    list[indexMeasCH].labelPara1Data.Text = bmData.ValueStr[0];
                    if (bmData.flagCcError == true)
                    {
                        list[indexMeasCH].BackColor = Color.LightYellow;
                        break;
                    }
                    if (IsCompError(0, bmData.Value[0]))
                    {
                        list[indexMeasCH].BackColor = Color.Red;
                        list[indexMeasCH].FlagJudgeFail[0] = true;
                        break;
                    }
                    list[indexMeasCH].BackColor = SystemColors.Control;
                    break;

                // BT4560 and XE505 carry four parameters, shown in labels 1–4 and grid columns
                // P1–P4.
                case Product.MODEL.BT4560:
                case Product.MODEL.XE505:
                    list[indexMeasCH].labelPara1Data.Text = bmData.ValueStr[0];
                    list[indexMeasCH].labelPara2Data.Text = bmData.ValueStr[1];
                    list[indexMeasCH].labelPara3Data.Text = bmData.ValueStr[2];
                    list[indexMeasCH].labelPara4Data.Text = bmData.ValueStr[3];
                    if (CommonFunc.IsOcvMeas() == true)
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Value = bmData.ValueStr[0];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Value = bmData.ValueStr[1];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Value = bmData.ValueStr[2];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Value = bmData.ValueStr[3];
                    }
                    if (bmData.flagCcError == true)
                    {
                        list[indexMeasCH].BackColor = Color.LightYellow;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Style.BackColor = Color.LightYellow;
                        }
                        break;
                    }
                    // Each of the four checks runs independently so every cell is coloured, and
                    // any failure sets flagFail for the panel decision below.
                    if (IsCompError(0, bmData.Value[0]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[0] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(1, bmData.Value[1]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[1] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(2, bmData.Value[2]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[2] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(3, bmData.Value[3]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[3] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Style.BackColor = Color.White;
                        }
                    }
                    // Red if any of the four parameters failed, else the normal control colour.
                    if (flagFail == true)
                    {
                        list[indexMeasCH].BackColor = Color.Red;
                        break;
                    }
                    list[indexMeasCH].BackColor = SystemColors.Control;
                    break;

                // IM3590 and IM3536 show four parameters, plus a fifth on IM3590 unless its
                // battery measurement is turned off in settings.
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    list[indexMeasCH].labelPara1Data.Text = bmData.ValueStr[0];
                    list[indexMeasCH].labelPara2Data.Text = bmData.ValueStr[1];
                    list[indexMeasCH].labelPara3Data.Text = bmData.ValueStr[2];
                    list[indexMeasCH].labelPara4Data.Text = bmData.ValueStr[3];
                    // The fifth label is written only for IM3590 with
                    // SetInstrumentNotUseIM3590Batt false; for IM3536 label 5 keeps whatever text
                    // it had.
                    if (Properties.Settings.Default.SetInstrumentModelBasic == (int)Product.MODEL.IM3590 && !Properties.Settings.Default.SetInstrumentNotUseIM3590Batt)
                    {
                        list[indexMeasCH].labelPara5Data.Text = bmData.ValueStr[4];
                    }
                    // The grid's P5 cell receives ValueStr[4] for both IM models whenever OCV mode
                    // is on, independent of the battery setting.
                    if (CommonFunc.IsOcvMeas() == true)
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Value = bmData.ValueStr[0];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Value = bmData.ValueStr[1];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Value = bmData.ValueStr[2];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Value = bmData.ValueStr[3];
                        dataGridViewBasicOcv.Rows[indexM].Cells["P5"].Value = bmData.ValueStr[4];
                    }
                    // On a CC error all five grid cells, including P5, turn light yellow.
                    if (bmData.flagCcError == true)
                    {
                        list[indexMeasCH].BackColor = Color.LightYellow;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Style.BackColor = Color.LightYellow;
                            dataGridViewBasicOcv.Rows[indexM].Cells["P5"].Style.BackColor = Color.LightYellow;
                        }
                        break;
                    }
                    if (IsCompError(0, bmData.Value[0]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[0] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P1"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(1, bmData.Value[1]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[1] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P2"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(2, bmData.Value[2]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[2] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P3"].Style.BackColor = Color.White;
                        }
                    }
                    if (IsCompError(3, bmData.Value[3]) == true)
                    {
                        flagFail = true;
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Style.BackColor = Color.Red;
                        }
                        list[indexMeasCH].FlagJudgeFail[3] = true;
                    }
                    else
                    {
                        if (CommonFunc.IsOcvMeas() == true)
                        {
                            dataGridViewBasicOcv.Rows[indexM].Cells["P4"].Style.BackColor = Color.White;
                        }
                    }
                    // The fifth parameter is judged under the same condition as its label;
                    // otherwise FlagJudgeFail[4] stays false and P5's colour is not changed by
                    // this path.
                    if ((Properties.Settings.Default.SetInstrumentModelBasic == (int)Product.MODEL.IM3590) && !Properties.Settings.Default.SetInstrumentNotUseIM3590Batt)
                    {
                        if (IsCompError(4, bmData.Value[4]) == true)
                        {
                            flagFail = true;
                            if (CommonFunc.IsOcvMeas() == true)
                            {
                                dataGridViewBasicOcv.Rows[indexM].Cells["P5"].Style.BackColor = Color.Red;
                            }
                            list[indexMeasCH].FlagJudgeFail[4] = true;
                        }
                        else
                        {
                            if (CommonFunc.IsOcvMeas() == true)
                            {
                                dataGridViewBasicOcv.Rows[indexM].Cells["P5"].Style.BackColor = Color.White;
                            }
                        }
                    }
                    // Red if any judged parameter failed, covering the optional fifth one, else
                    // the normal control colour.
                    if (flagFail == true)
                    {
                        list[indexMeasCH].BackColor = Color.Red;
                        break;
                    }
                    list[indexMeasCH].BackColor = SystemColors.Control;
                    break;
            }
        }

        // ----------------------------------
        // 測定パラメータ情報の表示
        public void DispMeasParaUnitList(int indexMeasCH, BasicMeasData bmData)
        {
            // DispMeasParaUnitList writes parameter names and units for a channel panel from
            // bmData.Para through the instrument's ConvEnumParameter2Str and
            // ConvEnumParameter2UnitStr. BT4560/XE505 get labels 1–2 and IM3590/IM3536 labels 1–4;
            // every other model leaves the labels untouched.
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.BT4560:
                case Product.MODEL.XE505:
                    // Only the first two name and unit labels are set for these models, although
                    // DispMeasure fills four value labels.
                    list[indexMeasCH].labelPara1.Text = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[0]);
                    list[indexMeasCH].labelPara1Unit.Text = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[0]);
                    list[indexMeasCH].labelPara2.Text = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[1]);
                    list[indexMeasCH].labelPara2Unit.Text = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[1]);
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    // Four name and unit labels are set; label 5 used by IM3590 gets no name or
                    // unit here.
                    list[indexMeasCH].labelPara1.Text = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[0]);
                    list[indexMeasCH].labelPara1Unit.Text = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[0]);
                    list[indexMeasCH].labelPara2.Text = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[1]);
                    list[indexMeasCH].labelPara2Unit.Text = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[1]);
                    list[indexMeasCH].labelPara3.Text = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[2]);
                    list[indexMeasCH].labelPara3Unit.Text = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[2]);
                    list[indexMeasCH].labelPara4.Text = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[3]);
                    list[indexMeasCH].labelPara4Unit.Text = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[3]);
                    break;
                default:
                    break;
            }
        }

        // ----------------------------------
        // OCV[V]の表示
        public void DispMeasParaUnitGrid(BasicMeasData bmData)
        {
            // DispMeasParaUnitGrid renames the grid's parameter column headers from bmData.Para,
            // two columns for BT4560/XE505 and four for IM3590/IM3536; other models keep their
            // existing headers.
            string para;
            string paraUnit;
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.BT4560:
                case Product.MODEL.XE505:
                    para = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[0]);
                    paraUnit = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[0]);
                    // Header text is the parameter name on one line and the unit in brackets on
                    // the next, so a name A with unit B becomes "A\r\n[B]".
                    dataGridViewBasicOcv.Columns["P1"].HeaderText = para + "\r\n" + "[" + paraUnit + "]";
                    para = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[1]);
                    paraUnit = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[1]);
                    dataGridViewBasicOcv.Columns["P2"].HeaderText = para + "\r\n" + "[" + paraUnit + "]";
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    // Only P1–P4 are renamed; the P5 column used by IM3590 keeps its existing
                    // header.
                    para = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[0]);
                    paraUnit = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[0]);
                    dataGridViewBasicOcv.Columns["P1"].HeaderText = para + "\r\n" + "[" + paraUnit + "]";
                    para = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[1]);
                    paraUnit = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[1]);
                    dataGridViewBasicOcv.Columns["P2"].HeaderText = para + "\r\n" + "[" + paraUnit + "]";
                    para = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[2]);
                    paraUnit = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[2]);
                    dataGridViewBasicOcv.Columns["P3"].HeaderText = para + "\r\n" + "[" + paraUnit + "]";
                    para = meas_basic.instrument.ConvEnumParameter2Str(bmData.Para[3]);
                    paraUnit = meas_basic.instrument.ConvEnumParameter2UnitStr(bmData.Para[3]);
                    dataGridViewBasicOcv.Columns["P4"].HeaderText = para + "\r\n" + "[" + paraUnit + "]";
                    break;
                default:
                    break;
            }
        }

        // ----------------------------------
        // 測定データの統計情報の表示の表示
        // ----------------------------------
        public void DispMeasStats(int indexMeasCH, BasicMeasData bmData, int count)
        {
            // DispMeasStats fills the first-value, change, daily-rate and per-hour-rate cells of a
            // channel's grid row and sets FlagJudgeOcvFail[0..3]. With count 0 or 1 it shows only
            // the first value and blanks the rest; from count 2 on it compares the current OCV
            // with the stored first value.
            int startCH;
            int endCH;
            int indexM;
            double Volt1stData;
            double VoltChgData;
            double VoltDayData;
            double VoltHourData;
            double elapsedDays;
            double elapsedHours;
            double ocvData; 

            // Only indices 1–3 are cleared; index 0 is written solely in the first-measurement
            // branch, so its result persists through later calls.
            for (int i = 1; i < 4; i++)
            {
                list[indexMeasCH].FlagJudgeOcvFail[i] = false;
            }
            GetMeasCH(out startCH, out endCH);
            indexM = indexMeasCH - (startCH - 1);
            // The first value is parsed with the invariant culture; if the string does not parse,
            // TryParse leaves Volt1stData at 0.
            double.TryParse(bmData.Volt1stStr[indexMeasCH], System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out Volt1stData);

            // 1st測定の場合
            if (count <= 1)
            {
                // 測定回数0の場合は表示をクリア
                if (count <= 0)
                {
                    dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = "";
                    dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Style.BackColor = Color.White;
                }
                // 測定パラメータがCCならOCVはないので何も表示しない
                else if (bmData.flagCcError == true)
                {
                    dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = "-----";
                    dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Style.BackColor = Color.White;
                }
                // 1st値の表示と判定
                else
                {
                    // The first value is judged with IsCompError slot 0, the same comparator
                    // DispMeasure uses for parameter 0.
                    dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = Volt1stData.ValueToString("F6");
                    if (IsCompError(0, Volt1stData))
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Style.BackColor = Color.Red;
                        list[indexMeasCH].FlagJudgeOcvFail[0] = true;
                    }
                    else
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Style.BackColor = Color.White;
                        list[indexMeasCH].FlagJudgeOcvFail[0] = false;
                    }
                }
                // With no second measurement yet there is nothing to compare, so the change and
                // rate cells are blanked and uncoloured.
                dataGridViewBasicOcv.Rows[indexM].Cells["VChg"].Value = "";
                dataGridViewBasicOcv.Rows[indexM].Cells["VChg"].Style.BackColor = Color.White;
                dataGridViewBasicOcv.Rows[indexM].Cells["VAvg"].Value = "";
                dataGridViewBasicOcv.Rows[indexM].Cells["VAvg"].Style.BackColor = Color.White;
                dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Value = "";
                dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Style.BackColor = Color.White;
                return;
            }

            // 測定パラメータがCCの場合はOCVがないので何も表示しなくてよい
            if ((bmData.flagCcError == true) || (meas_basic.instrument.IsMeasureError(bmData.Volt1stStr[indexMeasCH]) == true))
            {
                // Returning here leaves the change and rate cells and their colours as the
                // previous call set them.
                return;
            }
            // The current OCV comes from the model-dependent slot of bmData.Value chosen by
            // GetOcvValue.
            ocvData = GetOcvValue(bmData);

            // 1st値からの変化量
            VoltChgData = (ocvData - Volt1stData) * 1000;
            // The change is in millivolts: a first value of 3.712000 and a current 3.712345 give
            // (3.712345 - 3.712000) * 1000 = 0.345, shown via ValueToString("F3").
            dataGridViewBasicOcv.Rows[indexM].Cells["VChg"].Value = VoltChgData.ValueToString("F3");
            // Only this flag is set here; the white branch leaves FlagJudgeOcvFail[1] as the reset
            // at the start set it.
            if (IsThresholdError(OCV_THRESHOLD.DV, VoltChgData))
            {
                dataGridViewBasicOcv.Rows[indexM].Cells["VChg"].Style.BackColor = Color.Red;
                list[indexMeasCH].FlagJudgeOcvFail[1] = true;
            }
            else
            {
                dataGridViewBasicOcv.Rows[indexM].Cells["VChg"].Style.BackColor = Color.White;
            }

            // logging開始からの経過時間
            if ((flagLoggingTotal == true) && (Properties.Settings.Default.SetBasicSaveAuto == true))
            {
                // With total logging and automatic saving active, elapsed time runs from the
                // channel's dt_start to this reading's logging timestamp.
                elapsedDays = (bmData.dt_logging - list[indexMeasCH].dt_start).TotalDays;
            }
            else
            {
                // Otherwise the elapsed span carried in bmData.dt_ep is used.
                elapsedDays = bmData.dt_ep.TotalDays;
            }

            // 1日あたりの変化率
            VoltDayData = VoltChgData / elapsedDays;
            // Average change per day: 0.345 mV over 0.5 days gives 0.690. Because these are
            // doubles, an elapsed time of zero yields Infinity or NaN instead of an exception.
            dataGridViewBasicOcv.Rows[indexM].Cells["VAvg"].Value = VoltDayData.ValueToString("F3");
            if (IsThresholdError(OCV_THRESHOLD.DV_DAY, VoltDayData))
            {
                dataGridViewBasicOcv.Rows[indexM].Cells["VAvg"].Style.BackColor = Color.Red;
                list[indexMeasCH].FlagJudgeOcvFail[2] = true;
            }
            else
            {
                dataGridViewBasicOcv.Rows[indexM].Cells["VAvg"].Style.BackColor = Color.White;
            }

            // 測定間での変化率(logデータが2件以上ある場合に計算する)
            int count_list = list[indexMeasCH].pdList.Count;
            // The per-hour rate needs total logging and at least two logged points in the
            // channel's pdList; otherwise the cell shows "-----".
            if ((flagLoggingTotal == false) || (count_list < 2))
            {
                dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Value = "-----";
                dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Style.BackColor = Color.White;
            }
            else
            {
                // Hours are counted from the first logged point to this reading's logging time,
                // not to the last entry's own timestamp.
                elapsedHours = (bmData.dt_logging - list[indexMeasCH].pdList[0].TimeLogging).TotalHours;
                // Change in millivolts between the first and last logged points: 3.700000 to
                // 3.699000 gives -1.000.
                VoltChgData = (list[indexMeasCH].pdList[count_list - 1].VoltData - list[indexMeasCH].pdList[0].VoltData) * 1000;
                // With the example above over 10 hours, -1.000 / 10 = -0.1000, shown via
                // ValueToString("F4").
                VoltHourData = VoltChgData / elapsedHours;
                dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Value = VoltHourData.ValueToString("F4");
                if (IsThresholdError(OCV_THRESHOLD.DV_HOUR, VoltHourData))
                {
                    dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Style.BackColor = Color.Red;
                    list[indexMeasCH].FlagJudgeOcvFail[3] = true;
                }
                else
                {
                    dataGridViewBasicOcv.Rows[indexM].Cells["VImm"].Style.BackColor = Color.White;
                }
            }
        }

        // ----------------------------------
        // OCVの1st値を設定
        private void SetOcv1stValue(int indexMeasCH, BasicMeasData bmData)
        {
            // SetOcv1stValue stores this reading's OCV string as the channel's first value, taken
            // from the same slot GetStrOcvValue uses, and records whether it exists.
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.DM7275:
                    bmData.Volt1stStr[indexMeasCH] = bmData.ValueStr[0];
                    break;
                default:
                    // Although default appears before later cases, C# matches explicit case labels
                    // first, so XE505, BT4560, IM3590 and IM3536 still reach their own branches.
                    bmData.Volt1stStr[indexMeasCH] = bmData.ValueStr[1];
                    break;
                case Product.MODEL.XE505:
                case Product.MODEL.BT4560:
                    bmData.Volt1stStr[indexMeasCH] = bmData.ValueStr[2];
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    bmData.Volt1stStr[indexMeasCH] = bmData.ValueStr[4];
                    break;
            }
            // A reading with a CC error has no OCV, so the first value is marked absent even
            // though its string was stored above.
            if (bmData.flagCcError == true)
            {
                bmData.FlagV1stExist[indexMeasCH] = false;
            }
            else
            {
                bmData.FlagV1stExist[indexMeasCH] = true;
            }
        }

        /// <summary>
        /// SetOcv1stValueFromList takes the first value from the values held in list for the
        /// channel instead of from a new reading, writes it to the V1st cell, and marks whether it
        /// exists. Both switch branches run identical code.
        /// </summary>
        private void SetOcv1stValueFromList(int indexMeasCH, BasicMeasData bmData)
        {
            int startCH;
            int endCH;
            GetMeasCH(out startCH, out endCH);
            int indexM = indexMeasCH - (startCH - 1);
            // The numeric and string forms are read separately from the channel's stored Value and
            // ValueStr using the same model-dependent slot.
            double ocvValue = GetOcvValueFromList(indexMeasCH);
            string ocvValueStr = GetStrOcvValueFromList(indexMeasCH);

            // 1st測定の場合
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.DM7275:
                default:
                    bmData.Volt1stStr[indexMeasCH] = ocvValueStr;
                    // IsMeasureError on the stored string decides validity; an error shows "-----"
                    // and marks the first value absent.
                    if ((meas_basic.instrument.IsMeasureError(ocvValueStr) == true))
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = "-----";
                        bmData.FlagV1stExist[indexMeasCH] = false;
                    }
                    else
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = ocvValue.ValueToString("F6");
                        bmData.FlagV1stExist[indexMeasCH] = true;
                        // The form-wide flagV1stExist is only ever set to true here, so one
                        // channel with a valid first value is enough to raise it.
                        flagV1stExist = true;
                    }
                    break;
                // Same handling for the multi-parameter models; the slot difference lies inside
                // the two getters called above.
                case Product.MODEL.XE505:
                case Product.MODEL.BT4560:
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    bmData.Volt1stStr[indexMeasCH] = ocvValueStr;
                    if ((meas_basic.instrument.IsMeasureError(ocvValueStr) == true))
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = "-----";
                        bmData.FlagV1stExist[indexMeasCH] = false;
                    }
                    else
                    {
                        dataGridViewBasicOcv.Rows[indexM].Cells["V1st"].Value = ocvValue.ValueToString("F6");
                        bmData.FlagV1stExist[indexMeasCH] = true;
                        flagV1stExist = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// GetOcvValue returns the numeric OCV of a new reading; its slot mapping must stay in step
        /// with GetStrOcvValue, SetOcv1stValue and the FromList getters.
        /// </summary>
        private double GetOcvValue(BasicMeasData bmData)
        {
            double ocv_value;
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.DM7275:
                    ocv_value = bmData.Value[0];
                    break;
                // Every model without its own case, BT3562 for example, reads its OCV from slot 1.
                default:
                    ocv_value = bmData.Value[1];
                    break;
                case Product.MODEL.XE505:
                case Product.MODEL.BT4560:
                    ocv_value = bmData.Value[2];
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    ocv_value = bmData.Value[4];
                    break;
            }
            return ocv_value;
        }

        /// <summary>
        /// GetStrOcvValue returns the OCV string of a new reading using the same slot mapping as
        /// GetOcvValue.
        /// </summary>
        private string GetStrOcvValue(BasicMeasData bmData)
        {
            string str_ocv_value;
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.DM7275:
                    str_ocv_value = bmData.ValueStr[0];
                    break;
                default:
                    str_ocv_value = bmData.ValueStr[1];
                    break;
                case Product.MODEL.XE505:
                case Product.MODEL.BT4560:
                    str_ocv_value = bmData.ValueStr[2];
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    str_ocv_value = bmData.ValueStr[4];
                    break;
            }
            return str_ocv_value;
        }

        /// <summary>
        /// GetStrOcvValueFromList reads the OCV string from the channel's stored entry in list
        /// rather than from a reading object.
        /// </summary>
        private string GetStrOcvValueFromList(int indexMeasCH)
        {
            string str_ocv_value;
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.DM7275:
                    str_ocv_value = list[indexMeasCH].ValueStr[0];
                    break;
                default:
                    str_ocv_value = list[indexMeasCH].ValueStr[1];
                    break;
                case Product.MODEL.XE505:
                case Product.MODEL.BT4560:
                    str_ocv_value = list[indexMeasCH].ValueStr[2];
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    str_ocv_value = list[indexMeasCH].ValueStr[4];
                    break;
            }
            return str_ocv_value;
        }

        /// <summary>
        /// GetOcvValueFromList reads the numeric OCV from the channel's stored entry in list, with
        /// the same slot mapping as the other getters.
        /// </summary>
        private double GetOcvValueFromList(int indexMeasCH)
        {
            double ocv_value;
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.DM7275:
                    ocv_value = list[indexMeasCH].Value[0];
                    break;
                default:
                    ocv_value = list[indexMeasCH].Value[1];
                    break;
                case Product.MODEL.XE505:
                case Product.MODEL.BT4560:
                    ocv_value = list[indexMeasCH].Value[2];
                    break;
                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    ocv_value = list[indexMeasCH].Value[4];
                    break;
            }
            return ocv_value;
        }

    }
}
