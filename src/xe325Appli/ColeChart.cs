/*
 * Sets up a black-themed WinForms chart for plotting R against -X, and builds lists of measurement
 * frequencies for the Cole-Cole mode. ColeChartMaster does all its setup in the constructor: both
 * axes get one shared style, and a Data series and a Dummy series are registered under fixed
 * names. ColeFreq fills its freqs list from the saved newline-separated setting when it is
 * constructed. SetStartStop instead writes a linear or logarithmic sweep into a list the caller
 * supplies, and SetValueStep rounds each point with a step that depends on the model and the size
 * of the value.
 */
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Collections.Generic;
using CommonTools;
using StringExtensions;
using System;
using xe325Appli.Properties;
using Product;

namespace xe325Appli
{
    // COLE-COLE専用グラフクラス
    public class ColeChartMaster : Chart
    {
        // XMAXの指定
        public double xMax { set; get; }
        // XMINの指定
        public double xMin { set; get; }
        // YMAXの指定
        public double yMax { set; get; }
        // YMINの指定
        public double yMin { set; get; }

        // コンストラクタ
        public ColeChartMaster()
        {
            // Starting from empty collections leaves "Area", "Title", "Data" and "Dummy" as the
            // only names present, so the name-based links set below resolve to the objects built
            // here.
            ChartAreas.Clear();
            Titles.Clear();
            Series.Clear();

            // 個々のチャートの色、背景色、設定
            BackColor = Color.Black;

            // Plot座標系の指定
            ChartArea ca = new ChartArea("Area");
            // Transparent, so the chart's black BackColor shows through the plot area.
            ca.BackColor = Color.Transparent;

            // One lambda styles both axes, so X and Y get the same font, colours and dotted major
            // grid; change the style here rather than per axis.
            Action<Axis> axisSet = ((axisInfo) =>
            {
                axisInfo.LabelAutoFitMaxFontSize = 8;       // 軸の目盛りのフォントサイズ
                axisInfo.LabelStyle.ForeColor = Color.White; // ラベルの文字色
                axisInfo.TextOrientation = TextOrientation.Auto;    // 垂直方向の文字入れ方
                axisInfo.TitleForeColor = Color.White;      // 軸ラベルの文字色
                axisInfo.LineColor = ColorTranslator.FromHtml("#525052");   // 軸の色
                axisInfo.MajorGrid.Enabled = true;         // グリッド線表示
                axisInfo.MajorGrid.LineColor = ColorTranslator.FromHtml("#525052");  // グリッドの色
                axisInfo.MinorGrid.Enabled = false;         // グリッド線表示
                axisInfo.MinorGrid.LineColor = ColorTranslator.FromHtml("#525052");  // グリッドの色
                axisInfo.MajorGrid.LineDashStyle = ChartDashStyle.Dot;    // グリッドを点線にする   
                // Tick labels show one decimal place, e.g. 12.345 is labelled 12.3.
                axisInfo.LabelStyle.Format = "0.0"; // 軸の目盛りの表示形式('0.0'で表示)
            });

            // X座標軸のプロパティを設定
            axisSet(ca.AxisX);
            axisSet(ca.AxisY);
            ca.AxisY.IsReversed = false; // 最大値最小値等を逆転させない

            ca.AxisX.Title = "R[mΩ]";   //軸ラベル
            ca.AxisY.Title = "-X[mΩ]";   //軸ラベル
            ca.CursorX.IsUserEnabled = false;   // カーソル表示はしない
            ca.CursorY.IsUserEnabled = false;   // カーソル表示はしない
            ca.CursorX.Position = 0;
            ca.CursorY.Position = 0;
            
            // Title
            Title tl = new Title();
            tl.Name = "Title";
            // Starts empty; DockedToChartArea refers to the area by its name "Area", so renaming
            // the area needs this changed too.
            tl.Text = "";
            tl.ForeColor = Color.White;
            tl.DockedToChartArea = "Area";

            // データ系列をCHARTに追加していく             
            Series data = new Series();
            data.Name = "Data";
            Series dummy = new Series();
            dummy.Name = "Dummy";

            // Shared so Data and Dummy look alike: green FastPoint markers of size 4.
            Action<Series> seriesSet = ((seriesInfo) =>
            {
                //グラフの表示設定よどこの軸と紐付くか等 
                seriesInfo.ChartType = SeriesChartType.FastPoint;		// グラフの種類を指定 
                seriesInfo.Color = ColorTranslator.FromHtml("#00FF00"); // グラフの色を決定 
                seriesInfo.MarkerSize = 4;
                // #VALX and #VAL are the chart keywords for a point's X and Y values; {N3} formats
                // each with three decimals, e.g. R:1.235, -X:0.500.
                seriesInfo.ToolTip = "R:#VALX{N3}, -X:#VAL{N3}";
            });

            seriesSet(data);
            seriesSet(dummy);

            // 軸を固定するために
            dummy.Points.AddXY(10d, 20d);
            // The single point at (10, 20) stays in Dummy but is flagged empty rather than
            // removed.
            dummy.Points[0].IsEmpty = true;

            // Data is bound to the area by name, so this string must stay equal to the name given
            // to ca.
            data.ChartArea = "Area";

            // 最後に、ChartにChartAreaを追加する
            ChartAreas.Add(ca);
            Titles.Add(tl);
            // Data is added before Dummy, so Series[0] is the measurement series.
            Series.Add(data);
            Series.Add(dummy);
        }
    }

