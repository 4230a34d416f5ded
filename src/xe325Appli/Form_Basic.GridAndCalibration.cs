/*
 * Lays out the per-channel monitor panels, builds and refreshes the OCV result grid, and applies a
 * calibration coefficient to OCV readings. DispInitGrid picks the grid columns from the save
 * settings and the instrument model, then adds one row per channel in the range from GetMeasCH.
 * DispSlotCH and DispBeforeMeas find a row by its offset from the first measured channel, so they
 * need a grid built for the same range. Measure triggers a reading and copies the results into the
 * channel's panel in list. For calibration, OcvCalCheckTiming decides when to recalibrate,
 * OcvCalInitCoef sets the coefficient from the reference reading, and OcvCalCalc scales one value
 * per reading with it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;
using StringExtensions;

using MasterData = System.Collections.Generic.Dictionary<string, System.Collections.Generic.Dictionary<string, string>>;

namespace xe325Appli
{
    public partial class Form_Basic : Form_Master
    {
        //====================================================================
        // DMM3237
        private Point GetLocationDMM3237Small(int indexCH)
        {
            // The column count is the usable panel width, less the scrollbar, divided by the
            // horizontal pitch. For example, a usable width of 600 gives 600/193 = 3 columns, so
            // channel index 7 lands at column 1, row 2, which is point (193, 72).
            int pitch_s = 193;
            int pitch_v_s = 36;
            int cols = (panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH) / pitch_s;
            int col = indexCH % cols;
            int row = indexCH / cols;
            return new Point(pitch_s * col, pitch_v_s * row);
        }
        private Point GetLocationDMM3237Mid(int indexCH)
        {
            // Same layout as the small size, with a taller row pitch of 44. Usable width 600 still
            // gives 3 columns, so index 7 maps to (193, 88).
            int pitch_m = 193;
            int pitch_v_m = 44;
            int cols = (panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH) / pitch_m;
            int col = indexCH % cols;
            int row = indexCH / cols;
            return new Point(pitch_m * col, pitch_v_m * row);
        }
        private Point GetLocationDMM3237Large(int indexCH)
        {
            // The wider pitch fits fewer columns. Usable width 600 gives 600/257 = 2 columns, so
            // index 7 is column 1, row 3, at (257, 147).
            int pitch_l = 257;
            int pitch_v_l = 49;
            int cols = (panelMoni.Width - DEF_SIZE_SCROLLBAR_WIDTH) / pitch_l;
            int col = indexCH % cols;
            int row = indexCH / cols;
            return new Point(pitch_l * col, pitch_v_l * row);
        }

        void DispInitGrid()
        {
            // The grid is rebuilt from nothing, so rows and columns from an earlier model or
            // setting cannot survive.
            dataGridViewBasicOcv.Rows.Clear();
            dataGridViewBasicOcv.Columns.Clear();

            dataGridViewBasicOcv.Columns.Add("CH", "CH");
            // A frozen channel column stays visible while the many value columns scroll sideways.
            dataGridViewBasicOcv.Columns["CH"].Frozen = true;

            //
            if (Properties.Settings.Default.SetBasicSaveAuto && !IsSaveExcel())
            {
                // START and EP exist only under this condition. DispBeforeMeas writes them under
                // the same test, so the two conditions must stay in step or the cell lookups by
                // name will fail.
                dataGridViewBasicOcv.Columns.Add("START", Properties.Resources.StrBasicColumnItemStart);
                dataGridViewBasicOcv.Columns.Add("EP"   , Properties.Resources.StrBasicColumnItemEp);
            }

            // The model sets how many parameter columns P1..Pn exist. Any model without its own
            // case, including the default, gets the two-column BT3562 layout.
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.BT3562:
                default:
                    dataGridViewBasicOcv.Columns.Add("P1", "R" + Environment.NewLine + "[Ω]");
                    dataGridViewBasicOcv.Columns.Add("P2", "V" + Environment.NewLine + "[V]");

                    dataGridViewBasicOcv.Columns["P1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;

                case Product.MODEL.BT4560:
                case Product.MODEL.XE505:
                    dataGridViewBasicOcv.Columns.Add("P1", "-" + Environment.NewLine + "[-]");
                    dataGridViewBasicOcv.Columns.Add("P2", "-" + Environment.NewLine + "[-]");
                    dataGridViewBasicOcv.Columns.Add("P3", "V" + Environment.NewLine + "[V]");
                    dataGridViewBasicOcv.Columns.Add("P4", "T" + Environment.NewLine + "[℃]");

                    dataGridViewBasicOcv.Columns["P1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P3"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P4"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;

                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    dataGridViewBasicOcv.Columns.Add("P1", "-" + Environment.NewLine + "[-]");
                    dataGridViewBasicOcv.Columns.Add("P2", "-" + Environment.NewLine + "[-]");
                    dataGridViewBasicOcv.Columns.Add("P3", "-" + Environment.NewLine + "[-]");
                    dataGridViewBasicOcv.Columns.Add("P4", "-" + Environment.NewLine + "[-]");
                    dataGridViewBasicOcv.Columns.Add("P5", "V" + Environment.NewLine + "[V]");

                    dataGridViewBasicOcv.Columns["P1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P2"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P3"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P4"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    dataGridViewBasicOcv.Columns["P5"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;

                case Product.MODEL.DM7275:
                    dataGridViewBasicOcv.Columns.Add("P1", "V" + Environment.NewLine + "[V]");

                    dataGridViewBasicOcv.Columns["P1"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    break;
            }

            // These voltage-change columns are added after the model columns for every model.
            dataGridViewBasicOcv.Columns.Add("V1st", Properties.Resources.StrFileV1st + Environment.NewLine + "[V]");
            dataGridViewBasicOcv.Columns.Add("VChg", "dV" + Environment.NewLine + "[mV]");
            dataGridViewBasicOcv.Columns.Add("VAvg", "dV" + Environment.NewLine + "[mV/day]");
            dataGridViewBasicOcv.Columns.Add("VImm", Properties.Resources.StrFileVChgImm + Environment.NewLine + "[mV/hr]");

            dataGridViewBasicOcv.Columns["V1st"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewBasicOcv.Columns["VChg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewBasicOcv.Columns["VAvg"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dataGridViewBasicOcv.Columns["VImm"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;

            //
            if (Properties.Settings.Default.SetBasicSaveAuto && Properties.Settings.Default.SetBasicSaveFileComment)
            {
                // The trailing spaces widen the header, because AllCells auto-sizing also measures
                // header text. Turning off wrap keeps the header on one line.
                dataGridViewBasicOcv.Columns.Add("CMT", Properties.Resources.StrBasicColumnItemCmt + "                         ");
                dataGridViewBasicOcv.Columns["CMT"].HeaderCell.Style.WrapMode = DataGridViewTriState.False;

                dataGridViewBasicOcv.Columns["CMT"].DefaultCellStyle.BackColor = Color.GhostWhite;
                
                // The grid is made editable and then every column but the last is locked again.
                // This leaves only the comment column editable, and it relies on CMT being added
                // last.
                dataGridViewBasicOcv.ReadOnly = false;
                for (int j = 0; j < dataGridViewBasicOcv.Columns.Count-1; j++)
                {
                    dataGridViewBasicOcv.Columns[j].ReadOnly = true;
                }
            }
            else
            {
                dataGridViewBasicOcv.ReadOnly = true;
            }

            // The trackbar is 1-based and DISP_PTN is 0-based, hence the subtraction. Any other
            // value falls back to the small font.
            switch ((UCtrl_BasicMaster.DISP_PTN)(trackBarDispSize.Value - 1))
            {
                case UCtrl_BasicMaster.DISP_PTN.SMALL    : default: dataGridViewBasicOcv.Font = new Font("MS UI Gothic", DEF_SIZE_GRID_FONT_SMALL); break;
                case UCtrl_BasicMaster.DISP_PTN.MID      : dataGridViewBasicOcv.Font = new Font("MS UI Gothic", DEF_SIZE_GRID_FONT_MID); break;
                case UCtrl_BasicMaster.DISP_PTN.LARGE    : dataGridViewBasicOcv.Font = new Font("MS UI Gothic", DEF_SIZE_GRID_FONT_LARGE); break;
            }
            dataGridViewBasicOcv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewBasicOcv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;

            foreach (DataGridViewColumn c in dataGridViewBasicOcv.Columns)
            {
                // Sorting is blocked because other methods reach a channel's row by position. A
                // reordered grid would send their updates to the wrong row.
                c.SortMode = DataGridViewColumnSortMode.NotSortable;
            }

            int startCH = 0;
            int endCH = 0;
            GetMeasCH(out startCH, out endCH);

            // i is the 0-based channel index and j is the row index. With startCH 3 and endCH 5, i
            // runs 2..4, giving rows 0..2 labelled "3", "4" and "5". A failed setting parse leaves
            // both at 0, so no rows are added.
            for (int i = startCH - 1; i < endCH; i++)
            {
                int j = i - (startCH - 1);
                dataGridViewBasicOcv.Rows.Add();
                dataGridViewBasicOcv.Rows[j].Cells["CH"].Value = (i + 1).ToString();

                if (Properties.Settings.Default.SetBasicSaveAuto && Properties.Settings.Default.SetBasicSaveFileComment)
                {
                    // Saved comments are used only when the collection holds exactly DEF_NUM_CH
                    // entries. They are indexed by the absolute channel i, not by row j, so each
                    // channel keeps its own comment whatever range is shown.
                    System.Collections.Specialized.StringCollection sc = Properties.Settings.Default.LoggingCommentCh;
                    if ((sc != null) && (sc.Count == DEF_NUM_CH))
                    {
                        string[] comments = new string[DEF_NUM_CH];
                        sc.CopyTo(comments, 0);
                        dataGridViewBasicOcv.Rows[j].Cells["CMT"].Value = comments[i];
                    }
                }
            }
        }

        /// <summary>
        /// Reapplies only the font and auto-sizing for the current size setting, leaving the
        /// columns and rows in place.
        /// </summary>
        void DispGrid()
        {
            switch ((UCtrl_BasicMaster.DISP_PTN)(trackBarDispSize.Value - 1))
            {
                case UCtrl_BasicMaster.DISP_PTN.SMALL    : default: dataGridViewBasicOcv.Font = new Font("MS UI Gothic", DEF_SIZE_GRID_FONT_SMALL); break;
                case UCtrl_BasicMaster.DISP_PTN.MID      : dataGridViewBasicOcv.Font = new Font("MS UI Gothic", DEF_SIZE_GRID_FONT_MID); break;
                case UCtrl_BasicMaster.DISP_PTN.LARGE    : dataGridViewBasicOcv.Font = new Font("MS UI Gothic", DEF_SIZE_GRID_FONT_LARGE); break;
            }
            dataGridViewBasicOcv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;
            dataGridViewBasicOcv.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
        }

        /// <summary>
        /// A setting that fails to parse leaves 0. A decimal string such as "3.7" is truncated to
        /// 3. Both values are 1-based channel numbers.
        /// </summary>
        public void GetMeasCH(out int startCH, out int endCH)
        {
            decimal val;
            decimal.TryParse(Properties.Settings.Default.SetBasicStartCH, out val);
            decimal val2;
            decimal.TryParse(Properties.Settings.Default.SetBasicEndCH, out val2);
            startCH = (int)val;
            endCH = (int)val2;
        }

        /// <summary>
        /// The calibration channel is 1-based, like the measurement range. An unparsable setting
        /// yields 0.
        /// </summary>
        public void GetCalCH(out int calCH)
        {
            decimal val;
            decimal.TryParse(Properties.Settings.Default.SetBasicCalCH, out val);
            calCH = (int)val;
        }

        /// <summary>
        /// Returns an empty string when slot display is off or when either number comes back 0.
        /// Slot 2, point 5 gives "(S2C5)".
        /// </summary>
        public string GetStrSlotCH(int indexCH)
        {
            if (Properties.Settings.Default.SetBasicDispSlotCh == false)
            {
                return "";
            }

            int slotNo=0;
            int pointNo=0;
            string strSlotCh = "";

            meas_basic.GetSlotNo(indexCH, ref slotNo, ref pointNo);
            if (slotNo != 0 && pointNo != 0)
            {
                strSlotCh = string.Format("(S{0}C{1})", slotNo, pointNo);
            }

            return strSlotCh;
        }

        public void DispSlotCH()
        {
            if (Properties.Settings.Default.SetBasicDispSlotCh == false)
            {
                return;
            }

            int startCH = 0;
            int endCH = 0;
            GetMeasCH(out startCH, out endCH);

            for (int i = startCH - 1; i < endCH; i++)
            {
                // A space is always added before the slot text, so a channel with no slot number
                // ends with a space before the colon.
                string strSlotCh = " " + GetStrSlotCH(i);
                // Panels in list are indexed by absolute channel index, while grid rows below use
                // the offset j.
                list[i].labelCh.Text = "CH" + (i + 1).ToString() + strSlotCh + ":";

                //測定モードで分岐する必要がある場合、ここに追加
                if (CommonFunc.IsOcvMeas() == true)
                {
                    int j = i - (startCH - 1);
                    dataGridViewBasicOcv.Rows[j].Cells["CH"].Value = (i + 1).ToString() + strSlotCh;
                }
            }
        }

        public void DispBeforeMeas(int indexMeasCH)
        {
            //表示を初期化
            list[indexMeasCH].BackColor = SystemColors.Control;
            // All five value labels are cleared whatever the model, since unused labels are simply
            // blank.
            list[indexMeasCH].labelPara1Data.Text = "";
            list[indexMeasCH].labelPara2Data.Text = "";
            list[indexMeasCH].labelPara3Data.Text = "";
            list[indexMeasCH].labelPara4Data.Text = "";
            list[indexMeasCH].labelPara5Data.Text = "";

            //測定モードで分岐する必要がある場合、ここに追加
            if (CommonFunc.IsOcvMeas() == true)
            {
                int startCH = 0;
                int endCH = 0;
                GetMeasCH(out startCH, out endCH);

                // Converts the channel index to its grid row, matching the row numbering in
                // DispInitGrid.
                int j = indexMeasCH - (startCH - 1);
                if (Properties.Settings.Default.SetBasicSaveAuto && (!IsSaveExcel()))
                {
                    // The START cell is cleared only while flagLoggingTotal is false, but EP is
                    // reset on every call.
                    if (flagLoggingTotal == false)
                    {
                        dataGridViewBasicOcv.Rows[j].Cells["START"].Value = null;
                    }
                    dataGridViewBasicOcv.Rows[j].Cells["EP"].Style.BackColor = Color.White;
                    dataGridViewBasicOcv.Rows[j].Cells["EP"].Value = null;
                }

                // Mirrors the model switch in DispInitGrid. The RM3545, RM3542 and DMM3237 cases
                // clear only P1, although those models get the default two-column layout there.
                switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
                {
                    case Product.MODEL.BT3562:
                    default:
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P2"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P2"].Value = null;
                        break;

                    case Product.MODEL.BT4560:
                    case Product.MODEL.XE505:
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P2"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P2"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P3"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P3"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P4"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P4"].Value = null;
                        break;

                    case Product.MODEL.IM3590:
                    case Product.MODEL.IM3536:
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P2"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P2"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P3"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P3"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P4"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P4"].Value = null;
                        dataGridViewBasicOcv.Rows[j].Cells["P5"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P5"].Value = null;
                        break;

                    case Product.MODEL.DM7275:
                    case Product.MODEL.RM3545:
                    case Product.MODEL.RM3542:
                    case Product.MODEL.DMM3237:
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Style.BackColor = Color.White;
                        dataGridViewBasicOcv.Rows[j].Cells["P1"].Value = null;
                        break;
                }

                // V1st is left untouched, so the first voltage stays visible across measurements.
                dataGridViewBasicOcv.Rows[j].Cells["VChg"].Style.BackColor = Color.White;
                dataGridViewBasicOcv.Rows[j].Cells["VChg"].Value = null;
                dataGridViewBasicOcv.Rows[j].Cells["VAvg"].Style.BackColor = Color.White;
                dataGridViewBasicOcv.Rows[j].Cells["VAvg"].Value = null;
                dataGridViewBasicOcv.Rows[j].Cells["VImm"].Style.BackColor = Color.White;
                dataGridViewBasicOcv.Rows[j].Cells["VImm"].Value = null;
            }
        }

        /// <summary>
        /// On success, the status flag and the parameter, value and text arrays are copied into the
        /// channel's panel. Copy lengths come from the panel's arrays, so the arrays in bmData must
        /// be at least as long. On failure the panel keeps its previous data.
        /// </summary>
        private bool Measure(int indexMeasCH, BasicMeasData bmData, CancellationToken cToken)
        {
            bool ret;
            ret = meas_basic.TriggerMeasure(indexMeasCH, bmData);
            if (ret)
            {
                list[indexMeasCH].FlagCcError = bmData.flagCcError;
                Array.Copy(bmData.Para, list[indexMeasCH].Para, list[indexMeasCH].Para.Length);
                Array.Copy(bmData.Value, list[indexMeasCH].Value, list[indexMeasCH].Value.Length);
                Array.Copy(bmData.ValueStr, list[indexMeasCH].ValueStr, list[indexMeasCH].ValueStr.Length);
            }
            return ret;
        }

        //複数更新対応
        public bool OcvCalCheckTiming(BasicMeasData bmData)
        {
            bool MeasCal = false;
            // In DAY mode, recalibration happens when the day of year changes. A calibration on
            // day 100 followed by logging on day 101 returns true.
            if (Properties.Settings.Default.SetBasicCalTiming == (int)Form_Basic.OCV_CAL_TIMING.DAY)
            {
                if (bmData.dt_cal.DayOfYear != bmData.dt_logging.DayOfYear)
                {
                    MeasCal = true;
                }
            }
            else
            {
                // Otherwise the elapsed hours are compared with the interval setting. A
                // calibration at 08:00, logging at 14:30 and an interval of 6 give 6.5 >= 6, so
                // the result is true.
                if ((bmData.dt_logging - bmData.dt_cal).TotalHours >= Properties.Settings.Default.SetBasicCalInterval)
                {
                    MeasCal = true;
                }
            }

            return MeasCal;
        }

        /// <summary>
        /// 校正用の基準チャネル(1始まり)を計測する
        /// </summary>
        private bool OcvCalMeas(int calCH)
        {
            // Converts the 1-based channel to an index and measures into the shared bMeasData
            // field, not into a caller-supplied object.
            return meas_basic.TriggerMeasure(calCH - 1, bMeasData);
        }

        //複数更新対応
        public void OcvCalInitCoef(BasicMeasData bmData)
        {
            // The calibration time is set before the coefficient is computed, so the next
            // OcvCalCheckTiming call measures elapsed time from this logging time.
            bmData.dt_cal = bmData.dt_logging;

            //標準抵抗の値を計算
            bmData.CalValue = GetOcvValue(bmData);


            double val;
            // The reference value is parsed with invariant culture, so "." is the decimal
            // separator whatever the locale. A parse failure leaves val at 0.
            double.TryParse(Properties.Settings.Default.SetBasicCalInput, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out val);

            // A reading within ±1e-6 of zero would make the division blow up, so the coefficient
            // falls back to 1.0 and leaves values unscaled. A reading of 1.95 against an input of
            // 2.0 gives about 1.02564.
            double err = 0.000001;
            if ((bmData.CalValue >= -err) && (bmData.CalValue <= err))
            {
                bmData.CalCoef = 1.0;
            }
            else
            {
                bmData.CalCoef = val / bmData.CalValue;
            }
        }

        public void OcvCalCalc(int indexMeasCH, BasicMeasData bmData)
        {
            if (IsOcvCalibration() == false)
            {
                return;
            }
            if (bmData.flagCcError)
            {
                return;
            }

            // The index selects the voltage parameter for each model, matching the column headed V
            // in DispInitGrid: P2 for BT3562, P3 for BT4560/XE505, P5 for IM3590/IM3536 and P1 for
            // DM7275.
            int index=0;
            switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
            {
                case Product.MODEL.BT3562:
                default:
                    index = 1; break;

                case Product.MODEL.BT4560:
                case Product.MODEL.XE505:
                    index = 2; break;

                case Product.MODEL.IM3590:
                case Product.MODEL.IM3536:
                    index = 4; break;

                case Product.MODEL.DM7275:
                    index = 0; break;
            }

            // The raw reading is stored in the Original arrays and on the panel before any
            // scaling, so the uncalibrated value stays available alongside the calibrated one.
            double value = bmData.ValueOriginal[index] = bmData.Value[index];
            string valueStr = bmData.ValueStrOriginal[index] = bmData.ValueStr[index];

            //１つのグラフ用
            list[indexMeasCH].OcvValueOriginal = value;
            list[indexMeasCH].OcvValueStrOriginal = valueStr;

            // Error readings stop here unscaled, after their original value has already been
            // recorded.
            if (meas_basic.instrument.IsMeasureError(valueStr))
            {
                return;
            }

            // With a raw value of 3.9 and a coefficient of 1.001, the stored value becomes 3.9039.
            // Its text is rebuilt with the F6 format so value and string stay in step.
            value *= bmData.CalCoef;
            valueStr = value.ValueToString("F6");
            bmData.Value[index] = value;
            bmData.ValueStr[index] = valueStr;


            //１つのグラフ用
            list[indexMeasCH].Value[index] = value;
            list[indexMeasCH].ValueStr[index] = valueStr;
        }
    }
}
