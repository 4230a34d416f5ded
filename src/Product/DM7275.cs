/*
 * Drives a voltage-measuring model behind the scanner through the shared Product flow. The
 * constructor picks the interface, Initialise runs CommonInitialise, Idn and a setup batch in
 * order, and SetBasicParameter selects the voltage function. A measurement reply is used whole as
 * one voltage value. Error detection compares that whole reply against two fixed lists, and a
 * capacitance-correction match also counts as a measure error.
 */
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using static StringExtensions.StringExtensions;

namespace Product
{
    /// <summary>
    /// Product subclass for the DM7275; the whole measurement reply is treated as a single voltage.
    /// </summary>
    class DM7275 : Product
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DM7275(SW1001 scn)
        {
            modelName = MODEL.DM7275;

            hasRS_232C = true;
            hasUSB = true;
            hasLAN = true;

            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.DM7275)
            {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", Settings.Default.SetCommForwardSpeed);
            }
            else
            {
                SelectInterface((COMMTYPE)Settings.Default.SetCommDm7275Interface);
                SetRS_232C(Settings.Default.SetCommDm7275Rs232cPort, Settings.Default.SetCommDm7275Rs232cSpeed);
                // As with BT6065, the USB speed is the fixed text "9600".
                SetUSB(Settings.Default.SetCommDm7275UsbPort, "9600");
                SetLAN(Settings.Default.SetCommDm7275LanIp, Settings.Default.SetCommDm7275LanPort.ValueToString("G"));
            }

            scanner = scn;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected override bool Initialise()
        {
            // If CommonInitialise fails, Idn and the setup batch are skipped.
            if (!CommonInitialise())
            {
                return false;
            }

            if (!Idn())
            {
                return false;
            }

            List<string> cmds = new List<string>();

            cmds.Add(":INIT:CONT OFF");
            cmds.Add(":TRIG:SOUR IMM");
            // Unlike BT4560 and BT6065, no header-off command is sent; this format command is sent
            // instead.
            cmds.Add(":SYST:COMM:FORM FIX");
            cmds.Add(":CALC:LIM:STAT OFF");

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
                ConvertIdnToStr(ReceiveBuf, ref strModel, ref strSerial, ref strVersion);

                // Written only when the *IDN? query succeeds.
                SetNotSave.Default.DM7275Model = strModel;
                SetNotSave.Default.DM7275Serial = strSerial;
                SetNotSave.Default.DM7275Version = strVersion;
            }

            return result;
        }

        /// <summary>
        /// 測定をトリガ
        /// </summary>
        public override bool CmdTrgMeasure()
        {
            // The :READ? reply is left in ReceiveBuf for the caller.
            return SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT, true);
        }

        #region コール開始時

        /// <summary>
        /// 基本画面開始時コマンド送信
        /// </summary>
        public override bool SetBasicParameter()
        {
            // Only DM7275 as the forward instrument changes the timeout. The voltage function is always sent.
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.DM7275)
            {
                //インスツルメントに応じてタイムアウト値を変更する
                SetRSTimeout(Settings.Default.SetBasicRSTimeout);
            }

            List<string> cmds = new List<string>();

            // The voltage function is selected on every call, even when the forward timeout is not
            // changed.
            cmds.Add(":FUNC VOLT");

            return SendQueryMsg(cmds);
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
            // The reply is not split, so any commas stay in slot 0. measparam is not used.
            p_str[0] = str;
            param[0] = PARAMETER.V;
        }

        /// <summary>
        /// 寄生容量補正エラーか確認する
        /// </summary>
        public override bool IsCcError(string str)
        {
            // Strings this class treats as a capacitance-correction error.
            string[] temps = new string[] { "+9910.0000E+34", "+991.00000E+35", "+99.100000E+36", "+9.910E+37" };

            return str.IsAny(temps);
        }

        /// <summary>
        /// 測定値が測定エラーを表す値かどうか確認する
        /// </summary>
        public override bool IsMeasureError(string str)
        {
            string[] temps = new string[]{ "+9900.0000E+34",
                                           "+990.00000E+35",
                                           "+99.000000E+36",
                                           "-9900.0000E+34",
                                           "-990.00000E+35",
                                           "-99.000000E+36",
                                           "+9.900E+37",
                                           "-9.900E+37",
                                        };

            bool result = true;

            // Returns false only if the string is in neither this list nor IsCcError's list.
            if (!str.IsAny(temps) && !IsCcError(str))
            {
                result = false;
            }

            return result;
        }
    }
}
