/*
 * Drives another instrument model behind the scanner. It uses the same constructor, Idn and setup
 * pattern as the other Product subclasses, but with its own commands. One extra command is sent
 * before CommonInitialise. The wait after a channel change depends on the model name that Idn
 * stores in SetNotSave, so Initialise must have run for the shorter delay to apply. A measurement
 * is the :READ? reply alone, which ConvertMeasureToParamStr splits into resistance in slot 0 and
 * voltage in slot 1.
 */
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using static StringExtensions.StringExtensions;

namespace Product
{
    /// <summary>
    /// Product subclass for the BT6065; the overrides below supply its commands, delays and error
    /// strings.
    /// </summary>
    class BT6065 : Product
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BT6065(SW1001 scn)
        {
            modelName = MODEL.BT6065;

            hasRS_232C = true;
            hasUSB = true;
            hasLAN = true;

            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.BT6065)
            {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", Settings.Default.SetCommForwardSpeed);
            }
            else
            {
                SelectInterface((COMMTYPE)Settings.Default.SetCommBt6065Interface);
                SetRS_232C(Settings.Default.SetCommBt6065Rs232cPort, Settings.Default.SetCommBt6065Rs232cSpeed);
                // The USB speed is the fixed text "9600", not a stored setting.
                SetUSB(Settings.Default.SetCommBt6065UsbPort, "9600");
                SetLAN(Settings.Default.SetCommBt6065LanIp, Settings.Default.SetCommBt6065LanPort.ValueToString("G"));
            }

            scanner = scn;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected override bool Initialise()
        {
            // Sent before CommonInitialise, and its result is not checked, so Initialise carries
            // on even if this command fails.
            const string cmd = ":SYST:COMM:RESP OFF";

            SendQueryMsg(cmd, Communication.Communication.DEF_TIMEOUT, true);

            if (!CommonInitialise())
            {
                return false;
            }

            if (!Idn())
            {
                return false;
            }

            List<string> cmds = new List<string>();

            // Header-off command under :SYST:COMM, so replies carry only values.
            cmds.Add(":SYST:COMM:HEAD OFF");

            cmds.Add(":INIT:CONT OFF");
            // The trigger source here is INT, where the other models use IMM.
            cmds.Add(":TRIG:SOUR INT");
            cmds.Add(":COMP:LIM:STAT OFF");

            return SendQueryMsg(cmds);
        }

        /// <summary>
        /// 機器情報の読み込み
        /// </summary>
        protected override bool Idn()
        {
            const string cmd = "*IDN?";

            // A successful reply here sets the model name that DelayAfterChannelChange compares
            // against.
            bool result = SendQueryMsg(cmd, Communication.Communication.DEF_TIMEOUT, true);

            if (result)
            {
                string strModel = "";
                string strSerial = "";
                string strVersion = "";
                ConvertIdnToStr(ReceiveBuf, ref strModel, ref strSerial, ref strVersion);

                SetNotSave.Default.BT6065Model = strModel;
                SetNotSave.Default.BT6065Serial = strSerial;
                SetNotSave.Default.BT6065Version = strVersion;
            }

            return result;
        }

        /// <summary>
        /// チャネル切替後の遅延時間経過待ち
        /// </summary>
        public override void DelayAfterChannelChange()
        {
            int delayMs;

            // The name comes from Idn. If Idn has not succeeded, or it reported another model, the
            // name matches none of these four and the 10 ms branch is used.
            if (SetNotSave.Default.BT6065Model == "BT6065" || SetNotSave.Default.BT6065Model == "BT6065-01" ||
                SetNotSave.Default.BT6065Model == "BT6075" || SetNotSave.Default.BT6065Model == "BT6075-01")
            {
                delayMs = 8;  //必ず10以下とする。応答時間が100(ms)未満の機種はBT6050のみのため、下記は変更無し。「BT-6065マニュアル」より
            }
            else
            {
                delayMs = 10;   //必ず12以下とする。応答時間100～200ms未満のBT6050A～Dの切替遅延時間を12ms～とする。「BT-6050,BT-6060同時比較プローブ使用時注意事項」より
            }

            // Blocks for 8 or 10 ms, depending on the branch above.
            Tools.WaitUsingStopwatch(delayMs);

        }