    // COLE-COLE測定の時に指定する周波数クラス
    public class ColeFreq
    {
        // 周波数サンプリング方点
        public enum FREQ_TYPE : int
        {
            LIN = 0,
            LOG = 1
        }

        // 周波数リスト
        public List<double> freqs = new List<double>();

        // コンストラクタ
        public ColeFreq()
        {
            this.SetFreqFromString(Settings.Default.SetColeFreqList);
        }

        // 関数名:Clear
        // 機能説明:リストのクリア
        // パラメータ：無し
        // 戻り値:無し
        public void Clear()
        {
            this.freqs.Clear();
        }

        // 関数名:SetFreqFromString
        // 機能説明:文字列から計算リストの周波数を再設定する
        // パラメータ：
        //      string str : 設定文字列
        // 戻り値:無し
        public void SetFreqFromString(string str)
        {
            string[] separator = { Environment.NewLine };
            string[] lines = str.Split(separator, StringSplitOptions.None);
            // Cleared first, so only this string's values remain: for "100", "", "abc", "1000" on
            // separate lines the list ends as [100, 1000], the blank and unparsable lines being
            // dropped silently.
            this.Clear();
            foreach (string rs in lines)
            {
                if (rs != "" && StringExtensions.TryParse.StringToValue(rs, out double val))
                {
                    this.freqs.Add(val);
                }
            }
        }

