/*
 * Drives an LCR meter over RS-232C, USB or LAN and turns its replies into parameter strings. The
 * meter is set up as the IM3590, or, for any other model value, with the IM3536 settings. The
 * constructor picks the interface from saved settings. Initialise must run before measuring: its
 * Idn call stores the reported model that Initialise and GetParameter branch on, and it sets
 * notuseBatteryMode, which CmdTrgMeasure reads. CmdTrgMeasure leaves a comma-separated reply whose
 * last field is a voltage, and GetParameter leaves four ';'-separated parameter names;
 * ConvertMeasureToParamStr combines the two, and the other converters read the fixed status,R,X
 * layout that SetColeParameter sets up.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StringExtensions;
using Properties = xe325Appli.Properties;

namespace Product
{
    class IM3590 : Product
    {
        /// <summary>
        /// Set only in Initialise; when true on an IM3590, the battery monitor is switched off and
        /// CmdTrgMeasure pads the voltage field with 0 instead of querying it.
        /// </summary>
        private bool notuseBatteryMode;

        /// <summary>
        /// Any model other than MODEL.IM3590 falls into the else branches and uses the IM3536
        /// communication settings.
        /// </summary>
        public IM3590(SW1001 scn, MODEL model = MODEL.IM3590)
        {
            modelName = model;

            hasRS_232C = true;
            hasUSB = true;
            hasLAN = true;

            if (modelName == MODEL.IM3590)
            {
                // Forwarding is used only when it is enabled and the forward target matches this
                // model; the RS-232C port name is then the literal "Forward", only the forward
                // speed applies, and the USB and LAN settings are not set.
                if (Properties.Settings.Default.SetCommUseForward == true &&
                    Properties.Settings.Default.SetCommForwardInstrument == (int)MODEL.IM3590)
                {
                    // IM3590 が乗っており、フォワード対象が IM3590 の場合
                    SelectInterface(COMMTYPE.RS232C_FORWARD);
                    SetRS_232C("Forward", Properties.Settings.Default.SetCommForwardSpeed);
                }
                else
                {
                    SelectInterface((COMMTYPE)(Properties.Settings.Default.SetCommIm3590Interface));
                    SetRS_232C(Properties.Settings.Default.SetCommIm3590Rs232cPort, Properties.Settings.Default.SetCommIm3590Rs232cSpeed);
                    // The USB speed is fixed at "9600" rather than taken from settings.
                    SetUSB(Properties.Settings.Default.SetCommIm3590UsbPort, "9600");
                    SetLAN(Properties.Settings.Default.SetCommIm3590LanIp, Properties.Settings.Default.SetCommIm3590LanPort.ValueToString("G"));
                }
            }
            else
            {
                if (Properties.Settings.Default.SetCommUseForward == true &&
                    Properties.Settings.Default.SetCommForwardInstrument == (int)MODEL.IM3536)
                {
                    // IM3536 が乗っており、フォワード対象が IM3536 の場合
                    SelectInterface(COMMTYPE.RS232C_FORWARD);
                    SetRS_232C("Forward", Properties.Settings.Default.SetCommForwardSpeed);
                }
                else
                {
                    SelectInterface((COMMTYPE)(Properties.Settings.Default.SetCommIm3536Interface));
                    SetRS_232C(Properties.Settings.Default.SetCommIm3536Rs232cPort, Properties.Settings.Default.SetCommIm3536Rs232cSpeed);
                    SetUSB(Properties.Settings.Default.SetCommIm3536UsbPort, "9600");
                    SetLAN(Properties.Settings.Default.SetCommIm3536LanIp,Properties.Settings.Default.SetCommIm3536LanPort.ValueToString("G"));
                }
            }

            this.scanner = scn;
        }


        /// <summary>
        /// Stops at the first failing step, so a failed CommonInitialise or Idn sends none of the
        /// setup commands.
        /// </summary>
        protected override bool Initialise()
        {
            if (!(CommonInitialise()))
            {
                return false;
            }

            if (!(this.Idn()))
            {
                return false;
            }

            List<string> cmdlist = new List<string>();
            cmdlist.Add(":HEAD OFF");
            cmdlist.Add(":MODE LCR");
            cmdlist.Add(":TRIG EXT");

            
            // The measurement item command gets three arguments for the IM3590 and for an IM3536
            // whose Idn reply named "IM3536", and two otherwise, for example for an IM3523
            // reported through the IM3536 path; this relies on Idn having just stored the model.
            if (modelName == MODEL.IM3590)
            {
                notuseBatteryMode = Properties.Settings.Default.SetInstrumentNotUseIM3590Batt;

                cmdlist.Add(":MEAS:ITEM 0,0,0");
            }
            else
            {
                // Battery mode is never used on this path, so CmdTrgMeasure always appends ",0"
                // here.
                notuseBatteryMode = false;
                if (Properties.SetNotSave.Default.IM3536Model == "IM3536")
                {
                    cmdlist.Add(":MEAS:ITEM 0,0,0");
                }
                else
                {
                    cmdlist.Add(":MEAS:ITEM 0,0");
                }
            }            

            cmdlist.Add(":MEAS:VAL 18");
            cmdlist.Add(":COMP OFF");
            // Low-Z ranging is switched off only together with the battery mode.
            if (modelName == MODEL.IM3590)
            {
                if (notuseBatteryMode)
                {
                    cmdlist.Add(":BATT OFF");
                    cmdlist.Add(":RANG:LOWZ OFF");
                }
                else
                {
                    cmdlist.Add(":BATT ON");
                }
            }

            // All setup commands go out as one list, and the result is that of SendQueryMsg.
            return SendQueryMsg(cmdlist);
        }

        /// <summary>
        /// Stores model, serial and version from the *IDN? reply into the unsaved settings for this
        /// model; on a failed query nothing is stored and the earlier values stay.
        /// </summary>
        protected override bool Idn()
        {
            bool ret = SendQueryMsg("*IDN?", Communication.Communication.DEF_TIMEOUT, true);
            if (ret == true)
            {
                string model = "";
                string sn = "";
                string version = "";

                ConvertIdnToStr(ReceiveBuf, ref model, ref sn, ref version);
                if (modelName == MODEL.IM3590)
                {
                    Properties.SetNotSave.Default.IM3590Model = model;
                    Properties.SetNotSave.Default.IM3590Serial = sn;
                    Properties.SetNotSave.Default.IM3590Version = version;
                }
                else
                {
                    Properties.SetNotSave.Default.IM3536Model = model;
                    Properties.SetNotSave.Default.IM3536Serial = sn;
                    Properties.SetNotSave.Default.IM3536Version = version;
                }
            }

            return ret;
        }



        /// <summary>
        /// *TRG is sent with the reply flag false and its buffer is not read; the measurement is
        /// then fetched with :MEAS? under DEF_MEAS_TIMEOUT.
        /// </summary>
        public override bool CmdTrgMeasure()
        {
            string measStr="";
            string voltStr="";


            if (!(SendQueryMsg("*TRG", Communication.Communication.DEF_TIMEOUT, false)))
            {
                return false;
            }
            if (SendQueryMsg(":MEAS?", DEF_MEAS_TIMEOUT, true))
            {
                measStr = this.ReceiveBuf;
            }
            else
            {
                return false;
            }
            // The voltage is always appended as the last comma field, either the battery monitor
            // reply or a literal 0, because ConvertMeasureToParamStr takes the voltage from the
            // last field; e.g. a reply "0,1.2E+00,3.4E-01" becomes "0,1.2E+00,3.4E-01,0".
            if (modelName == MODEL.IM3590 && notuseBatteryMode != true)
            {
                if (SendQueryMsg(":BATT:MONI?", DEF_MEAS_TIMEOUT, true))
                {
                    voltStr = this.ReceiveBuf;
                }
                else
                {
                    return false;
                }
                // Stores the combined string in receiveBuf; a failure in either query returns
                // false before this point.
                this.receiveBuf = measStr + "," + voltStr;
            }
            else
            {
                this.receiveBuf = measStr + ",0";
            }

            return true;
        }

        /// <summary>
        /// Builds a ';'-separated list of the four parameter settings in receiveBuf, and any
        /// failing query returns false at once.
        /// </summary>
        public override bool GetParameter()
        {
            string par1 = "";
            string par2 = "";
            string par3 = "";
            string par4 = "";

            if (modelName == MODEL.IM3536)
            {
                // These models are queried for PAR1 and PAR2 only, and the list is padded with two
                // OFF entries, so the result still has the four fields ConvertMeasureToParamStr
                // requires; the check reads the model stored by Idn.
                if (Properties.SetNotSave.Default.IM3536Model == "IM3523" || Properties.SetNotSave.Default.IM3536Model == "IM3523A")
                {
                    if (SendQueryMsg(":PAR1?", Communication.Communication.DEF_TIMEOUT, true))
                    {
                        par1 = this.ReceiveBuf;
                    }
                    else
                    {
                        return false;
                    }
                    if (SendQueryMsg(":PAR2?", Communication.Communication.DEF_TIMEOUT, true))
                    {
                        par2 = this.ReceiveBuf;
                    }
                    else
                    {
                        return false;
                    }
                    this.receiveBuf = par1 + ";" + par2 + ";OFF;OFF";

                    return true;
                }
            }
            if (SendQueryMsg(":PAR1?", Communication.Communication.DEF_TIMEOUT, true))
            {
                par1 = this.ReceiveBuf;
            }
            else
            {
                return false;
            }
            if (SendQueryMsg(":PAR2?", Communication.Communication.DEF_TIMEOUT, true))
            {
                par2 = this.ReceiveBuf;
            }
            else
            {
                return false;
            }
            if (SendQueryMsg(":PAR3?", Communication.Communication.DEF_TIMEOUT, true))
            {
                par3 = this.ReceiveBuf;
            }
            else
            {
                return false;
            }
            if (SendQueryMsg(":PAR4?", Communication.Communication.DEF_TIMEOUT, true))
            {
                par4 = this.ReceiveBuf;
            }
            else
            {
                return false;
            }
            this.receiveBuf = par1 + ";" + par2 + ";" + par3 + ";" + par4;

            return true;
        }

        /// <summary>
        /// Sends no command; it only switches to the basic RS timeout when this model is the
        /// forward target, and always returns true.
        /// </summary>
        public override bool SetBasicParameter()
        {
            if (modelName == MODEL.IM3590)
            {
                if (Properties.Settings.Default.SetCommUseForward == true &&
                    Properties.Settings.Default.SetCommForwardInstrument == (int)MODEL.IM3590)
                {
                    // I-V特性兼用
                    SetRSTimeout(Properties.Settings.Default.SetBasicRSTimeout);
                }
            }
            else
            {
                if (Properties.Settings.Default.SetCommUseForward == true &&
                    Properties.Settings.Default.SetCommForwardInstrument == (int)MODEL.IM3536)
                {
                    // I-V特性兼用
                    SetRSTimeout(Properties.Settings.Default.SetBasicRSTimeout);
                }
            }

            return true;
        }

        public override bool SetColeParameter()
        {
            // The Cole RS timeout is applied only when the model is IM3590 and it is the forward
            // target; on the IM3536 path the current timeout is kept.
            if (modelName == MODEL.IM3590 &&
                Properties.Settings.Default.SetCommUseForward == true &&
                Properties.Settings.Default.SetCommForwardInstrument == (int)MODEL.IM3590)
            {
                // I-V特性兼用
                SetRSTimeout(Properties.Settings.Default.SetColeRSTimeout);
            }

            List<string> cmdlist = new List<string>();

            // Only RS and X are enabled, so a :MEAS? reply holds the status first, R second and X
            // third, the layout that ConvertMeasureToRX, ConvertMeasureToRXStr and
            // CheckMeasureValueValid read.
            cmdlist.Add(":PAR1 RS");
            cmdlist.Add(":PAR2 OFF");
            cmdlist.Add(":PAR3 X");
            cmdlist.Add(":PAR4 OFF");

            return SendQueryMsg(cmdlist);
        }

        public override bool SetFrequency(string str)
        {
            // The frequency text is appended as given, with no checking or formatting.
            return SendQueryMsg(":FREQ " + str, Communication.Communication.DEF_TIMEOUT, true);
        }

        // 測定応答文をパラメータ文字列に変換する
        // 文字列で応答が返ってくるケースで使用する
        public override void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str)
        {
            // valid_num starts as the count of leading status fields and then steps through the
            // value fields; p_str and param must hold at least five entries, with index 4 for the
            // voltage.
            int valid_num = 0;
            string[] strs = str.Split(',');
            string[] paramStrs = measparam.Split(';');

            // A reply with fewer than three fields, or a parameter list without exactly four
            // fields, leaves p_str and param unchanged.
            if (strs.Length < 3)
            {
                return;
            }
            if (paramStrs.Length != 4)
            {
                return;
            }

            bool hasImpedance = false;
            bool hasRdc = false;
            int statusIndex;
            for (int i = 0; i < paramStrs.Length; i++)
            {
                if (paramStrs[i] != "OFF")
                {
                    if (paramStrs[i] != "RDC")
                    {
                        hasImpedance = true;
                    }
                    else
                    {
                        hasRdc = true;
                    }
                }
            }

            // 有効測定値の個数を割り出す
            if ((!hasImpedance) && (!hasRdc))
            {
                // With no parameter enabled, one status field is still assumed; otherwise there is
                // one status field for the impedance group and one for RDC, so valid_num is 1 or 2
                // here.
                valid_num++;
            }

            // 有効測定値が存在する場合、
            // 文字列の先頭は常にステータス
            if (hasImpedance == true)
            {
                valid_num++;
            }
            if (hasRdc == true)
            {
                valid_num++;
            }


            // Worked example: parameters "Z;RDC;OFF;OFF" with reply "0,0,Zv,Rv,V" give valid_num
            // 2; Z checks status strs[0] and takes strs[2], RDC checks status strs[1] and takes
            // strs[3], and p_str[4] becomes V.
            for (int i = 0; i < paramStrs.Length; i++)
            {
                if (paramStrs[i] == "OFF")
                {
                    p_str[i] = "";
                    param[i] = PARAMETER.OFF;
                }
                else
                {   
                    // RDC has its own status field, which is second when impedance values are also
                    // present and first otherwise; every other parameter uses the first.
                    if (paramStrs[i] == "RDC")
                    {
                        if (hasImpedance)
                        {
                            statusIndex = 1;
                        }
                        else
                        {
                            statusIndex = 0;
                        }
                    }
                    else
                    {
                        statusIndex = 0;
                    }

                    // The listed status codes take the value as read; "-7" gives the negative
                    // sentinel and any other code the positive one, the strings IsMeasureError and
                    // IsCcError test for.
                    if (strs[statusIndex] == "5" || strs[statusIndex] == "4" || strs[statusIndex] == "3" || strs[statusIndex] == "2" || strs[statusIndex] == "0")
                    {
                        p_str[i] = strs[valid_num];
                    }
                    else if (strs[statusIndex] == "-7")
                    {
                        p_str[i] = "-999999E+28";
                    }
                    else
                    {
                        p_str[i] = " 999999E+28";
                    }

                    param[i] = GetEnumParameter(paramStrs[i]);
                    // valid_num advances for every enabled parameter, even when a sentinel was
                    // written, so later parameters stay aligned with their fields.
                    valid_num++;
                }
            }

            // 電圧の値は常に最後に入っている
            p_str[4] = strs[strs.Length - 1];
            // The voltage slot is labelled V whatever the parameter list holds; ReplaceVoltage can
            // later overwrite p_str[4].
            param[4] = PARAMETER.V;
        }

        /// <summary>
        /// Maps the instrument's parameter names to PARAMETER; "PHASE" becomes PH, and any unknown
        /// name, "OFF" included, becomes OFF.
        /// </summary>
        private PARAMETER GetEnumParameter(string param)
        {
            PARAMETER p;
            switch (param)
            {
                case "Z":
                    p = PARAMETER.Z;
                    break;
                case "Y":
                    p = PARAMETER.Y;
                    break;
                case "PHASE":
                    p = PARAMETER.PH;
                    break;
                case "CS":
                    p = PARAMETER.CS;
                    break;
                case "CP":
                    p = PARAMETER.CP;
                    break;
                case "D":
                    p = PARAMETER.D;
                    break;
                case "LS":
                    p = PARAMETER.LS;
                    break;
                case "LP":
                    p = PARAMETER.LP;
                    break;
                case "Q":
                    p = PARAMETER.Q;
                    break;
                case "RS":
                    p = PARAMETER.RS;
                    break;
                case "G":
                    p = PARAMETER.G;
                    break;
                case "RP":
                    p = PARAMETER.RP;
                    break;
                case "X":
                    p = PARAMETER.X;
                    break;
                case "B":
                    p = PARAMETER.B;
                    break;
                case "RDC":
                    p = PARAMETER.RDC;
                    break;
                case "T":
                    p = PARAMETER.T;
                    break;
                case "S":
                    p = PARAMETER.S;
                    break;
                case "E":
                    p = PARAMETER.E;
                    break;
                default:
                    p = PARAMETER.OFF;
                    break;
            }
            return p;
        }

        // 文字列データの電圧値を外部から取得した電圧値に置きかえる
        // 文字列で応答が返ってくるケースで使用する
        public override void ReplaceVoltage(string str, string[] p_str)
        {
            // Index 4 is the voltage slot that ConvertMeasureToParamStr fills.
            p_str[4] = str;
        }

        // 測定応答文からR,Xデータを取り出す
        // 文字列で応答が返ってくるケースで使用する
        public override void ConvertMeasureToRX(string str, ref double r, ref double x, ref double v)
        {
            double num;

            // Expects the layout set by SetColeParameter: status, then R, then X.
            string[] strs = str.Split(',');

            // Fewer than three fields set all outputs to zero; otherwise a field that fails to
            // parse leaves the caller's r or x unchanged, and v is always set to 0.
            if (strs.Length < 3)
            {
                r = 0;
                x = 0;
                v = 0;
                return;
            }

            if (TryParse.StringToValue(strs[1], out num))
            {
                r = num;
            }
            if (TryParse.StringToValue(strs[2], out num))
            {
                x = num;
            }
            v = 0;
        }

        // 測定応答文を文字列のまま取り出す
        // 文字列で応答が返ってくるケースで使用する
        public override void ConvertMeasureToRXStr(string str, ref string status_str, ref string r_str, ref string x_str, ref string v_str)
        {
            string[] strs = str.Split(',');

            if (strs.Length < 3)
            {
                status_str = "";
                r_str = "";
                x_str = "";
                v_str = "";
                return;
            }

            // Copies status, R, X and the fourth field, the voltage that CmdTrgMeasure appends, as
            // raw text.
            status_str = strs[0];
            r_str = strs[1];
            x_str = strs[2];
            v_str = strs[3];
        }

        // 測定応答文を判定し、有効な値かを判断する
        // 文字列で応答が返ってくるケースで使用する
        public override void CheckMeasureValueValid(string str, ref bool valid)
        {
            string[] strs = str.Split(',');

            if (strs.Length < 3)
            {
                valid = false;
                return;
            }

            // Only the R and X fields are checked; the status field and the voltage are not looked
            // at.
            if (IsMeasureError(strs[1]) == false && IsMeasureError(strs[2]) == false)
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
            // Matches only the positive sentinel, which ConvertMeasureToParamStr writes for any
            // status code outside the accepted list and "-7".
            string[] stre = { " 999999E+28" };
            return str.IsAny(stre);
        }

        public override bool IsMeasureError(string str)
        {
            // Returns true for either sentinel, positive or negative, and false for any other
            // text.
            string[] strE = { " 999999E+28", "-999999E+28" };

            bool b = true;
            if (str.IsAny(strE) == false && IsCcError(str) == false)
            {
                b = false;
            }
            return b;
        }

    }
}
