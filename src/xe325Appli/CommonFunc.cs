/*
 * Two checks read the saved settings to decide whether the basic-mode form uses the power-terminal
 * voltmeter and whether it runs OCV measurement. StatCode.GetStatCodes turns both results into
 * digits of the status code.
 */
using xe325Appli.Properties;

namespace xe325Appli
{
    public static class CommonFunc
    {
        /// <summary>
        /// 電源端子(DM)による電圧測定を使用するかを判定する
        /// </summary>
        /// <returns></returns>
        public static bool IsUseDM4Volt()
        {
            // All three conditions must hold for true: the basic form is the start form, the saved
            // basic model is in the list below, and the flag is on. When the cole form is the
            // start form, the result is always false.
            bool ret = false;

            if (Settings.Default.FormStartName == "Form_Basic")
            {
                Product.MODEL mdl = (Product.MODEL)Settings.Default.SetInstrumentModelBasic;
                // The models the instrument page offers the DM7275 voltmeter for.
                if (mdl == Product.MODEL.BT3562 || mdl == Product.MODEL.BT4560 || mdl == Product.MODEL.IM3590 || mdl == Product.MODEL.XE505 || mdl == Product.MODEL.BT6065)
                {
                    if (Settings.Default.SetInstrumentUseDM4Volt == true)
                    {
                        ret = true;
                    }
                }
            }
            return ret;
        }


        /// <summary>
        /// OCV測定条件確認
        /// </summary>
        public static bool IsOcvMeas()
        {
            // Starts true, and each failed check clears it. The checks are independent, so their
            // order does not matter, and any one of them is enough to return false.
            bool ret = true;

            if (Settings.Default.FormStartName != "Form_Basic")
            {
                ret = false;
            }

            if (Settings.Default.SetBasicOCV != true)
            {
                ret = false;
            }

            // These models never get OCV measurement, even when the basic form and the OCV setting
            // are on.
            if (Settings.Default.SetInstrumentModelBasic == (int)Product.MODEL.BRILAVEL3522) ret = false;
            if (Settings.Default.SetInstrumentModelBasic == (int)Product.MODEL.BRILAVEL3532) ret = false;
            if (Settings.Default.SetInstrumentModelBasic == (int)Product.MODEL.BRILAVEL3561) ret = false;

            if (Settings.Default.SetInstrumentModelBasic == (int)Product.MODEL.BTESTER) ret = false;

            return ret;
        }
    }
}
