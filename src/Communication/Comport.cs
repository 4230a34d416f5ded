/*
 * Builds a list of serial ports from device enumeration and offers filtered, formatted views of
 * it. GetComportNames fills the shared dinfo list and queries USB ports that pass IsMatchHIOKIUSB
 * for a model name. The GetComportNames* list methods turn entries into "(COMn) description"
 * strings, and GetComportNo pulls the port name back out of such a string. These views only
 * reflect dinfo as it was last filled, so GetComportNames must run first.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Text.RegularExpressions;

namespace Communication
{
    public class Comport
    {
        /// <summary>
        /// Filled only by GetComportNames, which appends to it; the constructor is the only place
        /// it is emptied.
        /// </summary>
        List<Win32DeviceMgmt.DeviceInfo> dinfo = new List<Win32DeviceMgmt.DeviceInfo>();

        //コンストラクタ
        public Comport()
        {
            dinfo.Clear();
        }

        //デバイスマネージャで検出された全てのCOMポート
        public void GetComportNames()
        {
            // The pattern is unanchored, so it finds COM1 to COM999 anywhere in the name, for
            // example "USB Serial Device (COM12)"; COM0 does not match.
            Regex regComPort = new Regex(@"(COM[1-9][0-9]?[0-9]?)");
            //ポートを検索
            List<Win32DeviceMgmt.DeviceInfo> ports;
            // The fallback lists bare port names with an empty description and hardware ID and
            // skips both the regex and the model query. With an empty ID, those entries never pass
            // IsMatchHIOKIUSB or IsMatchUSB later.
            try { ports = Win32DeviceMgmt.GetAllCOMPorts(); }
            catch (DllNotFoundException)
            {
                // SetupAPI が無い環境 (Mono など): SerialPort のポート名だけを並べる
                foreach (string name in SerialPort.GetPortNames())
                    dinfo.Add(new Win32DeviceMgmt.DeviceInfo { name = name, description = "", hardwareid = "" });
                return;
            }

            foreach (Win32DeviceMgmt.DeviceInfo d in ports)
            {
                if (regComPort.IsMatch(d.name))
                {
                    Win32DeviceMgmt.DeviceInfo device =  d ;
                        // Matching ports are opened and sent *IDN? during enumeration, and a
                        // suffix such as " [B]" is appended to the description.
                        if (IsMatchHIOKIUSB(device) == true)
                        {
                            device.description += GetInstrumentModel(device.name);
                        }
                        dinfo.Add(device);

                }
            }
        }



        //指定したCOMポートの機種名を取得
        private string GetInstrumentModel(string comport)
        {

            // Opens the port by name only, asks *IDN? with a timeout of 50, closes the port, then
            // splits MsgBuf on commas and takes field 1, so "A,B,C,D" gives " [B]". The reply is
            // read whatever the query returned. A failed open, or a reply with no comma, yields an
            // empty string.
            string model = "";
            
            RS_232C intf = new RS_232C();
            if (intf.OpenInterface(comport)== true )
            {
                intf.SendQueryMsg("*IDN?",50);
                intf.CloseInterface();

                string[] strs = intf.MsgBuf.Split(',');
                if (strs.Length > 1)
                {
                    model = " [" + strs[1] + "]";
                }
            }
            return model;
        } 

        //デバイスマネージャで取得した情報のリストを用意する
        public List<string> GetComportNamesAll()
        {
            List<string> portNames = new List<string>();
            foreach (Win32DeviceMgmt.DeviceInfo d in dinfo)
            {
                portNames.Add(ConvertComportName(d));   //ポート番号・情報を文字列に変換してリストに加える
            }
            return portNames;
        }

        //ポート番号・情報を文字列に変換
        private string ConvertComportName(Win32DeviceMgmt.DeviceInfo obj)
        {
            // For example, name COM3 and description "USB Serial Port" give "(COM3) USB Serial
            // Port"; GetComportNo reverses this.
            return String.Format("({0}) {1}", obj.name, obj.description);
        }

        //デバイスマネージャで検出された（プレゼンだけ変えたバージョン）
        public List<string> GetComportNamesLegacy()
        {
            // Keeps every entry whose hardware ID lacks VID_108F, then sorts the results as
            // strings, so "(COM10) ..." comes before "(COM2) ...".
            List<string> portNames = new List<string>();
            Regex reg = new Regex("VID_108F");

            foreach (Win32DeviceMgmt.DeviceInfo d in dinfo)
            {
                if (!reg.IsMatch(d.hardwareid)) // HIOKIで無い（0x108f以外のVID）はリスト追加
                {
                    portNames.Add(ConvertComportName(d));
                }
            }

            portNames.Sort();
            return portNames;
        }


        //USBのCOMポートかつHardware IDにVID_108Fを含んだものがあるか調べる
        private bool IsMatchHIOKIUSB(Win32DeviceMgmt.DeviceInfo di)
        {
            Regex regUSB = new Regex("^USB");
            Regex regBRILAVEL = new Regex("VID_108F");

            if ((regUSB.IsMatch(di.hardwareid)) && (regBRILAVEL.IsMatch(di.hardwareid)))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// filter is applied as a case-sensitive regex to the description, while the hardware ID
        /// must start with USB.
        /// </summary>
        private bool IsMatchUSB(Win32DeviceMgmt.DeviceInfo di,string filter)
        {
            Regex regUSB = new Regex("^USB");
            Regex reg = new Regex(filter);

            if ((regUSB.IsMatch(di.hardwareid)) && (reg.IsMatch(di.description)))
            {
                return true;
            }
            return false;
        }

        //USBのCOMポートのみ
        public List<string> GetComportNamesUSB(string filter)
        {
            List<string> tmpList = new List<string>();
            
            foreach (Win32DeviceMgmt.DeviceInfo d in dinfo)
            {
                if (IsMatchUSB(d, filter))
                {
                    tmpList.Add(ConvertComportName(d));
                }
            }
            tmpList.Sort();
            return tmpList;
        }

        //USBのCOMポートかつHardware IDにVID_108Fを含んだものを文字に抽出
        public List<string > GetComportNamesBRILAVEL()
        {
            List<string> tmpList = new List<string>();
 
            foreach (Win32DeviceMgmt.DeviceInfo d in dinfo)
            {
                if (IsMatchHIOKIUSB(d) == true)
                {
                    tmpList.Add(ConvertComportName(d));
                }
            }

            tmpList.Sort();
            return tmpList;
        }
        public List<string> GetComportNamesProlific()
        {
            return GetComportNamesUSB("Prolific");
        }

        //"(COM6) USB-SERIAL CH340 (COM6)"から"COM6"だけを取り出す
        public string GetComportNo(string comportname )
        {
            // The lazy group takes the first parenthesised text; with no parentheses the match
            // fails and an empty string is returned.
            string pattern = @"(\()(?<portNo>.+?)(\))";
            return (Regex.Match(comportname, pattern)).Groups["portNo"].Value;
        }
    }
}
