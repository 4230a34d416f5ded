/*
 * Talks to a BT3562-family tester over RS-232C, LAN or the forward serial link, chosen from
 * settings at construction. Initialise runs the common setup, stores the *IDN? fields in settings,
 * rejects one model by that stored name, then sends fixed setup commands. A measurement is :READ?
 * followed by :FUNC?. ConvertMeasureToParamStr uses the function name to place resistance in slot
 * 0 and voltage in slot 1, and ReplaceVoltage can later overwrite slot 1 with another meter's
 * reading. IsCcError and IsMeasureError compare a reading with fixed strings exactly.
 */
using System;
using System.Collections.Generic;
using StringExtensions;
using MySetting = xe325Appli.Properties;

namespace Product
{
    /// <summary>
    /// BT3562-family battery tester. It can also be reached through the forward serial link when
    /// that link is assigned to BT3562.
    /// </summary>
    class BT3562 : Product
    {
        // コンストラクタ
        public BT3562(SW1001 scn)
        {
            // Productのメンバー変数初期化
            modelName = MODEL.BT3562;
            // The forward link is used only when it is enabled and assigned to this model.
            // Otherwise the configured interface is selected, and both the RS-232C and LAN
            // settings are filled in whichever one is chosen.
            hasRS_232C = true;
            hasUSB = false;
            hasLAN = true;
            if (true == MySetting.Settings.Default.SetCommUseForward
            && (int)MODEL.BT3562 == MySetting.Settings.Default.SetCommForwardInstrument)
            {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", MySetting.Settings.Default.SetCommForwardSpeed);
            }
            else
            {
                SelectInterface((COMMTYPE)MySetting.Settings.Default.SetCommBt3562Interface);
                SetRS_232C(MySetting.Settings.Default.SetCommBt3562Rs232cPort, MySetting.Settings.Default.SetCommBt3562Rs232cSpeed);
                SetLAN(MySetting.Settings.Default.SetCommBt3562LanIp, MySetting.Settings.Default.SetCommBt3562LanPort.ValueToString());
            }

            // scanner設定
            scanner = scn;

        }

        protected override bool Initialise()
        {
            // 共通に必要なメソッド
            if (false == base.CommonInitialise())
            {
                // この函数を抜ける前にエラーメッセージにコピーしている
                return false;
            }

            // 装置特有に必要なメソッド
            if (false == Idn())
            {
                // この函数を抜ける前にエラーメッセージにコピーしている
                return false;
            }

            // CheckModel reads the model name that Idn just stored, so it has to run after Idn
            // succeeds.
            if (false == CheckModel())
            {
                return false;
            }

            // The whole list goes through one SendQueryMsg call, and that call's result becomes
            // the result of Initialise.
            List<string> messageList = new List<string>();
            // 応答のヘッダをOFF
			messageList.Add(":SYST:HEAD OFF");
            // 連続測定をOFF
            messageList.Add(":INIT:CONT OFF");
            // トリガソースを内部に設定
            messageList.Add(":TRIG:SOUR IMM");
            messageList.Add(":CALC:LIM:STAT OFF");

            return SendQueryMsg(messageList);
            
        }

        protected override bool Idn()
        {
            // On success the reply is split into model, serial and version and kept in the unsaved
            // settings. CheckModel and DelayAfterChannelChange later read the model name from
            // there. On failure the stored values are left as they were.
            bool result = base.SendQueryMsg("*IDN?", Communication.Communication.DEF_TIMEOUT, true);

            if (true == result)
            {
                string model = "";
                string serial = "";
                string version = "";

                base.ConvertIdnToStr(this.ReceiveBuf, ref model, ref serial, ref version);
                MySetting.SetNotSave.Default.BT3562Model = model;
                MySetting.SetNotSave.Default.BT3562Serial = serial;
                MySetting.SetNotSave.Default.BT3562Version = version;
            }

            return result;
        }
        // 接続機種が対応機種かチェックする
        private bool CheckModel()
        {
            // This is an exact, case-sensitive match: only the name "BT3564" is rejected, and
            // every other reported model passes.
            if (MySetting.SetNotSave.Default.BT3562Model == "BT3564")
            {
                // BT3564は非対応
                return false;
            }
            else
            {
                // ホスト通信できている時点で3562と3561には接続できている
                return true;
            }
        }

