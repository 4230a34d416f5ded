/*
 * Base for the instrument classes: it holds connection settings for each interface, opens the
 * chosen transport, and wraps every query with an error-status check. Subclass constructors set
 * the has* flags and call SelectInterface and the Set* methods; OpenInterface then builds the
 * transport and runs the subclass Initialise. SendQueryMsg keeps the reply in receiveBuf and reads
 * the status register after each message, and failures leave a message in ErrorMsg prefixed by the
 * port or address. The virtual measurement helpers default to doing nothing or returning fixed
 * values, for subclasses to override.
 */
using System;
using System.Collections.Generic;
using xe325Appli.Properties;

namespace Product
{
    class Product
    {
        /// <summary>
        /// Passed as the timeout for measurement reads; over LAN it is compared with elapsed
        /// milliseconds, so 10000000 is about 2.8 hours.
        /// </summary>
        public const long DEF_MEAS_TIMEOUT = 10000000;

        /// <summary>
        /// Read only in OpenInterface for RS232C_FORWARD, where its intf field becomes the relay
        /// path.
        /// </summary>
        protected SW1001 scanner;

        /// <summary>
        /// Replaced with a new object on each OpenInterface and null until the first one; every
        /// send, close and error read goes through it.
        /// </summary>
        Communication.Communication intf;

        string rs232cPort;
        string rs232cSpeed;
        string usbPort;
        string usbSpeed;
        string lanIP;
        string lanPort;
        protected bool hasRS_232C;
        protected bool hasUSB;
        protected bool hasLAN;
        protected MODEL modelName;

        /// <summary>
        /// Holds RS232C, the enum's zero value, until SelectInterface succeeds.
        /// </summary>
        protected COMMTYPE selectedCommtype;

        /// <summary>
        /// Holds the last reply saved by SendQueryMsg, or a reply combined by a subclass; it is set
        /// to "" when sending fails.
        /// </summary>
        protected string receiveBuf;  // 受信文字列
        public string ReceiveBuf { get { return receiveBuf; } }

        string errorMsg;  // ダイアログを出す時の文字列
        public string ErrorMsg { get { return errorMsg; } }

        /// <summary>
        /// Set from the open result alone, so it stays true when the open succeeded but Initialise
        /// then failed.
        /// </summary>
        public bool IsOpen { set; get; }

        public Product(  )
        {
            rs232cPort = "COM1";
            rs232cSpeed = "9600";

            usbPort = "COM1";
            usbSpeed = "9600";

            lanIP = "192.168.0.1";
            lanPort = "23";
        }

        /// <summary>
        ///  I/Fをオープン
        /// </summary>
        /// <param name="OnlyIFOpen">Trueの時はIDNのチェックなし(通信テスト用)</param>
        /// <returns></returns>
        public bool OpenInterface(bool OnlyIFOpen = false )
        {
            bool result = false;
            switch (selectedCommtype ) {
                case COMMTYPE.RS232C:
                    intf = new Communication.RS_232C();
                    result = intf.OpenInterface(rs232cPort, rs232cSpeed);
                    break;

                case COMMTYPE.USB:
                    // USB also uses RS_232C and differs only in the stored port and speed.
                    intf = new Communication.RS_232C();
                    result = intf.OpenInterface(usbPort, usbSpeed);
                    break;

                case COMMTYPE.LAN:
                    intf = new Communication.LAN();
                    result = intf.OpenInterface(lanIP, lanPort);
                    break;

                // Forward mode reuses the scanner's interface and needs only rs232cSpeed;
                // rs232cPort plays no part here.
                case COMMTYPE.RS232C_FORWARD:
                    intf = new Communication.RS_232C_Forward();
                    result = intf.OpenInterface(scanner.intf, rs232cSpeed);
                    break;

                default:
                    result = false;
                    break;

            }
            IsOpen = result;

            // On failure errorMsg reads like "(COM3) " followed by the interface's error text.
            if (result == false) {
                errorMsg = GetInterfaceInfo()+intf.ErrMsg;
                return false;
            }
            // Passing true skips Initialise, so none of the subclass setup messages are sent.
            if (OnlyIFOpen == false) {
                if (Initialise() == false) {
                    errorMsg = GetInterfaceInfo() + intf.ErrMsg +Environment.NewLine + Resources.MsgCommInitialiseError;
                    return false;
                }
            } 
                return true;
        }

