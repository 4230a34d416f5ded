/*
 * Holds 72 chart controls, one per channel, arranges them in a grid at one of three square sizes,
 * and plots each measurement's r value on the X axis against its x value on the Y axis.
 * ColeGraphAddXY keeps each chart's running x/y bounds next to its points. AutoScale reads those
 * bounds to give every populated chart the same square, rounded axis window, while HoldScale
 * applies a fixed window from saved settings instead. ColeGraphClear empties the points and zeroes
 * the bounds, which lets the next added point reseed them. SetAxisFormat derives label decimals
 * from whatever maximum an axis currently holds, so its result depends on the scaling applied
 * before it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using CommonTools;
using StringExtensions;

namespace xe325Appli
{
	/// <summary>
	/// グラフクラス
	/// </summary>
	public class ColeGraph
	{
		/// <summary>
		/// Selects the square size each chart gets and, through it, how many charts fit across
		/// GraphAreaWidth.
		/// </summary>
		public enum LAYOUT
		{
			SMALL,
			MID,
			LARGE
		}
		private enum MINMAX
		{
			MIN,
			MAX,
		}
		public const int DEF_NUM_GRAPH = 72; //グラフ枚数
		public const int DEF_MIN_GRAPH_NO = 0; //グラフ番号最小値
		public const int DEF_MAX_GRAPH_NO = 71; //グラフ番号最大値
		public const int DEF_CHART_SIZE_SMALL = 150; // small時: 1枚：150画素
		public const int DEF_CHART_SIZE_MID = 225; // mid時: 1枚：225画素
		public const int DEF_CHART_SIZE_LARGE = 450; // large時: 1枚：450画素
		/// <summary>
		/// The margin is a fraction of a bound's absolute value added outside that bound before
		/// rounding, so a maximum of 120 becomes 132 before it reaches AdjustAxisVal.
		/// </summary>
		public const double DEF_CHART_GRAPH_MARGIN = 0.1; // グラフの上下左右マージン(10%)

		/// <summary>
		/// Pixel width the grid of charts must fit into; ColeGraphLocation divides it by the chart
		/// size to get the number of charts per row.
		/// </summary>
		public int GraphAreaWidth;
		/// <summary>
		/// Indexed by channel number 0 to 71 and filled once in the constructor. Each chart must
		/// provide the "Title" title, the "Data" series and the "Area" chart area, which the
		/// methods look up by name.
		/// </summary>
		public List<ColeChartMaster> charts = new List<ColeChartMaster>();

		public ColeGraph( int width )
		{
			GraphAreaWidth = width;
			for ( int i = 0; i < DEF_NUM_GRAPH; i++ )
			{
                ColeChartMaster chart = new ColeChartMaster();
				// Titles are 1-based, so charts[0] is shown as CH1.
				chart.Titles["Title"].Text = "CH" + (i + 1).ToString();
				charts.Add(chart);
			}
		}
		private void ColeGraphSize(ColeGraph.LAYOUT layout)
		{
			for ( int i = 0; i < DEF_NUM_GRAPH; i++ )
			{
				switch(layout)
				{
					case ColeGraph.LAYOUT.SMALL:
					// Unknown layout values fall through to the small size, which matches the
					// default in ColeGraphLocation.
					default:
						charts[i].Size = new Size(DEF_CHART_SIZE_SMALL, DEF_CHART_SIZE_SMALL);
						break;
					case ColeGraph.LAYOUT.MID:
						charts[i].Size = new Size(DEF_CHART_SIZE_MID, DEF_CHART_SIZE_MID);
						break;
					case ColeGraph.LAYOUT.LARGE:
						charts[i].Size = new Size(DEF_CHART_SIZE_LARGE, DEF_CHART_SIZE_LARGE);
						break;
				}
			}
		}
		private void ColeGraphLocation(ColeGraph.LAYOUT layout)
		{
			int chartSize;
			switch (layout)
			{
				case ColeGraph.LAYOUT.SMALL:
					chartSize = DEF_CHART_SIZE_SMALL;
					break;
				case ColeGraph.LAYOUT.MID:
					chartSize = DEF_CHART_SIZE_MID;
					break;
				case ColeGraph.LAYOUT.LARGE:
					chartSize = DEF_CHART_SIZE_LARGE;
					break;
				default:
					chartSize = DEF_CHART_SIZE_SMALL;
					break;
			}
			// Example: a 900-pixel area with MID charts gives 900 / 225 = 4 charts per row, so
			// chart 4 starts the second row at (0, 225).
			int chartCount = GraphAreaWidth / chartSize;
			int x = 0;
			int y = 0;
			for (int i = 0; i < DEF_NUM_GRAPH; i++)
			{
                
				charts[i].Location = new Point(chartSize * x, chartSize * y); // 左上基準で配置決定
				x++;
				if (x == chartCount)
				{
					x = 0;
					y++;
				}
			}
		}
		/// <summary>
		/// Size and position come from the same layout value, and positions are multiples of the
		/// chart size, so neighbouring charts touch without overlapping.
		/// </summary>
		public void ColeGraphLayout(ColeGraph.LAYOUT layout)
		{
			ColeGraphSize(layout);
			ColeGraphLocation(layout);
		}
		/// <summary>
		/// Channels above 71 are ignored. AutoScale reads the running bounds kept here, so points
		/// added straight to the series would not count toward scaling.
		/// </summary>
		public void ColeGraphAddXY(ColeMeasData measData)
		{
			if ( measData.ch > DEF_MAX_GRAPH_NO )
			{
				return;
			}
			// An empty series means the bounds still hold the zeros left by ColeGraphClear, so the
			// first point seeds them instead of being compared with 0.
			if ( charts[measData.ch].Series["Data"].Points.Count == 0 )
			{
				charts[measData.ch].xMax = measData.r;
				charts[measData.ch].xMin = measData.r;
				charts[measData.ch].yMax = measData.x;
				charts[measData.ch].yMin = measData.x;
			}
			else
			{
				if ( measData.r < charts[measData.ch].xMin )
				{
					charts[measData.ch].xMin = measData.r;
				}
				if ( measData.r > charts[measData.ch].xMax )
				{
					charts[measData.ch].xMax = measData.r;
				}
				if ( measData.x < charts[measData.ch].yMin )
				{
					charts[measData.ch].yMin = measData.x;
				}
				if ( measData.x > charts[measData.ch].yMax )
				{
					charts[measData.ch].yMax = measData.x;
				}
			}
            charts[measData.ch].Series["Data"].Points.AddXY(measData.r, measData.x);
		}

		public void SetAxisFormat()
		{
			for (int i = 0; i < DEF_NUM_GRAPH; i++)
			{
				SetAxisFormat(i);
			}
		}
		/// <summary>
		/// Builds a custom format of "0." followed by one zero for each decade the axis maximum
		/// must be multiplied by to reach 100. A maximum of 5 goes 5, 50, 500 and gets "0.00"; a
		/// maximum of 250 gets just "0.".
		/// </summary>
		public void SetAxisFormat(int no)
		{
			Action<Axis> FormatPoint = (axisInfo) =>
			{
				string format = "0.";
				for (int index = 0; (Math.Abs(axisInfo.Maximum) * Math.Pow(10, index)) < 100; index++)
				{
					format += "0";
				}
				axisInfo.LabelStyle.Format = format;
			};
			FormatPoint(charts[no].ChartAreas["Area"].AxisX);
			FormatPoint(charts[no].ChartAreas["Area"].AxisY);
		}
		/// <summary>
		/// Computes one shared window for all charts from their stored bounds, pads it and rounds
		/// it outward, then makes it square by widening the shorter axis around its own range.
		/// </summary>
		public void AutoScale()
		{
			double maxR = double.MinValue;
			double minR = double.MaxValue;
			double maxX = double.MinValue;
			double minX = double.MaxValue;
			double spanR = 0;
			double spanX = 0;
			double widthR = 0;
			double widthX = 0;

			for ( int i = 0; i < DEF_NUM_GRAPH; i++ )
			{
				widthR = charts[i].xMax - charts[i].xMin; // データの幅
				widthX = charts[i].yMax - charts[i].yMin; // データの幅

				// 未測定の場合は影響させない
				if ( charts[i].Series["Data"].Points.Count != 0 )
				{
					// 全グラフのデータの幅が0の場合は影響させない
					if ( !Tools.IsNearlyZero(widthR) )
					{
						// A chart that is flat on an axis does not contribute to that axis, so a
						// single-point chart cannot pull the shared range toward its value.
						if( maxR < charts[i].xMax )
						{
							maxR = charts[i].xMax;
						}
						if( minR > charts[i].xMin )
						{
							minR = charts[i].xMin;
						}
					}
                    if (!Tools.IsNearlyZero(widthX))
					{
						if( maxX < charts[i].yMax )
						{
							maxX = charts[i].yMax;
						}
						if( minX > charts[i].yMin )
						{
							minX = charts[i].yMin;
						}
					}
				}
			}
			// 一度もデータが無いグラフの場合
			if (maxR == double.MinValue || minR == double.MaxValue || maxX == double.MinValue || minX == double.MaxValue)
			{
				// Reached when, for either axis, no chart had both points and a nonzero width on
				// it; all axis limits are then left as they were.
				return;
			}
            // 初めにグラフの値を判定して、グラフを囲うグラフ軸の座標を見栄えがするように変更する
            maxR = AdjustAxisVal(maxR + Math.Abs(maxR) * DEF_CHART_GRAPH_MARGIN, MINMAX.MAX);
            // Example: a maxR of 120 becomes 132 and rounds up to 140; a minR of 50 becomes 45 and
            // stays 45, so spanR is 95.
            minR = AdjustAxisVal(minR - Math.Abs(minR) * DEF_CHART_GRAPH_MARGIN, MINMAX.MIN);
            maxX = AdjustAxisVal(maxX + Math.Abs(maxX) * DEF_CHART_GRAPH_MARGIN, MINMAX.MAX);
            minX = AdjustAxisVal(minX - Math.Abs(minX) * DEF_CHART_GRAPH_MARGIN, MINMAX.MIN);

			// グラフの縦横幅を算出
			spanR = maxR - minR;
			spanX = maxX - minX;
			// 全グラフのMAXがすべて同一の場合は以下のスケールを適用させない（1つのみ存在の場合は最小スケール幅となる）
			if (Tools.IsNearlyZero(spanR) || Tools.IsNearlyZero(spanX))
			{
				return;
			}

			for ( int i = 0; i < DEF_NUM_GRAPH; i++ )
			{
				widthR = charts[i].xMax - charts[i].xMin;
				widthX = charts[i].yMax - charts[i].yMin;

				// Charts with points get the shared window unless they are flat on both axes, in
				// which case their existing limits stay. Empty charts return to automatic scaling
				// through NaN.
				if( charts[i].Series["Data"].Points.Count != 0 )
				{
					// 対象グラフのデータの幅が0ではない場合のみ処理を実行（データ1つだけの場合、最小スケール適用）
					if( !Tools.IsNearlyZero(widthR) || !Tools.IsNearlyZero(widthX) )
					{
						if ( spanR > spanX ) // 横幅が縦幅より大きい場合
						{
							charts[i].ChartAreas["Area"].AxisX.Maximum = maxR;
							charts[i].ChartAreas["Area"].AxisX.Minimum = minR;
							// The Y axis tops out at maxX plus half the extra width, rounded down.
							// With spanR 95, spanX 30 and maxX 40 this gives 40 +
							// AdjustAxisVal(32.5, MIN) = 40 + 32 = 72 and a minimum of 72 - 95 =
							// -23.
							double tmpLimitX = maxX + AdjustAxisVal((spanR - spanX) / 2, MINMAX.MIN);
							charts[i].ChartAreas["Area"].AxisY.Maximum = tmpLimitX;
							// Y then spans exactly spanR, which keeps the plot square.
							charts[i].ChartAreas["Area"].AxisY.Minimum = tmpLimitX - spanR;
						}
						else // 縦幅が横幅より大きい場合
						{
							// Mirror of the branch above: X gets half the extra height above maxR
							// and spans spanX, while Y keeps the padded data range.
							double tmpLimitR = maxR + AdjustAxisVal((spanX - spanR) / 2, MINMAX.MIN);
							charts[i].ChartAreas["Area"].AxisX.Maximum = tmpLimitR;
							charts[i].ChartAreas["Area"].AxisX.Minimum = tmpLimitR - spanX;
							charts[i].ChartAreas["Area"].AxisY.Maximum = maxX;
							charts[i].ChartAreas["Area"].AxisY.Minimum = minX;
						}
					}
				}
				else
				{
					charts[i].ChartAreas["Area"].AxisX.Maximum = double.NaN;
					charts[i].ChartAreas["Area"].AxisX.Minimum = double.NaN;
					charts[i].ChartAreas["Area"].AxisY.Maximum = double.NaN;
					charts[i].ChartAreas["Area"].AxisY.Minimum = double.NaN;
				}
			}
		}
		/// <summary>
		/// Rounds to two significant digits, up for MAX and down for MIN, e.g. 1234 with MAX
		/// gives 1300 and 0.0567 with MIN gives 0.056.
		/// </summary>
		private double AdjustAxisVal(double val, MINMAX m)
		{
			// Zero must return here, because the scaling loop below could never bring 0 into the
			// 10 to 100 band and would not end.
			if ( val == 0 )
			{
				return val;
			}
			double divVal;
			// divVal sets the direction of scaling. Values under 10 are multiplied by 10 per step,
			// values of 100 or more are divided by 10 per step, and values in between are
			// multiplied by 1 and stay as they are.
			if ( Math.Abs(val) < 10 )
			{
				divVal = 10;
			}
			else if ( Math.Abs(val) < 100 )
			{
				divVal = 1;
			}
			else
			{
				divVal = 0.1;
			}
			int enlargeCount = 1;
			// The loop starts at one step and adds steps until the scaled magnitude lies between
			// 10 and 100; for example, 0.3 needs two multiplications by 10 to reach 30.
			while( Math.Abs(val * Math.Pow(divVal, enlargeCount)) < 10 || Math.Abs(val * Math.Pow(divVal, enlargeCount)) > 100 )
			{
				enlargeCount++;
			}
			val = val * Math.Pow(divVal, enlargeCount);
			// Floor and ceiling are chosen by bound so that the rounded value always moves away
			// from the data.
			if ( m == MINMAX.MIN )
			{
				val = Math.Floor(val);
			}
			else
			{
				val = Math.Ceiling(val);
			}
			val /= Math.Pow(divVal, enlargeCount);
			return val;
		}
		/// <summary>
		/// Applies one fixed window from saved settings to every chart. X starts at the R minimum
		/// and Y at the X minimum, and both span the same width, so minimums of 10 and -5 with a
		/// width of 50 give X 10 to 60 and Y -5 to 45. A width below 1 sets every limit to NaN,
		/// which returns the axes to automatic scaling.
		/// </summary>
		public void HoldScale()
		{
			Double ColeRaxisMin;
			TryParse.StringToValue(Properties.Settings.Default.SetColeRaxisMin, out ColeRaxisMin);
			Double ColeXaxisMin;
			TryParse.StringToValue(Properties.Settings.Default.SetColeXaxisMin, out ColeXaxisMin);
			Double ColeAxisWidth;
			TryParse.StringToValue(Properties.Settings.Default.SetColeAxisWidth, out ColeAxisWidth);
			double maxR = ColeRaxisMin + ColeAxisWidth;
			double minR = ColeRaxisMin;
			double maxX = ColeXaxisMin + ColeAxisWidth;
			double minX = ColeXaxisMin;
			for ( int i = 0; i < DEF_NUM_GRAPH; i++ )
			{
				if( ColeAxisWidth >= 1 )
				{
					charts[i].ChartAreas["Area"].AxisX.Maximum = maxR;
					charts[i].ChartAreas["Area"].AxisX.Minimum = minR;
					charts[i].ChartAreas["Area"].AxisY.Maximum = maxX;
					charts[i].ChartAreas["Area"].AxisY.Minimum = minX;
				}
				else
				{
					charts[i].ChartAreas["Area"].AxisX.Maximum = double.NaN;
					charts[i].ChartAreas["Area"].AxisX.Minimum = double.NaN;
					charts[i].ChartAreas["Area"].AxisY.Maximum = double.NaN;
					charts[i].ChartAreas["Area"].AxisY.Minimum = double.NaN;
				}
			}
		}

		public void ColeGraphClear()
		{
			for ( int i = 0; i < DEF_NUM_GRAPH; i++ )
			{
				ColeGraphClear(i);
			}
		}
		/// <summary>
		/// Indices above 71 are ignored. Zeroing the bounds together with the points keeps the
		/// empty-series check in ColeGraphAddXY valid for the next point.
		/// </summary>
		public void ColeGraphClear(int no)
		{
			if( no > DEF_MAX_GRAPH_NO )
			{
				return;
			}
			charts[no].Series["Data"].Points.Clear();
			charts[no].xMax = 0;
			charts[no].xMin = 0;
			charts[no].yMax = 0;
			charts[no].yMin = 0;
		}
	}
}
