// Stand-in for System.Windows.Forms.DataVisualization.Charting: Mono ships that assembly only as
// an empty shell (Chart.Titles is null, ChartArea.AxisX is null, Points.AddXY throws) and no
// package registry serves a working one. This file holds the settings objects that the program's
// callers (ColeChart.cs and ColeGraph.cs) touch, and nothing more; Chart.cs draws them.
// Every setter that changes what is drawn asks the owning Chart to repaint.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { FastPoint }

    public enum ChartDashStyle { Solid, Dot }

    public enum TextOrientation { Auto }

    /// <summary>Links each settings object to its owner, up to the Chart that repaints.</summary>
    internal interface IChartNode { IChartNode Parent { get; set; } }

    internal static class ChartNode
    {
        internal static void Changed(this IChartNode node)
        {
            for (; node != null; node = node.Parent)
            {
                if (node is Chart chart) { chart.Invalidate(); return; }
            }
        }

        internal static void Set<T>(this IChartNode node, ref T field, T value)
        {
            field = value;
            node.Changed();
        }
    }

    /// <summary>A list whose changes repaint the chart. Items are ChartArea, Title, Series or DataPoint.</summary>
    public class ChartCollection<T> : Collection<T>, IChartNode where T : class
    {
        IChartNode IChartNode.Parent { get; set; }

        internal ChartCollection(IChartNode parent) { ((IChartNode)this).Parent = parent; }

        protected override void InsertItem(int index, T item)
        {
            ((IChartNode)item).Parent = this;
            base.InsertItem(index, item);
            this.Changed();
        }

        protected override void SetItem(int index, T item)
        {
            ((IChartNode)item).Parent = this;
            base.SetItem(index, item);
            this.Changed();
        }

        protected override void RemoveItem(int index) { base.RemoveItem(index); this.Changed(); }

        protected override void ClearItems() { base.ClearItems(); this.Changed(); }
    }

    /// <summary>Chart.ChartAreas, Chart.Titles and Chart.Series: also looked up by Name.</summary>
    public class NamedCollection<T> : ChartCollection<T> where T : class
    {
        internal NamedCollection(IChartNode parent) : base(parent) { }

        public T this[string name] =>
            this.FirstOrDefault(item => NameOf(item) == name)
            ?? throw new ArgumentException("No chart element is named '" + name + "'.", nameof(name));

        internal static string NameOf(T item) =>
            item is ChartArea a ? a.Name : item is Title t ? t.Name : (item as Series)?.Name;
    }

    public class DataPointCollection : ChartCollection<DataPoint>
    {
        internal DataPointCollection(IChartNode parent) : base(parent) { }

        /// <summary>Adds a point and returns its index.</summary>
        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { X = xValue, Y = yValue });
            return Count - 1;
        }
    }

    public class DataPoint : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        internal double X, Y;
        private bool isEmpty;

        /// <summary>An empty point is not drawn, but still counts for the automatic axis range.</summary>
        public bool IsEmpty { get => isEmpty; set => this.Set(ref isEmpty, value); }
    }

    public class Series : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        private string name = "", chartArea = "", toolTip = "";
        private SeriesChartType chartType = SeriesChartType.FastPoint;
        private Color color = Color.Empty;
        private int markerSize = 5;

        public Series() { Points = new DataPointCollection(this); }

        public string Name { get => name; set => this.Set(ref name, value); }
        /// <summary>Name of the ChartArea to draw in; empty or unknown means the first area.</summary>
        public string ChartArea { get => chartArea; set => this.Set(ref chartArea, value); }
        /// <summary>Every type is drawn as markers only (FastPoint is the one the program uses).</summary>
        public SeriesChartType ChartType { get => chartType; set => this.Set(ref chartType, value); }
        public Color Color { get => color; set => this.Set(ref color, value); }
        /// <summary>Marker diameter in pixels.</summary>
        public int MarkerSize { get => markerSize; set => this.Set(ref markerSize, value); }
        /// <summary>Shown when the mouse rests on a point; #VALX and #VAL (optionally {format}) are replaced.</summary>
        public string ToolTip { get => toolTip; set => toolTip = value ?? ""; }
        public DataPointCollection Points { get; }
    }

    public class Title : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        private string name = "", text = "", dockedToChartArea = "";
        private Color foreColor = Color.Black;

        public string Name { get => name; set => this.Set(ref name, value); }
        public string Text { get => text; set => this.Set(ref text, value ?? ""); }
        public Color ForeColor { get => foreColor; set => this.Set(ref foreColor, value); }
        /// <summary>The title is drawn above this ChartArea; empty or unknown means the first area.</summary>
        public string DockedToChartArea { get => dockedToChartArea; set => this.Set(ref dockedToChartArea, value); }
    }

    public class ChartArea : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        private string name;
        private Color backColor = Color.Empty;

        public ChartArea(string name)
        {
            this.name = name;
            AxisX = new Axis(this);
            AxisY = new Axis(this);
            CursorX = new Cursor();
            CursorY = new Cursor();
        }

        public string Name { get => name; set => this.Set(ref name, value); }
        /// <summary>Fill of the plot rectangle; Empty or Transparent lets the chart's BackColor show.</summary>
        public Color BackColor { get => backColor; set => this.Set(ref backColor, value); }
        public Axis AxisX { get; }
        public Axis AxisY { get; }
        /// <summary>Kept only: the stand-in draws no cursor and takes no mouse selection.</summary>
        public Cursor CursorX { get; }
        public Cursor CursorY { get; }
    }

    /// <summary>Settings kept for the callers; not drawn.</summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public double Position { get; set; } = double.NaN;
    }

    public class Axis : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        private double minimum = double.NaN, maximum = double.NaN;
        private string title = "";
        private Color titleForeColor = Color.Black, lineColor = Color.Black;
        private int labelAutoFitMaxFontSize = 10;
        private TextOrientation textOrientation = TextOrientation.Auto;
        private bool isReversed;

        internal Axis(IChartNode parent)
        {
            ((IChartNode)this).Parent = parent;
            LabelStyle = new LabelStyle(this);
            MajorGrid = new Grid(this, true);
            MinorGrid = new Grid(this, false);
        }

        /// <summary>Lower end of the axis; NaN means automatic from the data.</summary>
        public double Minimum { get => minimum; set => this.Set(ref minimum, value); }
        /// <summary>Upper end of the axis; NaN means automatic from the data.</summary>
        public double Maximum { get => maximum; set => this.Set(ref maximum, value); }
        public string Title { get => title; set => this.Set(ref title, value ?? ""); }
        public Color TitleForeColor { get => titleForeColor; set => this.Set(ref titleForeColor, value); }
        /// <summary>Colour of the axis line, its tick marks and the plot frame.</summary>
        public Color LineColor { get => lineColor; set => this.Set(ref lineColor, value); }
        /// <summary>Font size in points of the tick labels (the stand-in does not shrink them).</summary>
        public int LabelAutoFitMaxFontSize { get => labelAutoFitMaxFontSize; set => this.Set(ref labelAutoFitMaxFontSize, value); }
        /// <summary>Auto: the vertical axis title is drawn rotated, the horizontal one level.</summary>
        public TextOrientation TextOrientation { get => textOrientation; set => this.Set(ref textOrientation, value); }
        public bool IsReversed { get => isReversed; set => this.Set(ref isReversed, value); }
        public LabelStyle LabelStyle { get; }
        public Grid MajorGrid { get; }
        public Grid MinorGrid { get; }
    }

    public class LabelStyle : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        private Color foreColor = Color.Black;
        private string format = "";

        internal LabelStyle(IChartNode parent) { ((IChartNode)this).Parent = parent; }

        public Color ForeColor { get => foreColor; set => this.Set(ref foreColor, value); }
        /// <summary>A double.ToString format for the tick labels, e.g. "0.0"; empty means automatic.</summary>
        public string Format { get => format; set => this.Set(ref format, value ?? ""); }
    }

    public class Grid : IChartNode
    {
        IChartNode IChartNode.Parent { get; set; }
        private bool enabled;
        private Color lineColor = Color.Black;
        private ChartDashStyle lineDashStyle = ChartDashStyle.Solid;

        internal Grid(IChartNode parent, bool enabled)
        {
            ((IChartNode)this).Parent = parent;
            this.enabled = enabled;
        }

        public bool Enabled { get => enabled; set => this.Set(ref enabled, value); }
        public Color LineColor { get => lineColor; set => this.Set(ref lineColor, value); }
        public ChartDashStyle LineDashStyle { get => lineDashStyle; set => this.Set(ref lineDashStyle, value); }
    }
}
