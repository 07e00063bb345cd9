// Stand-in for the chart control Mono lacks (its System.Windows.Forms.DataVisualization throws NotImplementedException):
// laying out and painting the chart (titles, legend, areas with axes, grid and series), hit tests and palettes.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>The range of one axis as painted, and its label interval.</summary>
    internal class AxisScale
    {
        public double Min, Max, Interval;
        public bool IsDate;

        public IEnumerable<double> Ticks()
        {
            double first = Math.Ceiling(Min / Interval - 1e-9) * Interval;
            for (int k = 0; k < 500; k++)
            {
                double t = first + k * Interval;
                if (t > Max + Interval * 1e-9) yield break;
                yield return t;
            }
        }
    }

    /// <summary>Where a chart area and its plot were placed, and how values map to pixels there.</summary>
    internal class AreaLayout
    {
        public ChartArea Area;
        public RectangleF Bounds, Plot;
        public List<Series> Series = new List<Series>();
        public List<Series> Columns = new List<Series>();
        public float ColumnWidth;
        public bool Indexed;
        public AxisScale X, Y;

        public float PixelX(double v) { return Clamp(Plot.Left + (v - X.Min) / (X.Max - X.Min) * Plot.Width); }
        public float PixelY(double v) { return Clamp(Plot.Bottom - (v - Y.Min) / (Y.Max - Y.Min) * Plot.Height); }
        public double ValueX(float px) { return X.Min + (px - Plot.Left) / Plot.Width * (X.Max - X.Min); }
        public double ValueY(float py) { return Y.Min + (Plot.Bottom - py) / Plot.Height * (Y.Max - Y.Min); }

        static float Clamp(double v) { return (float)Math.Max(-100000, Math.Min(100000, v)); }

        public double XOf(Series s, int i) { return Indexed ? i + 1 : s.Points[i].XValue; }

        public static double YOf(DataPoint p) { return p.YValues.Length > 0 ? p.YValues[0] : double.NaN; }

        public RectangleF ColumnRect(Series s, int i)
        {
            float x = PixelX(XOf(s, i)) + (Columns.IndexOf(s) - (Columns.Count - 1) / 2f) * ColumnWidth;
            float y = PixelY(YOf(s.Points[i])), zero = PixelY(Math.Max(Y.Min, Math.Min(Y.Max, 0)));
            return RectangleF.FromLTRB(x - ColumnWidth / 2, Math.Min(y, zero), x + ColumnWidth / 2, Math.Max(y, zero));
        }
    }

    /// <summary>Where everything went at the last paint, for the mouse.</summary>
    internal class ChartLayout
    {
        public List<AreaLayout> Areas = new List<AreaLayout>();
        public List<RectangleF> Titles = new List<RectangleF>();
        public RectangleF Legend = RectangleF.Empty;
        public List<KeyValuePair<RectangleF, Series>> LegendItems = new List<KeyValuePair<RectangleF, Series>>();
    }

    public partial class Chart
    {
        ChartLayout layout = new ChartLayout();

        List<AreaLayout> areaLayouts { get { return layout.Areas; } }

        /// <summary>Paints the whole chart into bounds; keepLayout remembers the places for the mouse.</summary>
        internal void Render(Graphics g, Rectangle bounds, bool keepLayout)
        {
            if (dataSource != null && !bound) DataBind();
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (Brush back = BackHatchStyle == ChartHatchStyle.Divot && !BackSecondaryColor.IsEmpty
                       ? (Brush)new HatchBrush(HatchStyle.Divot, BackSecondaryColor, BackColor)
                       : new SolidBrush(BackColor))
                g.FillRectangle(back, bounds);
            ChartLayout l = LayoutChart(g, bounds);
            if (keepLayout) layout = l;

            int t = 0;
            // Titles are always drawn in black and bold, two points larger than the chart's font
            // and centred across the top. The library's Title draws with its own Font, ForeColor
            // and Alignment settings, and its default font is not bold.
            using (Font titleFont = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
                foreach (Title title in Titles)
                    if (!string.IsNullOrEmpty(title.Text))
                        g.DrawString(title.Text, titleFont, Brushes.Black, l.Titles[t++], center);
            foreach (AreaLayout area in l.Areas) PaintArea(g, area);
            PaintLegend(g, l);
            if (BorderlineDashStyle != ChartDashStyle.NotSet)
                using (Pen pen = DashPen(BorderlineColor.IsEmpty ? Color.Black : BorderlineColor, 1, BorderlineDashStyle))
                    g.DrawRectangle(pen, bounds.X, bounds.Y, bounds.Width - 1, bounds.Height - 1);
        }

        ChartLayout LayoutChart(Graphics g, Rectangle bounds)
        {
            ChartLayout l = new ChartLayout();
            RectangleF rest = RectangleF.Inflate(bounds, -4, -4);
            using (Font titleFont = new Font(Font.FontFamily, Font.Size + 2, FontStyle.Bold))
                foreach (Title title in Titles)
                    if (!string.IsNullOrEmpty(title.Text))
                    {
                        float h = g.MeasureString(title.Text, titleFont, (int)rest.Width).Height;
                        l.Titles.Add(new RectangleF(rest.X, rest.Y, rest.Width, h));
                        rest.Y += h + 2;
                        rest.Height -= h + 2;
                    }

            // Every series goes into one legend, placed at the right and taking at most 45% of the
            // width, whatever the series' Legend property names and however many legends the
            // collection holds; the library lays out each legend on its own and fills it with the
            // series that name it.
            if (Legends.Count > 0 && Series.Count > 0)
            {
                float width = 0, top = rest.Y + 4;
                foreach (Series s in Series)
                {
                    SizeF size = g.MeasureString(LegendLabel(s), Font);
                    width = Math.Max(width, size.Width);
                    l.LegendItems.Add(new KeyValuePair<RectangleF, Series>(
                        new RectangleF(0, top, 0, size.Height + 4), s));
                    top += size.Height + 4;
                }
                width = Math.Min(width + 36, rest.Width * 0.45f);
                l.Legend = new RectangleF(rest.Right - width, rest.Y, width, top + 4 - rest.Y);
                for (int i = 0; i < l.LegendItems.Count; i++)
                {
                    RectangleF r = l.LegendItems[i].Key;
                    l.LegendItems[i] = new KeyValuePair<RectangleF, Series>(
                        new RectangleF(l.Legend.X + 2, r.Y, width - 4, r.Height), l.LegendItems[i].Value);
                }
                rest.Width -= width + 6;
            }

            for (int i = 0; i < ChartAreas.Count; i++)
            {
                float h = rest.Height / ChartAreas.Count;
                l.Areas.Add(LayoutArea(g, ChartAreas[i], i == 0, new RectangleF(rest.X, rest.Y + i * h, rest.Width, h)));
            }
            return l;
        }

        AreaLayout LayoutArea(Graphics g, ChartArea area, bool first, RectangleF bounds)
        {
            AreaLayout a = new AreaLayout { Area = area, Bounds = bounds };
            double xmin = double.NaN, xmax = double.NaN, ymin = double.NaN, ymax = double.NaN, step = double.MaxValue;
            bool date = false;
            int count = 0;
            foreach (Series s in Series)
                if (s.ChartArea == area.Name || (first && ChartAreas.FindByName(s.ChartArea) == null))
                {
                    a.Series.Add(s);
                    if (s.ChartType == SeriesChartType.Column) a.Columns.Add(s);
                    a.Indexed |= s.IsXValueIndexed || s.textValues;
                    date |= s.XIsDate;
                }
            date &= !a.Indexed;
            foreach (Series s in a.Series)
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double y = AreaLayout.YOf(s.Points[i]), x = a.XOf(s, i);
                    if (double.IsNaN(y) || double.IsInfinity(y)) continue;
                    if (i > 0 && x != a.XOf(s, i - 1)) step = Math.Min(step, Math.Abs(x - a.XOf(s, i - 1)));
                    xmin = double.IsNaN(xmin) ? x : Math.Min(xmin, x);
                    xmax = double.IsNaN(xmax) ? x : Math.Max(xmax, x);
                    ymin = double.IsNaN(ymin) ? y : Math.Min(ymin, y);
                    ymax = double.IsNaN(ymax) ? y : Math.Max(ymax, y);
                    count = Math.Max(count, i + 1);
                }
            if (a.Columns.Count > 0 && !double.IsNaN(xmin) && !a.Indexed)
            {
                double pad = step == double.MaxValue ? (date ? 1 / 1440.0 : 1) : step / 2;
                xmin -= pad;
                xmax += pad;
            }

            a.Y = Scale(area.AxisY, ymin, ymax, false, false, Math.Max(2, bounds.Height / 50));
            float labelWidth = 0;
            foreach (double t in a.Y.Ticks())
                labelWidth = Math.Max(labelWidth, g.MeasureString(AxisLabel(a, area.AxisY, t), Font).Width);
            float fontHeight = Font.GetHeight(g);
            float left = bounds.Left + labelWidth + 8 + (string.IsNullOrEmpty(area.AxisY.Title) ? 0 : fontHeight + 4);
            float bottom = bounds.Bottom - fontHeight - 8 - (string.IsNullOrEmpty(area.AxisX.Title) ? 0 : fontHeight + 4);
            a.Plot = RectangleF.FromLTRB(left, bounds.Top + fontHeight / 2 + 2, bounds.Right - 20, bottom);
            ElementPosition inner = area.InnerPlotPosition;
            if (!inner.Auto)
                a.Plot = new RectangleF(bounds.X + bounds.Width * inner.X / 100, bounds.Y + bounds.Height * inner.Y / 100,
                                        bounds.Width * inner.Width / 100, bounds.Height * inner.Height / 100);
            if (a.Plot.Width < 10 || a.Plot.Height < 10)
                a.Plot = new RectangleF(a.Plot.X, a.Plot.Y, Math.Max(10, a.Plot.Width), Math.Max(10, a.Plot.Height));

            // X labels as wide as the widest one at a first guess of the interval, with a gap between them.
            a.X = Scale(area.AxisX, a.Indexed ? 1 : xmin, a.Indexed ? Math.Max(1, count) : xmax, date, a.Indexed, 5);
            float widest = 30;
            foreach (double t in a.X.Ticks())
                widest = Math.Max(widest, g.MeasureString(AxisLabel(a, area.AxisX, t) ?? "", Font).Width);
            a.X = Scale(area.AxisX, a.Indexed ? 1 : xmin, a.Indexed ? Math.Max(1, count) : xmax, date, a.Indexed,
                        Math.Max(1, a.Plot.Width / (widest + 12)));

            if (a.Columns.Count > 0)
            {
                double spacing = a.Indexed ? 1 : (step == double.MaxValue ? (a.X.Max - a.X.Min) / 4 : step);
                float w = (float)(spacing / (a.X.Max - a.X.Min) * a.Plot.Width) * 0.8f / a.Columns.Count;
                a.ColumnWidth = Math.Max(1, Math.Min(w, a.Plot.Width * 0.3f));
            }
            return a;
        }

        /// <summary>An axis range: the fixed ends or the data's, rounded out to a tidy interval, or the zoomed view.</summary>
        static AxisScale Scale(Axis axis, double dmin, double dmax, bool date, bool indexed, double labels)
        {
            AxisScale s = new AxisScale { IsDate = date };
            if (double.IsNaN(dmin))
            {
                dmin = date ? DateTime.Now.ToOADate() : 0;
                dmax = dmin + (date ? 1 / 1440.0 : 1);
            }
            bool autoMin = double.IsNaN(axis.FixedMinimum), autoMax = double.IsNaN(axis.FixedMaximum);
            double min = autoMin ? dmin : axis.FixedMinimum, max = autoMax ? dmax : axis.FixedMaximum;
            if (axis.IsStartedFromZero && !date && !indexed)
            {
                if (autoMin && min > 0) min = 0;
                if (autoMax && max < 0) max = 0;
            }
            if (max <= min)
            {
                double pad = min == 0 ? 1 : Math.Abs(min) * 0.1;
                if (autoMin) min = max - pad;
                if (autoMax || !autoMin) max = min + 2 * pad;
            }
            bool zoomed = axis.ScaleView.IsZoomed;
            if (zoomed)
            {
                min = axis.ScaleView.Position;
                max = min + axis.ScaleView.Size;
                autoMin = autoMax = false;
            }
            double raw = (max - min) / Math.Max(1, labels);
            s.Interval = date ? DateInterval(raw) : Nice(raw);
            if (indexed) s.Interval = Math.Max(1, Math.Round(s.Interval));
            if (indexed && autoMin) min = 0;
            else if (autoMin) min = Math.Floor(min / s.Interval + 1e-9) * s.Interval;
            if (indexed && autoMax) max += 1;
            else if (autoMax) max = Math.Ceiling(max / s.Interval - 1e-9) * s.Interval;
            if (max <= min) max = min + s.Interval;
            s.Min = min;
            s.Max = max;
            if (!zoomed)
            {
                axis.AutoMinimum = min;
                axis.AutoMaximum = max;
            }
            return s;
        }

        static double Nice(double raw)
        {
            if (raw <= 0 || double.IsNaN(raw) || double.IsInfinity(raw)) return 1;
            double power = Math.Pow(10, Math.Floor(Math.Log10(raw))), f = raw / power;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * power;
        }

        static readonly double[] DateSteps =
        {
            1, 2, 5, 10, 15, 30, 60, 120, 300, 600, 900, 1800, 3600, 7200, 10800, 21600, 43200, 86400, 172800, 604800
        };

        // A tidy interval of time, in days (the unit of the X values of dates).
        static double DateInterval(double rawDays)
        {
            double seconds = rawDays * 86400;
            if (seconds < 1) return Nice(seconds) / 86400;
            foreach (double step in DateSteps)
                if (step >= seconds) return step / 86400;
            return Nice(rawDays);
        }

        string AxisLabel(AreaLayout a, Axis axis, double v)
        {
            string format = axis.LabelStyle.Format;
            if (axis == a.Area.AxisX && a.Indexed)
            {
                int i = (int)Math.Round(v) - 1;
                if (Math.Abs(v - i - 1) > 1e-6) return null;
                foreach (Series s in a.Series)
                    if (i >= 0 && i < s.Points.Count)
                        return XText(s, s.Points[i], string.IsNullOrEmpty(format) && s.XIsDate ? "HH:mm:ss" : format);
                return null;
            }
            if (axis == a.Area.AxisX && a.X.IsDate)
                return DateText(v, string.IsNullOrEmpty(format) ? (a.X.Max - a.X.Min < 1 ? "HH:mm:ss" : "dd-MM-yy HH:mm") : format);
            AxisScale scale = axis == a.Area.AxisX ? a.X : a.Y;
            return ValueText(Math.Abs(v) < 1e-12 * (Math.Abs(scale.Max) + Math.Abs(scale.Min) + 1) ? 0 : v, format);
        }

        static string XText(Series s, DataPoint p, string format)
        {
            if (!string.IsNullOrEmpty(p.AxisLabel)) return p.AxisLabel;
            return s.XIsDate ? DateText(p.XValue, string.IsNullOrEmpty(format) ? "G" : format) : ValueText(p.XValue, format);
        }

        static string DateText(double v, string format)
        {
            try { return DateTime.FromOADate(v).ToString(format); }
            catch (Exception) { return v.ToString(); }
        }

        /// <summary>A number in a format such as "0.00" or "{0:0.00}"; without one, as it is.</summary>
        static string ValueText(double v, string format)
        {
            try
            {
                if (string.IsNullOrEmpty(format)) return Math.Round(v, 10).ToString();
                return format.Contains("{") ? string.Format(format, v) : v.ToString(format);
            }
            catch (FormatException) { return v.ToString(); }
        }

        static string LegendLabel(Series s)
        {
            return string.IsNullOrEmpty(s.LegendText) ? s.Name : s.LegendText;
        }

        /// <summary>The text of a label or tooltip with #VALX, #VALY and #SERIESNAME put in.</summary>
        internal static string ReplaceKeywords(string text, Series s, int i)
        {
            if (string.IsNullOrEmpty(text)) return "";
            DataPoint p = s.Points[i];
            return text.Replace("#VALX", XText(s, p, ""))
                       .Replace("#VALY", ValueText(AreaLayout.YOf(p), s.LabelFormat))
                       .Replace("#SERIESNAME", s.Name);
        }

        void PaintArea(Graphics g, AreaLayout a)
        {
            ChartArea area = a.Area;
            RectangleF plot = a.Plot;
            using (Pen grid = DashPen(Color.Gray, 1, area.AxisX.MajorGrid.LineDashStyle))
                if (area.AxisX.MajorGrid.Enabled)
                    foreach (double t in a.X.Ticks())
                        g.DrawLine(grid, a.PixelX(t), plot.Top, a.PixelX(t), plot.Bottom);
            using (Pen grid = DashPen(Color.Gray, 1, area.AxisY.MajorGrid.LineDashStyle))
                if (area.AxisY.MajorGrid.Enabled)
                    foreach (double t in a.Y.Ticks())
                        g.DrawLine(grid, plot.Left, a.PixelY(t), plot.Right, a.PixelY(t));

            GraphicsState state = g.Save();
            g.SetClip(RectangleF.Inflate(plot, 1, 1));
            foreach (Series s in a.Series) PaintSeries(g, a, s);
            g.Restore(state);
            foreach (Series s in a.Series) PaintLabels(g, a, s);

            g.DrawLine(Pens.Black, plot.Left, plot.Top, plot.Left, plot.Bottom);
            g.DrawLine(Pens.Black, plot.Left, plot.Bottom, plot.Right, plot.Bottom);
            if (area.BorderDashStyle != ChartDashStyle.NotSet)
                using (Pen border = DashPen(Color.Black, 1, area.BorderDashStyle))
                    g.DrawRectangle(border, plot.X, plot.Y, plot.Width, plot.Height);

            float fontHeight = Font.GetHeight(g);
            using (StringFormat right = new StringFormat { Alignment = StringAlignment.Far, LineAlignment = StringAlignment.Center })
                foreach (double t in a.Y.Ticks())
                {
                    float y = a.PixelY(t);
                    g.DrawLine(Pens.Black, plot.Left - 4, y, plot.Left, y);
                    g.DrawString(AxisLabel(a, area.AxisY, t), Font, Brushes.Black, plot.Left - 5, y, right);
                }
            float lastRight = float.MinValue;
            foreach (double t in a.X.Ticks())
            {
                float x = a.PixelX(t);
                g.DrawLine(Pens.Black, x, plot.Bottom, x, plot.Bottom + 4);
                string text = AxisLabel(a, area.AxisX, t);
                if (string.IsNullOrEmpty(text)) continue;
                float width = g.MeasureString(text, Font).Width;
                // A label that would overlap the one before it is dropped, so crowded X labels
                // thin out. The library's automatic fitting may instead stagger, wrap, angle or
                // shrink them.
                if (x - width / 2 < lastRight) continue;
                g.DrawString(text, Font, Brushes.Black, x - width / 2, plot.Bottom + 5);
                lastRight = x + width / 2 + 4;
            }

            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center })
            {
                if (!string.IsNullOrEmpty(area.AxisX.Title))
                    g.DrawString(area.AxisX.Title, Font, Brushes.Black, plot.Left + plot.Width / 2, plot.Bottom + fontHeight + 8, center);
                if (!string.IsNullOrEmpty(area.AxisY.Title))
                {
                    GraphicsState before = g.Save();
                    g.TranslateTransform(a.Bounds.Left + 2, plot.Top + plot.Height / 2);
                    g.RotateTransform(-90);
                    g.DrawString(area.AxisY.Title, Font, Brushes.Black, 0, 0, center);
                    g.Restore(before);
                }
            }
        }

        void PaintSeries(Graphics g, AreaLayout a, Series s)
        {
            Color color = SeriesColor(s);
            List<PointF> points = new List<PointF>();
            List<int> index = new List<int>();
            for (int i = 0; i < s.Points.Count; i++)
            {
                double y = AreaLayout.YOf(s.Points[i]);
                if (double.IsNaN(y) || double.IsInfinity(y)) continue;
                points.Add(new PointF(a.PixelX(a.XOf(s, i)), a.PixelY(y)));
                index.Add(i);
            }
            bool perPoint = s.Palette != ChartColorPalette.None;
            float zero = a.PixelY(Math.Max(a.Y.Min, Math.Min(a.Y.Max, 0)));

            switch (s.ChartType)
            {
                case SeriesChartType.Column:
                    foreach (int i in index)
                        using (Brush brush = new SolidBrush(PointColor(s, i, color)))
                        {
                            RectangleF r = a.ColumnRect(s, i);
                            g.FillRectangle(brush, r.X, r.Y, r.Width, Math.Max(1, r.Height));
                        }
                    break;
                case SeriesChartType.Area:
                    if (points.Count < 2) break;
                    List<PointF> shape = new List<PointF>(points);
                    shape.Add(new PointF(points[points.Count - 1].X, zero));
                    shape.Add(new PointF(points[0].X, zero));
                    using (Brush brush = new SolidBrush(color))
                        g.FillPolygon(brush, shape.ToArray());
                    break;
                case SeriesChartType.Line:
                case SeriesChartType.FastLine:
                // Splines are drawn with a tension of 0.5, whereas the library's default line
                // tension is 0.8, so curves here bend less between points.
                case SeriesChartType.Spline:
                case SeriesChartType.StepLine:
                    if (points.Count < 2) break;
                    using (Pen pen = new Pen(color, Math.Max(1, s.BorderWidth)))
                    {
                        if (perPoint || s.ChartType == SeriesChartType.StepLine)
                            for (int k = 1; k < points.Count; k++)
                            {
                                pen.Color = PointColor(s, index[k], color);
                                PointF from = points[k - 1], to = points[k];
                                if (s.ChartType == SeriesChartType.StepLine)
                                {
                                    g.DrawLine(pen, from, new PointF(to.X, from.Y));
                                    from = new PointF(to.X, from.Y);
                                }
                                g.DrawLine(pen, from, to);
                            }
                        else if (s.ChartType == SeriesChartType.Spline && points.Count > 2)
                            g.DrawCurve(pen, points.ToArray(), 0.5f);
                        else
                            g.DrawLines(pen, points.ToArray());
                    }
                    break;
            }

            MarkerStyle marker = s.MarkerStyle;
            if (marker == MarkerStyle.None && (s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.FastPoint))
                marker = MarkerStyle.Circle;
            if (marker != MarkerStyle.None && s.MarkerSize > 0)
                for (int k = 0; k < points.Count; k++)
                    DrawMarker(g, marker, points[k], s.MarkerSize, PointColor(s, index[k], color));

        }

        // Value labels above the points that lie in the plot: the Label text, or the Y value when IsValueShownAsLabel.
        void PaintLabels(Graphics g, AreaLayout a, Series s)
        {
            if (!s.IsValueShownAsLabel && string.IsNullOrEmpty(s.Label)) return;
            using (StringFormat center = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Far })
                for (int i = 0; i < s.Points.Count; i++)
                {
                    double y = AreaLayout.YOf(s.Points[i]);
                    PointF p = new PointF(a.PixelX(a.XOf(s, i)), a.PixelY(y));
                    if (double.IsNaN(y) || !RectangleF.Inflate(a.Plot, 1, 1).Contains(p)) continue;
                    string text = string.IsNullOrEmpty(s.Label) ? ValueText(y, s.LabelFormat) : ReplaceKeywords(s.Label, s, i);
                    float x = p.X, top = p.Y - s.MarkerSize / 2f;
                    if (s.ChartType == SeriesChartType.Column)
                    {
                        RectangleF r = a.ColumnRect(s, i);
                        x = r.X + r.Width / 2;
                        top = r.Top;
                    }
                    g.DrawString(text, Font, Brushes.Black, x, top - 1, center);
                }
        }

        static void DrawMarker(Graphics g, MarkerStyle style, PointF c, int size, Color color)
        {
            float r = size / 2f;
            using (Brush brush = new SolidBrush(color))
                switch (style)
                {
                    case MarkerStyle.Square:
                        g.FillRectangle(brush, c.X - r, c.Y - r, size, size);
                        break;
                    case MarkerStyle.Diamond:
                        g.FillPolygon(brush, new[] { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y), new PointF(c.X, c.Y + r), new PointF(c.X - r, c.Y) });
                        break;
                    case MarkerStyle.Triangle:
                        g.FillPolygon(brush, new[] { new PointF(c.X, c.Y - r), new PointF(c.X + r, c.Y + r), new PointF(c.X - r, c.Y + r) });
                        break;
                    case MarkerStyle.Cross:
                        using (Pen pen = new Pen(color, Math.Max(1, size / 4f)))
                        {
                            g.DrawLine(pen, c.X - r, c.Y - r, c.X + r, c.Y + r);
                            g.DrawLine(pen, c.X - r, c.Y + r, c.X + r, c.Y - r);
                        }
                        break;
                    default:
                        g.FillEllipse(brush, c.X - r, c.Y - r, size, size);
                        break;
                }
        }

        void PaintLegend(Graphics g, ChartLayout l)
        {
            if (l.Legend.IsEmpty) return;
            // The legend is painted with the first legend's border settings and the chart's
            // BackColor behind it. Any other legends in the collection are never drawn.
            Legend legend = Legends[0];
            using (Brush back = new SolidBrush(BackColor))
                g.FillRectangle(back, l.Legend);
            if (!legend.BorderColor.IsEmpty && legend.BorderDashStyle != ChartDashStyle.NotSet)
                using (Pen pen = DashPen(legend.BorderColor, 1, legend.BorderDashStyle))
                    g.DrawRectangle(pen, l.Legend.X, l.Legend.Y, l.Legend.Width, l.Legend.Height);
            foreach (KeyValuePair<RectangleF, Series> item in l.LegendItems)
            {
                RectangleF r = item.Key;
                Series s = item.Value;
                Color color = SeriesColor(s);
                float mid = r.Y + 2 + Font.GetHeight(g) / 2;
                bool line = s.ChartType == SeriesChartType.Line || s.ChartType == SeriesChartType.FastLine
                            || s.ChartType == SeriesChartType.Spline || s.ChartType == SeriesChartType.StepLine;
                if (line)
                    using (Pen pen = new Pen(color, Math.Max(2, s.BorderWidth)))
                        g.DrawLine(pen, r.X + 4, mid, r.X + 24, mid);
                if (s.ChartType == SeriesChartType.Point || s.ChartType == SeriesChartType.FastPoint
                    || (line && s.MarkerStyle != MarkerStyle.None && s.MarkerSize > 0))
                    DrawMarker(g, s.MarkerStyle == MarkerStyle.None ? MarkerStyle.Circle : s.MarkerStyle,
                               new PointF(r.X + 14, mid), Math.Min(10, Math.Max(5, s.MarkerSize)), color);
                if (!line && s.ChartType != SeriesChartType.Point && s.ChartType != SeriesChartType.FastPoint)
                    using (Brush brush = new SolidBrush(color))
                        g.FillRectangle(brush, r.X + 6, mid - 5, 16, 10);
                g.DrawString(LegendLabel(s), Font, Brushes.Black, new RectangleF(r.X + 28, r.Y + 2, r.Width - 28, r.Height));
            }
        }

        /// <summary>
        /// NotSet and Solid both give a solid pen. Borders check for NotSet before calling, but a
        /// grid whose LineDashStyle is NotSet is still drawn solid here. In the library, NotSet
        /// draws no line.
        /// </summary>
        static Pen DashPen(Color color, float width, ChartDashStyle style)
        {
            Pen pen = new Pen(color, width);
            switch (style)
            {
                case ChartDashStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
                case ChartDashStyle.DashDot: pen.DashStyle = DashStyle.DashDot; break;
                case ChartDashStyle.DashDotDot: pen.DashStyle = DashStyle.DashDotDot; break;
                case ChartDashStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
            }
            return pen;
        }

        /// <summary>What lies at (x, y) as last painted: a point, a legend item, a title, an axis, the grid or the plot.</summary>
        internal HitTestResult HitTest(int x, int y)
        {
            HitTestResult hit = new HitTestResult { ChartElementType = ChartElementType.Nothing };
            PointF p = new PointF(x, y);
            double best = double.MaxValue;
            foreach (AreaLayout a in layout.Areas)
            {
                if (!a.Plot.Contains(p)) continue;
                foreach (Series s in a.Series)
                    for (int i = 0; i < s.Points.Count; i++)
                    {
                        double v = AreaLayout.YOf(s.Points[i]);
                        if (double.IsNaN(v) || double.IsInfinity(v)) continue;
                        double dx = a.PixelX(a.XOf(s, i)) - x, dy = a.PixelY(v) - y, d = dx * dx + dy * dy;
                        double reach = Math.Max(6, s.MarkerSize / 2 + 2);
                        if (s.ChartType == SeriesChartType.Column ? a.ColumnRect(s, i).Contains(p) && d < best
                                                                  : d <= reach * reach && d < best)
                        {
                            best = d;
                            hit.ChartElementType = ChartElementType.DataPoint;
                            hit.Series = s;
                            hit.PointIndex = i;
                        }
                    }
            }
            if (hit.Series != null) return hit;

            foreach (KeyValuePair<RectangleF, Series> item in layout.LegendItems)
                if (item.Key.Contains(p))
                {
                    hit.ChartElementType = ChartElementType.LegendItem;
                    hit.Series = item.Value;
                    return hit;
                }
            if (layout.Legend.Contains(p)) hit.ChartElementType = ChartElementType.LegendArea;
            foreach (RectangleF title in layout.Titles)
                if (title.Contains(p)) hit.ChartElementType = ChartElementType.Title;
            if (hit.ChartElementType != ChartElementType.Nothing) return hit;

            foreach (AreaLayout a in layout.Areas)
            {
                RectangleF plot = a.Plot;
                if (plot.Contains(p))
                {
                    hit.ChartElementType = ChartElementType.PlottingArea;
                    if (a.Area.AxisX.MajorGrid.Enabled)
                        foreach (double t in a.X.Ticks())
                            if (Math.Abs(a.PixelX(t) - x) <= 2) { hit.ChartElementType = ChartElementType.Gridlines; hit.Axis = a.Area.AxisX; }
                    if (a.Area.AxisY.MajorGrid.Enabled)
                        foreach (double t in a.Y.Ticks())
                            if (Math.Abs(a.PixelY(t) - y) <= 2) { hit.ChartElementType = ChartElementType.Gridlines; hit.Axis = a.Area.AxisY; }
                }
                else if (a.Bounds.Contains(p) && x < plot.Left && y >= plot.Top && y <= plot.Bottom)
                {
                    hit.ChartElementType = ChartElementType.Axis;
                    hit.Axis = a.Area.AxisY;
                }
                else if (a.Bounds.Contains(p) && y > plot.Bottom && x >= plot.Left && x <= plot.Right)
                {
                    hit.ChartElementType = ChartElementType.Axis;
                    hit.Axis = a.Area.AxisX;
                }
            }
            return hit;
        }

        Color SeriesColor(Series s)
        {
            if (!s.Color.IsEmpty) return s.Color;
            Color[] colors = palette != ChartColorPalette.None ? PaletteColors(palette)
                           : paletteCustomColors.Length > 0 ? paletteCustomColors : PaletteColors(ChartColorPalette.BrightPastel);
            return colors[Math.Max(0, Series.IndexOf(s)) % colors.Length];
        }

        static Color PointColor(Series s, int i, Color seriesColor)
        {
            if (s.Palette == ChartColorPalette.None) return seriesColor;
            Color[] colors = PaletteColors(s.Palette);
            return colors[i % colors.Length];
        }

        static Color[] PaletteColors(ChartColorPalette palette)
        {
            switch (palette)
            {
                case ChartColorPalette.Bright:
                    return Named("Green Blue Purple Lime Fuchsia Teal Yellow Gray Aqua Navy Maroon Red Olive Silver Tomato Moccasin");
                case ChartColorPalette.Grayscale:
                    return Rgb(0xC8C8C8, 0xBDBDBD, 0xB2B2B2, 0xA7A7A7, 0x9B9B9B, 0x909090, 0x858585, 0x7A7A7A,
                               0x6F6F6F, 0x646464, 0x595959, 0x4E4E4E, 0x434343, 0x373737, 0x2C2C2C, 0x212121);
                case ChartColorPalette.Excel:
                    return Rgb(0x9999FF, 0x993366, 0xFFFFCC, 0xCCFFFF, 0x660066, 0xFF8080, 0x0066CC, 0xCCCCFF,
                               0x000080, 0xFF00FF, 0xFFFF00, 0x00FFFF, 0x800080, 0x800000, 0x008080, 0x0000FF);
                case ChartColorPalette.Light:
                    return Named("Lavender LightBlue LightCoral LightCyan LightGoldenrodYellow LightGray LightGreen LightPink " +
                                 "LightSalmon LightSeaGreen LightSkyBlue LightSlateGray LightSteelBlue LightYellow");
                case ChartColorPalette.Pastel:
                    return Named("SkyBlue LimeGreen MediumOrchid LightCoral SteelBlue YellowGreen Turquoise HotPink Khaki Tan " +
                                 "DarkSeaGreen CornflowerBlue Plum CadetBlue PeachPuff LightSalmon");
                case ChartColorPalette.EarthTones:
                    return Named("DarkOrange DarkGoldenrod Sienna OliveDrab Peru Olive ForestGreen Chocolate DarkKhaki " +
                                 "LightSeaGreen SandyBrown Green DarkSeaGreen Firebrick SaddleBrown DarkRed");
                case ChartColorPalette.SemiTransparent:
                    return new[]
                    {
                        Color.FromArgb(150, 255, 0, 0), Color.FromArgb(150, 0, 255, 0), Color.FromArgb(150, 0, 0, 255),
                        Color.FromArgb(150, 255, 255, 0), Color.FromArgb(150, 0, 255, 255), Color.FromArgb(150, 255, 0, 255),
                        Color.FromArgb(150, 170, 120, 20), Color.FromArgb(80, 255, 0, 0), Color.FromArgb(80, 0, 255, 0),
                        Color.FromArgb(80, 0, 0, 255), Color.FromArgb(80, 255, 255, 0), Color.FromArgb(80, 0, 255, 255)
                    };
                case ChartColorPalette.Berry:
                    return Named("BlueViolet MediumOrchid RoyalBlue MediumVioletRed Blue DarkViolet Orchid MediumSlateBlue " +
                                 "DarkMagenta MediumBlue Purple");
                case ChartColorPalette.Chocolate:
                    return Named("Sienna Chocolate DarkRed Peru Brown SandyBrown SaddleBrown OrangeRed Firebrick IndianRed");
                case ChartColorPalette.Fire:
                    return Named("Gold Red DeepPink Crimson DarkOrange Magenta Yellow OrangeRed MediumVioletRed Goldenrod");
                case ChartColorPalette.SeaGreen:
                    return Named("SeaGreen MediumAquamarine SteelBlue DarkCyan CadetBlue MediumSeaGreen MediumTurquoise " +
                                 "LightSteelBlue DarkSeaGreen SkyBlue");
                default:
                    return Rgb(0x418CF0, 0xFCB441, 0xE0400A, 0x056492, 0xBFBFBF, 0x1A3B69, 0xFFE382, 0x129CDD,
                               0xCA6B4B, 0x005CDB, 0xF3D288, 0x506381, 0xF1B9A8, 0xE0830A, 0x7893BE);
            }
        }

        static Color[] Named(string names)
        {
            return Array.ConvertAll(names.Split(' '), Color.FromName);
        }

        static Color[] Rgb(params int[] values)
        {
            return Array.ConvertAll(values, v => Color.FromArgb(255, Color.FromArgb(v)));
        }
    }
}