        public bool CloseInterface()
        {
            bool result;
            result = intf.CloseInterface();

            IsOpen = false;
            return result;
        }

        // strMsg : クエリ文字列（？が付いている文字列）
        // timeout:秒
        public bool SendQueryMsg(string strMsg, long timeout = Communication.Communication.DEF_TIMEOUT, bool check = true )
        {
            bool result = false;

            result = intf.SendQueryMsg(strMsg, timeout);
            if (result == true)
            {
                // With check false, the *ESR? round trip is skipped and receiveBuf is left
                // untouched.
                if (check == true) {
                    // The reply is saved before CheckESR runs, because its *ESR? query overwrites
                    // intf.MsgBuf.
                    receiveBuf = intf.MsgBuf;
                    result = CheckESR(strMsg);
                    if (result == false)
                    {
                        errorMsg = GetInterfaceInfo() + intf.ErrMsg;
                    }
                }
            }
            else {
                receiveBuf = "";
                errorMsg = GetInterfaceInfo()+intf.ErrMsg ;
            }
            return result;
        }

        public bool SendQueryMsg(List<string> strMsg)
        {
            for (int i=0;i< strMsg.Count;i++)
            {
                // Stops at the first failing message, so later messages are not sent; an empty
                // list returns true.
                if( SendQueryMsg( strMsg[i], Communication.Communication.DEF_TIMEOUT) == false)
                {
                    errorMsg = GetInterfaceInfo() + intf.ErrMsg;
                    return false;
                }
            }
            return true;
        }

        bool CheckESR(string msg)
        {
            bool result = false;
            //check *ESR?
            result = SendQueryMsg("*ESR?",Communication.Communication.DEF_TIMEOUT, false);
            byte esr;
            if (StringExtensions.TryParse.StringToValue(intf.MsgBuf, out esr))
            {
                // Bit 16 is tested before bit 32, so a value of 48 reports the execution error,
                // and 0 passes. The message goes into intf.ErrMsg so that the caller's errorMsg
                // picks it up.
                if ((esr & 16) == 16)
                {
                    intf.ErrMsg = Resources.MsgExecError + Environment.NewLine + msg;
                    result = false;
                }
                else if ((esr & 32) == 32)
                {
                    intf.ErrMsg = Resources.MsgCmdError + Environment.NewLine + msg;
                    result = false;
                }
                else
                {
                    result = true;
                }
            }
            else
            {
                // An unparseable reply, for example an empty one after a timeout, is reported as a
                // command error naming *ESR?.
                intf.ErrMsg = Resources.MsgCmdError + Environment.NewLine + "*ESR?";
                result = false;
            }

            return result;
        }

        /// <summary>
        /// Returns false and keeps the current selection when the model lacks that interface;
        /// forward mode requires hasRS_232C.
        /// </summary>
        public bool SelectInterface(COMMTYPE commtype )
        {
            bool result = false;

            switch (commtype ) {
                case COMMTYPE.RS232C:
                    if (hasRS_232C == true)
                    {
                        selectedCommtype = commtype;
                        result = true;
                    }
                    break;

                case COMMTYPE.USB:
                    if (hasUSB == true)
                    {
                        selectedCommtype = commtype;
                        result = true;
                    }
                    break;

                case COMMTYPE.LAN:
                    if (hasLAN == true)
                    {
                        selectedCommtype = commtype;
                        result = true;
                    }
                    break;

                case COMMTYPE.RS232C_FORWARD:
                    if (hasRS_232C == true)
                    {
                        selectedCommtype = commtype;
                        result = true;
                    }
                    break;

                default:
                    result = false;
                    break;

            }
            return result;
        }

        /// <summary>
        /// Values are stored without checks and only take effect at the next OpenInterface.
        /// </summary>
        public bool SetRS_232C(string comport, string comspeed)
        {
            rs232cPort = comport;
            rs232cSpeed = comspeed;

            return true;
        }
        public bool SetUSB(string comport, string usbspeed = "9600")
        {
            usbPort = comport;
            usbSpeed = usbspeed;

            return true;
        }
        public bool SetLAN(string ipaddress, string ipport)
        {
            lanIP = ipaddress;
            lanPort = ipport;

            return true;
        }

        /// <summary>
        /// The base version always fails, so OpenInterface without OnlyIFOpen succeeds only for
        /// subclasses that override this.
        /// </summary>
        virtual protected bool Initialise()
        {
            return false;
        }

