/*
 * Base class for output targets that writes a common header through two virtual WriteLine
 * overloads. The base versions return false, so CommonOutputHeader can only succeed in a subclass
 * that overrides both. The header is built one row at a time in a single reused list: status code,
 * app name and version, a separator, the measurement kind, the date, and a device column heading.
 * After that come the scanner row, one row per occupied scanner slot, the instrument row for the
 * configured model, an optional DM7275 row and a blank line. The first write that fails stops the
 * method with false, and the rows already written stay in the output.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using StringExtensions;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// 出力先の共通クラス
    /// </summary>
    public class CommonWriterReader
    {

        /// <summary>
        /// These base versions write nothing and report failure; ExcelWriterReader overrides both.
        /// </summary>
        public virtual bool WriteLine(List<string> data)
        {
            //オーバーロード
            return false;
        }

        public virtual bool WriteLine(string data)
        {
            //オーバーロード
            return false;
        }

        /// <summary>
        /// ヘッダ部分の出力
        /// </summary>
        /// <returns></returns>
        public bool CommonOutputHeader()
        {
            // The list is reused for every row and cleared after each write, so a missed Clear
            // would merge two rows into one.
            List<string> row = new List<string>();

            //StatCodeの書き出し
            StatCode statCodeCls = new StatCode();
            // The status code goes out as a single-string row before anything else.
            if (false == WriteLine(statCodeCls.GetStatCode()))
            {
                return false;
            }

            row.Add(Resources.StrAppName);
            // The version cell takes the form "Ver." plus ProductVersion, for example
            // "Ver.1.2.0.0".
            row.Add("Ver." + Application.ProductVersion);

			if (false == WriteLine(row))
			{
				return false;
			}

            row.Clear();
            if (false == WriteLine("'---------------------------------------"))
            {
                return false;
            }

            // Any FormStartName other than Form_Cole, including Form_Mode, takes the basic branch,
            // which writes logging or single based on FlagLoggingTotal.
            row.Add(Resources.MenuStripMeas + ":");

            switch (Properties.Settings.Default.FormStartName)
            {
                case "Form_Basic":
                default:
                    //ロギングか単発かを出力
                    if (Properties.Settings.Default.FlagLoggingTotal)
                    {
                        row.Add(Resources.StrFileLogging);
                    }
                    else
                    {
                        row.Add(Resources.StrFileSingle);
                    }
                    break;
                case "Form_Cole":
                    row.Add(Resources.MenuStripCole);
                    break;

            }

            if (false == WriteLine(row))
            {
                return false;
            }

            row.Clear();
            row.Add(Resources.StrFileDate + ":");
            // InvariantCulture keeps the separator as "/" and the year-month-day order fixed,
            // whatever the regional settings are.
            row.Add(System.DateTime.Now.ToString("yyyy/MM/dd", CultureInfo.InvariantCulture));
            if (false == WriteLine(row))
            {
                return false;
            }

            row.Clear();
            row.Add(Resources.StrFileDevice + ":");
            // The empty second cell lines up Model, Serial and Version in columns three to five,
            // matching each device row below, which starts with "" and a name.
            row.Add("");
            row.Add(Resources.StrFileModel);
            row.Add(Resources.StrFileSerial);
            row.Add(Resources.MenuStripVersion);
            if (false == WriteLine(row))
            {
                return false;
            }

            row.Clear();
            row.Add("");
            row.Add(Resources.StrFileScanner);
            row.Add(Properties.SetNotSave.Default.ScannerModel);
            row.Add(Properties.SetNotSave.Default.ScannerSerial);
            row.Add(Properties.SetNotSave.Default.ScannerVersion);
            if (false == WriteLine(row))
            {
                return false;
            }

            row.Clear();
            //スロットごとのユニット情報
            string[] slotModel = new string[12];
            string[] slotSerial = new string[12];
            string[] slotVersion = new string[12];

            if (Properties.SetNotSave.Default.ScannerModuleModel != "")
            {
                Array.Copy(Properties.SetNotSave.Default.ScannerModuleModel.Split('#'), slotModel, slotModel.Length);
            }

            if (Properties.SetNotSave.Default.ScannerModuleSerial != "")
            {
                Array.Copy(Properties.SetNotSave.Default.ScannerModuleSerial.Split('#'), slotSerial, slotSerial.Length);
            }

            if (Properties.SetNotSave.Default.ScannerModuleVersion != "")
            {
                Array.Copy(Properties.SetNotSave.Default.ScannerModuleVersion.Split('#'), slotVersion, slotVersion.Length);
            }

            //接続スロット分を表示
            for(int nSlot = 0; nSlot < 12; nSlot++)
            {
                // Slots with a null or empty model are skipped, so numbering keeps the real slot:
                // only indexes 0 and 2 filled gives rows for slot 1 and slot 3.
                if (!string.IsNullOrEmpty(slotModel[nSlot]))
                {
                    //空行
                    row.Add("");

                    //スロット番号
                    row.Add(Resources.StrFileSlot + (nSlot + 1).ValueToString("G"));
                    row.Add(slotModel[nSlot]);
                    row.Add(slotSerial[nSlot]);
                    row.Add(slotVersion[nSlot]);

                    if (false == WriteLine(row))
                    {
                        return false;
                    }

                    row.Clear();
                }

            }

            // The instrument row starts with "" and the instrument label, and the model, serial
            // and version cells follow.
            row.Add("");
            row.Add(Resources.StrFileInstrument);
            switch (Properties.Settings.Default.FormStartName)
            {
                case "Form_Basic":
                default:
                    // The integer setting is cast to Product.MODEL; a value matching no case falls
                    // to default and is written as BT3562, OTHER adds no cells, and BT4560 and
                    // BT4560sp share one set of values.
                    switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelBasic)
                    {
                        default:
                        case Product.MODEL.BT3562:
                            row.Add(Properties.SetNotSave.Default.BT3562Model);
                            row.Add(Properties.SetNotSave.Default.BT3562Serial);
                            row.Add(Properties.SetNotSave.Default.BT3562Version);
                            break;
                        case Product.MODEL.BT4560:
                        case Product.MODEL.BT4560sp:
                            row.Add(Properties.SetNotSave.Default.BT4560Model);
                            row.Add(Properties.SetNotSave.Default.BT4560Serial);
                            row.Add(Properties.SetNotSave.Default.BT4560Version);
                            break;
                        case Product.MODEL.DM7275:
                            row.Add(Properties.SetNotSave.Default.DM7275Model);
                            row.Add(Properties.SetNotSave.Default.DM7275Serial);
                            row.Add(Properties.SetNotSave.Default.DM7275Version);
                            break;
                        case Product.MODEL.IM3590:
                            row.Add(Properties.SetNotSave.Default.IM3590Model);
                            row.Add(Properties.SetNotSave.Default.IM3590Serial);
                            row.Add(Properties.SetNotSave.Default.IM3590Version);
                            break;
                        case Product.MODEL.IM3536:
                            row.Add(Properties.SetNotSave.Default.IM3536Model);
                            row.Add(Properties.SetNotSave.Default.IM3536Serial);
                            row.Add(Properties.SetNotSave.Default.IM3536Version);
                            break;
                        case Product.MODEL.RM3545:
                            row.Add(Properties.SetNotSave.Default.RM3545Model);
                            row.Add(Properties.SetNotSave.Default.RM3545Serial);
                            row.Add(Properties.SetNotSave.Default.RM3545Version);
                            break;
                        case Product.MODEL.RM3542:
                            row.Add(Properties.SetNotSave.Default.RM3542Model);
                            row.Add(Properties.SetNotSave.Default.RM3542Serial);
                            row.Add(Properties.SetNotSave.Default.RM3542Version);
                            break;
                        case Product.MODEL.DMM3237:
                            row.Add(Properties.SetNotSave.Default.DMM3237Model);
                            row.Add(Properties.SetNotSave.Default.DMM3237Serial);
                            row.Add(Properties.SetNotSave.Default.DMM3237Version);
                            break;
                        case Product.MODEL.XE505:
    						row.Add(Properties.SetNotSave.Default.XE505Model);
							row.Add(Properties.SetNotSave.Default.XE505Serial);
							row.Add(Properties.SetNotSave.Default.XE505Version);
							break;
                        case Product.MODEL.BT6065:
                            row.Add(Properties.SetNotSave.Default.BT6065Model);
                            row.Add(Properties.SetNotSave.Default.BT6065Serial);
                            row.Add(Properties.SetNotSave.Default.BT6065Version);
                            break;
                        case Product.MODEL.OTHER:
                            break;

                    }
                    break;
                case "Form_Cole":
                    // The Cole form reads SetInstrumentModelCole with the same mapping as the
                    // basic branch, so a change to one switch has to be copied to the other.
                    switch ((Product.MODEL)Properties.Settings.Default.SetInstrumentModelCole)
                    {
                        default:
						case Product.MODEL.BT3562:
							row.Add(Properties.SetNotSave.Default.BT3562Model);
							row.Add(Properties.SetNotSave.Default.BT3562Serial);
							row.Add(Properties.SetNotSave.Default.BT3562Version);
							break;
						case Product.MODEL.BT4560:
                        case Product.MODEL.BT4560sp:
                            row.Add(Properties.SetNotSave.Default.BT4560Model);
							row.Add(Properties.SetNotSave.Default.BT4560Serial);
							row.Add(Properties.SetNotSave.Default.BT4560Version);
							break;
						case Product.MODEL.DM7275:
							row.Add(Properties.SetNotSave.Default.DM7275Model);
							row.Add(Properties.SetNotSave.Default.DM7275Serial);
							row.Add(Properties.SetNotSave.Default.DM7275Version);
							break;
						case Product.MODEL.IM3590:
							row.Add(Properties.SetNotSave.Default.IM3590Model);
							row.Add(Properties.SetNotSave.Default.IM3590Serial);
							row.Add(Properties.SetNotSave.Default.IM3590Version);
							break;
						case Product.MODEL.IM3536:
							row.Add(Properties.SetNotSave.Default.IM3536Model);
							row.Add(Properties.SetNotSave.Default.IM3536Serial);
							row.Add(Properties.SetNotSave.Default.IM3536Version);
							break;
						case Product.MODEL.RM3545:
							row.Add(Properties.SetNotSave.Default.RM3545Model);
							row.Add(Properties.SetNotSave.Default.RM3545Serial);
							row.Add(Properties.SetNotSave.Default.RM3545Version);
							break;
						case Product.MODEL.RM3542:
							row.Add(Properties.SetNotSave.Default.RM3542Model);
							row.Add(Properties.SetNotSave.Default.RM3542Serial);
							row.Add(Properties.SetNotSave.Default.RM3542Version);
							break;
						case Product.MODEL.DMM3237:
							row.Add(Properties.SetNotSave.Default.DMM3237Model);
							row.Add(Properties.SetNotSave.Default.DMM3237Serial);
							row.Add(Properties.SetNotSave.Default.DMM3237Version);
							break;
						case Product.MODEL.XE505:
							row.Add(Properties.SetNotSave.Default.XE505Model);
							row.Add(Properties.SetNotSave.Default.XE505Serial);
							row.Add(Properties.SetNotSave.Default.XE505Version);
							break;
						case Product.MODEL.BT6065:
							row.Add(Properties.SetNotSave.Default.BT6065Model);
							row.Add(Properties.SetNotSave.Default.BT6065Serial);
							row.Add(Properties.SetNotSave.Default.BT6065Version);
							break;
						case Product.MODEL.OTHER:
                            break;
                    }
                    break;

            }
            if (false == WriteLine(row))
            {
                return false;
            }

            //DM7275電圧測定が有効
            row.Clear();
            // The extra row is written only when CommonFunc.IsUseDM4Volt returns true; its two
            // empty cells put the DM7275 values under the Model column.
            if (CommonFunc.IsUseDM4Volt())
            {
                row.Add("");
                row.Add("");
                row.Add(Properties.SetNotSave.Default.DM7275Model);
                row.Add(Properties.SetNotSave.Default.DM7275Serial);
                row.Add(Properties.SetNotSave.Default.DM7275Version);

                if (false == WriteLine(row))
                {
                    return false;
                }

                row.Clear();
            }

            // The trailing blank line separates the header from whatever is written next.
            if (false == WriteLine(""))
            {
                return false;
            }

			return true;
        }
    }
}
