// Stand-in for the chart control Mono lacks (its System.Windows.Forms.DataVisualization throws NotImplementedException):
// the chart's parts (areas, axes, series, points, legends, titles), their collections and enumerations.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public enum SeriesChartType { Point, FastPoint, Line, Spline, StepLine, FastLine, Column, Area }

    public enum ChartColorPalette
    {
        None, Bright, Grayscale, Excel, Light, Pastel, EarthTones, SemiTransparent, Berry, Chocolate, Fire, SeaGreen,
        BrightPastel
    }

    public enum ChartImageFormat { Jpeg, Png, Bmp, Tiff, Gif, Emf }

    public enum ChartElementType
    {
        Nothing, Title, PlottingArea, Axis, TickMarks, Gridlines, StripLines, ScrollBarThumbTracker,
        ScrollBarSmallDecrement, ScrollBarSmallIncrement, ScrollBarLargeDecrement, ScrollBarLargeIncrement,
        ScrollBarZoomReset, DataPoint, LegendArea, LegendItem
    }

    public enum MarkerStyle { None, Square, Circle, Diamond, Triangle, Cross }

    public enum ChartDashStyle { NotSet, Dash, DashDot, DashDotDot, Dot, Solid }

    public enum ChartHatchStyle { None, Divot }

    public enum BreakLineStyle { None, Straight, Wave, Ragged }

    public enum DateTimeIntervalType { Auto, Number, Milliseconds, Seconds, Minutes, Hours, Days }

    public enum IntervalAutoMode { FixedCount, VariableCount }

    public enum ChartValueType { Auto, Double, Int32, String, DateTime, Time }

    /// <summary>An element that a collection finds by name and that knows its chart.</summary>
    public abstract class ChartNamedElement
    {
        public string Name { get; set; } = "";
        internal Chart Owner;

        internal void Changed()
        {
            if (Owner != null) Owner.Changed();
        }
    }

    /// <summary>A collection of chart elements, indexed by position or by name.</summary>
    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        readonly Chart chart;
        readonly string prefix;

        internal ChartNamedElementCollection(Chart chart, string prefix)
        {
            this.chart = chart;
            this.prefix = prefix;
        }

        public T this[string name]
        {
            get
            {
                T found = FindByName(name);
                if (found == null) throw new ArgumentException("No chart element named '" + name + "'.");
                return found;
            }
        }

        internal T FindByName(string name)
        {
            foreach (T item in this)
                if (item.Name == name) return item;
            return null;
        }

        protected override void InsertItem(int index, T item)
        {
            if (string.IsNullOrEmpty(item.Name))
            {
                int n = Count + 1;
                while (FindByName(prefix + n) != null) n++;
                item.Name = prefix + n;
            }
            item.Owner = chart;
            base.InsertItem(index, item);
            chart.Changed();
        }

        protected override void SetItem(int index, T item)
        {
            item.Owner = chart;
            base.SetItem(index, item);
            chart.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            chart.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            chart.Changed();
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart, "ChartArea") { }

        public ChartArea Add(string name)
        {
            ChartArea area = new ChartArea(name);
            Add(area);
            return area;
        }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart, "Series") { }

        public Series Add(string name)
        {
            Series series = new Series(name);
            Add(series);
            return series;
        }
    }

    public class LegendCollection : ChartNamedElementCollection<Legend>
    {
        internal LegendCollection(Chart chart) : base(chart, "Legend") { }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart, "Title") { }

        public Title Add(string text)
        {
            Title title = new Title(text);
            Add(title);
            return title;
        }
    }

    /// <summary>A plotting area with its two axes and its cursors.</summary>
    public class ChartArea : ChartNamedElement
    {
        public ChartArea() : this("") { }

        public ChartArea(string name)
        {
            Name = name;
            AxisX = new Axis(this, "X axis");
            AxisY = new Axis(this, "Y axis");
            CursorX = new Cursor();
            CursorY = new Cursor();
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ElementPosition InnerPlotPosition { get; } = new ElementPosition();
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.NotSet;

        /// <summary>Works out the automatic axis ranges again from the points the area now holds.</summary>
        public void RecalculateAxesScale()
        {
            if (Owner != null) Owner.RecalculateAxes(this);
        }
    }

    /// <summary>An axis: its fixed or automatic range, title, labels, grid and zoom view.</summary>
    public class Axis
    {
        internal readonly ChartArea Area;
        double minimum = double.NaN, maximum = double.NaN;
        string title = "";
        // Range worked out from the data the last time the area was scaled.
        internal double AutoMinimum = double.NaN, AutoMaximum = double.NaN;

        internal Axis(ChartArea area, string name)
        {
            Area = area;
            Name = name;
            ScaleView = new AxisScaleView(this);
            LabelStyle = new LabelStyle(this);
            MajorGrid = new Grid(this);
        }

        public string Name { get; private set; }

        public string Title
        {
            get { return title; }
            set { title = value; Area.Changed(); }
        }

        /// <summary>Lowest value shown; NaN (the default) means worked out from the data.</summary>
        public double Minimum
        {
            get { return double.IsNaN(minimum) ? AutoMinimum : minimum; }
            set { minimum = value; Area.Changed(); }
        }

        /// <summary>Highest value shown; NaN (the default) means worked out from the data.</summary>
        public double Maximum
        {
            get { return double.IsNaN(maximum) ? AutoMaximum : maximum; }
            set { maximum = value; Area.Changed(); }
        }

        internal double FixedMinimum { get { return minimum; } }
        internal double FixedMaximum { get { return maximum; } }

        public bool IsStartedFromZero { get; set; } = true;
        public IntervalAutoMode IntervalAutoMode { get; set; } = IntervalAutoMode.FixedCount;
        public LabelStyle LabelStyle { get; private set; }
        public Grid MajorGrid { get; private set; }
        public AxisScaleView ScaleView { get; private set; }
        public AxisScrollBar ScrollBar { get; } = new AxisScrollBar();
        public AxisScaleBreakStyle ScaleBreakStyle { get; } = new AxisScaleBreakStyle();
    }

    public class LabelStyle
    {
        readonly Axis axis;
        string format = "";

        internal LabelStyle(Axis axis)
        {
            this.axis = axis;
        }

        /// <summary>Number or date format of the axis labels ("0.00", "HH:mm:ss" or "{0:0.00}").</summary>
        public string Format
        {
            get { return format; }
            set { format = value; axis.Area.Changed(); }
        }
    }

    public class Grid
    {
        readonly Axis axis;
        bool enabled = true;
        ChartDashStyle lineDashStyle = ChartDashStyle.Solid;

        internal Grid(Axis axis)
        {
            this.axis = axis;
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; axis.Area.Changed(); }
        }

        public ChartDashStyle LineDashStyle
        {
            get { return lineDashStyle; }
            set { lineDashStyle = value; axis.Area.Changed(); }
        }
    }

    /// <summary>The part of an axis in view: the whole range, or a zoomed part of it.</summary>
    public class AxisScaleView
    {
        readonly Axis axis;
        readonly Stack<double[]> history = new Stack<double[]>();
        double position = double.NaN, size = double.NaN;

        internal AxisScaleView(Axis axis)
        {
            this.axis = axis;
        }

        /// <summary>Start of the view; with Size set, the axis shows Position to Position + Size.</summary>
        public double Position
        {
            get { return position; }
            set { position = value; axis.Area.Changed(); }
        }

        public double Size
        {
            get { return size; }
            set { size = value; axis.Area.Changed(); }
        }

        public bool IsZoomed
        {
            get { return !double.IsNaN(size) && !double.IsNaN(position) && size > 0; }
        }

        public bool Zoomable { get; set; } = true;
        public double SmallScrollMinSize { get; set; } = 1;
        public DateTimeIntervalType SmallScrollMinSizeType { get; set; } = DateTimeIntervalType.Auto;

        /// <summary>Shows viewStart..viewEnd; ZoomReset goes back to the view before.</summary>
        public void Zoom(double viewStart, double viewEnd)
        {
            history.Push(new[] { position, size });
            position = Math.Min(viewStart, viewEnd);
            size = Math.Abs(viewEnd - viewStart);
            axis.Area.Changed();
        }

        /// <summary>Undoes the last zoom.</summary>
        public void ZoomReset()
        {
            ZoomReset(1);
        }

        /// <summary>Undoes that many zooms; 0 undoes them all and shows the whole range.</summary>
        public void ZoomReset(int numberOfViews)
        {
            if (numberOfViews <= 0 || numberOfViews >= history.Count)
            {
                history.Clear();
                position = size = double.NaN;
            }
            else
            {
                double[] view = null;
                for (int i = 0; i < numberOfViews; i++) view = history.Pop();
                position = view[0];
                size = view[1];
            }
            axis.Area.Changed();
        }
    }

    public class AxisScrollBar
    {
        public bool IsPositionedInside { get; set; } = true;
        public double Size { get; set; } = 14;
    }

    public class AxisScaleBreakStyle
    {
        public BreakLineStyle BreakLineStyle { get; set; } = BreakLineStyle.Ragged;
    }

    /// <summary>A chart area's cursor; with IsUserSelectionEnabled a mouse drag over the plot zooms to the range.</summary>
    public class Cursor
    {
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color SelectionColor { get; set; } = Color.LightGray;
        public DateTimeIntervalType IntervalType { get; set; } = DateTimeIntervalType.Auto;
    }

    /// <summary>A position in percent of the containing element; Auto lets the chart lay it out.</summary>
    public class ElementPosition
    {
        public bool Auto { get; set; } = true;
        public float X { get; set; }
        public float Y { get; set; }
        public float Width { get; set; }
        public float Height { get; set; }
    }

    /// <summary>A series of points drawn in one chart type, in one chart area, with one legend entry.</summary>
    public class Series : ChartNamedElement
    {
        ChartColorPalette palette;
        SeriesChartType chartType = SeriesChartType.Column;
        Color color = Color.Empty;
        int borderWidth = 1, markerSize = 5;
        MarkerStyle markerStyle = MarkerStyle.None;
        string legendText = "", label = "", labelFormat = "";
        bool isXValueIndexed;

        public Series() : this("") { }

        public Series(string name)
        {
            Name = name;
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; private set; }
        public string ChartArea { get; set; } = "";
        public string Legend { get; set; } = "";

        public SeriesChartType ChartType
        {
            get { return chartType; }
            set { chartType = value; Changed(); }
        }

        public Color Color
        {
            get { return color; }
            set { color = value; Changed(); }
        }

        /// <summary>With a palette other than None, each point takes the next colour of it.</summary>
        public ChartColorPalette Palette
        {
            get { return palette; }
            set { palette = value; Changed(); }
        }

        public int BorderWidth
        {
            get { return borderWidth; }
            set { borderWidth = value; Changed(); }
        }

        public MarkerStyle MarkerStyle
        {
            get { return markerStyle; }
            set { markerStyle = value; Changed(); }
        }

        public int MarkerSize
        {
            get { return markerSize; }
            set { markerSize = value; Changed(); }
        }

        public string LegendText
        {
            get { return legendText; }
            set { legendText = value; Changed(); }
        }

        /// <summary>Text shown at each point, with the keywords #VALX, #VALY and #SERIESNAME.</summary>
        public string Label
        {
            get { return label; }
            set { label = value; Changed(); }
        }

        /// <summary>Format of the values in labels ("0.00" or "{0:0.00}").</summary>
        public string LabelFormat
        {
            get { return labelFormat; }
            set { labelFormat = value; Changed(); }
        }

        public bool IsValueShownAsLabel { get; set; }
        public string ToolTip { get; set; } = "";
        public string XValueMember { get; set; } = "";
        /// <summary>Names of the data source's columns that give the Y values, comma separated.</summary>
        public string YValueMembers { get; set; } = "";
        public ChartValueType XValueType { get; set; } = ChartValueType.Auto;
        public ChartValueType YValueType { get; set; } = ChartValueType.Auto;
        /// <summary>Draws the points one after another at equal spacing, whatever their X values.</summary>
        public bool IsXValueIndexed
        {
            get { return isXValueIndexed; }
            set { isXValueIndexed = value; Changed(); }
        }

        // X values are dates (held as OLE automation dates), or text shown as labels of indexed points.
        internal bool XIsDate
        {
            get { return XValueType == ChartValueType.DateTime || XValueType == ChartValueType.Time || dateValues; }
        }
        internal bool dateValues, textValues;
    }

    /// <summary>One point of a series: an X value and its Y values.</summary>
    public class DataPoint
    {
        public double XValue { get; set; }
        public double[] YValues { get; set; } = new double[] { 0 };
        public string ToolTip { get; set; } = "";
        // Text shown on the X axis for this point (from text X values).
        internal string AxisLabel = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        /// <summary>Adds a point; the X may be a number, a DateTime or text, each Y a number.</summary>
        public int AddXY(object xValue, params object[] yValue)
        {
            DataPoint point = new DataPoint();
            SetX(point, xValue);
            point.YValues = new double[Math.Max(1, yValue.Length)];
            for (int i = 0; i < yValue.Length; i++) point.YValues[i] = ToDouble(yValue[i]);
            Add(point);
            return Count - 1;
        }

        internal void SetX(DataPoint point, object x)
        {
            if (x is DateTime)
            {
                point.XValue = ((DateTime)x).ToOADate();
                series.dateValues = true;
            }
            else if (x is TimeSpan)
            {
                point.XValue = ((TimeSpan)x).TotalDays;
                series.dateValues = true;
            }
            else if (x is string)
            {
                double d;
                if (double.TryParse((string)x, out d)) point.XValue = d;
                else
                {
                    point.AxisLabel = (string)x;
                    series.textValues = true;
                }
            }
            else point.XValue = ToDouble(x);
        }

        internal static double ToDouble(object value)
        {
            if (value == null || value is DBNull) return double.NaN;
            if (value is DateTime) return ((DateTime)value).ToOADate();
            string text = value as string;
            if (text != null)
            {
                double d;
                return double.TryParse(text, out d) ? d : double.NaN;
            }
            return Convert.ToDouble(value);
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Changed();
        }

        protected override void SetItem(int index, DataPoint item)
        {
            base.SetItem(index, item);
            series.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            series.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.dateValues = series.textValues = false;
            series.Changed();
        }
    }

    /// <summary>The list of series names (or their LegendText) with their colours.</summary>
    public class Legend : ChartNamedElement
    {
        public Color BorderColor { get; set; } = Color.Empty;
        public ChartDashStyle BorderDashStyle { get; set; } = ChartDashStyle.Solid;
        public string DockedToChartArea { get; set; } = "NotSet";
    }

    /// <summary>A line of text across the top of the chart.</summary>
    public class Title : ChartNamedElement
    {
        public Title() { }

        public Title(string text)
        {
            Text = text;
        }

        public string Text { get; set; } = "";
    }

    /// <summary>What lies under a point of the chart.</summary>
    public class HitTestResult
    {
        public ChartElementType ChartElementType { get; internal set; }
        public Axis Axis { get; internal set; }
        public Series Series { get; internal set; }
        /// <summary>Index of the point in its series, or -1.</summary>
        public int PointIndex { get; internal set; } = -1;
    }

    /// <summary>Arguments of Chart.GetToolTipText: where the mouse is, what is there, and the text to show.</summary>
    public class ToolTipEventArgs : EventArgs
    {
        public ToolTipEventArgs(int x, int y, string text, HitTestResult result)
        {
            X = x;
            Y = y;
            Text = text;
            HitTestResult = result;
        }

        public int X { get; private set; }
        public int Y { get; private set; }
        public string Text { get; set; }
        public HitTestResult HitTestResult { get; private set; }
    }
}
