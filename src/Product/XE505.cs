/*
 * Adapts the base to the XE505 model, which offers USB and LAN only. A measurement sends :READ?
 * and :FETC:TEMP? and joins both replies with a comma. ConvertMeasureToParamStr then splits that
 * text into up to four slots whose layout depends on the measurement function, and the RX helpers
 * and the validity check read the first three fields. Error codes are recognised by comparing
 * field text with fixed lists.
 */
using System;
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using StringExtensions;

namespace Product
{
    class XE505 : Product
    {
        public XE505(SW1001 scn)
        {
            modelName = MODEL.XE505;

            // Without RS-232C, both RS232C and RS232C_FORWARD selections fail in SelectInterface.
            hasRS_232C = false;
            hasUSB = true;
            hasLAN = true;

            // There is no forward branch here; the saved interface number is cast and the result
            // of SelectInterface is ignored.
            SelectInterface((COMMTYPE)Settings.Default.SetCommXe505Interface);
            SetUSB(Settings.Default.SetCommXe505UsbPort, Settings.Default.SetCommXe505UsbSpeed);
            SetLAN(Settings.Default.SetCommXe505LanIp, Settings.Default.SetCommXe505LanPort.ValueToString("G"));

            scanner = scn;
        }

        protected override bool Initialise()
        {
            if (CommonInitialise() == false) { return false; }
            // Each setup command below is followed by an *ESR? check, and the first failure stops
            // the rest.
            if (Idn() == false) { return false; }

            List<string> initstr = new List<string>{
                                    ":SYST:HEAD OFF",
                                    ":INIT:CONT OFF",
                                    ":TRIG:SOUR IMM",
                                    ":MEAS:VAL 1",
                                    ":CALC:LIM:STAT OFF",
                                    ":LIM:VOLT 60",
                                    ":LIM ON"
                                  };
            return SendQueryMsg(initstr);
        }

        protected override bool Idn()
        {
            bool result = SendQueryMsg("*IDN?");
            if (result == true)
            {
                string model = "";
                string serial = "";
                string version = "";
                ConvertIdnToStr(receiveBuf, ref model, ref serial, ref version);
                SetNotSave.Default.XE505Model = model;
                SetNotSave.Default.XE505Serial = serial;
                SetNotSave.Default.XE505Version = version;
            }
            return result;

        }

        public override void DelayAfterChannelChange()
        {
            //チャネルを切り替えた直後にトリガを発生すると
            //波形の乱れ、トランジェント等測定エラーが
            //発生する場合があるので対策
            Tools.WaitUsingStopwatch(1);
        }

        public override bool CmdTrgMeasure()
        {
            string meastr = "";
            string tempstr = "";

            // The measurement uses the long DEF_MEAS_TIMEOUT, while the temperature query below
            // uses the default timeout.
            if (SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT) == true)
            {
                meastr = receiveBuf;
            }
            else
            {
                return false;
            }

            if (SendQueryMsg(":FETC:TEMP?") == true)
            {
                tempstr = receiveBuf;
            }
            else
            {
                return false;
            }



            // For example, "1.0E+00,2.0E+00,3.0E+00" and "2.5E+01" become four fields with the
            // temperature last, which is what ConvertMeasureToParamStr expects.
            receiveBuf = meastr + "," + tempstr;
            return true;
        }

        public override bool GetParameter()
        {
            // The reply stays in receiveBuf for the caller.
            return SendQueryMsg(":FUNC?");
        }

        public override bool SetBasicParameter()
        {
            return true;
        }

        public override bool SetColeParameter()
        {
            List<string> funcstr = new List<string>();
            if (Settings.Default.SetColeMeasVolt == true){
                funcstr.Add(":FUNC RV");
            }
            else{
                funcstr.Add(":FUNC RV");
            }

            return SendQueryMsg(funcstr); 
       
        }

        public override bool SetColeScanStart()
        {
            return true;   // XE505は常に上から下まで（START/STOP周波数が下限/上限）
        }

        public override bool SetFrequency (string str)
        {
            // There is no '?' here, so nothing is read back, but the *ESR? check still runs.
            return SendQueryMsg (":FREQ "+str ) ;
        }

