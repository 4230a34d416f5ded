/*
 * Simulates the basic instrument. CmdTrgMeasure draws random values for the quantities the
 * configured model reports and stores them in fields. ConvertMeasureToParamStr then writes those
 * fields into the parameter and string arrays in that model's layout, ignoring the received text.
 * Both methods read the same model setting, so it must not change between the two calls.
 * CmdTrgMeasure has to run first, or earlier values are reported. Fields not refreshed for the
 * current model keep their previous values.
 */
using System;
using StringExtensions;
using MySetting = xe325Appli.Properties;

namespace Product
{
    class BasicDummy : Product
    {
        /// <summary>
        /// Serves both as the simulated measurement time in milliseconds and as the random spread
        /// for the R and phase values and for OCV-mode voltage.
        /// </summary>
        private const int MEAS_TIME = 100;

        private double rval;
        private double vval;
        /// <summary>
        /// Counts GetDummyV calls for the lifetime of this object. In OCV mode it lowers the
        /// voltage centre by one raw unit per call.
        /// </summary>
        private int redValue;
        private double xval;
        private double tval;
        private double zval;
        private double phval;

        public BasicDummy() : base()
        {
            redValue = 0;
        }

        protected override bool Initialise()
        {
            return true;
        }

        public override bool CmdTrgMeasure()
        {
            MODEL model = (MODEL)MySetting.Settings.Default.SetInstrumentModelBasic;
            bool notuseim3590batt = MySetting.Settings.Default.SetInstrumentNotUseIM3590Batt;
            switch (model)
            {
                case MODEL.BT4560:
                case MODEL.XE505:
                    rval = GetDummyR();
                    xval = GetDummyX();
                    vval = GetDummyV();
                    tval = GetDummyT();
                    break;
                case MODEL.IM3590:
                case MODEL.IM3536:
                    zval = GetDummyZ();
                    phval = GetDummyPH();
                    // Resistance and reactance are derived from the impedance and a phase in
                    // degrees. With Z about 0.0364 and phase about -13.3, R is about 0.0354 and X
                    // about -0.0084.
                    rval = Math.Abs(zval) * Math.Cos((Math.PI * phval) / 180.0);
                    xval = Math.Abs(zval) * Math.Sin((Math.PI * phval) / 180.0);
                    // IM3590 adds a voltage unless the setting to skip its battery voltage is on;
                    // IM3536 never adds one.
                    if (model == MODEL.IM3590 && !notuseim3590batt)
                    {
                        vval = GetDummyV();
                    }
                    break;
                case MODEL.DM7275:// DM7275
                    vval = GetDummyV();
                    break;
                case MODEL.RM3545:
                case MODEL.RM3542:
                    rval = GetDummyR();
                    break;
                case MODEL.DMM3237:
                    vval = GetDummyV();
                    break;
                // BT6065 takes this path here, but ConvertMeasureToParamStr gives it its own case
                // with different formats.
                default:// BT3562, BT4560sp, BT6065
                    rval = GetDummyR();
                    vval = GetDummyV();
                    break;
            }
            // Each trigger takes at least MEAS_TIME plus the 1 ms sleep inside each value helper
            // it calls.
            System.Threading.Thread.Sleep(MEAS_TIME);
            return true;
        }

        /// <summary>
        /// R用のダミー値を取得
        /// </summary>
        /// <returns>DummyR値</returns>
        private double GetDummyR()
        {
            // Random.Next excludes its upper bound, so this yields 12900 to 13099 divided by 1e7,
            // about 0.00129 to 0.00131.
            System.Threading.Thread.Sleep(1);
            Random r = new System.Random();
            int mid = 13000;
            int deviation = MEAS_TIME;
            double cor = 10000000.0;

            return r.Next(mid - deviation, mid + deviation) / cor;
        }

        /// <summary>
        /// V用のダミー値を取得
        /// </summary>
        /// <returns>DummyV値</returns>
        private double GetDummyV()
        {
            System.Threading.Thread.Sleep(1);
            Random r = new System.Random();
            int mid = 37000000;
            ++redValue;
            int deviation;
            double cor = 10000000.0;
            // Outside OCV mode the spread is 10000 raw units, ±0.001 around 3.7. In OCV mode it is
            // ±0.00001, and the centre falls by 0.0000001 per call; after 1000 calls it is 3.6999.
            if (true == MySetting.Settings.Default.SetBasicOCV)
            {
                deviation = MEAS_TIME;
                mid -= redValue;
            }
            else
            {
                deviation = 10 * 1000;
            }

            return r.Next(mid - deviation, mid + deviation) / cor;
        }

