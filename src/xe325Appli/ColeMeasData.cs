/*
 * Plain data holders. ColeMeasData carries one reading with its channel, frequency index, numeric
 * values and string forms. ColeLoggingIntervalData carries a logging session's start, current,
 * next and elapsed times.
 */
using System;

namespace xe325Appli
{
    /// <summary>
    /// 測定結果 データクラス
    /// </summary>
    public class ColeMeasData
    {
        public int ch { set; get; }
        public int point { set; get; }
        /// <summary>
        /// ColeMeas.Measure multiplies this by 1000 before the reading is reported.
        /// </summary>
        public double r { set; get; }
        public double x { set; get; }
        public double v { set; get; }
        public string status_str { set; get; }
        public string r_str { set; get; }
        public string x_str { set; get; }
        public string v_str { set; get; }
        public bool valid { set; get; }
        public ColeMeasData() { }
	}
	/// <summary>
	/// ロギング間隔管理用 データクラス
	/// </summary>
	public class ColeLoggingIntervalData
	{
		public DateTime dt_start { set; get; }
		public DateTime dt_logging { set; get; }
		public DateTime dt_next { set; get; }
		public TimeSpan dt_ep { set; get; }
		public ColeLoggingIntervalData() { }
	}
}