        public override void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str)
        {
            // Index into the split reply; it advances only past the fields this measparam uses.
            int scan_count = 0;

            string[] strs = str.Split(',');

            // チャネルを通過にしてV測定した場合は0.00000E+00,0.00000E+00,0.00000E+00,0.00000E+00
            // が返ってきてカンマで区切ると0 はじめの3要素で範囲外（範囲外はcount = 0になりparseできない）
            // 振幅不足なら9.99999E+37,9.99999E+37,0.00000E+00,9.99999E+37

            // Z、Rを選択した時にはVを含まない4の場合あり

            if ((measparam == "RV") || (measparam == "ZV")) 
            {
                // With too few fields the method returns without touching param or p_str.
                if (strs.Length < 4) return;
            }
            else if ((measparam == "R") || (measparam == "Z")) 
            {
                if (strs.Length < 3) return;
            }
            else
            {
                if (strs.Length < 2) return;
            }


            // Traces: "RV" with "a,b,c,t" gives R=a, X=b, V=c and T=t, and "ZV" gives Z, PH, V and
            // T in the same way. "R" with "a,b,t" gives R=a, X=b and T=t, leaving slot 2 as it
            // was. "V" with "c,t" gives V=c and T=t.
            if ((measparam == "RV") || (measparam == "ZV")|| (measparam == "R") || (measparam == "Z")  )
            {
                p_str[0] = strs[scan_count];
                if ((measparam == "RV") || (measparam == "R"))
                {
                    param[0] = PARAMETER.R;
                }
                else
                {
                    param[0] = PARAMETER.Z;
                }
                scan_count++;
            }


            if ((measparam == "RV") || (measparam == "ZV")|| (measparam == "R") || (measparam == "Z"))
            {
                p_str[1] = strs[scan_count];
                if ((measparam == "RV") || (measparam == "R"))
                {
                    param[1] = PARAMETER.X;
                }
                else
                {
                    param[1] = PARAMETER.PH;
                }
                scan_count++;
            }


            // V
            if ((measparam == "RV") || (measparam == "ZV") || (measparam == "V")  )
            {
                p_str[2] = strs[scan_count];
                param[2] = PARAMETER.V;
                scan_count++;
            }

            // T
            p_str[3] = strs[scan_count];
            // T always comes from the field after the ones already consumed, so any other
            // measparam takes field 0 as the temperature; p_str and param need at least four
            // slots.
            param[3] = PARAMETER.T;
        }

        // 振幅を含む測定値に測定値Vを入れる
        public override void ReplaceVoltage(string str, string[] p_str)
        {
            // ""でチェックして表示しないケースを回避
            p_str[2] = str;
        }

        public override void ConvertMeasureToRX(string str, ref double r, ref double x, ref double v)
        {
            double temp;

            string[] strs = str.Split(',');

            // Fewer than three fields zeroes all outputs; otherwise each unparseable field leaves
            // its ref argument unchanged, so "1.0,2.0,x" sets r and x only.
            if (strs.Length < 3)
            {
                r = 0;
                x = 0;
                v = 0;
                return;
            }

            if (StringExtensions.TryParse.StringToValue(strs[0], out temp))
            {
                r = temp;
            }

            if (StringExtensions.TryParse.StringToValue(strs[1], out temp))
            {
                x = temp;
            }

            if (StringExtensions.TryParse.StringToValue(strs[2], out temp))
            {
                v = temp;
            }
        }

        // 結果（ステータス、R、X、V）ごとに文字列に変換
        public override void ConvertMeasureToRXStr(string str, ref string status_str, ref string r_str, ref string x_str, ref string v_str)
        {
            // With four or more fields, as CmdTrgMeasure builds them, the fourth field is ignored
            // and status becomes "0". Exactly three fields give R and X, with an empty status and
            // V.
            string[] strs = str.Split(',');

            if (strs.Length < 3)
            {
                // 区切られていない時は測定NG
                status_str = "";
                r_str = "";
                x_str = "";
                v_str = "";
                return;
            }
            else if (strs.Length < 4)
            {
                // Z、Rを選択した時にはVを含まない4の場合あり
                status_str = "";
                r_str = strs[0];
                x_str = strs[1];
                v_str = "";
                return;
            }

            status_str = "0" ;  // 0 : NORMAL
            r_str = strs[0];
            x_str = strs[1];
            v_str = strs[2];
        }


        // トランジェントエラー等以外に超過エラーがあったか判定 いずれかが超過していたならfalse
        public override void CheckMeasureValueValid(string str, ref bool valid)
        {
            string[] strs = str.Split(',');

            if (strs.Length < 3)
            {
                valid = false;
                return;
            } 

            // Only fields 0 and 1 are checked; the third field, V, does not affect validity.
            if (IsMeasureError(strs[0]) == false && IsMeasureError(strs[1]) == false)
            {
                valid = true;
            }
            else
            {
                valid = false;
            }
        }

        public override bool IsCcError(string str)
        {
            string[] emarr = { "+3.00000E+08", "+4.00000E+08" };


            // Two codes mark CC errors, and IsMeasureError counts them as well.
            return (str.IsAny(emarr));
        }

        public override bool IsMeasureError(string str)
        {
            string[] emarr = { "+1.00000E+08", "+2.00000E+08", "+5.00000E+08", "+6.00000E+08", "+7.00000E+08",
                              "+8.00000E+08", "+9.00000E+08", "+1.00000E+09", "+2.00000E+09" };

            bool result = true;

            // Returns true for any listed code or CC code, so "+3.00000E+08" returns true here
            // too; any other text, a normal value included, returns false.
            if ((str.IsAny(emarr) == false) && (IsCcError(str) == false))
            {
                result = false;
            }

            return result;
        }
    }
}