        /// <summary>
        /// X用のダミー値を取得
        /// </summary>
        /// <returns>X用のダミー値</returns>
        private double GetDummyX()
        {
            System.Threading.Thread.Sleep(1);
            Random r = new System.Random();
            // Gives -0.03542 up to -0.0353801.
            int mid = (-354 * 1000);
            int deviation = 200;
            double cor = 10000000.0;

            return r.Next(mid - deviation, mid + deviation) / cor;
        }

        /// <summary>
        /// T用のダミー値を取得
        /// </summary>
        /// <returns>DummyT値</returns>
        private double GetDummyT()
        {
            System.Threading.Thread.Sleep(1);
            Random r = new System.Random();
            // Next(229, 231) returns only 229 or 230, so the value is 22.9 or 23.0.
            int mid = 230;
            int deviation = 1;
            double cor = 10.0;

            return r.Next(mid - deviation, mid + deviation) / cor;
        }

        /// <summary>
        /// Z用のダミー値を取得
        /// </summary>
        /// <returns>DummyZ値</returns>
        private double GetDummyZ()
        {
            System.Threading.Thread.Sleep(1);
            Random r = new System.Random();
            // Gives 0.03638 up to 0.0364199.
            int mid = (364 * 1000);
            int deviation = 200;
            double cor = 10000000.0;

            return r.Next(mid - deviation, mid + deviation) / cor;
        }

        /// <summary>
        /// PH用のダミー値を取得
        /// </summary>
        /// <returns>DummyPH値</returns>
        private double GetDummyPH()
        {
            System.Threading.Thread.Sleep(1);
            Random r = new System.Random();
            // Gives about -13.31 to -13.29, which CmdTrgMeasure treats as degrees.
            int mid = (-133 * 1000);
            int deviation = MEAS_TIME;
            double cor = 10000.0;

            return r.Next(mid - deviation, mid + deviation) / cor;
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
            // ダミー値の設定
            for (int i = 0; i < 5; ++i)
            {
                // Every slot starts as zero formatted "E3", which is "0.000E+000", so unused slots
                // still hold a number string. Param entries are written only for the slots the
                // model uses.
                p_str[i] = 0.ValueToString("E3");
            }
            MODEL model = (MODEL)MySetting.Settings.Default.SetInstrumentModelBasic;
            bool notuseim3590batt = MySetting.Settings.Default.SetInstrumentNotUseIM3590Batt;
            switch (model)
            {
                case MODEL.BT4560:
                case MODEL.XE505:
                    p_str[0] = rval.ValueToString("E4");
                    p_str[1] = xval.ValueToString("E4");
                    p_str[2] = vval.ValueToString("E5");
                    p_str[3] = tval.ValueToString("E3");
                    param[0] = PARAMETER.R;
                    param[1] = PARAMETER.X;
                    param[2] = PARAMETER.V;
                    param[3] = PARAMETER.T;
                    break;
                case MODEL.IM3590:
                case MODEL.IM3536:
                    // The order here is Z, phase, R, X, with an optional V in slot 4. This differs
                    // from the R, X, V, T order used for BT4560 and XE505, and the E precision
                    // differs per quantity.
                    p_str[0] = zval.ValueToString("E4");
                    p_str[1] = phval.ValueToString("E4");
                    p_str[2] = rval.ValueToString("E4");
                    p_str[3] = xval.ValueToString("E4");
                    param[0] = PARAMETER.Z;
                    param[1] = PARAMETER.PH;
                    param[2] = PARAMETER.R;
                    param[3] = PARAMETER.X;
                    if (model == MODEL.IM3590 && !notuseim3590batt)
                    {
                        p_str[4] = vval.ValueToString("E5");
                        param[4] = PARAMETER.V;
                    }
                    break;
                case MODEL.DM7275:// DM7275
                    p_str[0] = vval.ValueToString("E6");
                    param[0] = PARAMETER.V;
                    break;
                case MODEL.RM3545:
                    p_str[0] = rval.ValueToString("E5");
                    param[0] = PARAMETER.R;
                    break;
                case MODEL.RM3542:
                    p_str[0] = rval.ValueToString("E4");
                    param[0] = PARAMETER.R;
                    break;
                case MODEL.DMM3237:
                    p_str[0] = vval.ValueToString("E4");
                    param[0] = PARAMETER.V;
                    break;
                case MODEL.BT6065:
                    p_str[0] = rval.ValueToString("E5");
                    p_str[1] = vval.ValueToString("E6");
                    param[0] = PARAMETER.R;
                    param[1] = PARAMETER.V;
                    break;
                default:// BT3562, BT4560sp
                    p_str[0] = rval.ValueToString("E4");
                    p_str[1] = vval.ValueToString("E5");
                    param[0] = PARAMETER.R;
                    param[1] = PARAMETER.V;
                    break;
            }
        }
    }
}