        // 関数名:CheckFreqFromString
        // 機能説明:文字列の周波数チェック
        // パラメータ：
        //      string str : 設定文字列
        //      double min : 下限周波数
        //      double max : 上限周波数
        // 戻り値:あり
        public bool CheckFreqFromString(string str, double min, double max)
        {
            // Unlike SetFreqFromString, an unparsable line fails the check instead of being
            // skipped, and freqs is left untouched.
            string[] separator = { Environment.NewLine };
            string[] lines = str.Split(separator, StringSplitOptions.None);
            foreach (string rs in lines)
            {
                if (rs != "")
                {
                    if (StringExtensions.TryParse.StringToValue(rs, out double val))
                    {
                        // Bounds are inclusive: with min 1 and max 1000, 1000 passes and 1000.1
                        // fails; the first bad line ends the scan.
                        if (val < min || val > max)
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // An empty string, or one with only blank lines, passes.
            return true;
        }

        // 関数名:SetStartStop
        // 機能説明:開始・終了周波数から計算リストの周波数を設定する
        // パラメータ：
        //      double start : 開始周波数[Hz]
        //      double stop : 終了周波数[Hz]
        //      int num : 設定点数
        //      FREQ_TYPE type : 周波数配置(0:LIN,1:LOG)
        //      List<double> flist : 設定先リスト
        //      MODEL model : 機種
        // 戻り値:なし
        public void SetStartStop(double start, double stop, int num, FREQ_TYPE type, List<double> flist, MODEL model)
        {
            // Invalid input returns before flist.Clear, so the caller's list keeps its previous
            // contents.
            if (start <= 0 || stop <= 0 || num <= 0)
            {
                return;
            }

            flist.Clear();

            // A single point uses start alone and never reads stop or type.
            if (num == 1)
            {
                flist.Add(this.SetValueStep(start, model));
                return;
            }

            // A type other than LIN or LOG matches no case and leaves flist empty.
            switch (type)
            {
                case FREQ_TYPE.LIN:
                    {
                        double start0 = start;
                        // Even spacing including both ends: start 100, stop 1000, num 4 gives step
                        // 300 and points 100, 400, 700, 1000 before rounding; stop below start
                        // gives a descending list.
                        double step = (stop - start0) / (num - 1);
                        for (int ii = 0; ii < num; ii++)
                        {
                            flist.Add(this.SetValueStep(start0 + ii * step, model));
                        }
                    }
                    break;
                case FREQ_TYPE.LOG:
                    {
                        // Equal steps in natural-log space, so each point is a constant ratio of
                        // the previous one: 10 to 1000 with num 3 gives 10, 100, 1000 before
                        // rounding.
                        double start0 = Math.Log(start);
                        double step = (Math.Log(stop) - start0) / (num - 1);
                        for (int ii = 0; ii < num; ii++)
                        {
                            flist.Add(this.SetValueStep(Math.Exp(start0 + ii * step), model));
                        }
                    }
                    break;
            }
        }

        // 関数名:SetValueStep
        // 機能説明:数値が確定された値にするための処理
        // パラメータ：
        //      double val : 数値
        //      MODEL model : 機種
        // 戻り値:あり
        private double SetValueStep(double val, MODEL model)
        {
            // The digits argument passed to Tools.ToHalfAdjust drops as val passes 1, 10 and 100,
            // so larger frequencies get a coarser step.
            if (model == MODEL.BT4560)
            {
                if (val < 1)
                {
                    val = Tools.ToHalfAdjust(val, 2);
                }
                else if (val < 10)
                {
                    val = Tools.ToHalfAdjust(val, 1);
                }
                else if (val < 100)
                {
                    val = Tools.ToHalfAdjust(val, 0);
                }
                else
                {
                    val = Tools.ToHalfAdjust(val, -1);
                }
            }
            else if (model == MODEL.BT4560sp || model == MODEL.XE505)
            {
                if (val < 1)
                {
                    val = Tools.ToHalfAdjust(val, 2);
                }
                else if (val < 10)
                {
                    val = Tools.ToHalfAdjust(val, 1);
                }
                else if (val < 100)
                {
                    val = Tools.ToHalfAdjust(val, 0);
                }
                else
                {
                    val = Tools.ToHalfAdjust(val, -1);
                }
            }
            else
            {
                if (val < 100)
                {
                    val = Tools.ToHalfAdjust(val, 3);
                }
                else if (val < 1000)
                {
                    val = Tools.ToHalfAdjust(val, 2);
                }
                else if (val < 10 * 1000)
                {
                    // From 1000 up, the value is taken in thousands, rounded and scaled back, so
                    // the digits count applies to the value in thousands: 2345.678 becomes
                    // 2.345678 and is rounded with 4 digits.
                    val = val / 1000;
                    val = Tools.ToHalfAdjust(val, 4);
                    val = val * 1000;
                }
                else if (val < 100 * 1000)
                {
                    val = val / 1000;
                    val = Tools.ToHalfAdjust(val, 3);
                    val = val * 1000;
                }
                else
                {
                    val = val / 1000;
                    val = Tools.ToHalfAdjust(val, 2);
                    val = val * 1000;
                }
            }
            return val;
        }
    }
}
