/*
 * Builds a status code from the current settings: encoding, decimal symbol, separator, measuring
 * mode, model, power-terminal use, start and end channel, and OCV. GetStatCodes collects the
 * values from the saved settings, ConvertInt2String formats each field, and GetStatCode joins
 * them, either labeled with " / " between fields or run together. ConvertString2Int parses the
 * run-together 13-character form back into an array indexed by STAT_CODE.
 */
using System;
using StringExtensions;
using xe325Appli.Properties;

namespace xe325Appli
{
    /// <summary>
    /// DCgating対応, cole対応で使用
    /// </summary>
    class StatCode
    {
        /// <summary>
        /// This is the length of the unlabeled code: seven one-character fields plus START_CH and
        /// END_CH at three characters each, so 7 + 6 = 13.
        /// </summary>
        private const int NUM_STAT_CODE = 13;
        /// <summary>
        /// The enum values index the code arrays, and MAX_VAL (9) sizes them. Inserting a member
        /// would move every later index and the character offsets that ConvertString2Int relies on.
        /// </summary>
        public enum STAT_CODE : int
        {
            ENCODE,
            DECIMAL,
            SEPARATE,
            MEAS_MODE,
            MODEL,
            USE_DM,
            START_CH,
            END_CH,
            OCV,
            MAX_VAL  // max val
        };

        public string GetStatCode()
        {
            string statCode = "";
            int[] statCodes = GetStatCodes();

            // SetEtcGeneralStatCode selects the labeled form, where each field starts with its
            // enum name and a colon, such as ENCODE: and then its value. Otherwise the fields are
            // joined with no separator.
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                statCode=String.Join(" / ", ConvertInt2String(statCodes));
            }
            else
            {
                statCode = String.Join("", ConvertInt2String(statCodes));
            }

            return statCode;
        }

        /// <summary>
        /// The field values that GetStatCode encodes, from the current settings, in STAT_CODE order.
        /// </summary>
        public int[] GetStatCodes()
        {
            // One slot per field before MAX_VAL.
            int[] statCodes = new int[(int)STAT_CODE.MAX_VAL];
            // 文字コード
            statCodes[(int)STAT_CODE.ENCODE] = (Settings.Default.Language == "ja-JP") ? 0 : 1;
            // 小数点記号
            statCodes[(int)STAT_CODE.DECIMAL] = (Settings.Default.SetGeneralDecimalSymbol == 0) ? 0 : 1;
            // リスト区切り文字
            statCodes[(int)STAT_CODE.SEPARATE] = (Settings.Default.SetGeneralListSeparator == 0) ? 0 : 1;
            // 測定モード＋測定機種＋電源端子利用+スタートch+エンドch+OCVを形成
            if (Settings.Default.FormStartName == "Form_Basic")
            {
                // 測定モード(基本0/積算1)
                statCodes[(int)STAT_CODE.MEAS_MODE] = (Settings.Default.FlagLoggingTotal == true) ? 1 : 0;
                // 測定機種
                statCodes[(int)STAT_CODE.MODEL] = Settings.Default.SetInstrumentModelBasic;
                // 電源端子利用
                statCodes[(int)STAT_CODE.USE_DM] = (CommonFunc.IsUseDM4Volt() == true) ? 1 : 0;
                // スタートch
                int val;
                // A channel setting that does not parse as a number is recorded as 0. The same
                // fallback applies to every channel field below.
                if (StringExtensions.TryParse.StringToValue(Settings.Default.SetBasicStartCH, out val))
                {
                    statCodes[(int)STAT_CODE.START_CH] = val;
                }
                else
                {
                    statCodes[(int)STAT_CODE.START_CH] = 0;
                }
                // エンドch
                if (StringExtensions.TryParse.StringToValue(Settings.Default.SetBasicEndCH, out val))
                {
                    statCodes[(int)STAT_CODE.END_CH] = val;
                }
                else
                {
                    statCodes[(int)STAT_CODE.END_CH] = 0;
                }
                // OCV
                statCodes[(int)STAT_CODE.OCV] = (CommonFunc.IsOcvMeas() == true) ? 1 : 0;
            }
            else
            {
                // 測定モード(基本0/積算1)
                statCodes[(int)STAT_CODE.MEAS_MODE] = 2; // 2020.11.20 xe629-2 ステータスコードバグ修正
                                                         // 測定機種
                statCodes[(int)STAT_CODE.MODEL] = Settings.Default.SetInstrumentModelCole;
                // 電源端子利用
                statCodes[(int)STAT_CODE.USE_DM] = 0; // xe629-2
                // スタートch
                int val;
                // In cole mode, MEAS_MODE is 2, MODEL comes from the cole model setting, and
                // USE_DM and OCV are always 0. Only the channels are read from the cole settings.
                if (StringExtensions.TryParse.StringToValue(Settings.Default.SetColeStartCH, out val))
                {
                    statCodes[(int)STAT_CODE.START_CH] = val;
                }
                else
                {
                    statCodes[(int)STAT_CODE.START_CH] = 0;
                }
                // エンドch
                if (StringExtensions.TryParse.StringToValue(Settings.Default.SetColeEndCH, out val))
                {
                    statCodes[(int)STAT_CODE.END_CH] = val;
                }
                else
                {
                    statCodes[(int)STAT_CODE.END_CH] = 0;
                }
                // OCV
                statCodes[(int)STAT_CODE.OCV] = 0; // xe629-2
            }

            return statCodes;
        }