        /// <summary>
        /// *CLS goes through the list form, so it is also followed by the *ESR? check.
        /// </summary>
        protected bool CommonInitialise()
        {
            List<string> initstr = new List<string> { "*CLS" };

            return SendQueryMsg(initstr);
        }

        virtual protected bool Idn()
        {
            return false;
        }

        protected void ConvertIdnToStr(string idn,ref string model, ref string serial, ref string version)
        {
            // Field 0 is skipped, so "A,B,C,D" gives model B, serial C and version D; missing
            // fields leave the ref arguments as they were passed in.
            string[] result = idn.Split(',');
            if (result.Length > 1)
            {
                model = result[1];
            }
            if (result.Length > 2)
            {
                serial = result[2];
            }
            if (result.Length > 3)
            {
                version = result[3];
            }
        }

        //チャネルを切り替えた直後の遅延を挿入する場合はoverride
        public virtual void DelayAfterChannelChange() { }

        /// <summary>
        /// These defaults report success, so models without these steps pass straight through.
        /// </summary>
        public virtual bool CmdTrgMeasure() { return true; }
        public virtual bool GetParameter() { return true; }
        public virtual bool SetBasicParameter() { return true; }

        public virtual void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str) { }

        // 測定値をVに差し替えた時の文字列操作
        public virtual void ReplaceVoltage(string str, string[] p_str) { }

        // 数値に変換できれば変換する
        public void ConvertMeasureToValue(string[] p_str, double[] p)
        {
            // p must be at least as long as p_str; empty or unparseable entries leave p[i]
            // unchanged.
            for (int i = 0; i < p_str.Length; i++)
            {
                double temp;
                if (p_str[i] != "" && StringExtensions.TryParse.StringToValue(p_str[i], out temp))
                {
                    p[i] = temp;
                }
            }
        }

        public virtual bool SetColeParameter() { return true; }
        public virtual bool SetColeScanStart() { return true; }
        public virtual bool SetFrequency(string str) { return false; }

        public virtual void ConvertMeasureToRX(string str, ref double r, ref double x,ref double v) { }

        // 結果（ステータス、R、X、V）ごとに文字列に変換
        public virtual void ConvertMeasureToRXStr(string str, ref string status_str, ref string r_str, ref string x_str, ref string v_str) { }

        // リミットチェック用 機種によって内容が変わる
        public virtual void CheckMeasureValueValid(string str, ref bool valid) { }

        // リミットチェックか判定 判別できない時falseを返す
        public virtual bool IsCcError(string str) { return false; }

        // リミットチェックか判定（複数） 判別できない時falseを返す
        public bool IsflagCcError(PARAMETER[] param, string[] p_str, bool[] flag_error)
        {
            bool result = false;

            // T entries are never tested. Flags are only set, never cleared, so the caller must
            // reset flag_error, and param and flag_error must be at least as long as p_str.
            for (int i = 0; i < p_str.Length; i++)
            {
                if (param[i] != PARAMETER.T)
                {
                    if (IsCcError(p_str[i]) == true)
                    {
                        flag_error[i] = true;
                        result = true;
                    }
                }
            }
            return result;
        }

        // 数値に変換できるか判定
        // 変換できなかった時（エラーを含む）はfalse
        public virtual bool IsMeasureError(string str) { return false; }

        // 数値に変換できるか判定（サンプラー用）
        // 変換できなかった時（エラーを含む）はfalse
        public bool IsflagError( string [] p_str, bool[] flag_error)
        {
            bool result = false;

            // Unlike IsflagCcError, this tests every entry, T included; flags are set but never
            // cleared.
            for (int i = 0; i < p_str.Length; i++)
            {
                if (IsMeasureError(p_str[i]) == true)
                {
                    flag_error[i] = true;
                    result = true;
                }
            }
            return result;
        }

