/*
 * Simulates an impedance meter by evaluating an equivalent circuit at the last frequency set: an
 * inductor L1 in series with resistor Rs and a parallel R1-C1 pair. CmdTrgMeasure computes and
 * caches resistance, reactance and a random voltage. The conversion methods only return those
 * cached values and ignore the reply string they are given.
 */
using System;
using System.Numerics;
using StringExtensions;

namespace Product
{
    class ColeDummy : Product
    {
		const double L1 = 0.0001;
		const double Rs = 200d;
		const double R1 = 500d;
		const double C1 = 0.000002;
		const int MEAS_TIME = 50;

        /// <summary>
        /// Stays 0 until SetFrequency succeeds. At 0 Hz the circuit reduces to Rs + R1 = 700, which
        /// is reported as 0.7 after the division by 1000.
        /// </summary>
        private double freq;
        private double rval;
        private double xval;
        private double vval;

        public ColeDummy() : base()
        {
        }

        protected override bool Initialise()
        {
            return true;
        }

        public override bool SetFrequency(string str)
        {
            // Text that doesn't parse leaves the previous frequency in place.
            double new_freq;
            // Double型で数値であることを判定
            if (StringExtensions.TryParse.StringToValue(str, out new_freq))
            {
                freq = new_freq;
                return true;
            }
            return false;
        }

        public override bool CmdTrgMeasure()
        {
            Random r = new Random();
            // Next(97, 102) gives 97 to 101, so only the reactance is scaled, by a factor of 0.97
            // to 1.01.
            int error_cor = r.Next(97, 102);

            double w = 2 * Math.PI * freq;
            Complex JwL1 = new Complex(0, w * L1);
            Complex One_plus_JwR1C1 = new Complex(1, w * R1 * C1);
            Complex R1_parallel_C1 = R1 / One_plus_JwR1C1;
            Complex Zdata = JwL1 + Rs + R1_parallel_C1;

			rval = Zdata.Real;
			xval = Zdata.Imaginary;
            xval *= (error_cor / 100.0);
            rval /= 1000.0;
            xval /= 1000.0;
            // The voltage is 3.7 plus 0 to 0.09999.
            vval = r.Next(0, 10000);
            vval = vval / 100000.0;
            vval += 3.7;

            System.Threading.Thread.Sleep(MEAS_TIME);	// 測定時間分待機

            return true;
        }

        /// <summary>
        /// 3520_cole系の場合はこの戻り値を参照する形でOK（値が文字列送られてくるので）
        ///3520_miselle系の場合は、ConvertToRVV側で値を上書きして、送られてきたCSV文から切り取る形で使用、最後にツリーに詰め直す
        /// </summary>
        /// <param name="str">Parseソースとなるリーダから受け取った文字列、ダミーでは未使用</param>
        /// <param name="r">Ｒ値</param>
        /// <param name="x">Ｘ値</param>
        /// <param name="v">Ｖ値</param>
        public override void ConvertMeasureToRX(string str, ref double r, ref double x, ref double v)
        {
            r = this.rval;
            x = this.xval;
            v = this.vval;
        }

        /// <summary>
        /// 3520_cole系の場合はこの戻り値を参照する形でOK（値が文字列送られてくるので）
        ///3520_miselle系の場合は、ConvertToRVV側で値を上書きして、送られてきたCSV文から切り取る形で使用、最後にツリーに詰め直す
        /// </summary>
        /// <param name="str">Parseソースとなるリーダから受け取った文字列、ダミーでは未使用</param>
        /// <param name="status_str">ステータス文字列</param>
        /// <param name="r_str">Ｒ値文字列</param>
        /// <param name="x_str">Ｘ値文字列</param>
        /// <param name="v_str">Ｖ値文字列</param>
        public override void ConvertMeasureToRXStr(string str, ref string status_str, ref string r_str, ref string x_str, ref string v_str)
        {
            // The status is always "0", consistent with CheckMeasureValueValid, which always
            // reports valid.
            status_str = "0";
            r_str = rval.ValueToString("E3");
            x_str = xval.ValueToString("E3");
            v_str = vval.ValueToString("E5");
        }

        /// <summary>
        /// 3520_cole系の場合はここでfalse判定ならタイムアウトエラーにする
        /// 3520_miselle系の場合は、ConvertToRVV中の最後でチェック
        /// </summary>
        /// <param name="str">Parseソースとなるリーダから受け取った文字列</param>
        /// <param name="valid">validの内容</param>
        public override void CheckMeasureValueValid(string str, ref bool valid)
        {
            valid = true;
        }
    }
}
