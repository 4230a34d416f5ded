/*
 * Builds the header and data cells that the basic measurement form writes to CSV or Excel log
 * files. It also polls an external trigger input on a timer to start logging, and saves and
 * restores per-channel logging state through application settings. The Csv/Excel output methods
 * fill one List<string> through the SaveData helpers and write it as a single row. The column set
 * in SaveDataColumn depends on the instrument model setting, IsOcvCalibration,
 * CommonFunc.IsOcvMeas and IsJudgeOut. SaveDataMeasure, SaveDataMeasStats and SaveDataJudgeOut
 * branch on the same conditions, so each row's cells follow the header order. timer1 ticks run
 * checkExtTrigIn, and a detected trigger calls buttonLoggingStart_Click.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using StringExtensions;
using Product;
using Measure;
using xe325Appli.Properties;

namespace xe325Appli
{
    // 基本測定Form
    public partial class Form_Basic : Form_Master
    {
        #region <<ファイルへの保存>>
        //-----------------------
        // CSVファイルへのデータ書き込み
        // Info
        //-----------------------
        private bool CsvOutputInfo(CsvWriter cw, decimal startCH, decimal endCH)
        {
            // One list is reused for every row and cleared before each fill, so each write
            // receives exactly one row; the first failed write returns false and no later rows are
            // written.
            List<String> dt = new List<string>();

            // CH間隔保存
            if (flagLoggingTotal)
            {
                // The interval row (log save interval, data acquisition interval) is written only
                // while flagLoggingTotal is set, so non-logging files start with the channel row.
                dt.Clear();
                SaveDataInterval(dt);
                if (!(cw.WriteLine(dt)))
                    return (false);
            }
            // 測定CH保存
            dt.Clear();
            // Writes the measured channel range row, e.g. the StrFileMeasCH label followed by "CH1
            // - CH4".
            SaveDataMeasCH(startCH, endCH, dt);
            if (!(cw.WriteLine(dt)))
                return (false);

            // 1行改行する
            if (!(cw.WriteLine("")))
                return (false);

            // Reached only when every row, including the trailing blank one, was written.
            return (true);
        }
        //-----------------------
        // CSVファイルへのデータ書き込み
        // Column
        //-----------------------
        private bool CsvOutputColumn(CsvWriter cw, decimal startCH, decimal endCH)
        {
            List<String> dt = new List<string>();

            // CHヘッダ保存
            dt.Clear();
            // The column header row is the single row here, so the write result is returned
            // directly.
            SaveDataColumn(startCH, endCH, dt);
            return (cw.WriteLine(dt));
        }
        //-----------------------
        // Excelファイルへのデータ書き込み
        // Info
        //-----------------------
        private bool ExcelOutputInfo(ExcelWriterReader excel, decimal startCH, decimal endCH)
        {
            // Mirrors CsvOutputInfo row for row, writing through ExcelWriterReader instead of
            // CsvWriter.
            List<String> dt = new List<string>();

            // CH間隔保存
            if (flagLoggingTotal)
            {
                dt.Clear();
                SaveDataInterval(dt);
                if (!(excel.Write(dt)))
                    return (false);
            }
            // 測定CH保存
            dt.Clear();
            SaveDataMeasCH(startCH, endCH, dt);
            if (!(excel.Write(dt)))
                return (false);
            // 1行改行する
            dt.Clear();
            // The cleared, empty list is written as the blank separator row, matching
            // WriteLine("") in the CSV variant.
            if (!(excel.Write(dt)))
                return (false);
            return (true);
        }
        //-----------------------
        // Excelファイルへのデータ書き込み
        // Column
        //-----------------------
        private bool ExcelOutputColumn(ExcelWriterReader excel, decimal startCH, decimal endCH)
        {
            List<String> dt = new List<string>();

            // CHヘッダ保存
            dt.Clear();
            // Same header cells as the CSV column row, so both formats share one layout.
            SaveDataColumn(startCH, endCH, dt);
            return (excel.Write(dt));
        }

        #region --- ファイルへデータセットする関数 ---
        // ファイルに保存するヘッダ情報をセットする
        //--------------------------------
        private void SaveDataInterval(List<string> dt)
        {
            // Copies the label texts as displayed, without reformatting.
            dt.Add(labelInterval.Text);				// ログデータ保存間隔
            dt.Add(labelIntSet.Text);				// データ取得間隔
        }
        //--------------------------------
        // ファイルに保存するヘッダ情報をセットする
        //--------------------------------
        private void SaveDataMeasCH(decimal startCH, decimal endCH, List<string> dt)
        {
            // Start with empty suffixes so the channel text carries no slot part when slot display
            // is off.
            string slot_ch_start = "";
            string slot_ch_end = "";
            // INコネクタ
            if (Settings.Default.SetBasicDispSlotCh)
            {
                // GetStrSlotCH takes a zero-based index while startCH/endCH are one-based; e.g.
                // startCH 3 looks up index 2.
                slot_ch_start = GetStrSlotCH((int)startCH - 1);
                slot_ch_end = GetStrSlotCH((int)endCH - 1);
            }
            dt.Add(Resources.StrFileMeasCH);    // 測定CH
            // A single channel gives one name, e.g. "CH2" plus its slot suffix; a range gives e.g.
            // "CH1 - CH4" with each end's suffix.
            if (startCH == endCH)
                dt.Add("CH" + startCH.ToString() + slot_ch_start);
            else
                dt.Add("CH" + startCH.ToString() + slot_ch_start + " - CH" + endCH.ToString() + slot_ch_end);
        }
        //--------------------------------
        // ファイルに保存するヘッダ情報をセットする
        //--------------------------------
        private void SaveDataColumn(decimal startCH, decimal endCH, List<string> dt)
        {
            string chstr;
            string titlestr;
            string unitstr;

            // Suffix appended to every judgement column header.
            string judge_str = Resources.StrBasicColumnItemJudge;

            // 測定結果(異なる型番の場合ここで追加する）
            dt.Add("No.");
			dt.Add(Resources.StrFileMeasTime);	// 測定月日時刻（yyyyMMdd hh:mm:ss）
			dt.Add(Resources.StrFileEpTime);	// 経過時間（hh:mm:ss）
            // ch runs zero-based from startCH-1 to endCH-1, and the header shows ch+1; e.g.
            // startCH 2, endCH 3 gives CH2 and CH3 columns.
            for (int ch = (int)(startCH - 1); ch < (int)endCH; ch++)
            {
                chstr = "CH" + (ch + 1).ToString();
                // INコネクタ
                if (Settings.Default.SetBasicDispSlotCh)
                    chstr += GetStrSlotCH(ch);

                // Measurement columns per model; their order must match the cells SaveDataMeasure
                // adds for the same model.
                switch (Settings.Default.SetInstrumentModelBasic)
                {
				case (int)Product.MODEL.BT4560:
                case (int)Product.MODEL.XE505:
					// タイトル取得
					unitstr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[0]);
					titlestr = meas_basic.instrument.ConvEnumParameter2UnitStr(bMeasData.Para[0]);
					// The header reads channel, parameter text from ConvEnumParameter2Str, then
					// the unit text from ConvEnumParameter2UnitStr in brackets.
					dt.Add(chstr + " " + unitstr + " [" + titlestr + "]");
					// タイトル取得
					unitstr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[1]);
					titlestr = meas_basic.instrument.ConvEnumParameter2UnitStr(bMeasData.Para[1]);
					dt.Add(chstr + " " + unitstr + " [" + titlestr + "]");
					// The Vraw column appears only under IsOcvCalibration, pairing with the
					// OcvValueStrOriginal cell in SaveDataMeasure.
					if (IsOcvCalibration())
						dt.Add(chstr + " Vraw [V]");                        // Vraw
					dt.Add(chstr + " V [V]");
					dt.Add(chstr + " T [℃]");
					break;
				case (int)Product.MODEL.IM3590:
				case (int)Product.MODEL.IM3536:
					// タイトル取得
					unitstr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[0]);
					titlestr = meas_basic.instrument.ConvEnumParameter2UnitStr(bMeasData.Para[0]);
					dt.Add(chstr + " " + unitstr + " [" + titlestr + "]");
					// タイトル取得
					unitstr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[1]);
					titlestr = meas_basic.instrument.ConvEnumParameter2UnitStr(bMeasData.Para[1]);
					dt.Add(chstr + " " + unitstr + " [" + titlestr + "]");
					// タイトル取得
					unitstr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[2]);
					titlestr = meas_basic.instrument.ConvEnumParameter2UnitStr(bMeasData.Para[2]);
					dt.Add(chstr + " " + unitstr + " [" + titlestr + "]");
					// タイトル取得
					unitstr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[3]);
					titlestr = meas_basic.instrument.ConvEnumParameter2UnitStr(bMeasData.Para[3]);
					dt.Add(chstr + " " + unitstr + " [" + titlestr + "]");
					if (IsOcvCalibration())
						dt.Add(chstr + " Vraw [V]");                        // Vraw
					// A fifth V column is added only for IM3590 while
					// SetInstrumentNotUseIM3590Batt is false, matching ValueStr[4] in
					// SaveDataMeasure.
					if ((Settings.Default.SetInstrumentModelBasic == (int)MODEL.IM3590) && (Settings.Default.SetInstrumentNotUseIM3590Batt == false))
						dt.Add(chstr + " V [V]");
					break;
				case (int)Product.MODEL.DM7275:
					if (IsOcvCalibration())
						dt.Add(chstr + " Vraw [V]");                        // Vraw
					dt.Add(chstr + " V [V]");
					break;
				case (int)Product.MODEL.RM3545:
				case (int)Product.MODEL.RM3542:
					dt.Add(chstr + " R [Ω]");
					break;
				case (int)Product.MODEL.DMM3237:
					// DMM3237 gets a header of the channel name alone.
					dt.Add(chstr + "");
					break;
				case (int)Product.MODEL.BT3562:
				case (int)Product.MODEL.BT4560sp:
				case (int)Product.MODEL.BT6065:
				// Any model not listed above falls into this R/V layout.
				default:
					dt.Add(chstr + " R [Ω]");
					if (IsOcvCalibration())
						dt.Add(chstr + " Vraw [V]");                        // Vraw
					dt.Add(chstr + " V [V]");
					break;
                }
				// Four OCV statistic columns, plus a fifth per-interval column while logging, in
				// the order SaveDataMeasStats fills them.
				if (CommonFunc.IsOcvMeas())
				{
					dt.Add(chstr + " " + Resources.StrFileV1st + " [V]");       // 初期ＯＣＶ
					dt.Add(chstr + " dV [mV]");                                 // 初期ＯＣＶ差分
					dt.Add(chstr + " dV [mV/day]");								// ＯＣＶの変化
					dt.Add(chstr + " " + Resources.StrFileVChgImm + " [mV/hr]");// ＯＣＶの変化速度（瞬時）
					if (flagLoggingTotal)
					{
						dt.Add(chstr + " dV [mV/interval]");						// ＯＣＶの直近の変化
					}
				}
				// 判定出力の場合
				if (IsJudgeOut())
				{
					// Judgement column count per model equals loopmax in SaveDataJudgeOut, e.g. 2
					// for the default R/V layout.
					switch (Settings.Default.SetInstrumentModelBasic)
					{
					case (int)Product.MODEL.BT4560:
					case (int)Product.MODEL.XE505:
						titlestr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[0]);
						dt.Add(chstr + " " + titlestr + " " + judge_str);
						titlestr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[1]);
						dt.Add(chstr + " " + titlestr + " " + judge_str);
						dt.Add(chstr + " V " + judge_str);
						dt.Add(chstr + " T " + judge_str);
						break;
					case (int)Product.MODEL.IM3590:
					case (int)Product.MODEL.IM3536:
						titlestr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[0]);
						dt.Add(chstr + " " + titlestr + " " + judge_str);
						titlestr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[1]);
						dt.Add(chstr + " " + titlestr + " " + judge_str);
						titlestr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[2]);
						dt.Add(chstr + " " + titlestr + " " + judge_str);
						titlestr = meas_basic.instrument.ConvEnumParameter2Str(bMeasData.Para[3]);
						dt.Add(chstr + " " + titlestr + " " + judge_str);
						// 5項目にした場合
						if ((Settings.Default.SetInstrumentModelBasic == (int)MODEL.IM3590) && (Settings.Default.SetInstrumentNotUseIM3590Batt == false))
							dt.Add(chstr + " V " + judge_str);
						break;
					case (int)Product.MODEL.DM7275:
						dt.Add(chstr + " V " + judge_str);
						break;
					case (int)Product.MODEL.RM3545:
					case (int)Product.MODEL.RM3542:
						dt.Add(chstr + " R " + judge_str);
						break;
					case (int)Product.MODEL.DMM3237:
						dt.Add(chstr + " " + judge_str);
						break;
					case (int)Product.MODEL.BT3562:
					case (int)Product.MODEL.BT4560sp:
					case (int)Product.MODEL.BT6065:
					default:
						dt.Add(chstr + " R " + judge_str);
						dt.Add(chstr + " V " + judge_str);
						break;
					}
					// Four OCV judgement headers, matching the four FlagJudgeOcvFail cells.
					if (CommonFunc.IsOcvMeas())
					{
						dt.Add(chstr + " " + Resources.StrFileV1st + " " + judge_str);
						dt.Add(chstr + " dV " + judge_str);
						dt.Add(chstr + " " + Resources.StrFileVChgAvg + " " + judge_str);
						dt.Add(chstr + " " + Resources.StrFileVChgImm + " " + judge_str);
					}
				}
            }
        }
        //--------------------------------
        // 測定時間と経過時間をファイルに保存するヘッダ情報をセットする
        //--------------------------------
        private void SaveDataCommon(int count, DateTime dt_meas, TimeSpan dt_ep, List<string> dt)
        {
            // No.
            dt.Add(count.ToString());
            // 測定時間
            dt.Add(dt_meas.ValueToString());
            // 経過時間
            string strTime = (dt_ep.Days * 24 + dt_ep.Hours).ToString("0") + ":" +
                             dt_ep.Minutes.ToString("00") + ":" +
                             dt_ep.Seconds.ToString("00");
            // Hours include whole days, so the field does not wrap at 24; e.g. 1 day 2 h 3 min 4 s
            // gives "26:03:04".
            dt.Add(strTime);
        }
		//--------------------------------
		// 測定データをファイルに保存するヘッダ情報をセットする
		//--------------------------------
		private void SaveDataMeasure(int ch_index, List<string> dt)
        {
            // Cell order per model mirrors SaveDataColumn; list[ch_index] holds the per-channel
            // values, and which ValueStr indices are read depends on the model.
            switch (Settings.Default.SetInstrumentModelBasic)
            {
			case (int)Product.MODEL.BT4560:
            case (int)Product.MODEL.XE505:
				dt.Add(list[ch_index].ValueStr[0]);
				dt.Add(list[ch_index].ValueStr[1]);
					// The uncalibrated OCV value sits between the two parameter values and V,
					// where the Vraw header was placed.
					if (IsOcvCalibration())
						dt.Add(list[ch_index].OcvValueStrOriginal);
				dt.Add(list[ch_index].ValueStr[2]);
				dt.Add(list[ch_index].ValueStr[3]);
				break;
			case (int)Product.MODEL.IM3590:
			case (int)Product.MODEL.IM3536:
					dt.Add(list[ch_index].ValueStr[0]);
					dt.Add(list[ch_index].ValueStr[1]);
					dt.Add(list[ch_index].ValueStr[2]);
					dt.Add(list[ch_index].ValueStr[3]);
					if (IsOcvCalibration())
						dt.Add(list[ch_index].OcvValueStrOriginal);
					// ValueStr[4] is read only in the five-item IM3590 case.
					if ((Settings.Default.SetInstrumentModelBasic == (int)MODEL.IM3590) && (Settings.Default.SetInstrumentNotUseIM3590Batt == false))
						dt.Add(list[ch_index].ValueStr[4]);
					break;
			case (int)Product.MODEL.DM7275:
					if (IsOcvCalibration())
						dt.Add(list[ch_index].OcvValueStrOriginal);
					// DM7275 puts the uncalibrated value before the calibrated V, matching its
					// Vraw then V headers.
					dt.Add(list[ch_index].ValueStr[0]);
                break;
			case (int)Product.MODEL.RM3545:
			case (int)Product.MODEL.RM3542:
			// DMM3237 shares the single-value row with the resistance meters, filling its one
			// unnamed column.
			case (int)Product.MODEL.DMM3237:
				dt.Add(list[ch_index].ValueStr[0]);
                break;
			case (int)Product.MODEL.BT3562:
			case (int)Product.MODEL.BT4560sp:
			case (int)Product.MODEL.BT6065:
			default:
				dt.Add(list[ch_index].ValueStr[0]);
					if (IsOcvCalibration())
						dt.Add(list[ch_index].OcvValueStrOriginal);
                dt.Add(list[ch_index].ValueStr[1]);
                break;
            }
        }
        //--------------------------------
        // ＯＣＶ統計データをファイルに保存するヘッダ情報をセットする
        //--------------------------------
        private void SaveDataMeasStats(int count, int ch_index, BasicMeasData bmData, List<string> dt)
        {
            double val;
			// A failed parse leaves val at 0; that case is then covered by the IsMeasureError
			// check below, which writes "-----".
			Double.TryParse(bmData.Volt1stStr[ch_index], NumberStyles.Any, CultureInfo.InvariantCulture, out val);

            string valstr;
			if ((meas_basic.instrument.IsMeasureError(bmData.Volt1stStr[ch_index]) == true))
                valstr = "-----";
            else
                valstr = bmData.Volt1stStr[ch_index];
            // The initial OCV cell is always written, either as the stored text or as "-----".
            dt.Add(valstr);

			// ＣＣエラー　または　測定値エラー
            if ((count == 1) || (bmData.flagCcError == true) || (meas_basic.instrument.IsMeasureError(bmData.Volt1stStr[ch_index]) == true))
            {
                // On the first count, a CC error, or an invalid initial voltage, the statistic
                // cells stay empty: three, plus a fourth while logging, keeping the column count
                // equal to the header's.
                dt.Add("");
                dt.Add("");
                dt.Add("");
                if (this.flagLoggingTotal)
                    dt.Add("");
            }
            else
            {
				// ODC値とOCV値との差分（ｍＶ）
				double odcdv = (GetOcvValueFromList(ch_index) - val) * 1000;
                valstr = odcdv.ValueToString("F3");
                dt.Add(valstr);
				// 1日あたりのＯＣＶ変化量 = (最新のＯＣＶ値 - ＯＣＶ初期データ取得時） / (ＣＨ開始からの日数管理)
                TimeSpan tspan;
				// The day basis is logging time minus the channel start under total logging with
				// auto save, otherwise dt_ep; e.g. -0.5 mV over 0.5 days gives -1.000 mV/day.
				if (this.flagLoggingTotal && Settings.Default.SetBasicSaveAuto)
					tspan = bmData.dt_logging - list[ch_index].dt_start;
                else
					tspan = bmData.dt_ep;
				valstr = (odcdv / tspan.TotalDays).ValueToString("F3");
                dt.Add(valstr);

                // 瞬間的なＯＣＶの変化
                int pdcount = list[ch_index].pdList.Count;
				// The instantaneous rate needs two or more pdList entries: (last minus first
				// voltage) × 1000 over hours since the first entry's TimeLogging; e.g. 4.0000 to
				// 3.9990 V over 2 h gives -0.5000.
				if (this.flagLoggingTotal && pdcount >= 2)
				{
					TimeSpan tspan2 = bmData.dt_logging - list[ch_index].pdList[0].TimeLogging;
					valstr = ((list[ch_index].pdList[pdcount - 1].VoltData - list[ch_index].pdList[0].VoltData) * 1000 / tspan2.TotalHours).ValueToString("F4");
					dt.Add(valstr);
				}
				else
					dt.Add("-----");

                // ログ周期で変化した電圧変化量
                if (flagLoggingTotal && pdcount >= 1)
                {
                    // Voltage change since the previous log, in mV; without logging no cell is
                    // added, matching the conditional per-interval header.
                    valstr = ((list[ch_index].VoltDataNew - list[ch_index].VoltDataLast) * 1000).ValueToString("F3");
                    dt.Add(valstr);
                }
                else if (flagLoggingTotal)
                    dt.Add("-----");
            }
        }
        //--------------------------------
        // 判定データをファイルに保存するヘッダ情報をセットする
        //--------------------------------
        private void SaveDataJudgeOut(int ch_index, List<string> dt)
        {
            int loopmax;
			// A failed item gets "FAIL"; a passing item gets an empty cell.
			string judge_result = "FAIL";
            string resultstr;
			// loopmax is the number of measurement judgement cells and must equal the judgement
			// headers SaveDataColumn writes for the model.
			MODEL model = (MODEL)Settings.Default.SetInstrumentModelBasic;

            // 測定項目数を決める
            switch (model)
            {
			case MODEL.BT4560:
			case MODEL.XE505:
				loopmax = 4;
                break;
			case MODEL.IM3536:
				loopmax = 4;
                break;
			// IM3590 has 4 items when its battery item is disabled and 5 otherwise.
			case MODEL.IM3590:
				if (Settings.Default.SetInstrumentNotUseIM3590Batt)
					loopmax = 4;
				else
					loopmax = 5;
					break;
			case MODEL.DM7275:
				loopmax = 1;
                break;
			case MODEL.RM3545:
			case MODEL.RM3542:
			case MODEL.DMM3237:
				loopmax = 1;
                break;
			case MODEL.BT3562:
			case MODEL.BT4560sp:
			case MODEL.BT6065:
			default:
				loopmax = 2;
                break;
            }
			// Reads FlagJudgeFail entries 0 through loopmax-1 for the channel.
			for (int i = 0; i < loopmax; i++)
			{
				resultstr = list[ch_index].FlagJudgeFail[i] ? judge_result : "";
				dt.Add(resultstr);
			}

			// Four OCV judgement cells, one per OCV judgement header.
			if (CommonFunc.IsOcvMeas())
			{
				for (int i = 0; i < 4; i++)
				{
					resultstr = list[ch_index].FlagJudgeOcvFail[i] ? judge_result : "";
					dt.Add(resultstr);
				}
			}
        }

        #endregion

        #endregion

        #region <<外部トリガ入力>>
        //-----------------------
        // 外部トリガ入力を開始する
        //-----------------------
        public void ExtTrigCheckStart()
        {
            // Does nothing when the timer already runs, so repeated calls don't restart the
            // countdown. Otherwise it closes the trigger interface, refreshes its settings and
            // sets timer1cnt to 3. Ticks then go 3→2, 2→1, and on 1 the read is cleared.
            if (Settings.Default.SetExtTrigStart == true)
            {
                if (timer1.Enabled == true)
                    return;
                closeExtTrigInst();
				exttrig_inst.UpdateIFSettingsIF();
                timer1cnt = 3;
                timer1.Enabled = true;          // 開始
            }
            else
                timer1.Enabled = false;
        }
        //-----------------------
        // 外部トリガ入力を停止する
        //-----------------------
        public void ExtTrigCheckStop()
        {
            // Stops polling before closing so no tick uses the interface after it is closed.
            timer1.Enabled = false;
            closeExtTrigInst();
        }
        //-----------------------
        // トリガ入力がないかチェックする
        //-----------------------
        private void checkExtTrigIn(bool clearflg = false)
        {
            // While buttonLoggingStart is disabled, no trigger is reported and the startup
            // countdown does not advance.
            if (buttonLoggingStart.Enabled == false)
            {
                ExtTrigIn = false;
                return;
            }
            if (timer1cnt > 1)
            {
                timer1cnt--;
                return;
            }
            if (timer1cnt == 1)
            {
                timer1cnt = 0;
                clearflg = true;
            }
            if (exttrig_inst != null)
            {
                // An unopened interface is opened on each tick, and clearflg is set so the first
                // reading after connecting is ignored.
                if (exttrig_inst.IsOpen == false)            // 接続していない場合には接続ダイアログを表示する
                {
                    exttrig_inst.OpenInterface(true);        // ２回目からは簡易表示
                    clearflg = true;
                }
                if (exttrig_inst.IsOpen == true)
                {
                    // The reply is parsed as an integer; non-numeric text leaves ans at 0.
                    string query = ":FACT:IO:INP?";
                    exttrig_inst.SendQueryMsg(query, 200, true);

                    int ans = 0;
                    Int32.TryParse(exttrig_inst.ReceiveBuf, out ans);

                    // A cleared reading drops both the value and any pending trigger; otherwise
                    // bit 0 of the reply sets ExtTrigIn, which stays set until timer1_Tick or a
                    // clear resets it.
                    if (clearflg == true)
                    {
                        ans = 0;
                        ExtTrigIn = false;
                    }
                    // トリガ入力がある場合
                    if ((ans & 1) == 1)
                        ExtTrigIn = true;
                }
                else
                    ExtTrigIn = false;
            }
            else
                ExtTrigIn = false;
        }
        //-----------------------
        // 外部トリガ入力を所得
        //-----------------------
        private void timer1_Tick(object sender, EventArgs e)
        {
            // On a trigger the interface is closed before buttonLoggingStart_Click runs, and the
            // flag is reset. timer1 stays enabled, so later ticks reopen the interface unless the
            // start button is disabled.
            checkExtTrigIn();

            // トリガがOKの場合
            if (ExtTrigIn == true)
            {
                closeExtTrigInst();
                buttonLoggingStart_Click(sender, e);
                ExtTrigIn = false;
            }
        }
		//-----------------------
		// 外部トリガのインスツルをクローズします。
		//-----------------------
		private void closeExtTrigInst()
        {
            // Safe to call when no trigger instrument exists or it is already closed.
            if (exttrig_inst != null)
            {
                if (exttrig_inst.IsOpen == true)
                    exttrig_inst.CloseInterface();
            }
        }

        #endregion

        #region <<ログ実行フラグ、トグル設定>>
        //-----------------------
        // OCV校正周り
        //-----------------------
        public bool IsOcvCalibration()
        {
            // True only when the calibration setting is on, OCV measurement is active, logging is
            // running and CommonFunc.IsUseDM4Volt is false. It controls the Vraw header and the
            // OcvValueStrOriginal cell.
            bool flag = true;
            if (Settings.Default.SetBasicCalibration == false)
                flag = false;
            if (CommonFunc.IsOcvMeas() == false)
                flag = false;
            if (flagLoggingTotal == false)
                flag = false;
			if (CommonFunc.IsUseDM4Volt())
				flag = false;
			return flag;
        }
		#region 保存時の判定
		//-----------------------
		// Excelなら１、それ以外なら０
		//-----------------------
		public bool IsSaveExcel()
		{
			// True only for the Excel format setting; every other format counts as non-Excel.
			if (Settings.Default.SetBasicSaveFileFormat == (int)FILE_FORMAT.EXCEL)
				return true;
			else
				return false;
		}
		//-----------------------
		// CH毎に保存するか
		//-----------------------
		public bool IsSaveCsvPerCH()
		{
			// Any one of the folder-per-channel, save-per-channel or auto-save settings turns on
			// per-channel saving.
			bool flag = false;

			if (Settings.Default.SetBasicSaveFolderPerCH == true)
				flag = true;
			if (Settings.Default.SetBasicSavePerCH == true)
				flag = true;
			if (Settings.Default.SetBasicSaveAuto == true)
				flag = true;
			return flag;
		}
		#endregion
		//-----------------------
		// 判定結果の出力
		//-----------------------
		public bool IsJudgeOut()
        {
            // Judgement columns need both the judge-out setting and running logging, so files
            // written outside logging never carry them.
            bool flag = true;
			if (Settings.Default.SetBasicSaveFileJudgeOut == false)
				flag = false;
            if (flagLoggingTotal == false)
                flag = false;

			return flag;
        }
        #endregion

        #region <<ファイル、フォルダ名>>
        //-----------------------
        // ファイル名に使用できない文字⇒アンダーバー文字
        //-----------------------
        public string ConvInvalidFileNameChars2Underline(string filename)
        {
            // Null input returns null; each character from Path.GetInvalidFileNameChars becomes
            // '_', e.g. "A:B?" becomes "A_B_".
            string newFileName = filename;
            if (newFileName == null)
                return null;

            char[] invalidChars = Path.GetInvalidFileNameChars();
            foreach (char invalidChar in invalidChars)
            {
                newFileName = newFileName.Replace(invalidChar, '_');
            }
            return newFileName;
        }
        #endregion

        #region <<未接続の場合  ログを一時停止した際の処理>>
        //-----------------------
        // Stringで保存して止める
        //-----------------------
        private void LogginPauseStoring()
        {
            // One buffer is reused for each per-channel collection; every loop overwrites all
            // DEF_NUM_CH entries before AddRange, so no values carry over between collections.
            string[] str = new string[DEF_NUM_CH];

            // Parameter保存
            StringCollection param = new StringCollection();
            // The five parameters are stored as integer text; the initializer's five entries must
            // equal DEF_NUM_PARA.
            string[] paramstr = new string[DEF_NUM_PARA] {
					((int)bMeasData.Para[0]).ToString(),
					((int)bMeasData.Para[1]).ToString(),
					((int)bMeasData.Para[2]).ToString(),
					((int)bMeasData.Para[3]).ToString(),
					((int)bMeasData.Para[4]).ToString()
				};
            param.AddRange(paramstr);
            Settings.Default.LoggingPara = param;


            // 初期ＯＣＶ有りフラグ
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                str[ch] = bMeasData.FlagV1stExist[ch] ? "1" : "0";
            StringCollection flagV1stExistCh = new StringCollection();
            flagV1stExistCh.AddRange(str);
            Settings.Default.LoggingV1stExistCh = flagV1stExistCh;

            // MeasData.Volt1stStr
            StringCollection vStringCh = new StringCollection();
            // Initial OCV strings are stored unchanged, so an error marker text survives a pause.
            vStringCh.AddRange(bMeasData.Volt1stStr);
            Settings.Default.LoggingVolt1stCh = vStringCh;

            // LoggingFlag
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                str[ch] = bMeasData.FlagLogging[ch] ? "1" : "0";
            StringCollection flagCh = new StringCollection();
            flagCh.AddRange(str);
            Settings.Default.LoggingFlagCh = flagCh;

            // bMeasData.LoggingCount は string として保存
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                str[ch] = bMeasData.LoggingCount[ch].ToString();
            StringCollection countCh = new StringCollection();
            countCh.AddRange(str);
            Settings.Default.LoggingCountCh = countCh;

            // LoggingStartTimeCh は DateTimeで保存
            StringCollection startCh = new StringCollection();
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                str[ch] = list[ch].dt_start.ValueToString();
            startCh.AddRange(str);
            Settings.Default.LoggingStartTimeCh = startCh;

            // Settingファイルをセーブする
            Settings.Default.Save();
        }
        //-----------------------
        // Stringで保存したデータを読み出して復帰する
        //-----------------------
        private void LogginPauseLoading()
        {
            // 保存時にStringで保存したデータをint,boolやDateTimeに変換して保存する

            // 測定項目
            int[] intstr = new int[DEF_NUM_PARA];
            // Each index must exist in the stored collection, or the StringCollection indexer
            // throws; an unparsable entry becomes 0 and is cast to PARAMETER.
            StringCollection sc = Settings.Default.LoggingPara;
            for (int i = 0; i < DEF_NUM_PARA; i++)
            {
                Int32.TryParse(sc[i], out intstr[i]);
                bMeasData.Para[i] = (PARAMETER)intstr[i];
            }

            // 保存時にboolで保存したデータをboolに変換して保存する
            // 初期ＯＣＶ有りフラグ
            StringCollection flagV1stExistCh = Settings.Default.LoggingV1stExistCh;
            // Any stored value other than "1" restores as false.
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                bMeasData.FlagV1stExist[ch] = (flagV1stExistCh[ch] == "1" ? true : false);
            // MeasData.Volt1stStr文字列
            // CopyTo needs Volt1stStr to be at least as long as the stored collection.
            Settings.Default.LoggingVolt1stCh.CopyTo(bMeasData.Volt1stStr, 0);

            // LoggingFlagだけbool
            StringCollection flagCh = Settings.Default.LoggingFlagCh;
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                bMeasData.FlagLogging[ch] = (flagCh[ch] == "1" ? true : false);

            // bMeasData.LoggingCount はintに変換
            StringCollection countCh = Settings.Default.LoggingCountCh;
            // An unparsable count restores as 0.
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
                Int32.TryParse(countCh[ch], out bMeasData.LoggingCount[ch]);

            // LoggingStartTimeCh はDateTimeに変換
            StringCollection startCh = Settings.Default.LoggingStartTimeCh;
            DateTime dt = new DateTime();
            for (int ch = 0; ch < DEF_NUM_CH; ch++)
            {
                // On a failed parse, dt becomes DateTime.MinValue and is assigned to the channel
                // anyway.
                DateTime.TryParseExact(startCh[ch], "yyyy/MM/dd HH:mm:ss", CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
                list[ch].dt_start = dt;
            }
        }
        #endregion

        #region <<ビジブル変更処理>>
        //-----------------------
        //  Visibleイベント
        //  表示されたら、外部トリガチェックを開始する
        //  非表示なら、外部トリガチェックを停止する
        //-----------------------
        private void Form_Basic_Visible(object sender, EventArgs e)
        {
            // Polling runs only while the form is shown; hiding it also closes the trigger
            // interface.
            if (this.Visible == true)
            {
                ExtTrigCheckStart();
            }
            else
            {
                ExtTrigCheckStop();
            }
        }
        #endregion

        //-----------------------
        // 使用中のリソースをすべてクリーンアップする
        //-----------------------
        protected override void Dispose(bool disposing)
        {
            // Disposes designer components only on an explicit dispose, then lets the base form
            // release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }
}
