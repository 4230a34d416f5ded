/*
 * Drives one instrument model behind the scanner passed to the constructor: the constructor picks
 * the communication interface from the settings, and Initialise prepares the device before any
 * measuring. Initialise runs CommonInitialise, then Idn, then a batch of setup commands, and stops
 * at the first step that fails. Idn stores the *IDN? model, serial and version in SetNotSave.
 * CmdTrgMeasure joins the measurement reply and the temperature reply into one comma-separated
 * receiveBuf. The Convert and Check methods split that text by comma, and the number of fields
 * decides how the fields are read. The error checks compare single fields against fixed reply
 * strings.
 */
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using StringExtensions;
using static StringExtensions.StringExtensions;

namespace Product
{
    /// <summary>
    /// Product subclass for the BT4560; each override below holds the command strings and reply
    /// layout for this model.
    /// </summary>
    class BT4560 : Product
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BT4560(SW1001 scn)
        {
            modelName = MODEL.BT4560;

            // All three interface flags are set, so any of RS-232C, USB or LAN can be offered for
            // this model.
            hasRS_232C = true;
            hasUSB = true;
            hasLAN = true;

            // When forwarding is on and BT4560 is chosen, all traffic goes over the
            // scanner's RS-232C forward link at the forward speed. The model's own port, USB and
            // LAN settings are not applied in that case.
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.BT4560)
            {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", Settings.Default.SetCommForwardSpeed);
            }
            else
            {
                // The stored interface setting is an int cast to COMMTYPE. All three interfaces
                // are then configured, whichever one is selected.
                SelectInterface((COMMTYPE)Settings.Default.SetCommBt4560Interface);
                SetRS_232C(Settings.Default.SetCommBt4560Rs232cPort, Settings.Default.SetCommBt4560Rs232cSpeed);
                SetUSB(Settings.Default.SetCommBt4560UsbPort, Settings.Default.SetCommBt4560UsbSpeed);
                // The LAN port setting is numeric and is turned into text with the "G" format
                // before it is passed to SetLAN.
                SetLAN(Settings.Default.SetCommBt4560LanIp, Settings.Default.SetCommBt4560LanPort.ValueToString("G"));
            }

            // Stored in the inherited scanner field.
            scanner = scn;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected override bool Initialise()
        {
            // If CommonInitialise fails, neither the identity query nor the setup commands are
            // sent.
            if (!CommonInitialise())
            {
                return false;
            }

            // Idn fills the SetNotSave model, serial and version entries. Setup goes ahead only if
            // the device answers *IDN?.
            if (!Idn())
            {
                return false;
            }

            List<string> cmds = new List<string>();

            // Turns off SCPI response headers, so a reply holds only values and can be split
            // directly by comma.
            cmds.Add(":SYST:HEAD OFF");

            // Aborts any running measurement and turns off continuous measuring, so a reading is
            // taken only when CmdTrgMeasure queries :READ?.
            cmds.Add(":ABORT;:INIT:CONT OFF");
            cmds.Add(":TRIG:SOUR IMM");
            cmds.Add(":MEAS:VAL 1");
            cmds.Add(":CALC:LIM:STAT OFF");

            // The commands are sent in list order, and the method returns SendQueryMsg's result
            // for the whole batch.
            return SendQueryMsg(cmds);
        }

        /// <summary>
        /// 機器情報の読み込み
        /// </summary>
        protected override bool Idn()
        {
            const string cmd = "*IDN?";

            bool result = SendQueryMsg(cmd, Communication.Communication.DEF_TIMEOUT, true);

            if (result)
            {
                string strModel = "";
                string strSerial = "";
                string strVersion = "";
                // ConvertIdnToStr splits the raw *IDN? reply held in ReceiveBuf into the three ref
                // strings.
                ConvertIdnToStr(ReceiveBuf, ref strModel, ref strSerial, ref strVersion);

                // These values are written only on success. After a failed query, the entries from
                // an earlier call stay as they were.
                SetNotSave.Default.BT4560Model = strModel;
                SetNotSave.Default.BT4560Serial = strSerial;
                SetNotSave.Default.BT4560Version = strVersion;
            }

            return result;
        }

        /// <summary>
        /// チャネル切替後の遅延時間経過待ち
        /// </summary>
        public override void DelayAfterChannelChange()
        {
            // BT6065 passes a millisecond count to this same wait helper.
            Tools.WaitUsingStopwatch(1);  //必ず4以下とする(最大応答時間の22msに加えて行う空読みによって遅延)。「BT-4560マニュアル」より
        }

        /// <summary>
        /// 測定をトリガ
        /// </summary>
        public override bool CmdTrgMeasure()
        {
            // Two queries are made because the temperature is read with its own command after the
            // measurement.
            string buf = "";

            //測定値
            if (SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT, true))
            {
                // The first reply is copied out here because the next SendQueryMsg overwrites
                // ReceiveBuf.
                buf = ReceiveBuf;
            }
            else
            {
                return false;
            }

