/*
 * Checks the building blocks of measuring without any device. The status code is built from
 * settings and parsed back. CSV lines are written with the configured separators and read back.
 * Invariant number text is parsed and formatted. Instrument replies are split into parameters and
 * values and tested for error readings. Tests that read settings reset them first.
 */
using System.Collections.Generic;
using System.IO;
using Product;
using StringExtensions;
using xe325Appli.Properties;
using Xunit;

namespace xe325Appli.Tests
{
    /// <summary>
    /// The rules the measuring jobs rest on: status code, CSV files, number text, instrument replies.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// The status code text comes from the settings after reset plus the four values set here,
        /// and ConvertString2Int gives those values back by STAT_CODE index.
        /// </summary>
        [Fact]
        public void StatusCodeIsBuiltFromTheSettingsAndReadBack()
        {
            TestEnv.ResetSettings();
            Settings.Default.FormStartName = "Form_Basic";
            Settings.Default.SetInstrumentModelBasic = (int)MODEL.IM3590;
            Settings.Default.SetBasicStartCH = "3";
            Settings.Default.SetBasicEndCH = "16";
            Settings.Default.SetGeneralListSeparator = 1;
            StatCode stc = new StatCode();

            string code = stc.GetStatCode();
            Assert.Equal("1010300030160", code);
            // The result is an int array indexed by the STAT_CODE members.
            int[] value = stc.ConvertString2Int(code);
            Assert.Equal(3, value[(int)StatCode.STAT_CODE.MODEL]);
            Assert.Equal(3, value[(int)StatCode.STAT_CODE.START_CH]);
            Assert.Equal(16, value[(int)StatCode.STAT_CODE.END_CH]);
            Assert.Equal(1, value[(int)StatCode.STAT_CODE.SEPARATE]);

            // A code of another length is refused.
            Assert.Null(stc.ConvertString2Int(code + "0"));
        }

        /// <summary>
        /// With decimal symbol 1 and list separator 1, the file gets a comma in numbers and a
        /// semicolon between fields, e.g. "3.600" is written as "3,600".
        /// </summary>
        [Fact]
        public void CsvRoundTripUsesTheDecimalAndListSeparators()
        {
            string dir = TestEnv.ResetSettings();
            string path = Path.Combine(dir, "a.csv");
            Settings.Default.SetGeneralDecimalSymbol = 1;
            Settings.Default.SetGeneralListSeparator = 1;

            CsvWriter cw = new CsvWriter(path);
            Assert.True(cw.WriteLine(new List<string> { "CH1", "3.600", "0.0125" }));
            cw.Close();
            // The second writer is opened with true so the line is appended after CH1 instead of
            // replacing the file.
            cw = new CsvWriter(path, true);
            Assert.True(cw.WriteLine(new List<string> { "CH2", "3.700" }));
            cw.Close();

            CsvReader cr = new CsvReader();
            Assert.Equal("CH1;3,600;0,0125", cr.ReadLineRandom(path));
            // The arguments null and 2 read the second line, the one appended.
            Assert.Equal("CH2;3,700", cr.ReadLineRandom(path, null, 2));
            // Both writers were closed, so the file must not be reported as locked.
            Assert.False(cr.IsFileLocked(path));
        }

        [Fact]
        public void NumberTextIsInvariant()
        {
            double d;
            // Parsing uses the invariant culture: "1.5E+3" gives 1500.0.
            Assert.True(TryParse.StringToValue("1.5E+3", out d));
            Assert.Equal(1500.0, d);
            Assert.False(TryParse.StringToValue("abc", out d));
            int i;
            // The int overload refuses text with a fraction.
            Assert.False(TryParse.StringToValue("1.5", out i));
            Assert.Equal("0.125", 0.125.ValueToString("G"));
        }

        [Fact]
        public void InstrumentRepliesAreSplitIntoParametersAndValues()
        {
            TestEnv.ResetSettings();
            PARAMETER[] para = new PARAMETER[5];
            string[] val = new string[5];

            // "RV" maps the reply's fields in order: the first to R, the second to V, and the
            // value texts are kept unchanged.
            new BT3562(null).ConvertMeasureToParamStr("12.345E-3,3.6012E+0", "RV", para, val);
            Assert.Equal(new[] { PARAMETER.R, PARAMETER.V }, new[] { para[0], para[1] });
            Assert.Equal(new[] { "12.345E-3", "3.6012E+0" }, new[] { val[0], val[1] });

            double r = 0, x = 0, v = 0;
            // Of the four fields, the first three become r, x and v; the fourth (25.0) is not
            // returned.
            new BT4560(null).ConvertMeasureToRX("1.2E-3,-3.4E-4,3.7,25.0", ref r, ref x, ref v);
            Assert.Equal(new[] { 1.2E-3, -3.4E-4, 3.7 }, new[] { r, x, v });

            string st = "", rs = "", xs = "", vs = "";
            // The four fields are passed on as the reply's text, signs and exponents unchanged.
            new IM3590(null, MODEL.IM3590).ConvertMeasureToRXStr("0,+1.2345E-03,-2.3456E-04,3.7", ref st, ref rs, ref xs, ref vs);
            Assert.Equal(new[] { "0", "+1.2345E-03", "-2.3456E-04", "3.7" }, new[] { st, rs, xs, vs });
        }

        [Fact]
        public void ErrorAndContactCheckRepliesAreSpotted()
        {
            TestEnv.ResetSettings();
            BT3562 bt = new BT3562(null);
            // The same reply " 10.0000E+9" counts both as a contact-check error and as a measuring
            // error.
            Assert.True(bt.IsCcError(" 10.0000E+9"));
            Assert.True(bt.IsMeasureError(" 10.0000E+9"));
            Assert.True(bt.IsMeasureError(" 1000.00E+6"));
            Assert.False(bt.IsMeasureError("12.345E-3"));

            bool valid = true;
            // A reply whose first field is +1.00000E+08 sets valid to false.
            new BT4560(null).CheckMeasureValueValid("+1.00000E+08,+1.0E-3,3.7,25", ref valid);
            Assert.False(valid);
            Assert.True(new BT4560(null).IsCcError("+3.00000E+08"));
        }
    }
}
