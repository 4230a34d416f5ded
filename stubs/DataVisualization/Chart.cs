// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono ships that assembly only as
// an empty shell (Chart.Titles is null, ChartArea.AxisX is null, Points.AddXY throws) and no
// package registry serves a working one. This Chart control exposes only what the program's
// callers (ColeChart.cs and ColeGraph.cs) use, and hands the drawing to ZedGraph: each ChartArea
// becomes a ZedGraph GraphPane (stacked top to bottom), each series its markers.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Text.RegularExpressions;
using Z = ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, IChartNode
    {
        IChartNode IChartNode.Parent { get => null; set { } }

        private readonly List<Z.GraphPane> panes = new List<Z.GraphPane>();
        private ToolTip tip;
        private string tipText;

        public Chart()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint |
                     ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            ChartAreas = new NamedCollection<ChartArea>(this);
            Titles = new NamedCollection<Title>(this);
            Series = new NamedCollection<Series>(this);
        }

        public NamedCollection<ChartArea> ChartAreas { get; }
        public NamedCollection<Title> Titles { get; }
        public NamedCollection<Series> Series { get; }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            g.Clear(BackColor);
            panes.Clear();
            int n = ChartAreas.Count;
            for (int i = 0; i < n; i++)
            {
                var area = ChartAreas[i];
                var rect = new RectangleF(0, Height * i / (float)n, Width, Height / (float)n);
                // Titles and series naming no existing area go to the first one.
                Func<string, bool> mine = name =>
                    name == area.Name || (i == 0 && !ChartAreas.Any(a => a.Name == name));
                var titles = Titles.Where(t => mine(t.DockedToChartArea) && t.Text != "").ToList();
                var pane = new Z.GraphPane(rect, string.Join("\n", titles.Select(t => t.Text)),
                                           area.AxisX.Title, area.AxisY.Title);
                pane.IsFontsScaled = false;
                pane.Border.IsVisible = false;
                pane.Legend.IsVisible = false;
                pane.Fill.IsVisible = false;
                pane.Margin.All = 4;
                pane.Title.IsVisible = titles.Count > 0;
                SetFont(pane.Title.FontSpec, titles.Count > 0 ? titles[0].ForeColor : ForeColor, Font.SizeInPoints);
                bool clear = area.BackColor.IsEmpty || area.BackColor.A == 0;
                pane.Chart.Fill = clear ? new Z.Fill() { IsVisible = false } : new Z.Fill(area.BackColor);
                pane.Chart.Border.Color = area.AxisX.LineColor;
                SetAxis(area.AxisX, pane.XAxis);
                SetAxis(area.AxisY, pane.YAxis);
                foreach (var s in Series.Where(s => mine(s.ChartArea)))
                {
                    // A series with no colour is drawn in SteelBlue here. The library instead
                    // gives such series colours from the chart's palette.
                    var color = s.Color.IsEmpty ? Color.SteelBlue : s.Color;
                    var shown = new Z.PointPairList();
                    var empty = new Z.PointPairList();
                    foreach (var p in s.Points)
                    {
                        (p.IsEmpty ? empty : shown).Add(p.X, p.Y);
                    }
                    var curve = pane.AddCurve(s.Name, shown, color, Z.SymbolType.Circle);
                    curve.Tag = s;
                    // Every series is drawn as circle markers with no connecting line. The library
                    // draws each series according to its ChartType, which defaults to columns.
                    curve.Line.IsVisible = false;
                    curve.Symbol.Size = s.MarkerSize;
                    curve.Symbol.Fill = new Z.Fill(color);
                    // Empty points draw nothing but still widen the automatic axis range.
                    var hidden = pane.AddCurve("", empty, color, Z.SymbolType.None);
                    hidden.Line.IsVisible = false;
                }
                pane.AxisChange(g);
                // An automatic range of all-positive (all-negative) data reaches down (up) to zero.
                bool again = false;
                foreach (var (a, z) in new[] { (area.AxisX, (Z.Axis)pane.XAxis), (area.AxisY, pane.YAxis) })
                {
                    if (double.IsNaN(a.Minimum) && z.Scale.Min > 0) { z.Scale.Min = 0; again = true; }
                    if (double.IsNaN(a.Maximum) && z.Scale.Max < 0) { z.Scale.Max = 0; again = true; }
                }
                if (again) pane.AxisChange(g);
                pane.Draw(g);
                panes.Add(pane);
            }
            base.OnPaint(e);
        }

        private void SetAxis(Axis a, Z.Axis z)
        {
            SetFont(z.Title.FontSpec, a.TitleForeColor, Font.SizeInPoints);
            SetFont(z.Scale.FontSpec, a.LabelStyle.ForeColor, a.LabelAutoFitMaxFontSize);
            z.Color = z.MajorTic.Color = z.MinorTic.Color = a.LineColor;
            z.MinorTic.IsAllTics = false;
            z.MajorTic.IsAllTics = false;
            z.MajorTic.IsOutside = true;
            z.MajorGrid.IsZeroLine = false;
            if (!double.IsNaN(a.Minimum)) z.Scale.Min = a.Minimum;
            if (!double.IsNaN(a.Maximum)) z.Scale.Max = a.Maximum;
            if (a.LabelStyle.Format != "") z.Scale.Format = a.LabelStyle.Format;
            z.Scale.MagAuto = false;
            z.Scale.Mag = 0;
            z.Scale.IsReverse = a.IsReversed;
            SetGrid(a.MajorGrid, z.MajorGrid);
            SetGrid(a.MinorGrid, z.MinorGrid);
        }

        private static void SetGrid(Grid grid, Z.MinorGrid z)
        {
            z.IsVisible = grid.Enabled;
            z.Color = grid.LineColor;
            z.DashOn = 1;
            z.DashOff = grid.LineDashStyle == ChartDashStyle.Dot ? 2 : 0;
        }

        private void SetFont(Z.FontSpec f, Color color, float size)
        {
            f.Family = Font.FontFamily.Name;
            f.FontColor = color;
            f.Size = size;
            f.IsBold = false;
            f.IsAntiAlias = true;
            f.Fill.IsVisible = false;
            f.Border.IsVisible = false;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            string text = null;
            foreach (var pane in panes)
            {
                var curves = new Z.CurveList();
                curves.AddRange(pane.CurveList.Where(c => c.Tag is Series));
                if (pane.Rect.Contains(e.Location) &&
                    pane.FindNearestPoint(e.Location, curves, out Z.CurveItem curve, out int index) && curve != null)
                {
                    var s = (Series)curve.Tag;
                    // Only #VALX and #VAL are replaced here, each with an optional {format}. Other
                    // keywords the library expands, such as #SERIESNAME, stay as literal text.
                    // "#VALY" becomes the Y value followed by a literal Y, because the pattern
                    // matches only its #VAL part.
                    var p = curve.Points[index];
                    // "#VALX{N3}" becomes the point's X in format N3, "#VAL" its Y.
                    text = Regex.Replace(s.ToolTip, @"#(VALX|VAL)(\{([^}]*)\})?",
                        m => (m.Groups[1].Value == "VALX" ? p.X : p.Y).ToString(m.Groups[3].Value));
                }
            }
            if (string.IsNullOrEmpty(text)) text = null;
            if (text == tipText) return;
            tipText = text;
            if (tip == null) tip = new ToolTip();
            tip.SetToolTip(this, text);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip?.Dispose();
            base.Dispose(disposing);
        }
    }
}
