/*
 * Drives a resistance-measuring model behind the scanner through the shared Product flow. The
 * constructor sets up the RS-232C or forward interface only, and Initialise runs CommonInitialise,
 * Idn and a setup batch in order. A measurement reply is used whole as one resistance value.
 * IsMeasureError flags a reply that matches any of its fixed strings or counts as a
 * capacitance-correction error.
 */
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using static StringExtensions.StringExtensions;

namespace Product
{
    /// <summary>
    /// Product subclass for the RM3542; the whole reply is treated as a single resistance.
    /// </summary>
    class RM3542 : Product
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RM3542(SW1001 scn)
        {
            modelName = MODEL.RM3542;

            hasRS_232C = true;
            hasUSB = true;
            // No LAN, so only the RS-232C settings are applied below.
            hasLAN = false;

            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.RM3542)
            {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", Settings.Default.SetCommForwardSpeed);
            }
            else
            {
                SelectInterface((COMMTYPE)Settings.Default.SetCommRm3542Interface);
                SetRS_232C(Settings.Default.SetCommRm3542Rs232cPort, Settings.Default.SetCommRm3542Rs232cSpeed);
            }

            scanner = scn;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        protected override bool Initialise()
        {
            if (!CommonInitialise())
            {
                return false;
            }

            if (!Idn())
            {
                return false;
            }

            List<string> cmds = new List<string>();

            // Turns off response headers, so replies hold only the value.
            cmds.Add(":SYST:HEAD OFF");

            cmds.Add(":INIT:CONT OFF");
            cmds.Add(":TRIG:SOUR IMM");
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

                // Updated only when the identity query succeeds.
                SetNotSave.Default.RM3542Model = strModel;
                SetNotSave.Default.RM3542Serial = strSerial;
                SetNotSave.Default.RM3542Version = strVersion;
            }

            return result;
        }

        /// <summary>
        /// 測定をトリガ
        /// </summary>
        public override bool CmdTrgMeasure()
        {
            // The :READ? reply is left in ReceiveBuf.
            return SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT, true);
        }

        #region コール開始時

        /// <summary>
        /// 基本画面開始時コマンド送信
        /// </summary>
        public override bool SetBasicParameter()
        {
            // Only RM3542 as the forward instrument changes the timeout.
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.RM3542)
            {
                //インスツルメントに応じてタイムアウト値を変更する
                SetRSTimeout(Settings.Default.SetBasicRSTimeout);
            }

            // No commands are added, so SendQueryMsg receives an empty list and its result is
            // returned.
            List<string> cmds = new List<string>();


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
            // The reply is stored unsplit in slot 0 and marked R. measparam is not used.
            p_str[0] = str;
            param[0] = PARAMETER.R;
        }

        /// <summary>
        /// 寄生容量補正エラーか確認する
        /// </summary>
        public override bool IsCcError(string str)
        {
            // Strings this class treats as a capacitance-correction error, each with a leading
            // space.
            string[] temps = new string[]{ " 10.00000E+9",
                                           " 100.0000E+8",
                                           " 1000.0000E+7",};

            return str.IsAny(temps);
        }

        /// <summary>
        /// 測定値が測定エラーを表す値かどうか確認する
        /// </summary>
        public override bool IsMeasureError(string str)
        {
            string[] temps = new string[]{ " 10.00000E+9",
                                           " 100.0000E+8",
                                           " 1000.0000E+7",};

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
