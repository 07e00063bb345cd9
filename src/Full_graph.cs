using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    /// <summary>
    /// The enlarged chart. It plots the rows of its caller's table: the first column on X and
    /// every other column as a series on Y, with the caller's title and palette.
    /// </summary>
    public partial class Full_graph : Form
    {
        public Full_graph(DataTable data, string title)
        {
            InitializeComponent();
            Plot(data, title);
        }

        /// <summary>
        /// X-Y pairs: the first column (meter X) against the second (meter Y), as points joined
        /// by a line.
        /// </summary>
        public Full_graph(DataTable data, string title, Color[] palette, bool x_y)
        {
            InitializeComponent();
            Set_Palette(palette);
            Plot(data, title);
            if (x_y)
                chart1.Series[0].MarkerStyle = MarkerStyle.Circle;
        }

        /// <summary>
        /// min, max and avg are "" when the caller's legend statistics are off. ymax sets the
        /// Y axis maximum, and its decimals the axis labels.
        /// </summary>
        public Full_graph(DataTable data, string title, Color[] palette, string min, string max, string avg, string ymax)
        {
            InitializeComponent();
            Set_Palette(palette);
            Plot(data, title);
            if (min != "" || max != "" || avg != "")
                chart1.Series[0].LegendText = title + "\n Min:" + min + "\n Max:" + max + "\nAvg.:" + avg;
            double y_max;
            if (double.TryParse(ymax, out y_max))
            {
                chart1.ChartAreas[0].AxisY.Maximum = y_max;
                string[] temp = ymax.Split('.');
                chart1.ChartAreas[0].AxisY.LabelStyle.Format = temp.Length > 1 ? "0." + new string('0', temp[1].Length) : "0";
            }
        }

        private void Set_Palette(Color[] palette)
        {
            if (palette != null && palette.Length > 0)
            {
                chart1.Palette = ChartColorPalette.None;
                chart1.PaletteCustomColors = palette;
            }
        }

        private void Plot(DataTable data, string title)
        {
            this.Text = title;
            chart1.Series.Clear();
            for (int c = 1; c < data.Columns.Count; c++)
            {
                Series series = new Series(data.Columns[c].ColumnName);
                series.ChartType = SeriesChartType.Line;
                series.MarkerStyle = MarkerStyle.Circle;
                series.MarkerSize = 5;
                series.LegendText = c == 1 ? title : data.Columns[c].ColumnName;
                series.ToolTip = " #VALX \n #VALY";
                foreach (DataRow row in data.Rows)
                {
                    if (row[c] != DBNull.Value)
                        series.Points.AddXY(row[0], row[c]);
                }
                chart1.Series.Add(series);
            }
        }
    }
}
