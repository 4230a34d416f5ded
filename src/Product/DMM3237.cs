/*
 * Drives a meter model behind the scanner through the shared Product flow. Only the RS-232C and
 * forward interfaces are set up in the constructor. Initialise runs CommonInitialise, Idn and a
 * setup batch in order. The whole measurement reply is stored as one voltage. Errors are found by
 * parsing the number and checking its size, not by comparing against fixed strings.
 */
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using System;

namespace Product
{
    /// <summary>
    /// Product subclass for the DMM3237; it has no LAN and its errors are judged by size.
    /// </summary>
    class DMM3237 : Product
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DMM3237(SW1001 scn)
        {
            modelName = MODEL.DMM3237;

            hasRS_232C = true;
            hasUSB = true;
            // LAN is not offered for this model, so only the serial settings are applied below.
            hasLAN = false;

            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.DMM3237)
            {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", Settings.Default.SetCommForwardSpeed);
            }
            else
            {
                SelectInterface((COMMTYPE)Settings.Default.SetCommDMM3237Interface);
                // Only RS-232C parameters are set; SetUSB and SetLAN are not called here.
                SetRS_232C(Settings.Default.SetCommDMM3237Rs232cPort, Settings.Default.SetCommDMM3237Rs232cSpeed);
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

            // Turns off response headers, so the :READ? reply is the bare value that
            // IsMeasureError parses.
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

                // Written only after a successful *IDN? query.
                SetNotSave.Default.DMM3237Model = strModel;
                SetNotSave.Default.DMM3237Serial = strSerial;
                SetNotSave.Default.DMM3237Version = strVersion;
            }

            return result;
        }

        /// <summary>
        /// 測定をトリガ
        /// </summary>
        public override bool CmdTrgMeasure()
        {
            return SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT, true);
        }

        #region コール開始時

        /// <summary>
        /// 基本画面開始時コマンド送信
        /// </summary>
        public override bool SetBasicParameter()
        {
            // Only DMM3237 as the forward instrument changes the timeout. The result is always true.
            if (Settings.Default.SetCommUseForward && Settings.Default.SetCommForwardInstrument == (int)MODEL.DMM3237)
            {
                //インスツルメントに応じてタイムアウト値を変更する
                SetRSTimeout(Settings.Default.SetBasicRSTimeout);
            }

            // Returns true without sending a command.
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
            // The whole reply goes into slot 0 as V, without splitting.
            p_str[0] = str;
            param[0] = PARAMETER.V;
        }

        /// <summary>
        /// 寄生容量補正エラーか確認する
        /// </summary>
        public override bool IsCcError(string str)
        {
            // No reply from this model counts as a capacitance-correction error, so IsMeasureError
            // depends only on the size of the value.
            return false;
        }

        /// <summary>
        /// 測定値が測定エラーを表す値かどうか確認する
        /// </summary>
        public override bool IsMeasureError(string str)
        {
            bool result = true;            
            double val;
            // Text that fails to parse is given 9.99e9, which is above the limit below, so it
            // counts as an error.
            if (!StringExtensions.TryParse.StringToValue(str, out val))
            {
                val = 9.99e3 * 1e6;
            }
            // Values with magnitude under 9.9e9 are valid. For example, "1.5" gives false, while
            // "-9.95E+9" and unreadable text give true.
            if (Math.Abs(val) < 9.9e3 * 1e6)
            {
                result = false;
            }
            return result;
        }
    }
}
