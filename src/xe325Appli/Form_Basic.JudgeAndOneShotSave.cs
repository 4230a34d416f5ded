using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

using Measure;
using StringExtensions;

namespace xe325Appli
{
	public partial class Form_Basic : Form_Master
	{
		/// <summary>
		/// Shows the open error with the path, optionally sets and saves the logging pause flag,
		/// then closes meas_basic and calls MeasLoggingEnd; this variant has no message-only exit.
		/// </summary>
		void ErrorCsvFileOpen(bool flagPause, string filePath)
		{
			MessageBox.Show(Properties.Resources.MsgCsvFileOpenError + Environment.NewLine + filePath, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			// Saving at once persists the pause flag in the settings before logging is torn down
			// below.
			if (flagPause) {
				Properties.Settings.Default.FlagLoggingPause = true;
				Properties.Settings.Default.Save();
			}

            meas_basic.Close();
			MeasLoggingEnd();
		}

		void ErrorFileLocked(bool flagPause, bool flagMsgOnly, string filePath)
		{
			MessageBox.Show(String.Format(Properties.Resources.MsgFileLockedError, filePath), Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			if (flagPause) {
				Properties.Settings.Default.FlagLoggingPause = true;
				Properties.Settings.Default.Save();
			}

			// With flagMsgOnly the caller keeps logging running; CsvSave1shot uses this for a
			// locked or read-only file and skips only that one write.
			if (flagMsgOnly) {
				return;
			}

            meas_basic.Close();
			MeasLoggingEnd();
		}

		void ErrorFileReadOnly(bool flagPause, bool flagMsgOnly, string filePath)
		{
			MessageBox.Show(String.Format(Properties.Resources.MsgFileReadOnlyError, filePath), Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			if (flagPause) {
				Properties.Settings.Default.FlagLoggingPause = true;
				Properties.Settings.Default.Save();
			}

			if (flagMsgOnly) {
				return;
			}

            meas_basic.Close();
			MeasLoggingEnd();
		}

		/// <summary>
		/// The message names Excel or CSV according to IsSaveExcel; with flagMsgOnly true, as after
		/// a failed CsvWriter close, logging continues.
		/// </summary>
		void ErrorFileWrite(bool flagMsgOnly = false)
		{
			string str;
			if (IsSaveExcel()) {
				str = String.Format(Properties.Resources.MsgFileWriteError, "Excel");
			} else {
				str = String.Format(Properties.Resources.MsgFileWriteError, "CSV");
			}
			MessageBox.Show(str, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);

			if (flagMsgOnly) {
				return;
			}

            meas_basic.Close();
			MeasLoggingEnd();
		}

		/// <summary>
		/// 判定エラー
		/// </summary>
		/// <returns>true:判定エラー</returns>
		/// <param name="param">パラメータ</param>
		/// <param name="mdata">測定値</param>
		bool IsCompError(int param, double mdata)
		{
			// flagRet starts false and is only ever set to true, so a reading fails when it is
			// above an enabled upper limit or below an enabled lower limit; a value equal to a
			// limit passes.
			bool flagRet = false;
			double dataComp;

			// The model is stored in settings as an int and cast here; it may be replaced below
			// for the voltage output.
			Product.MODEL model = (Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic;

			// 電圧のパラメータ
			int paramVolt;
			// The voltage output has a different index on each model; models without an entry
			// here, such as BT3562, RM3545 and RM3542, use CsvDataOption.VOLT.
			switch (model) {
				case Product.MODEL.BT4560:
				case Product.MODEL.XE505:
					paramVolt = (int)AnalyzerOutput.f_3;
					break;
				case Product.MODEL.IM3590:
				case Product.MODEL.IM3536:
					paramVolt = (int)AnalyzerOutput.VOLT;
					break;
				case Product.MODEL.DM7275:
				case Product.MODEL.DMM3237:
					paramVolt = (int)AnalyzerOutput.f_1;
					break;
				default:
					paramVolt = (int)CsvDataOption.VOLT;
					break;
			}

			// When CommonFunc.IsUseDM4Volt is true, the voltage reading is judged against the
			// DM7275 voltage limits instead of the selected model's; other outputs keep the
			// selected model.
			if ((param == paramVolt)) {
				//	15/06/24 測定機能が交流抵抗で、IM3590使用が選択されていた場合は、DM7275の判定設定を行う
				if (CommonFunc.IsUseDM4Volt()) {
					model = Product.MODEL.DM7275;
				}
			}

			switch (model) {
				case(Product.MODEL.BT4560):
				case Product.MODEL.XE505:

					// BT4560 and XE505 share the BT4560 limit settings. Any output not listed
					// falls through to the f_1 limits, and f_4 uses the temperature limits.
					switch ((AnalyzerOutput)param) {
						case AnalyzerOutput.f_1:
						default:
							// Limits are stored as strings and parsed with the invariant culture,
							// so a decimal point is expected; if parsing fails, TryParse leaves
							// dataComp at 0 and an enabled check compares against 0.
							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560P1Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560P1UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560P1Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560P1LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_2:
							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560P2Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560P2UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560P2Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560P2LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_3:
							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560P3Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560P3UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560P3Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560P3LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_4:
							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560TempUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560TempUpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompBT4560TempLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompBT4560TempLowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
					}
					break;

				case(Product.MODEL.IM3590):

					// Unlisted outputs again use the P1 limits; IM3590 also has a VOLT case with
					// its own limit pair.
					switch ((AnalyzerOutput)param) {
						case AnalyzerOutput.f_1:
						default:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P1Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P1UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P1Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P1LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_2:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P2Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P2UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P2Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P2LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_3:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P3Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P3UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P3Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P3LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_4:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P4Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P4UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590P4Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590P4LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.VOLT:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590VoltUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590VoltUpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3590VoltLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3590VoltLowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
					}
					break;

				case(Product.MODEL.IM3536):

					// IM3536 has limits for f_1 to f_4 only, so any other output, VOLT included,
					// is judged against P1.
					switch ((AnalyzerOutput)param) {
						case AnalyzerOutput.f_1:
						default:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P1Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P1UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P1Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P1LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_2:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P2Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P2UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P2Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P2LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_3:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P3Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P3UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P3Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P3LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
						case AnalyzerOutput.f_4:
							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P4Upper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P4UpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompIM3536P4Lower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							if ((Properties.Settings.Default.SetBasicCompIM3536P4LowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
					}
					break;

				// DM7275 has one voltage limit pair that is used for every param, including
				// readings redirected here by IsUseDM4Volt.
				case(Product.MODEL.DM7275):

					double.TryParse(Properties.Settings.Default.SetBasicCompDM7275VoltUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompDM7275VoltUpperChk == true) && (mdata > dataComp)) {
						flagRet = true;
					}

					double.TryParse(Properties.Settings.Default.SetBasicCompDM7275VoltLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompDM7275VoltLowerChk == true) && (mdata < dataComp)) {
						flagRet = true;
					}
					break;

				// BT3562 and every model not named in this switch are judged here, with param read
				// as a CsvDataOption; RESI and any unknown option use the resistance limits.
				case(Product.MODEL.BT3562):
				default:

					switch ((CsvDataOption)param) {
						case CsvDataOption.RESI:
						default:
							double.TryParse(Properties.Settings.Default.SetBasicCompBT3562ResiUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
							// Only the resistance limits are multiplied by 0.001 before comparing,
							// so a stored upper limit of 25 is compared as 0.025; the voltage
							// limits below are used as stored.
							dataComp *= 0.001;

                            if ((Properties.Settings.Default.SetBasicCompBT3562ResiUpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}
							double.TryParse(Properties.Settings.Default.SetBasicCompBT3562ResiLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
                            dataComp *= 0.001;

                            if ((Properties.Settings.Default.SetBasicCompBT3562ResiLowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}

							break;
						case CsvDataOption.VOLT:
							double.TryParse(Properties.Settings.Default.SetBasicCompBT3562VoltUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);

							if ((Properties.Settings.Default.SetBasicCompBT3562VoltUpperChk == true) && (mdata > dataComp)) {
								flagRet = true;
							}

							double.TryParse(Properties.Settings.Default.SetBasicCompBT3562VoltLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);

							if ((Properties.Settings.Default.SetBasicCompBT3562VoltLowerChk == true) && (mdata < dataComp)) {
								flagRet = true;
							}
							break;
					}
					break;

				// RM3545, RM3542 and DMM3237 each have one limit pair that is applied whatever
				// param is.
				case(Product.MODEL.RM3545):

					double.TryParse(Properties.Settings.Default.SetBasicCompRM3545ResiUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompRM3545ResiUpperChk == true) && (mdata > dataComp)) {
						flagRet = true;
					}

					double.TryParse(Properties.Settings.Default.SetBasicCompRM3545ResiLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompRM3545ResiLowerChk == true) && (mdata < dataComp)) {
						flagRet = true;
					}
					break;

				case(Product.MODEL.RM3542):

					double.TryParse(Properties.Settings.Default.SetBasicCompRM3542ResiUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompRM3542ResiUpperChk == true) && (mdata > dataComp)) {
						flagRet = true;
					}

					double.TryParse(Properties.Settings.Default.SetBasicCompRM3542ResiLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompRM3542ResiLowerChk == true) && (mdata < dataComp)) {
						flagRet = true;
					}
					break;

				case(Product.MODEL.DMM3237):

					double.TryParse(Properties.Settings.Default.SetBasicCompDMM3237FuncUpper, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompDMM3237FuncUpperChk == true) && (mdata > dataComp)) {
						flagRet = true;
					}

					double.TryParse(Properties.Settings.Default.SetBasicCompDMM3237FuncLower, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out dataComp);
					if ((Properties.Settings.Default.SetBasicCompDMM3237FuncLowerChk == true) && (mdata < dataComp)) {
						flagRet = true;
					}
					break;

			}
			return (flagRet);
		}

		/// <summary>
		/// OCVチャネルの判定閾値エラー
		/// </summary>
		/// <returns>true:判定エラー</returns>
		/// <param name="threshold">オプション</param>
		/// <param name="mdata">測定値[V]</param>
		bool IsThresholdError(OCV_THRESHOLD threshold, double mdata)
		{
			// Only the magnitude is judged: a reading of -0.012 becomes 0.012, so with an enabled
			// limit of 0.01 it is an error.
			bool flagRet = false;
			double value;

			// 負値は絶対値にする
			if (mdata < 0) {
				mdata *= -1;
			}

			// Each option has its own enable flag and limit. The test is strictly greater-than, so
			// a value equal to the limit passes, and an unlisted option returns false. An
			// unparsable limit reads as 0, which makes any nonzero value an error when the check
			// is enabled.
			switch (threshold) {
				case OCV_THRESHOLD.DV:
					double.TryParse(Properties.Settings.Default.SetBasicOcvDvValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value);
					if ((Properties.Settings.Default.SetBasicOcvDv == true) && (mdata > value)) {
						flagRet = true;
					}
					break;

				case OCV_THRESHOLD.DV_DAY:
					double.TryParse(Properties.Settings.Default.SetBasicOcvDvDayValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value);
					if ((Properties.Settings.Default.SetBasicOcvDvDay == true) && (mdata > value)) {
						flagRet = true;
					}
					break;

				case OCV_THRESHOLD.DV_HOUR:
					double.TryParse(Properties.Settings.Default.SetBasicOcvDvHourValue, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out value);
					if ((Properties.Settings.Default.SetBasicOcvDvHour == true) && (mdata > value)) {
						flagRet = true;
					}
					break;
			}
			return (flagRet);
		}

		/// <summary>
		/// CSVファイル保存
		/// </summary>
		void CsvSave1shot(string fn)
		{
			// flagHeaderHave marks an existing log that passed every check. flagV1stCsvHave marks
			// that its first data row held OCV voltages, and flagOcvStartSave that a start row was
			// written to a new log. Together they choose each channel's OCV cells below.
			bool flagHeaderHave = false;
			bool flagV1stCsvHave = false;
			bool flagOcvStartSave = false;
			decimal ch_start, ch_end;
			// Channel numbers are 1-based and inclusive, and a failed parse leaves 0; the loops
			// turn them into 0-based indexes, so start 1 and end 4 cover list[0] to list[3].
			decimal.TryParse(Properties.Settings.Default.SetBasicStartCH, out ch_start);
			decimal.TryParse(Properties.Settings.Default.SetBasicEndCH, out ch_end);

			// ファイルが存在したら
			if (File.Exists(fn)) {
				CsvReader csr = new CsvReader();
				StatCode stc = new StatCode();

				// ファイルがロックされていた場合、アクセスしない
				if (csr.IsFileLocked(fn) == true) {
					// Locked and read-only files are reported in message-only mode, so nothing is
					// written, but logging is neither paused nor ended.
					ErrorFileLocked(false, true, fn);
					return;
				}

				// ファイルがリードオンリーだったら
				if (csr.IsFileReadOnly(fn) == true) {
					ErrorFileReadOnly(false, true, fn);
					return;
				}

				// 1行目のコードの確認
				long offset = 1;
				string line = csr.ReadLineRandom(fn, null, offset);
				string code = stc.GetStatCode();
				if (line != code) {
					MessageBox.Show(Properties.Resources.MsgCsvCodeError, Properties.Resources.StrAppName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}

				// Line 1 equals the current code, so the current settings' code values give the field
				// separator (index 2), the decimal separator (index 1) and the channel range used below.
				int[] value = stc.GetStatCodes();

				// 最初のデータ行を取得
				line = csr.ReadLineFirstData(fn, null);
				char splitChar;
				// The field separator comes from the code: DAIKAKKO selects a comma and every
				// other value a semicolon.
				if (value[(int)StatCode.STAT_CODE.SEPARATE] == (int)CsvDataSep.DAIKAKKO) {
					splitChar = ',';
				} else {
					splitChar = ';';
				}
				String[] str = line.Split(splitChar);

				// カンマ区切りならピリオドに置き換える
				if (value[(int)StatCode.STAT_CODE.DECIMAL] == (int)CsvDigitSep.COMMA) {
					// With a decimal comma, fields are rewritten with periods so the
					// invariant-culture parses later can read them; for example 3,951 becomes
					// 3.951.
					for (int i = 0; i < str.Length; i++) {
						if (str[i] != null) {
							str[i] = str[i].Replace(",", ".");
						}
					}
				}

				// Column 1 of the first data row holds the log start time, from which later rows
				// compute elapsed time and dV per day; ParseExact throws if the text is not in
				// exactly this format.
				bMeasData.dt_startCsv = DateTime.ParseExact(str[1], "yyyy/MM/dd HH:mm:ss", System.Globalization.DateTimeFormatInfo.InvariantInfo, System.Globalization.DateTimeStyles.None);

				// OCVチャネルの測定結果が保存されているか確認する
				if (CommonFunc.IsOcvMeas()) {
					// Data columns start after three fixed columns. offsetColumnCount is the
					// number of measurement columns per channel for the model, as in the column
					// titles, so column 3 + count is channel 1's OCV voltage. For example,
					// 3 + 4 = 7 on IM3536.
					int offsetColumn = 3;
					// 2 is kept for BT3562 and any unlisted model; each count must equal the
					// number of values the row loop below writes per channel for that model.
					int offsetColumnCount = 2;
					if ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == (Product.MODEL.BT3562)) {
						offsetColumnCount = 2;
					}
					else if ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == (Product.MODEL.IM3536)) {
						offsetColumnCount = 4;
					}
					else if ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == (Product.MODEL.IM3590)) {
						offsetColumnCount = (Properties.Settings.Default.SetInstrumentNotUseIM3590Batt == false) ? 5 : 4;
					}
					else if ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.BT4560 ||
					         (Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.XE505) {
						offsetColumnCount = 4;
					}
					else if ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == (Product.MODEL.DM7275)) {
						offsetColumnCount = 1;
					}
					else if ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.RM3545 ||
					         (Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.RM3542 ||
					         (Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.DMM3237) {
						offsetColumnCount = 1;
					}

					// An empty OCV cell for the first channel means the log holds no OCV voltages,
					// so Volt1stCsvStr is left as it was and flagV1stCsvHave stays false.
					if (str[offsetColumn + offsetColumnCount] != "") {
						int n = value[(int)StatCode.STAT_CODE.START_CH];

						// Channels run from START_CH to END_CH as given by the code; i is the
						// 0-based channel index, later used for list as well.
						for (int i = n - 1; i < value[(int)StatCode.STAT_CODE.END_CH]; i++) {
							// Each channel takes offsetColumnCount measurement columns followed by
							// CsvDefaultColumnCount more. With a count of 2, the third channel in
							// the range reads column 5 + 2 × (CsvDefaultColumnCount + 2).
							int index = (offsetColumn + offsetColumnCount) + (CsvDefaultColumnCount + offsetColumnCount) * (i - (n - 1));
							bMeasData.Volt1stCsvStr[i] = str[index];
						}
						flagV1stCsvHave = true;
					}
				}
				// Reached only when every check passed, so the header blocks are not written a
				// second time.
				flagHeaderHave = true;
			}
            // Rows for both new and existing logs go through this writer.
            CsvWriter csw = new CsvWriter(fn, true);
            List<string> astr_datas = new List<string>();

            // ヘッダーを書き込む（ファイルが空なら）
            if (flagHeaderHave == false) {
				// For a new log the header, the info block for the channel range and the column
				// titles are written in this order before any data row.
				csw.OutputHeader();
			}
            // CSVデータの格納
			if (flagHeaderHave == false) {
                CsvOutputInfo(csw, ch_start, ch_end);
			}

			// 見出し項目を書き込む（ファイルが空なら）
			if (flagHeaderHave == false) {
                CsvOutputColumn(csw, ch_start, ch_end);
			}

			// OCVチャネル1st結果をファイルに書き込む（ヘッダーがなく、OCVの計測で、一度もログ保存してなく、OCVチャネルの測定結果がPCに保存されていたら）
			if (flagHeaderHave == false) {
				// 新規ログ作成
				bMeasData.dt_startCsv = bMeasData.dt_logging;

				// A start row is added only for OCV measurement, and only when a first OCV result
				// exists and was taken at a different time from this reading. Its time becomes the
				// log start, so elapsed time for the rows after it counts from it. Otherwise the
				// log starts at this reading.
				if ((CommonFunc.IsOcvMeas()) && (bMeasData.dt_start != bMeasData.dt_logging) && (flagV1stExist == true)) {
					// OCVチャネルのCSV書き込み用の開始時間
					bMeasData.dt_startCsv = bMeasData.dt_start;

					// OCVチャネルの開始時経過時間を設定
					bMeasData.dt_ep = new TimeSpan(0, 0, 0);

					// 共通項目の保存
					astr_datas.Clear();
                    // The start row is built with the MEAS_OCV history value, dt_start and zero
                    // elapsed time.
                    SaveDataCommon((int)DeltaMeasureHistory.MEAS_OCV, bMeasData.dt_start, bMeasData.dt_ep, astr_datas);

					// OCVチャネルの各種データの保存
					for (int i = (int)(ch_start - decimal.One); i < (int)ch_end; i++) {

						// 空欄：回数以外
						switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic) {
						// Measurement cells are left blank so the voltage lands in the same column
						// as in data rows; the number of blanks per model matches the values the
						// row loop writes.
						case Product.MODEL.BT3562:
						default:
							astr_datas.Add(""); // 測定機能1
							astr_datas.Add(""); // 測定機能2
							break;
						case Product.MODEL.BT4560:
						case Product.MODEL.XE505:
							astr_datas.Add(""); // 測定機能1
							astr_datas.Add(""); // 測定機能1_3項目目
							astr_datas.Add(""); // 測定機能2
							astr_datas.Add(""); // 測定機能2_3項目目
							break;
						case Product.MODEL.IM3590:
						case Product.MODEL.IM3536:
							astr_datas.Add(""); // 測定機能1
							astr_datas.Add(""); // 測定機能1_3項目目
							astr_datas.Add(""); // 測定機能2
							astr_datas.Add(""); // 測定機能2_3項目目
							// The battery voltage column is there only when the data row below has it.
							if (((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.IM3590)
							    && (Properties.Settings.Default.SetInstrumentNotUseIM3590Batt == false)) {
								astr_datas.Add(""); // バッテリ電圧
							}
							break;
						case (Product.MODEL.DM7275):
							astr_datas.Add(""); // 測定機能1
							break;
						case (Product.MODEL.RM3545):
						case (Product.MODEL.RM3542):
						case (Product.MODEL.DMM3237):
							astr_datas.Add(""); // 測定機能1
							break;
						}

						// 電圧値
						string valstr;
						// A first result that the instrument reports as a measurement error is
						// written as -----, the text the existing-log path below checks for.
						if (meas_basic.instrument.IsMeasureError(bMeasData.Volt1stStr[i])) {
							valstr = "-----";
						}
						else {
							valstr = bMeasData.Volt1stStr[i];
						}
						astr_datas.Add(valstr); // 電圧値
						// Difference, per-day and judgement cells stay blank, since later rows
						// read this voltage back as the first value.
						astr_datas.Add(""); // 差分値
						astr_datas.Add(""); // 差分DAY
						astr_datas.Add(""); // 判定
					}
                    csw.WriteLine(astr_datas);

					// Marks the start row as written so the data row's OCV cells are built with
					// MEAS_BOTH.
					flagOcvStartSave = true;
				}
			}
			// 経過時間は新規ログ作成時は"0"
			bMeasData.dt_ep = bMeasData.dt_logging - bMeasData.dt_startCsv;

			// 共通項目の保存
			astr_datas.Clear();
            // The elapsed time computed just above is zero for a new log without a start row and
            // the time since the first OCV result when one was written. For an existing log it is
            // the time since its first data row.
            SaveDataCommon((int)DeltaMeasureHistory.MEAS_NORMAL, bMeasData.dt_logging, bMeasData.dt_ep, astr_datas);

			// ターゲットの各種データの保存
			for (int i = (int)(ch_start - decimal.One); i < (int)ch_end; i++) {
				// 測定値
				switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic) {
				// Each model writes as many values as offsetColumnCount assumes when a log is read
				// back; IM3590 adds a fifth value only when the battery voltage is in use.
				case Product.MODEL.BT3562:
				default:
					astr_datas.Add(list[i].ValueStr[0]);	// 出力1
					astr_datas.Add(list[i].ValueStr[1]);	// 出力2
					break;
				case Product.MODEL.BT4560:
				case Product.MODEL.XE505:
					astr_datas.Add(list[i].ValueStr[0]);	// 出力1
					astr_datas.Add(list[i].ValueStr[1]);	// 出力2
					astr_datas.Add(list[i].ValueStr[2]);	// 出力3
					astr_datas.Add(list[i].ValueStr[3]);	// 温度
					break;
				case Product.MODEL.IM3590:
				case Product.MODEL.IM3536:
					astr_datas.Add(list[i].ValueStr[0]);	// 出力1
					astr_datas.Add(list[i].ValueStr[1]);	// 出力2
					astr_datas.Add(list[i].ValueStr[2]);	// 出力3
					astr_datas.Add(list[i].ValueStr[3]);	// 出力4
					if (((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic == Product.MODEL.IM3590) 
					    && (Properties.Settings.Default.SetInstrumentNotUseIM3590Batt == false)) {	// 温度/バッテリ電圧(IM3590選択でバッテリ電圧使用したとき)
						astr_datas.Add(list[i].ValueStr[4]);
					}
					break;
				case (Product.MODEL.DM7275):
					astr_datas.Add(list[i].ValueStr[0]);	// 出力1
					break;
				case (Product.MODEL.RM3545):
				case (Product.MODEL.RM3542):
				case (Product.MODEL.DMM3237):
					astr_datas.Add(list[i].ValueStr[0]);	// 出力1
					break;
				}
                // OCVチャネルの各種データの保存
                if (CommonFunc.IsOcvMeas()) {
					// ヘッダーがない場合（新規ログ作成）
					if (flagHeaderHave == false) {
						// OCVチャネルの計測をしていたら
						if (flagV1stExist == true) {
							// OCVチャネル1st結果を書き込んでいない場合
							if (flagOcvStartSave == false) {
								SaveDataMeasStats((int)DeltaMeasureHistory.MEAS_NORMAL, i, bMeasData, astr_datas);
							// OCVチャネル1st結果を書き込んだ場合
							} else {
								SaveDataMeasStats((int)DeltaMeasureHistory.MEAS_BOTH, i, bMeasData, astr_datas);
							}
						// OCVチャネルの計測をしていない場合
						}else {
                            // Without a first OCV result the four OCV cells are still written as
                            // blanks, so later channels stay in their columns.
                            astr_datas.Add(""); // 電圧値
                            astr_datas.Add(""); // 差分値
                            astr_datas.Add(""); // 差分DAY
                            astr_datas.Add(""); // 判定
                        }
					// ヘッダーがあり、OCVチャネルの1st結果がCSVファイル保存されていた場合
					} else if (flagV1stCsvHave == true) {
						// OCVチャネルは測定OFFの場合などはCSVログと同じ項目で出力するため、CSVログの"-----"はそのまま出力
						if (meas_basic.instrument.IsMeasureError(bMeasData.Volt1stCsvStr[i]) == true || bMeasData.Volt1stCsvStr[i] == "-----") {
							// A first value that is an error or ----- in the log is carried over
							// as -----, with no difference or judgement.
							astr_datas.Add("-----");	// 電圧値
							astr_datas.Add("");			// 差分値
							astr_datas.Add("");			// DAY
							astr_datas.Add("");			// 判定
						}
						// OCVチャネルを計測している場合
						else {
							// The first voltage text read from the log is written again unchanged,
							// so every appended row repeats it.
							string valstr = bMeasData.Volt1stCsvStr[i];
							double valueV1stCsv;
							// CSVファイルから取得しているため、InvariantCultureを使って返還
							double.TryParse(valstr, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out valueV1stCsv);

							astr_datas.Add(valstr);  // 電圧値
                            // dV is the current OCV reading from GetOcvValueFromList minus the
                            // logged first value, times 1000; with 3.9512 now and 3.9500 first it
                            // is about 1.2, written with three decimals.
                            double dv = (GetOcvValueFromList(i) - valueV1stCsv) * 1000; // 差分値

							valstr = dv.ValueToString("F3");
							astr_datas.Add(valstr);  // 差分値

							// The per-day rate divides dV by the days since the log start; 1.2
							// over 12 hours, which is 0.5 days, gives 2.4.
							valstr = (dv / (bMeasData.dt_logging - bMeasData.dt_startCsv).TotalDays).ValueToString("F3");
							astr_datas.Add(valstr);  // dV1日

							// Rows appended to an existing log get no judgement.
							astr_datas.Add("-----");  // 判定
						}
					// ヘッダーがあり、OCVチャネルの1st結果がない場合
					} else {
                        // An existing log without first OCV values gets blank OCV cells for each
                        // channel.
                        astr_datas.Add(""); // 電圧値
                        astr_datas.Add(""); // 差分値
                        astr_datas.Add(""); // 差分DAY
                        astr_datas.Add(""); // 判定
                    }
				}
			}
            // 測定データ行の書き込み
            csw.WriteLine(astr_datas);
			// The rows reach the file when it is closed, so a failed close is reported.
			if (csw.Close() == false) {
				// A failed close is reported in message-only mode, so logging keeps running.
				ErrorFileWrite(true);
			}
		}
	}
}
