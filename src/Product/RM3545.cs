/*
 * Sets up the base for the RM3545 model. The constructor reads saved settings to pick the
 * transport, and Initialise clears status, reads identity and sends setup commands. A measurement
 * is a single :READ? whose whole reply is treated as one resistance value. Errors are detected by
 * comparing the reply text against two fixed lists of strings.
 */
using System.Collections.Generic;
using xe325Appli.Properties;
using CommonTools;
using StringExtensions;

namespace Product
{
    class RM3545 : Product
    {
        public RM3545(SW1001 scn)
        {
            modelName = MODEL.RM3545;

            hasRS_232C = true;
            hasUSB = true;
            hasLAN = true;

            // Forward mode applies only when the saved forward instrument number equals this
            // model's value, 5; the "Forward" port text is stored but is not used to open
            // anything.
            if (Settings.Default.SetCommUseForward == true && Settings.Default.SetCommForwardInstrument ==(int)MODEL.RM3545 ) {
                SelectInterface(COMMTYPE.RS232C_FORWARD);
                SetRS_232C("Forward", Settings.Default.SetCommForwardSpeed);
            }
            else {
                // The stored interface number is cast to COMMTYPE, and the result of
                // SelectInterface is ignored.
                SelectInterface((COMMTYPE)Settings.Default.SetCommRm3545Interface);
                SetRS_232C(Settings.Default.SetCommRm3545Rs232cPort, Settings.Default.SetCommRm3545Rs232cSpeed);
                SetUSB(Settings.Default.SetCommRm3545UsbPort, "9600");
                SetLAN(Settings.Default.SetCommRm3545LanIp, Settings.Default.SetCommRm3545LanPort.ValueToString("G"));
            }

            // scanner is read only by OpenInterface in forward mode, so setting it last is enough.
            scanner = scn;
       }

        protected override bool Initialise()
        {
            if (CommonInitialise() == false) { return false; }
            // Identity is read after *CLS and before the setup list; any failure stops the
            // remaining steps.
            if (Idn() == false) { return false; }

            List<string> initstr = new List<string>{
                                    ":SYST:HEAD OFF",
                                    ":INIT:CONT OFF",
                                    ":TRIG:SOUR IMM",
                                    ":CALC:LIM:STAT OFF"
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
                // Parsed fields go to SetNotSave.Default; a field missing from the reply keeps the
                // empty string.
                SetNotSave.Default.RM3545Model = model;
                SetNotSave.Default.RM3545Serial = serial;
                SetNotSave.Default.RM3545Version = version;
            }
            return result;
        }
        public override bool CmdTrgMeasure()
        {
            return SendQueryMsg(":READ?", DEF_MEAS_TIMEOUT);
        }

        public override bool SetBasicParameter()
        {
            if (Settings.Default.SetCommUseForward == true && Settings.Default.SetCommForwardInstrument == (int)MODEL.RM3545)
            {
                // The saved value is in seconds and its result is ignored; the empty list that
                // follows always returns true.
                SetRSTimeout( Settings.Default.SetBasicRSTimeout);
            }


            List<string> initstr = new List<string>{
                                     };

            return SendQueryMsg(initstr);
        }

        public override void ConvertMeasureToParamStr(string str, string measparam, PARAMETER[] param, string[] p_str)
        {
            // measparam is not used; slot 0 gets the full reply and the other slots keep what they
            // held.
            p_str[0] = str;
            param[0] = PARAMETER.R;
        }


        public override bool IsCcError(string str)
        {
            string[] emarr = { " 10.00000E+29", " 100.0000E+28", " 1000.000E+27",
                                  "-10.00000E+29", "-100.0000E+28", "-1000.000E+27",
                                  " 10.0000E+29", " 100.000E+28", " 1000.00E+27",
                                  "-10.0000E+29", "-100.000E+28", "-1000.00E+27",
                                   " 100.000E+28","-100.000E+28",
                                   " 10.0E+29","-10.0E+29",
                                   " 100.0E+28","-100.0E+28"
                                };

            // The raw text, leading space or minus sign included, is compared through IsAny with
            // the list; no numeric parse is done.
            return (str.IsAny(emarr));
        }

        public override bool IsMeasureError(string str)
        {
            string[] emarr = { " 10.00000E+19", " 100.0000E+18", " 1000.000E+17",
                                  "-10.00000E+19", "-100.0000E+18", "-1000.000E+17",
                                  " 10.0000E+19", " 100.000E+18", " 1000.00E+17",
                                  "-10.0000E+19", "-100.000E+18", "-1000.00E+17",
                                   " 100.000E+18","-100.000E+18",
                                   " 10.0E+19","-10.0E+19",
                                   " 100.0E+18","-100.0E+18"
                                };
            bool result = true;

            // A reply in either list counts as a measure error, so every CC error is also a
            // measure error; for example " 10.00000E+29" returns true.
            if ((str.IsAny(emarr) == false) && (IsCcError(str) == false))
            {
                result = false;
            }

            return result;
        }
    }
}