        /// <summary>
        /// A short settle time after switching channels; "BT3561" gets 3 and everything else gets 10.
        /// </summary>
        public override void DelayAfterChannelChange()
        {
            int delayMs;
            // BT3561判定
            if (MySetting.SetNotSave.Default.BT3562Model == "BT3561")
                delayMs = 3;
            else
                delayMs = 10;

            // WaitUsingStopwatch counts milliseconds.
            CommonTools.Tools.WaitUsingStopwatch(delayMs);
            return;
        }
        public override bool CmdTrgMeasure()
        {
            // Uses DEF_MEAS_TIMEOUT, whereas :FUNC? and *IDN? use the default communication
            // timeout.
            return base.SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT, true);
        }

        public override bool GetParameter()
        {
            return base.SendQueryMsg(":FUNC?", Communication.Communication.DEF_TIMEOUT, true);
        }
        /// <summary>
        /// 各機器ごとの基本パラメータを機種毎に設定する
        /// </summary>
        /// <returns>成功時：true、失敗時：false</returns>
        public override bool SetBasicParameter()
        {
            // Forward使用時
            if (true == MySetting.Settings.Default.SetCommUseForward
            && (int)MODEL.BT3562 == MySetting.Settings.Default.SetCommForwardInstrument)
            {
                // Outside forward mode nothing changes, and the method still reports success.
                SetRSTimeout(MySetting.Settings.Default.SetBasicRSTimeout);
            }
            return true;
        }


        /// <summary>
        /// 受信データをパラメータと値に分割して、配列に格納する
        /// </summary>
        /// <param name="str">分割元文字列</param>
        /// <param name="measparam">取得したMeasParam</param>
        /// <param name="param">パラメータ保存先配列</param>
        /// <param name="p_str">値保存先文字列配列</param>
        public override void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str)
        {
            // num tracks the next field to read. With "RV", the first field goes to slot 0 as R
            // and the second to slot 1 as V. With "VOLTAGE", the first field goes to slot 1.
            // Example: "1.2E-3,3.7E+0" with "RV" gives p_str[0] "1.2E-3" and p_str[1] "3.7E+0".
            int num = 0;
            string[] buf = str.Split(',');

            // Function names are compared exactly. Any other name leaves both arrays untouched,
            // and "RV" with fewer than two fields writes nothing.
            if (measparam == "RV")
            {
                if (2 > buf.Length)
                {
                    return;
                }
            }
            else if (1 > buf.Length)
            {
                return;
            }

            // "RV"と"R"の時は"R"を出力
            if (measparam == "RV" || measparam == "RESISTANCE")
            {
                p_str[0] = buf[num];
                param[0] = PARAMETER.R;
                ++num;
            }

            // "RV"と"V"の時は"V"を出力
            if (measparam == "RV" || measparam == "VOLTAGE")
            {
                p_str[1] = buf[num];
                param[1] = PARAMETER.V;
            }
        }

        /// <summary>
        /// 電圧値を置き換える
        /// </summary>
        /// <param name="str">電圧測定器から受信した電圧文字列</param>
        /// <param name="p_str">置換対象の文字配列</param>
        public override void ReplaceVoltage(string str, string[] p_str)
        {
            // 電圧値を電圧測定器の結果に置き換える
            p_str[1] = str;
        }

        /// <summary>
        /// 測定結果がCCだった場合にtrue
        /// </summary>
        /// <param name="str">測定結果文字列</param>
        /// <returns>IsCC</returns>
        public override bool IsCcError(string str)
        {
            // Matching is exact, including the leading space, so the same value written with other
            // spacing or digit grouping is not recognised.
            string[] strCcError = { " 10.0000E+9", " 100.000E+8", " 1000.00E+7", " 1.00000E+10", " 10.0000E+9", " 100.000E+8", " 100.000E+8" };
            return str.IsAny(strCcError);
        }

        /// <summary>
        /// 測定結果が測定エラーの場合にtrue
        /// </summary>
        /// <param name="str">測定結果文字列</param>
        /// <returns>IsError</returns>
        public override bool IsMeasureError(string str)
        {
            string[] str1000Mohm = { " 10.0000E+8", " 100.000E+7", " 1000.00E+6", "-10.0000E+8", "-100.000E+7", "-1000.00E+6", " 1.00000E+9", " 10.0000E+8", " 100.000E+7", "-1.00000E+9", "-10.0000E+8", "-100.000E+7", " 100.000E+7", "-100.000E+7" };
            // A reading counts as an error when it equals any listed string or when IsCcError
            // reports it as CC.
            if (!str.IsAny(str1000Mohm))
            {
                // CCの場合もエラーとする
                if (!IsCcError(str))
                {
                    return false;
                }
            }

            return true;
        }

    }
}