        // パラメータ記号
        public string ConvEnumParameter2Str(PARAMETER para)
        {
            // OFF and any unlisted value give an empty string.
            string result;
            switch (para)
            {
                case PARAMETER.Z: result = "Z"; break;
                case PARAMETER.Y: result = "Y"; break;
                case PARAMETER.PH: result = "θ"; break;
                case PARAMETER.RS: result = "Rs"; break;
                case PARAMETER.RP: result = "Rp"; break;
                case PARAMETER.CS: result = "Cs"; break;
                case PARAMETER.CP: result = "Cp"; break;
                case PARAMETER.D: result = "D"; break;
                case PARAMETER.G: result = "G"; break;
                case PARAMETER.X: result = "X"; break;
                case PARAMETER.LS: result = "Ls"; break;
                case PARAMETER.LP: result = "Lp"; break;
                case PARAMETER.Q: result = "Q"; break;
                case PARAMETER.B: result = "B"; break;
                case PARAMETER.RDC: result = "Rdc"; break;
                case PARAMETER.T: result = "T"; break;
                case PARAMETER.S: result = "σ"; break;
                case PARAMETER.E: result = "ε"; break;
                case PARAMETER.R: result = "R"; break;
                case PARAMETER.V: result = "V"; break;
                default: result = ""; break;

            }
            return result;
        }

        // パラメータ単位記号
        public string ConvEnumParameter2UnitStr(PARAMETER para)
        {
            // The dimensionless D and Q map to an empty unit, as OFF does.
            string result;
            switch (para)
            {
                case PARAMETER.Z: result = "Ω"; break;
                case PARAMETER.Y: result = "S"; break;
                case PARAMETER.PH: result = "°"; break;
                case PARAMETER.RS: result = "Ω"; break;
                case PARAMETER.RP: result = "Ω"; break;
                case PARAMETER.CS: result = "F"; break;
                case PARAMETER.CP: result = "F"; break;
                case PARAMETER.D: result = ""; break;
                case PARAMETER.G: result = "S"; break;
                case PARAMETER.X: result = "Ω"; break;
                case PARAMETER.LS: result = "H"; break;
                case PARAMETER.LP: result = "H"; break;
                case PARAMETER.Q: result = ""; break;
                case PARAMETER.B: result = "S"; break;
                case PARAMETER.RDC: result = "Ω"; break;
                case PARAMETER.T: result = "℃"; break;
                case PARAMETER.S: result = "S/m"; break;
                case PARAMETER.E: result = "F/m"; break;
                case PARAMETER.R: result = "Ω"; break;
                case PARAMETER.V: result = "V"; break;
                default: result = ""; break;

            }
            return result;
        }

        // メッセージ用
        public string GetInterfaceInfo()
        {
            string info = "";
            // RS232C_FORWARD falls to the default, so its messages carry "() "; COM3 over RS232C
            // gives "(COM3) ".
            switch (selectedCommtype)
            {
                case COMMTYPE.RS232C:
                    info = rs232cPort;
                    break;
                case COMMTYPE.USB:
                    info = usbPort;
                    break;
                case COMMTYPE.LAN:
                    info = lanIP;
                    break;
                default:
                    info = "";
                    break;

            }
            return "(" + info + ") ";
        }

        /// <summary>
        /// The value is in seconds for RS_232C_Forward, which turns it into milliseconds; the base
        /// version and LAN return false, and the result is dropped either way.
        /// </summary>
        public void SetRSTimeout(int rs_forward_timeout)
        {
            intf.SetRSForwardTimeout(rs_forward_timeout);
        }
    }

    /// <summary>
    /// 機種（設定に数値で保存されるため値は固定）
    /// </summary>
    public enum MODEL
    {
        /// <summary>
        /// Members from OTHER on have implicit values following 10, so OTHER is 11 and the last
        /// member is 19; inserting a member changes the stored numbers of every member after it.
        /// </summary>
        BT3562 = 0, BT4560 = 1, DM7275 = 2, IM3590 = 3, IM3536 = 4, RM3545 = 5, RM3542 = 6, DMM3237 = 7, BT4560sp = 8, XE505 = 9, BT6065 = 10,
        OTHER, IM3570, IM7580, SW10012, SPSUNIT, BRILAVEL3522, BRILAVEL3532, BRILAVEL3561, BTESTER
    }

    /// <summary>
    /// 通信インタフェース
    /// </summary>
    public enum COMMTYPE { RS232C = 0, USB = 1, LAN = 2, RS232C_FORWARD = 3 }

    /// <summary>
    /// 測定パラメータ（ロギング中断時に数値で保存される）
    /// </summary>
    public enum PARAMETER { OFF = 0, Z, Y, PH, RS, RP, CS, CP, D, G, X, LS, LP, Q, B, RDC, T, S, E, R, V }
}
