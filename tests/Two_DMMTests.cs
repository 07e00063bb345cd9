/*
 * Runs the Two DMM form against serial meters started by Meters.Start and checks its readings,
 * statistics, chart options, menus and shutdown. Open clicks Meters > Two DMM, optionally presses
 * Start for meters 1 and 2, and pumps messages so readings arrive. Small helpers fetch controls by
 * name through Ui.Get and click menu items. AssertMeter and AssertRunStatistics compare what the
 * form shows against its own grids, tables and charts. AssertStopped reopens a port after the form
 * has closed it and confirms the meter sends nothing more.
 */
using System;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Final_DMM.Tests
{
    /// <summary>
    /// Two_DMM against two stand-in meters: meter 1 V DC on the 60 V range (12.345 V rising),
    /// meter 2 resistance on the 60 kOhm range (47.000 kOhm falling).
    /// </summary>
    public class Two_DMMTests
    {
        /// <summary>
        /// Opens Two DMM from the main window against two meters (three with a third, A DC on the
        /// 6 A range, 1.5000 A rising); with start, Start is pressed for meters 1 and 2 and they
        /// are polled for ms.
        /// </summary>
        private static Two_DMM Open(bool start = false, int ms = 2500, bool third = false, string[] meters = null)
        {
            // third decides whether three meters or two are started, and meters replaces the
            // default lines when given.
            Meters.Start(third ? 3 : 2, meters ?? new[] { "30 10 12345 37 10000 20000", "50 20 47000 -21 46000 48000", "100 0 15000 53 12000 18000" });
            Ui.ClickMenu(Ui.Start(), "Meters", "Two DMM");
            Two_DMM two = Ui.Open<Two_DMM>();
            if (start)
            {
                // button1 and button3 start meters 1 and 2. The pump then lets ms milliseconds of
                // readings come in before the test looks.
                Ui.Get<Button>(two, "button1").PerformClick();
                Ui.Get<Button>(two, "button3").PerformClick();
                Ui.Pump(ms);
            }
            return two;
        }

        private static T Get<T>(Two_DMM two, string name) { return Ui.Get<T>(two, name); }

        private static string Text(Two_DMM two, string name) { return Get<Control>(two, name).Text; }

        private static void Menu(Two_DMM two, string name) { Get<ToolStripMenuItem>(two, name).PerformClick(); }

        private static int Points(Two_DMM two, string chart) { return Get<Chart>(two, chart).Series[0].Points.Count; }

        private static void AssertMeter(Two_DMM two, string n, string digits, string unit, double low, double high, string function)
        {
            // Each meter's controls are named differently, so this maps n to its unit-label
            // suffix, its Min, Max and Avg boxes and its data table. Meter 1 uses no suffix and
            // dt, meter 2 uses suffix 1 and dt1, and meter 3 uses suffix 3 and dt3.
            string[] s = n == "1" ? new[] { "", "Min_value1", "Max_Value1", "Avg_value1", "dt" }
                : n == "2" ? new[] { "1", "Min_Value2", "Max_Value2", "Avg_Value2", "dt1" } : new[] { "3", "Min_Value3", "Max_Value3", "Avg_Value3", "dt3" };
            double value = double.Parse(Text(two, digits));
            Assert.InRange(value, low, high);
            Assert.Equal(unit, Text(two, "Main_unit_display" + s[0]));
            double min = double.Parse(Text(two, s[1])), max = double.Parse(Text(two, s[2]));
            // min < max also requires at least two different readings in the run, so a meter that
            // has read only once fails here.
            Assert.True(min <= value && value <= max && min < max);
            Assert.InRange(double.Parse(Text(two, s[3])), min, max);
            DataGridView grid = Get<DataGridView>(two, "dataGridView" + n);
            // In the newest grid row, column 3 holds the function name and column 4 the reading
            // text. That text must equal the label's value after it is parsed and printed again.
            Assert.Equal(function, grid.Rows[grid.RowCount - 1].Cells[3].Value);
            Assert.Equal(value.ToString(), grid.Rows[grid.RowCount - 1].Cells[4].Value);
            Series series = Get<Chart>(two, "chart" + n).Series[0];
            // The chart has one point per row of the meter's data table, and its last point is the
            // shown reading.
            Assert.Equal(Get<DataTable>(two, s[4]).Rows.Count, series.Points.Count);
            Assert.Equal(value, series.Points.Last().YValues[0]);
        }

        [Fact]
        public void Live_readings_of_each_meter_show_in_its_labels_statistics_grid_and_chart()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open(true, 500);
                // Meter 3 was not found: its Connect cannot start it.
                Get<Button>(two, "Connect3").PerformClick();
                Ui.Pump(3000);
                AssertMeter(two, "1", "main_digit_lbl", "V", 10, 20, "V DC");
                AssertMeter(two, "2", "main_digit_lbl1", "KΩ", 46, 48, "Resistance");
                // Meter 3 never read, so its date label stays empty and dt3 has no rows.
                Assert.Equal("", Text(two, "Date3"));
                Assert.Equal(0, Get<DataTable>(two, "dt3").Rows.Count);
            });
        }

        /// <summary>Checks that meter n's Min, Max and Avg are those of the readings in its grid.</summary>
        private static void AssertRunStatistics(Two_DMM two, string n, string min, string max, string avg)
        {
            // Every row of the meter's grid is taken. The boxes therefore match only if the grid
            // and the statistics both cover the same run.
            double[] run = Get<DataGridView>(two, "dataGridView" + n).Rows.Cast<DataGridViewRow>().Select(r => double.Parse((string)r.Cells[4].Value)).ToArray();
            // Min and Max are compared as text, so the boxes must print numbers the way
            // double.ToString does.
            Assert.Equal(run.Min().ToString(), Text(two, min));
            Assert.Equal(run.Max().ToString(), Text(two, max));
            // The average may differ by up to 0.0001 either way, so a rounded display still
            // passes.
            Assert.InRange(double.Parse(Text(two, avg)), run.Average() - 0.0001, run.Average() + 0.0001);
        }

        [Fact]
        public void Stop_halts_one_meter_while_the_other_goes_on_and_Start_begins_a_fresh_run()
        {
            Ui.Run(() =>
            {
                // Stop before Start leaves the closed ports alone.
                Two_DMM two = Open(third: true);
                // button2 and button4 are the Stop buttons, pressed here before any Start.
                Get<Button>(two, "button2").PerformClick();
                Get<Button>(two, "button4").PerformClick();
                Get<Button>(two, "button1").PerformClick();
                Get<Button>(two, "button3").PerformClick();
                Get<Button>(two, "Connect3").PerformClick();
                Ui.Pump(2500);
                // Only meter 1 is stopped. After a 300 ms pump its Time1 must stay the same for
                // the next 2.5 s, while meter 2's grid keeps growing.
                Get<Button>(two, "button2").PerformClick();
                Ui.Pump(300);
                string time = Text(two, "Time1");
                int rows = Get<DataGridView>(two, "dataGridView2").RowCount;
                Ui.Pump(2500);
                Assert.Equal(time, Text(two, "Time1"));
                Assert.True(Get<DataGridView>(two, "dataGridView2").RowCount > rows);
                // Each Start, after Stop or on a running meter, begins the meter's statistics and
                // its 20 and All views afresh.
                Get<Button>(two, "button1").PerformClick();
                Get<Button>(two, "button3").PerformClick();
                Get<Button>(two, "Connect3").PerformClick();
                Ui.Pump(3000);
                // A new reading for meter 1 after the restart changes Time1 again.
                Assert.NotEqual(time, Text(two, "Time1"));
                AssertRunStatistics(two, "1", "Min_value1", "Max_Value1", "Avg_value1");
                AssertRunStatistics(two, "2", "Min_Value2", "Max_Value2", "Avg_Value2");
                AssertRunStatistics(two, "3", "Min_Value3", "Max_Value3", "Avg_Value3");
                int rows1 = Get<DataGridView>(two, "dataGridView1").RowCount;
                // dt20 and dtall hold as many rows as meter 1's grid, so the restart emptied them
                // along with it.
                Assert.Equal(rows1, Get<DataTable>(two, "dt20").Rows.Count);
                Assert.Equal(rows1, Get<DataTable>(two, "dtall").Rows.Count);
            });
        }

        [Fact]
        public void A_held_diode_reading_and_the_1000_V_range_show_each_digit_once_and_meter_2_keeps_meter_1s_secondary()
        {
            Ui.Run(() =>
            {
                // The expected labels are exact strings. A missing leading zero, a shifted decimal
                // point or a repeated digit would each fail.
                Two_DMM two = Open(true, 3000, meters: new[] { "30 33 9876 sub=5432 flags=0x18", "60 0 12345 sub=23456 flags=0x18" });
                Assert.Equal("0987.6", Text(two, "main_digit_lbl"));
                Assert.Equal("0543.2", Text(two, "sub_digit_lbl"));
                Assert.Equal("1.2345", Text(two, "main_digit_lbl1"));
                Assert.Equal("2.3456", Text(two, "sub_digit_lbl1"));
            });
        }

        [Fact]
        public void Chart_type_markers_palette_and_value_labels_follow_each_charts_options()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open();
                // Each control changes only its own chart. comboBox1 sets chart 1's type to
                // Column, comboBox2 sets chart 2's to Spline, and Marker drops chart 1's marker
                // size. Paellete1 and checkBox3 set chart 2's palette and value labels.
                Get<ComboBox>(two, "comboBox1").SelectedIndex = 2;
                Get<ComboBox>(two, "comboBox2").SelectedIndex = 6;
                Get<CheckBox>(two, "Marker").Checked = false;
                Get<ComboBox>(two, "Paellete1").SelectedIndex = 10;
                Get<CheckBox>(two, "checkBox3").Checked = true;
                Series s1 = Get<Series>(two, "series1"), s2 = Get<Series>(two, "series2");
                Assert.Equal(SeriesChartType.Column, s1.ChartType);
                Assert.Equal(SeriesChartType.Spline, s2.ChartType);
                // Series 2 keeps marker size 10 because only chart 1's marker box was cleared.
                Assert.Equal(0, s1.MarkerSize);
                Assert.Equal(10, s2.MarkerSize);
                Assert.Equal(ChartColorPalette.Fire, s2.Palette);
                Assert.Equal("#VALY", s2.Label);
                Assert.Equal("", s1.Label);
            });
        }

        [Fact]
        public void Min_max_avg_check_boxes_put_the_statistics_in_each_legend()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open(true);
                Get<CheckBox>(two, "Chart_Min_max").Checked = true;
                Get<CheckBox>(two, "chart2_min_max").Checked = true;
                Ui.Pump(1200);
                // After 1.2 s of readings, the legend is the function and the unit in parentheses,
                // then Min, Max and Avg lines carrying the same text as the boxes.
                Assert.Equal("V DC(V)\n Min:" + Text(two, "Min_value1") + "\n Max:" + Text(two, "Max_Value1") + "\nAvg.:" + Text(two, "Avg_value1"), Get<Series>(two, "series1").LegendText);
                Assert.Equal("Resistance(KΩ)\n Min:" + Text(two, "Min_Value2") + "\n Max:" + Text(two, "Max_Value2") + "\nAvg.:" + Text(two, "Avg_Value2"), Get<Series>(two, "series2").LegendText);
                // Meter 1 stopped: meter 2 (resistance) is read last.
                Get<Button>(two, "button2").PerformClick();
                Ui.Pump(1200);
                // With the box cleared, series 1's legend goes back to function and unit alone,
                // even while meter 1 is stopped.
                Get<CheckBox>(two, "Chart_Min_max").Checked = false;
                Assert.Equal("V DC(V)", Get<Series>(two, "series1").LegendText);
            });
        }

        [Fact]
        public void Grid_line_menu_items_switch_the_major_grids()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open();
                // Returns "X", "Y", both or neither, according to which major grids of the chart's
                // first area are on.
                Func<string, string> grids = chart =>
                {
                    ChartArea a = Get<Chart>(two, chart).ChartAreas[0];
                    return (a.AxisX.MajorGrid.Enabled ? "X" : "") + (a.AxisY.MajorGrid.Enabled ? "Y" : "");
                };
                Menu(two, "horizontalToolStripMenuItem");
                // Horizontal grid lines belong to the Y axis, so the horizontal item leaves only Y
                // on, and the Both item loses its check.
                Assert.Equal("Y", grids("chart1"));
                Assert.False(Get<ToolStripMenuItem>(two, "bothToolStripMenuItem").Checked);
                Menu(two, "verticalToolStripMenuItem");
                Assert.Equal("X", grids("chart1"));
                Menu(two, "NoneToolStripMenuItem");
                Assert.Equal("", grids("chart1"));
                Menu(two, "bothToolStripMenuItem");
                Assert.Equal("XY", grids("chart1"));
                // The items ending in 1 work on chart 2.
                Menu(two, "horizontal1ToolStripMenuItem1");
                Assert.Equal("Y", grids("chart2"));
                Menu(two, "none1ToolStripMenuItem1");
                Assert.Equal("", grids("chart2"));
            });
        }

        [Fact]
        public void Sample_menu_items_show_the_last_10_20_or_all_readings()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open(true, 500);
                DataTable all = Get<DataTable>(two, "dtall");
                // The charts show the tables as each tick leaves them, trimmed to 10 (20) rows.
                Ui.WaitUntil(() => all.Rows.Count > 11 && Get<DataGridView>(two, "dataGridView2").RowCount > 11, 20000);
                Assert.Equal(10, Get<DataTable>(two, "dt").Rows.Count);
                Assert.Equal(10, Points(two, "chart1"));
                Assert.Equal(10, Points(two, "chart2"));
                // toolStripMenuItem3 selects 20 and unchecks the 10 item. Waiting for more than 21
                // rows lets the 20-point view fill.
                Menu(two, "toolStripMenuItem3");
                Assert.False(Get<ToolStripMenuItem>(two, "toolStripMenuItem2").Checked);
                Ui.WaitUntil(() => all.Rows.Count > 21, 20000);
                Assert.Equal(20, Points(two, "chart1"));
                Menu(two, "allToolStripMenuItem");
                // All shows every row of dtall, and toolStripMenuItem2 returns to ten.
                Assert.Equal(all.Rows.Count, Points(two, "chart1"));
                Menu(two, "toolStripMenuItem2");
                Assert.Equal(10, Points(two, "chart1"));
            });
        }

        [Fact]
        public void With_three_meters_Connect_starts_the_third_and_Maximize_shows_each_meters_table_and_function()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open(true, 500, true);
                Get<Button>(two, "Connect3").PerformClick();
                Ui.Pump(3500);
                AssertMeter(two, "3", "main_digit_lbl3", "A", 1.2, 1.8, "DC");
                AssertMeter(two, "1", "main_digit_lbl", "V", 10, 20, "V DC");
                // The dialog handlers below write points and title. -1 and null mean no Full_graph
                // has been seen yet.
                int points = -1;
                string title = null;
                for (int k = 0; k < 2; k++)
                    Ui.OnDialog(f =>
                    {
                        if (!(f is Full_graph)) return false;
                        Chart chart = Ui.Get<Chart>(f, "chart1");
                        points = chart.Series[0].Points.Count;
                        title = f.Text;
                        f.Close();
                        return true;
                    });
                // maximize1 opens chart 2's full graph with meter 2's resistance data from dt1.
                // Maximize opens meter 1's graph from dt.
                Menu(two, "maximize1ToolStripMenuItem1");
                Assert.Equal(Get<DataTable>(two, "dt1").Rows.Count, points);
                Assert.Equal("Resistance", title);
                Menu(two, "MaximizeToolStripMenuItem");
                Assert.Equal(Get<DataTable>(two, "dt").Rows.Count, points);
                Assert.Equal("V DC", title);
                // The third meter's port is taken from the myPort2 array before closing, so it can
                // still be checked afterwards.
                SerialPort port = Get<SerialPort[]>(two, "myPort2")[2];
                two.Close();
                Ui.Pump(300);
                AssertStopped(port);
            });
        }

        [Fact]
        public void Save_writes_the_chart_picture_in_the_format_of_the_file_ending()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open();
                // A unique name keeps runs apart, and the .png ending chooses the format.
                string file = Path.Combine(Path.GetTempPath(), "two_dmm_" + Guid.NewGuid().ToString("N") + ".png");
                Ui.AnswerFile(file);
                Menu(two, "SaveToolStripMenuItem");
                byte[] head = File.ReadAllBytes(file).Take(4).ToArray();
                // The file is deleted before the assertion so a failure leaves nothing behind.
                File.Delete(file);
                // Every PNG file opens with 0x89 followed by the letters PNG.
                Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, head);
            });
        }

        [Fact]
        public void Copy_puts_the_chart_picture_on_the_clipboard()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open();
                Menu(two, "copyToolStripMenuItem1");
                // Mono's Clipboard.GetImage gives nothing back in the same process; its X11
                // clipboard holds the picture it offers to other programs.
                Type x11 = typeof(Form).Assembly.GetType("System.Windows.Forms.XplatUIX11");
                // The clipboard is a non-public static field reached by reflection, and
                // image_source holds the picture it offers.
                object clipboard = x11.GetField("Clipboard", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic).GetValue(null);
                System.Drawing.Image image = Ui.Get<System.Drawing.Image>(clipboard, "image_source");
                // The copied picture has chart 2's size, which ties the Copy item to chart 2.
                Assert.Equal(Get<Chart>(two, "chart2").Size, image.Size);
            });
        }

        [Fact]
        public void Print_previews_the_chart_once_for_each_high_printer_resolution()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open();
                Chart chart = Get<Chart>(two, "chart1");
                // One preview is expected for each High resolution in the chart's printer
                // settings. With none, no preview is expected.
                int high = chart.Printing.PrintDocument.PrinterSettings.PrinterResolutions.Cast<PrinterResolution>().Count(r => r.Kind == PrinterResolutionKind.High);
                int previews = 0;
                // A handler is queued for each expected preview, and each one counts and closes a
                // preview.
                for (int k = 0; k < high; k++)
                    Ui.OnDialog(f =>
                    {
                        if (!(f is PrintPreviewDialog)) return false;
                        previews++;
                        f.Close();
                        return true;
                    });
                Menu(two, "printToolStripMenuItem");
                Assert.Equal(high, previews);
            });
        }

        [Fact]
        public void Without_meters_the_menu_says_so_and_opens_nothing()
        {
            Ui.Run(() =>
            {
                Meters.Start(0);
                MDIParent1 main = Ui.Start();
                // The answer is set up before the click, since the message appears during it.
                Ui.AnswerMessage(DialogResult.OK);
                Ui.ClickMenu(main, "Meters", "Two DMM");
                // The last entry in Ui.Seen must be the no-meter message.
                Assert.Equal("No Meter Found!", Ui.Seen.Last());
                Assert.Empty(Application.OpenForms.OfType<Two_DMM>());
            });
        }

        [Fact]
        public void Closing_sends_the_stop_frames_and_closes_the_ports()
        {
            Ui.Run(() =>
            {
                Two_DMM two = Open(true);
                // The ports are taken before Close so they can still be reached once the form is
                // gone.
                SerialPort[] ports = { Get<SerialPort>(two, "port1"), Get<SerialPort>(two, "port2") };
                two.Close();
                Ui.Pump(300);
                foreach (SerialPort port in ports)
                    AssertStopped(port);
            });
        }

        /// <summary>Checks that the form closed the port and that its meter no longer streams.</summary>
        private static void AssertStopped(SerialPort port)
        {
            Assert.False(port.IsOpen);
            // Reopening the port and discarding what is already buffered leaves only the bytes
            // that arrive during the next 700 ms.
            port.Open();
            port.DiscardInBuffer();
            Thread.Sleep(700);
            int streamed = port.BytesToRead;
            // The port is closed before the assertion so a failure does not leave it open.
            port.Close();
            Assert.Equal(0, streamed);
        }
    }
}
