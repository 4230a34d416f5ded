/*
 * Parses and formats numbers with the invariant culture, so '.' is the decimal point whatever the
 * machine's regional settings. It also formats a DateTime as year/month/day hour:minute:second
 * with fixed separators, and tests a string for exact equality against a list.
 */
using System;
using System.Linq;
using System.Globalization;


namespace StringExtensions
{
    /// <summary>
    /// 文字列を元に指定型の数値に変換する関数群
    /// </summary>
    public static class TryParse
    {
        public static bool StringToValue(string str, out byte val)
        {
            val = 0;
            // NumberStyles.Any also accepts thousands separators, currency symbols, parentheses
            // and exponents. For integer types a decimal point passes only if the fraction is
            // zero, so "12.0" gives 12 and "12.5" fails.
            return byte.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
		}


		public static bool StringToValue(string str, out short val)
		{
			val = 0;
			return short.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
		}


		public static bool StringToValue(string str, out int val)
		{
			val = 0;
			return int.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
		}


		public static bool StringToValue(string str, out long val)
		{
			val = 0;
            return long.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
		}


		public static bool StringToValue(string str, out double val)
		{
			val = 0;
			return double.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
		}


		public static bool StringToValue(string str, out decimal val)
		{
			val = 0;
			return decimal.TryParse(str, NumberStyles.Any, CultureInfo.InvariantCulture, out val);
		}
	}


	/// <summary>
	/// 指定型の数値を文字列に変換する関数群。数値型に対して使用する
	/// </summary>
	public static class StringExtensions
	{
		public static string ValueToString(this byte val, string format = "G")
		{
			// The format defaults to "G". "E4" gives four mantissa decimals and a three-digit
			// exponent, so 0.0013 becomes "1.3000E-003".
			return val.ToString(format, CultureInfo.InvariantCulture);
		}


		public static string ValueToString(this short val, string format = "G")
		{
			return val.ToString(format, CultureInfo.InvariantCulture);
		}


		public static string ValueToString(this int val, string format = "G")
		{
			return val.ToString(format, CultureInfo.InvariantCulture);
		}


		public static string ValueToString(this long val, string format = "G")
		{
			return val.ToString(format, CultureInfo.InvariantCulture);
		}


		public static string ValueToString(this double val, string format = "G")
		{
			return val.ToString(format, CultureInfo.InvariantCulture);
		}


		public static string ValueToString(this decimal val, string format = "G")
		{
			return val.ToString(format, CultureInfo.InvariantCulture);
		}


		public static string ValueToString(this DateTime val)
		{
			// Each part is formatted separately, so '/' and ':' are literal characters rather than
			// culture separators. Hours use the 24-hour clock, and every field is zero-padded.
			return val.ToString("yyyy", CultureInfo.InvariantCulture) + "/" +
			       val.ToString("MM", CultureInfo.InvariantCulture) + "/" +
			       val.ToString("dd", CultureInfo.InvariantCulture) + " " +
			       val.ToString("HH", CultureInfo.InvariantCulture) + ":" +
			       val.ToString("mm", CultureInfo.InvariantCulture) + ":" +
			       val.ToString("ss", CultureInfo.InvariantCulture);
		}


		public static bool IsAny(this string self, params string[] values)
		{
			// Uses ordinal == equality, so case and surrounding spaces must match exactly; an
			// empty list returns false.
			return values.Any(c => c == self);
		}
	}
}
