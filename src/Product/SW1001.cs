/*
 * Controls a scanner whose slots hold switch modules, and maps a flat channel index to a slot and
 * slot channel. It sends routing, wiring, delay and relay-count commands. Initialise runs Idn,
 * which stores the scanner model that GetSlotnum reads, then IdnSlot, which fills module and the
 * per-slot strings, and finally opens every route. GetSlotNo, the SetWireMode overloads, SetDelay
 * and SetScannerChannel depend on module and on the wire field. Before Initialise has run they
 * find nothing to act on, since every slot starts as MODULE.NONE and GetSlotnum returns 0 for an
 * unset model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using StringExtensions;
using Properties = xe325Appli.Properties;

namespace Product
{
    class SW1001 : Product
    {
        public enum MODULE
        {
            NONE,
            SW9001,
            SW9002
        }
        public enum WIRE
        {
            MODE2,
            MODE4,
            MODE6
        }
        public enum RCHECK
        {
            CH,
            BUS,
            OPEN
        }
        /// <summary>
        /// Slot counts for the two scanner models, returned by GetSlotnum; DEF_MAX_SLOT sizes every
        /// per-slot array.
        /// </summary>
        public const int DEF_NUM_SLOT_SW1001 = 3;   // SW1001スロット数
        public const int DEF_NUM_SLOT_SW1002 = 12;  // SW1002スロット数

        public const int DEF_MAX_SLOT = 12;         // スロット最大数

        /// <summary>
        /// Channels per module in a given wire mode, summed slot by slot in GetSlotNo.
        /// </summary>
        public const int DEF_NUM_CH_SW9001_WIRE2 = 22;  // SW9001 2線式チャンネル数
        public const int DEF_NUM_CH_SW9001_WIRE4 = 11;  // SW9001 4線式チャンネル数
        public const int DEF_NUM_CH_SW9002_WIRE2 = 6;   // SW9002 2線式チャンネル数
        public const int DEF_NUM_CH_SW9002_WIRE6 = 6;   // SW9002 6線式チャンネル数

        public const int DEF_NUM_RELAY_SW9001 = 32;     // リレー数
        public const int DEF_NUM_RELAY_SW9002 = 32;     // リレー数

        /// <summary>
        /// Wire mode that GetSlotNo uses to count channels and that the parameterless SetWireMode
        /// sends to every slot.
        /// </summary>
        private WIRE wire;
        public WIRE Wire
        {
            get { return wire; }
            set { wire = value; }
        }
        public bool Delay { get; set; }
        public float DelaySec { get; set; }

        /// <summary>
        /// Module type per zero-based slot, filled by IdnSlot; slots it never reaches stay
        /// MODULE.NONE.
        /// </summary>
        private MODULE[] module = new MODULE[DEF_MAX_SLOT];
        public string[] model_str = new string[DEF_MAX_SLOT];
        public string[] serial_str = new string[DEF_MAX_SLOT];
        public string[] version_str = new string[DEF_MAX_SLOT];
        /// <summary>
        /// Indexed by zero-based slot and relay, and filled by RelayCheck(int).
        /// </summary>
        public string[,] relay_str = new string[DEF_MAX_SLOT, DEF_NUM_RELAY_SW9001];	// リレー試験結果(SLOT毎のリレー状態)
        public string[] relay_max_str = new string[DEF_MAX_SLOT];	// リレー試験結果(SLOT毎の最大リレー)

        public SW1001()
        {
            modelName = MODEL.OTHER;
            hasRS_232C = true;
            hasUSB = true;
            hasLAN = true;

            // The model is OTHER and the USB speed is fixed at "9600".
            SelectInterface((COMMTYPE)(Properties.Settings.Default.SetCommScannerInterface));
            SetRS_232C(Properties.Settings.Default.SetCommScannerRs232cPort, Properties.Settings.Default.SetCommScannerRs232cSpeed);
            SetUSB(Properties.Settings.Default.SetCommScannerUsbPort, "9600");
            SetLAN(Properties.Settings.Default.SetCommScannerLanIp, Properties.Settings.Default.SetCommScannerLanPort.ValueToString("G"));
        }

        // SW1001の通信設定が更新された場合に使われる
        // SW1001側ではiniファイルが更新済みのため、iniファイルは更新しない
        public void UpdateIFSettingsIF()
        {
            SelectInterface((COMMTYPE)(Properties.Settings.Default.SetCommScannerInterface));
            SetRS_232C(Properties.Settings.Default.SetCommScannerRs232cPort, Properties.Settings.Default.SetCommScannerRs232cSpeed);
            SetUSB(Properties.Settings.Default.SetCommScannerUsbPort, "9600");
            SetLAN(Properties.Settings.Default.SetCommScannerLanIp, Properties.Settings.Default.SetCommScannerLanPort.ValueToString("G"));
        }


        /// <summary>
        /// IdnSlot must follow Idn, because the slot count it loops over comes from the model that
        /// Idn stores; any failure returns false before the routes are opened.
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

            if (!(this.IdnSlot()))
            {
                return false;
            }

            List<string> cmdlist = new List<string>();
            cmdlist.Add(":ROUT:OPEN");
            return SendQueryMsg(cmdlist);
        }

        protected override bool Idn()
        {
            bool ret = SendQueryMsg("*IDN?", Communication.Communication.DEF_TIMEOUT, true);
            if (ret == true)
            {
                string model = "";
                string sn = "";
                string version = "";

                ConvertIdnToStr(ReceiveBuf, ref model, ref sn, ref version);
                Properties.SetNotSave.Default.ScannerModel = model;
                Properties.SetNotSave.Default.ScannerSerial = sn;
                Properties.SetNotSave.Default.ScannerVersion = version;
            }

            return ret;
        }



        /// <summary>
        /// Queries each slot's card type using a one-based slot number and stops with false at the
        /// first failed query; a model other than SW9001 or SW9002 is recorded as MODULE.NONE, but
        /// its strings are still kept.
        /// </summary>
        private bool IdnSlot()
        {
            string model = "";
            string sn = "";
            string version = "";

            for (int i = 0; i < GetSlotnum(); i++)
            {
                model = "";
                sn = "";
                version = "";

                if (SendQueryMsg(":SYST:CTYP? " + (i + 1).ToString(), Communication.Communication.DEF_TIMEOUT, true))
                {
                    ConvertIdnToStr(ReceiveBuf, ref model, ref sn, ref version);
                    if (model == "SW9001")
                    {
                        module[i] = MODULE.SW9001;
                    }
                    else if (model == "SW9002")
                    {
                        module[i] = MODULE.SW9002;
                    }
                    else
                    {
                        module[i] = MODULE.NONE;
                    }
                    model_str[i] = model;
                    serial_str[i] = sn;
                    version_str[i] = version;

                    // App.configに値を保持しておく
                    Properties.SetNotSave.Default.ScannerModuleModel = string.Join("#", model_str);
                    // string.Join writes all twelve array entries, and null entries come out
                    // empty, so slots never filled appear as empty fields between the '#'
                    // separators; e.g. an SW1001 gives three filled fields followed by nine empty
                    // ones.
                    Properties.SetNotSave.Default.ScannerModuleSerial = string.Join("#", serial_str);
                    Properties.SetNotSave.Default.ScannerModuleVersion = string.Join("#", version_str);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// slot is zero-based here and is sent as slot + 1; both scanner models use the same relay
        /// count of 32.
        /// </summary>
        public bool RelayCheck(int slot)
        {
            int num_relay = 0;
            if(Properties.SetNotSave.Default.ScannerModel == "SW1001")
            {
                num_relay = DEF_NUM_RELAY_SW9001;			// SW9001
            }
            else if (Properties.SetNotSave.Default.ScannerModel == "SW1002")
            {
                num_relay = DEF_NUM_RELAY_SW9002;           // SW9002
            }
            else
            {
                return false;   // 該当機種無し
            }

            if (model_str[slot] != "0")
            {
                // 指定したスロットのモジュールが接続されている
                if (SendQueryMsg(":SYST:MOD:COUN? " + (slot + 1).ToString(), Communication.Communication.DEF_TIMEOUT, true))
                {
                    relay_max_str[slot] = ReceiveBuf;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // 指定したスロットのモジュールは未接続
                relay_max_str[slot] = "";
            }

            // リレー回数を文字列設定する
            for (int i = 0; i < num_relay; i++)
            {
                // Each relay is queried as "slot,relay", both one-based, so slot index 0 and relay
                // index 4 send ":SYST:MOD:COUN? 1,5"; a failure returns false and leaves the later
                // entries as they were.
                if (model_str[slot] != "0")
                {
                    // 指定したスロットのモジュールが接続されている
                    if (SendQueryMsg(":SYST:MOD:COUN? " + (slot + 1).ToString() + "," + (i + 1).ToString(), Communication.Communication.DEF_TIMEOUT, true))
                    {
                        relay_str[slot, i] = ReceiveBuf;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    relay_str[slot, i] = "";
                }
            }

            return true;
        }

        /// <summary>
        /// Depends on the ScannerModel that Idn stores; an unknown or unset model gives 0, so every
        /// loop over slots is skipped.
        /// </summary>
        public int GetSlotnum()
        {
            switch (Properties.SetNotSave.Default.ScannerModel)
            {
                case "SW1001":
                    return DEF_NUM_SLOT_SW1001;
                case "SW1002":
                    return DEF_NUM_SLOT_SW1002;
                default:
                    return 0;
            }
        }

        public string GetModuleModel(int index_slot)
        {
            string model = "";

            // Only the upper bound is checked; an index of DEF_MAX_SLOT or more returns an empty
            // string, and any other index returns the array entry as it stands.
            if (index_slot < DEF_MAX_SLOT)
            {
                model = model_str[index_slot];
            }

            return model;
        }

        /// <summary>
        /// indexCh is zero-based across all counted slots, while slot and slotch come out
        /// one-based; both stay 0 when the index lies beyond the last counted channel.
        /// </summary>
        public void GetSlotNo(int indexCh, ref int slot, ref int slotch)
        {
            int numCh;

            slot = 0;
            slotch = 0;

            int max = 0;
            for (int i = 0; i < GetSlotnum(); i++)
            {
                // A module that has no channels in the current wire mode is skipped and adds
                // nothing to the running total.
                if (module[i] == MODULE.SW9001)
                {
                    switch (wire)
                    {
                        case WIRE.MODE2:
                            numCh = DEF_NUM_CH_SW9001_WIRE2;
                            break;
                        case WIRE.MODE4:
                            numCh = DEF_NUM_CH_SW9001_WIRE4;
                            break;
                        default:
                            continue;
                    }
                }
                else if (module[i] == MODULE.SW9002)
                {
                    switch (wire)
                    {
                        case WIRE.MODE2:
                        case WIRE.MODE6:
                            numCh = DEF_NUM_CH_SW9002_WIRE2;
                            break;
                        default:
                            continue;
                    }
                }
                else
                {
                    continue;
                }

                // Example: SW9001 in slot 1 and SW9002 in slot 2 in MODE2 give 22 and then 6
                // channels; for indexCh 23, 0 + 22 > 23 fails and max becomes 22, then 22 + 6 > 23
                // gives slot 2 and slotch 23 - 22 + 1 = 2.
                if (max + numCh > indexCh)
                {
                    // 該当slot
                    slot = (i + 1);
                    slotch = (indexCh - max + 1);
                    break;
                }
                max += numCh;
            }
        }

        public bool SetWireMode(int ch)
        {
            return SetWireMode(ch, wire);
        }

        /// <summary>
        /// Returns false without sending anything when the channel maps to no slot.
        /// </summary>
        public bool SetWireMode(int ch, WIRE mode)
        {
            int slot = 0, slotch = 0;

            GetSlotNo(ch, ref slot, ref slotch);
            if (slot > 0 && slotch > 0)
            {
                return SetWireModeCmd(slot, mode);
            }

            return false;
        }

        /// <summary>
        /// Sends the current wire mode to each slot and ignores the results, so slots that cannot
        /// take that mode are sent nothing.
        /// </summary>
        public void SetWireMode()
        {
            for (int i = 0; i < GetSlotnum(); i++)
            {
                SetWireModeCmd(i + 1, wire);
            }
        }

        private bool SetWireModeCmd(int slot, WIRE mode)
        {
            string wire_str = "";

            // MODE2 goes to any fitted module, MODE4 only to SW9001, and MODE6, sent as "TP4",
            // only to SW9002; any other combination returns false with nothing sent.
            switch (mode)
            {
                case WIRE.MODE2:
                    if (module[slot - 1] != MODULE.NONE)
                    {
                        wire_str = "WIRE2";
                    }
                    break;
                case WIRE.MODE4:
                    if (module[slot - 1] == MODULE.SW9001)
                    {
                        wire_str = "WIRE4";
                    }
                    break;
                case WIRE.MODE6:
                    if (module[slot - 1] == MODULE.SW9002)
                    {
                        wire_str = "TP4";
                    }
                    break;
            }
            if (wire_str == "")
            {
                return false;
            }

            List<string> cmdlist = new List<string>();
            cmdlist.Add(":SYST:MOD:WIRE:MODE " + slot.ValueToString("G") + "," + wire_str);
            cmdlist.Add("*OPC?");

            return SendQueryMsg(cmdlist);
        }

        public void SetDelay()
        {
            float delaysec;

            // The delay is 0 when Delay is off and is clamped to the range 0 through 9.999
            // seconds; each slot's result is ignored.
            if (!Delay)
            {
                delaysec = 0;
            }
            else
            {
                delaysec = DelaySec;
            }
            if (delaysec < 0) delaysec = 0;
            if (delaysec > 9.999) delaysec = 9.999F;

            for (int i = 0; i < GetSlotnum(); i++)
            {
                SetDelayCmd(i + 1, delaysec);
            }
        }

        private bool SetDelayCmd(int slot, float delaysec)
        {
            // Empty slots count as success, so SetDelay can loop over every slot.
            if (module[slot - 1] == MODULE.NONE)
            {
                // 未接続の場合は送信しない
                return true;
            }

            List<string> cmdlist = new List<string>();
            // The float is written with a decimal point whatever the culture, as the comma separates
            // the arguments.
            cmdlist.Add(":SYST:MOD:DEL " + slot.ValueToString("G") + "," + delaysec.ToString(System.Globalization.CultureInfo.InvariantCulture));
            cmdlist.Add("*OPC?");

            return SendQueryMsg(cmdlist);
        }

        public bool SetScannerChannel(int ch)
        {
            int slot = 0, slotch = 0;

            GetSlotNo(ch, ref slot, ref slotch);
            if (slot > 0 && slotch > 0)
            {
                List<string> cmdlist = new List<string>();
                // Slot and slot channel each take two digits with the "00" format, so slot 2
                // channel 2 closes "0202".
                cmdlist.Add(":ROUT:CLOSE " + slot.ValueToString("00") + slotch.ValueToString("00"));
                if (!(SendQueryMsg(cmdlist)))
                {
                    return false;
                }

                // *OPC? is sent on its own with a 15000 timeout rather than DEF_TIMEOUT.
                return SendQueryMsg("*OPC?", 15000, true);
            }
            return false;
        }

        public bool OpenAllChannel()
        {
            List<string> cmdlist = new List<string>();
            // Opens every route with the same command Initialise sends, followed by *OPC?.
            cmdlist.Add(":ROUT:OPEN");
            cmdlist.Add("*OPC?");
            return SendQueryMsg(cmdlist);
        }

        /// <summary>
        /// slot is passed through as text, and mode is written by its enum name: CH, BUS or OPEN.
        /// </summary>
        public bool RelayCheck(string slot, RCHECK mode)
        {
            string cmd1 = ":TEST:REL " + slot + "," + Enum.GetName(typeof(RCHECK), mode);

            return SendQueryMsg(cmd1, Communication.Communication.DEF_TIMEOUT, true);

        }


    }
}