            //温度
            if (SendQueryMsg(":FETC:TEMP?", Communication.Communication.DEF_TIMEOUT, true))
            {
                // The temperature is added as the last field. For example, ":READ?" giving "a,b,c"
                // and a temperature "t" make "a,b,c,t".
                buf = buf + "," + ReceiveBuf;
            }
            else
            {
                return false;
            }

            // The joined text goes into the field behind ReceiveBuf, so callers read both replies
            // as one string. On failure this line is not reached.
            receiveBuf = buf;

            return true;
        }

        /// <summary>
        /// 測定パラメータを取得
        /// </summary>
        public override bool GetParameter()
        {
            // On success the function reply is left in ReceiveBuf for the caller to read.
            return SendQueryMsg(":FUNC?", Communication.Communication.DEF_TIMEOUT, true);
        }

        #region コール開始時

        /// <summary>
        /// 基本画面開始時コマンド送信
        /// </summary>
        public override bool SetBasicParameter()
        {
            // Only BT4560 as the forward instrument changes the timeout. Otherwise nothing is sent and the
            // result is always true.
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.BT4560)
            {
                //インスツルメントに応じてタイムアウト値を変更する
                SetRSTimeout(Settings.Default.SetBasicRSTimeout);
            }


            // Returns true without checking anything, because no command is sent here.
            return true;
        }

        /// <summary>
        /// コール測定画面開始時コマンド送信
        /// </summary>
        public override bool SetColeParameter()
        {
            // Same forward-only timeout switch as SetBasicParameter, but with the timeout setting
            // for this screen.
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.BT4560)
            {
                //インスツルメントに応じてタイムアウト値を変更する
                SetRSTimeout(Settings.Default.SetColeRSTimeout);
            }

            List<string> cmds = new List<string>();

            // Picks "RV" or "R". These are function names that ConvertMeasureToParamStr
            // recognises: "RV" expects a voltage field and "R" does not.
            if (Settings.Default.SetColeMeasVolt)
            {
                cmds.Add(":FUNC RV");
            }
            else
            {
                cmds.Add(":FUNC R");
            }

            return SendQueryMsg(cmds);
        }

        /// <summary>
        /// コール測定開始時コマンド送信
        /// </summary>
        public override bool SetColeScanStart()
        {
            List<string> cmds = new List<string>();

            // A single :CAL command is sent when the scan starts.
            cmds.Add(":CAL");

            return SendQueryMsg(cmds);
        }

        #endregion

        /// <summary>
        /// 測定渦電流周波数設定
        /// </summary>
        public override bool SetFrequency(string str)
        {
            // The frequency text is appended as given. It is not validated before sending.
            return SendQueryMsg(":FREQ " + str, Communication.Communication.DEF_TIMEOUT, true);
        }

        /// <summary>
        /// 測定データからパラメータと測定データを分離する
        /// </summary>
        /// <param name="str">変換前測定データ</param>
        /// <param name="measparam">測定パラメータ</param>
        /// <param name="param">パラメータ(戻り値)</param>
        /// <param name="p_str">測定データ(戻り値)</param>
        /// <returns>なし</returns>
        public override void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str)
        {
            // Points at the next unread field. Each value block below moves it forward, so a later
            // block reads whatever field comes after the earlier ones.
            int csvindex = 0;

            string[] strbuf = str.Split(',');

            //インデックス範囲チェック
            if (measparam == "RV" || measparam == "ZV")
            {
                // "RV" and "ZV" need four fields: two values, a voltage and the temperature. With
                // fewer fields the method returns and leaves both arrays untouched.
                if (strbuf.Length < 4)
                {
                    return;
                }
            }
            else if (measparam == "R" || measparam == "Z")
            {
                // "R" and "Z" need three fields: two values and the temperature.
                if (strbuf.Length < 3)
                {
                    return;
                }
            }
            else
            {
                // Any other function name needs two fields, for example a voltage and the
                // temperature.
                if (strbuf.Length < 2)
                {
                    return;
                }
            }

            //R,Ｚ
            if (measparam == "RV" || measparam == "ZV" || measparam == "R" || measparam == "Z")
            {
                // Slot 0 gets the first field, marked R for the R functions and Z for the Z
                // functions.
                p_str[0] = strbuf[csvindex];
                if (measparam == "RV" || measparam == "R")
                {
                    param[0] = PARAMETER.R;
                }
                else
                {
                    param[0] = PARAMETER.Z;
                }
                csvindex++;
            }
            //Ｘ，ＰＨ
            if (measparam == "RV" || measparam == "ZV" || measparam == "R" || measparam == "Z")
            {
                // Slot 1 gets the second field, marked X alongside R or PH alongside Z.
                p_str[1] = strbuf[csvindex];
                if (measparam == "RV" || measparam == "R")
                {
                    param[1] = PARAMETER.X;
                }
                else
                {
                    param[1] = PARAMETER.PH;
                }
                csvindex++;
            }
            //Ｖ
            if (measparam == "RV" || measparam == "ZV" || measparam == "V")
            {
                // Slot 2 is the voltage slot. For "V" the voltage is field 0, because the two
                // blocks above were skipped.
                p_str[2] = strbuf[csvindex];
                param[2] = PARAMETER.V;
                csvindex++;
            }
            //温度
            p_str[3] = strbuf[csvindex];
            param[3] = PARAMETER.T;
        }

        /// <summary>
        /// データ文字列から電圧を置き換える
        /// </summary>
        /// <param name="str">置き換える電圧文字列</param>
        /// <param name="p_str">データ文字列(戻り値)</param>
        /// <returns>なし</returns>
        public override void ReplaceVoltage(string str, string[] p_str)
        {
            // Slot 2 is where ConvertMeasureToParamStr puts the voltage.
            p_str[2] = str;
        }

        /// <summary>
        /// 測定データ文字列から、Ｒ値Ｘ値Ｖ値を取り出す
        /// </summary>
        public override void ConvertMeasureToRX(string str, ref double r, ref double x, ref double v)
        {
            double val;
            string[] strbuf = str.Split(',');

            // With fewer than three fields all outputs become zero. Otherwise a field that fails
            // to parse leaves the caller's value unchanged. Three fields are R, X and temperature,
            // with no voltage.
            if (strbuf.Length < 3)
            {
                r = 0;
                x = 0;
                v = 0;
                return;
            }

            // A field that fails to parse leaves the caller's value as it was, as the comment
            // above says.
            if (TryParse.StringToValue(strbuf[0], out val))
            {
                r = val;
            }
            if (TryParse.StringToValue(strbuf[1], out val))
            {
                x = val;
            }
            // The voltage is read only when a fourth field exists, because with three fields the
            // third one is the temperature.
            if (strbuf.Length > 3 && TryParse.StringToValue(strbuf[2], out val))
            {
                v = val;
            }
        }

        /// <summary>
        /// Splits a joined measurement into strings. With four or more fields the status is "0" and
        /// R, X and V are the first three fields. With exactly three fields R and X are set and the
        /// status and V are empty. With fewer than three fields every output is empty.
        /// </summary>
        public override void ConvertMeasureToRXStr(string str, ref string status_str, ref string r_str, ref string x_str, ref string v_str)
        {
            string[] strbuf = str.Split(',');

            if (strbuf.Length < 3)//'ステータス' 'Ｒ値' 'Ｘ値' 'Ｖ値'
            {
                status_str = "";
                r_str = "";
                x_str = "";
                v_str = "";
                return;
            }
            if (strbuf.Length < 4)//'ステータス' 'Ｒ値' 'Ｘ値'
            {
                status_str = "";
                r_str = strbuf[0];
                x_str = strbuf[1];
                v_str = "";
            }
            else//'Ｒ値' 'Ｘ値' 'Ｖ値'
            {
                // The status "0" is given only when a voltage field is present.
                status_str = "0";
                r_str = strbuf[0];
                x_str = strbuf[1];
                v_str = strbuf[2];
            }
        }

        /// <summary>
        /// Sets valid to true only when there are at least three fields and neither of the first
        /// two is an error value. The voltage and temperature fields are not checked.
        /// </summary>
        public override void CheckMeasureValueValid(string str, ref bool valid)
        {
            string[] strbuf = str.Split(',');

            if (strbuf.Length < 3)
            {
                valid = false;
                return;
            }
            if (IsMeasureError(strbuf[0]) == false && IsMeasureError(strbuf[1]) == false)
            {
                valid = true;
                return;
            }
            valid = false;
        }

        /// <summary>
        /// 寄生容量補正エラーか確認する
        /// </summary>
        public override bool IsCcError(string str)
        {
            // These are the strings this class treats as a capacitance-correction error, matched
            // with IsAny.
            string[] temps = new string[] { "+3.00000E+08", "+4.00000E+08" };

            return str.IsAny(temps);
        }

        /// <summary>
        /// 測定値が測定エラーを表す値かどうか確認する
        /// </summary>
        public override bool IsMeasureError(string str)
        {
            string[] temps = new string[]{ "+1.00000E+08",
                                           "+2.00000E+08",
                                           "+5.00000E+08",
                                           "+6.00000E+08",
                                           "+7.00000E+08",
                                           "+8.00000E+08",
                                           "+9.00000E+08",
                                           "+1.00000E+09",
                                           "+2.00000E+09" };

            // Starts as an error and becomes not an error only when the string is in neither list.
            bool result = true;

            // IsCcError is checked here too, so every capacitance-correction value also counts as
            // a measure error.
            if (!str.IsAny(temps) && !IsCcError(str))
            {
                result = false;
            }

            return result;
        }

    }
}
