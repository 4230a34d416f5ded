/*
 * Static helpers used across the program: rounding half away from zero to a chosen number of
 * decimals, a near-zero test for doubles, computing the next "(n)" copy name for a file path, a
 * busy-wait delay timed with a Stopwatch, and a field-by-field comparison of dotted version
 * strings. None of them keep state between calls, so they can be called in any order.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.AccessControl;

namespace CommonTools
{
	/// <summary>
	/// 共通ツールクラス
	/// </summary>
	public static class Tools
	{
		#region 定義列挙型
		/// <summary>
		/// ソフトバージョン比較結果
		/// </summary>
		public enum COMP_VER
		{
			/// <summary>
			/// 等しい
			/// </summary>
			EQUAL,

			/// <summary>
			/// 新しい
			/// </summary>
			NEW,

			/// <summary>
			/// 古い
			/// </summary>
			OLD,          

			/// <summary>
			/// エラー
			/// </summary>
			ERROR  
		}


		#endregion
        /// <summary>
		/// 四捨五入を行う関数
		/// </summary>
		/// <param name="val">:四捨五入する値</param>
		/// <param name="digit">:開放位置、0:小数点第一位 小数以下切り捨て、1:小数点第2位以下切り捨て・・・</param>
		/// <returns>四捨五入後の値</returns>
		public static double ToHalfAdjust(double val, int digit)
		{
			// The value is scaled by 10^digit. Positive values then add 0.5 and floor, while zero
			// and negatives subtract 0.5 and take the ceiling, which rounds halves away from zero.
			// Example: val 1.25 with digit 1 gives pad 10, 12.5 + 0.5 = 13, result 1.3. Val -1.25
			// gives -13 and -1.3. Digit 0 rounds to a whole number.
			double result;

			// 10のdigit乗を求める
			double pad = Math.Pow(10, digit);

            // 正の値
			if (val > 0)
			{
				// floorは引数以下の最大の整数に切り捨てる
                result = Math.Floor(val * pad + 0.5) / pad;
            }
            else
                // 負の値
			{
				// ceilingは、引数以上の最小の整数に切り上げる
                result = Math.Ceiling(val * pad - 0.5) / pad;
			}
			return result;

		}
		/// <summary>
        /// Double型の値がほぼ０か
        /// </summary>
        /// <param name="val">判定する値</param>
        /// <returns>判定結果</returns>
        public static bool IsNearlyZero(double val)
        {
            // The threshold is absolute rather than relative to any other value, and Math.Abs
            // makes it apply to both signs.
            return Math.Abs(val) < 1e-37;
        }
		/// <summary>
		/// ファイル名がすでに存在する場合に、(1)～を付与したファイル名を決定。
		/// </summary>
		/// <param name="oldFileName">元ファイル名</param>
		/// <param name="newFileName">新ファイル名</param>
		public static void ConvFileName4CopyWithBrackets(string oldFileName, out string newFileName)
		{
			// This only builds the name and never looks at the file system, so the caller decides
			// whether the result is free. Names without a numeric suffix, or whose bracket text
			// does not parse, get "(1)" before the extension in the same directory, so a.txt
			// becomes a(1).txt.
			bool NeedBrackets = false;
			int bracketsIndex = 0;
			string strExtension;

			//Extensionを取得
			strExtension = System.IO.Path.GetExtension(oldFileName);

			//()を探す。
			string tmp = "(";
			// The last "(" and the last ")" that sits directly before the extension enclose the
			// copy number. For example, C:\d\a(2).txt yields "2", which becomes 3 and gives
			// C:\d\a(3).txt.
			int bracketsStrIndex = oldFileName.LastIndexOf(tmp);
			if (bracketsStrIndex != -1)
			{
				//)を見つける。
				tmp = ")" + strExtension;
				int bracketsEndIndex = oldFileName.LastIndexOf(tmp);
				if (bracketsEndIndex != -1)
				{
					int length = bracketsEndIndex - 1 - bracketsStrIndex;

					//()を見つけた場合は()内を数値に変換。
					NeedBrackets = int.TryParse(oldFileName.Substring(bracketsStrIndex + 1, length), out bracketsIndex);
					//負の値は子番とみなさない。
					if (0 > bracketsIndex)
					{
						// "(0)" is accepted and becomes "(1)". A negative number is not taken as a
						// copy number, so a(-1).txt falls to the else branch and gives
						// a(-1)(1).txt.
						NeedBrackets = false;
					}
				}
			}

			//数字変換に成功したら
			if (NeedBrackets)
			{
				// The text before "(" is kept whole, including its directory, so no Path.Combine
				// is needed in this branch.
				bracketsIndex++;
				//変換した数字を追加
				newFileName = oldFileName.Substring(0, bracketsStrIndex) + "(" + bracketsIndex.ToString() + ")" + strExtension;
			}
			else//子番が無い場合は
			{
				//(1)を付加（子番なしも、子番1と同じとみなす）
				newFileName = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(oldFileName), System.IO.Path.GetFileNameWithoutExtension(oldFileName) + "(" + 1.ToString() + ")" + strExtension);
			}

			return;
		}
        /// <summary>
        /// Spins on the Stopwatch until time_ms milliseconds have elapsed, keeping the calling
        /// thread busy instead of yielding it. Because the loop is do-while, zero or a negative
        /// time returns after a single check.
        /// </summary>
        public static void WaitUsingStopwatch(long time_ms)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            do { }
            while (sw.ElapsedMilliseconds < time_ms);
            sw.Stop();
        }
        /// <summary>
        /// バージョンの比較
        /// </summary>
        /// <param name="strChkVer">ユーザー入力のバージョン</param>
        /// <param name="strBaseVer">基準バージョン</param>
        /// <returns>判定結果　EQUAL;等しい、NEW;新しい、OLD;古い</returns>
        public static COMP_VER CompareVersion(string strChkVer, string strBaseVer)
        {
            COMP_VER result = COMP_VER.EQUAL;
            int Val1;
            int Val2;

            string[] sTmp1 = new string[4];
            string[] sTmp2 = new string[4];

            string[] sCheckVer = strChkVer.Split('.');
            string[] sBaseVer = strBaseVer.Split('.');

            // A string with more than four fields is longer than the four-slot buffer, so
            // Array.Copy throws ArgumentException and the method reports ERROR.
            try
            {
                Array.Copy(sCheckVer, sTmp1, sCheckVer.Length);
                Array.Copy(sBaseVer, sTmp2, sBaseVer.Length);
            }
            catch (ArgumentException)
            {
                return COMP_VER.ERROR;
            }
            for (int i = 0; i < 4; i++)
            {
                int.TryParse(sTmp1[i], out Val1);
                int.TryParse(sTmp2[i], out Val2);
                if (Val1 < Val2)
                {
                    result = COMP_VER.OLD;
                    break;
                }
                else if (Val1 > Val2)
                {
                    result = COMP_VER.NEW;
                    break;
                }
            }

            return result;
        }
	}


}
