using System;

namespace xe325Appli
{
    /// <summary>
    /// 最初のデータクラス
    /// </summary>
    public class PreviousData
    {
        /// <summary>
        /// 時刻ログ
        /// </summary>
        public DateTime TimeLogging
        { get; set; }

        /// <summary>
        /// 値
        /// </summary>
        public double VoltData
        { get; set; }
    }
}