        public string[] ConvertInt2String(int[] code)
        {
            // Each slot is built in two steps. With labeling on, the enum name and a colon go in
            // first and the formatted value is appended. With labeling off, += on the null slot
            // starts from an empty string.
            string[] ret = new string[(int)STAT_CODE.MAX_VAL];

            // 文字コード
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.ENCODE] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.ENCODE) + ":";
            }
            // One-character fields use the pattern "0", while START_CH and END_CH below use "000",
            // to match the three-character slices that ConvertString2Int reads.
            ret[(int)STAT_CODE.ENCODE] += code[(int)STAT_CODE.ENCODE].ValueToString("0");

            // 小数点記号
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.DECIMAL] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.DECIMAL) + ":";
            }
            ret[(int)STAT_CODE.DECIMAL] += code[(int)STAT_CODE.DECIMAL].ValueToString("0");

            // リスト区切り文字
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.SEPARATE] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.SEPARATE) + ":";
            }
            ret[(int)STAT_CODE.SEPARATE] += code[(int)STAT_CODE.SEPARATE].ValueToString("0");
            // 測定モード
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.MEAS_MODE] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.MEAS_MODE) + ":";
            }
            ret[(int)STAT_CODE.MEAS_MODE] += code[(int)STAT_CODE.MEAS_MODE].ValueToString("0");
            // 測定機種
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.MODEL] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.MODEL) + ":";
            }
            ret[(int)STAT_CODE.MODEL] += code[(int)STAT_CODE.MODEL].ValueToString("0");
            // 電源端子利用
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.USE_DM] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.USE_DM) + ":";
            }
            ret[(int)STAT_CODE.USE_DM] += code[(int)STAT_CODE.USE_DM].ValueToString("0");
            // スタートch
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.START_CH] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.START_CH) + ":";
            }
            ret[(int)STAT_CODE.START_CH] += code[(int)STAT_CODE.START_CH].ValueToString("000");
            // エンドch
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.END_CH] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.END_CH) + ":";
            }
            ret[(int)STAT_CODE.END_CH] += code[(int)STAT_CODE.END_CH].ValueToString("000");
            // OCV
            if (SetNotSave.Default.SetEtcGeneralStatCode == true) // ステータスコード書き換えExportChange
            {
                ret[(int)STAT_CODE.OCV] = Enum.GetName(typeof(STAT_CODE), STAT_CODE.OCV) + ":";
            }
            ret[(int)STAT_CODE.OCV] += code[(int)STAT_CODE.OCV].ValueToString("0");

            return ret;
        }

        public int[] ConvertString2Int(string codeStr)
        {
            int[] ret = new int[(int)STAT_CODE.MAX_VAL];
            // Only the unlabeled form can pass this check. A labeled code, or any other length,
            // returns null, and the array above is discarded.
            if (codeStr.Length != NUM_STAT_CODE)
            {
                return null;
            }

            // A field whose characters do not parse keeps 0 in its slot instead of failing the
            // whole code.
            int val;
            // 文字コード
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.ENCODE, 1), out val))
            {
                ret[(int)STAT_CODE.ENCODE] = val;
            }

            // 小数点記号
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.DECIMAL, 1), out val))
            {
                ret[(int)STAT_CODE.DECIMAL] = val;
            }

            // リスト区切り文字
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.SEPARATE, 1), out val))
            {
                ret[(int)STAT_CODE.SEPARATE] = val;
            }

            // 測定モード
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.MEAS_MODE, 1), out val))
            {
                ret[(int)STAT_CODE.MEAS_MODE] = val;
            }

            // 測定機種
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.MODEL, 1), out val))
            {
                ret[(int)STAT_CODE.MODEL] = val;
            }

            // 電源端子利用
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.USE_DM, 1), out val))
            {
                ret[(int)STAT_CODE.USE_DM] = val;
            }

            // スタートch
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring((int)STAT_CODE.START_CH, 3), out val))
            {
                // The first six fields are one character each, so START_CH's enum value 6 is also
                // its offset, and it spans characters 6 to 8.
                ret[(int)STAT_CODE.START_CH] = val;
            }

            // エンドch
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring(9, 3), out val))
            {
                // END_CH starts at 9, not at its enum value 7, because START_CH takes three
                // characters. Likewise OCV sits at 12, the last of the 13 characters.
                ret[(int)STAT_CODE.END_CH] = val;
            }

            // OCV
            if (StringExtensions.TryParse.StringToValue(codeStr.Substring(12, 1), out val))
            {
                ret[(int)STAT_CODE.OCV] = val;
            }

            return ret;
        }
    }
}