        /// <summary>
        /// 測定をトリガ
        /// </summary>
        public override bool CmdTrgMeasure()
        {
            // Unlike the BT4560, no separate temperature query is made, so the reply is the :READ?
            // result alone.
            return SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT, true);
        }


        /// <summary>
        /// 測定パラメータを取得
        /// </summary>
        public override bool GetParameter()
        {
            return SendQueryMsg(":FUNC?", Communication.Communication.DEF_TIMEOUT, true);
        }

        #region コール開始時

        /// <summary>
        /// 基本画面開始時コマンド送信
        /// </summary>
        public override bool SetBasicParameter()
        {
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.BT6065)
            {
                //インスツルメントに応じてタイムアウト値を変更する
                SetRSTimeout(Settings.Default.SetBasicRSTimeout);
            }

            // Returns true without sending a command; only the forward timeout may change.
            return true;
        }

        #endregion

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
            // Counts the fields already used, so the voltage is taken from the field after the
            // resistance.
            int csvindex = 0;

            string[] strbuf = str.Split(',');

            //インデックス範囲チェック
            if (measparam == "RV")
            {
                // "RV" needs two fields, and with fewer the arrays are left untouched. Split
                // always returns at least one element.
                if (strbuf.Length < 2)
                {
                    return;
                }
            }
            else
            {
                if (strbuf.Length < 1)
                {
                    return;
                }
            }

            //Ｒ
            if (measparam == "RV" || measparam == "R" || measparam == "RESISTANCE")
            {
                p_str[0] = strbuf[csvindex];
                param[0] = PARAMETER.R;
                csvindex++;
            }
            //Ｖ
            if (measparam == "RV" || measparam == "V" || measparam == "VOLTAGE")
            {
                p_str[1] = strbuf[csvindex];
                param[1] = PARAMETER.V;
            }

        }

        /// <summary>
        /// データ文字列から電圧を置き換える
        /// </summary>
        /// <param name="str">置き換える電圧文字列</param>
        /// <param name="p_str">データ文字列(戻り値)</param>
        /// <returns>なし</returns>
        public override void ReplaceVoltage(string str, string[] p_str)
        {
            // Slot 1 is where this model's ConvertMeasureToParamStr puts the voltage. BT4560 uses
            // slot 2.
            p_str[1] = str;
        }

        /// <summary>
        /// 寄生容量補正エラーか確認する
        /// </summary>
        public override bool IsCcError(string str)
        {
            // Strings this class treats as a capacitance-correction error, matched with IsAny. The
            // leading space is part of each string.
            string[] temps = new string[] { " 1.00000E+15", " 10.0000E+14", " 100.000E+13", " 1.0000000E+15", " 10.000000E+14", " 100.00000E+13", " 100.00000E+13"};

            return str.IsAny(temps);
        }

        /// <summary>
        /// 測定値が測定エラーを表す値かどうか確認する
        /// </summary>
        public override bool IsMeasureError(string str)
        {
            string[] temps = new string[]{ " 1.00000E+9", " 10.0000E+8" , " 100.000E+7", "-1.00000E+9", "-10.0000E+8", "-100.000E+7",
                                           " 1.0000000E+9", " 10.000000E+8", " 100.00000E+7", "-1.0000000E+9", "-10.000000E+8", "-100.00000E+7",
                                           " 100.00000E+7", "-100.00000E+7"};

            bool result = true;

            // A string is an error if it is in the list above or counts as a
            // capacitance-correction error.
            if (!str.IsAny(temps) && !IsCcError(str))
            {
                result = false;
            }

            return result;
        }

    }
}
