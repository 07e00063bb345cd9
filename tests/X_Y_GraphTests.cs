/*
 * Drives the X-Y Graph window end to end through the `Ui` helpers and checks what it shows, saves,
 * prints and exports. Each test calls `With`, which starts the meters and the main window, opens
 * the graph from the menu and waits for at least three rows before the test body runs. `With`
 * closes the form afterwards. Form members are read by name through the small accessors below.
 * Modal dialogs and message boxes are answered by registering a handler before the click that
 * shows them, because the click does not return until the dialog is closed. State carried between
 * two openings, such as a saved session or a logo, lives under the program's DMM folder.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Final_DMM.Tests
{
    public class X_Y_GraphTests
    {
        /// <summary>
        /// The program's folder under ApplicationData; the tests look here for Log.txt, the logo
        /// folder and the session folder.
        /// </summary>
        private static string DMM { get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "DMM"); } }
        /// <summary>
        /// Saved sessions are looked for here: `Stop` joins this folder with the form's
        /// `selected_file` name.
        /// </summary>
        private static string Sessions { get { return Path.Combine(DMM, "TempData_M1"); } }

        /// <summary>
        /// Opens X-Y Graph from the main window against n stand-in meters (meter 1 V DC, 2
        /// resistance, 3 A DC), runs the test and closes the form as a user does, which stops its
        /// meters. The session that opening starts has rows before the test begins.
        /// </summary>
        private static void With(int n, Action<X_Y_Graph> test, Action<Form> choose = null, params string[] meters)
        {
            // Meters are started before the main window so they are already present when the menu
            // is clicked.
            Ui.Run(() =>
            {
                Meters.Start(n, meters);
                MDIParent1 main = Ui.Start();
                // The meter-choice handler is registered before the menu click because that dialog
                // is modal. It returns false for any other form so the form is not claimed.
                if (choose != null)
                    Ui.OnDialog(f => { if (!(f is Select_Com_Port)) return false; choose(f); return true; });
                Ui.ClickMenu(main, "Meters", "X-Y Graph");
                X_Y_Graph xy = Ui.Open<X_Y_Graph>();
                try
                {
                    // Three rows is the same threshold `Connect` uses, and the timeout is 20000.
                    // The first test then counts on at least three rows when it waits for four
                    // more.
                    Ui.WaitUntil(() => Rows(xy).Rows.Count >= 3, 20000);
                    test(xy);
                }
                finally
                {
                    // Runs even when the test throws, so the form is closed and the scratch
                    // folders from `Scratch` are removed. A file made with `Scratch` therefore
                    // disappears once the opening that used it ends.
                    xy.Close();
                    if (Directory.Exists(Path.Combine(Path.GetTempPath(), "xy_tests")))
                        Directory.Delete(Path.Combine(Path.GetTempPath(), "xy_tests"), true);
                }
            });
        }

        /// <summary>
        /// These accessors fetch form members by name. `Click` and `Menu` pump messages for 100 and
        /// 200 ms afterwards so the handlers' effects are visible to the next assertion.
        /// </summary>
        private static DataTable Rows(X_Y_Graph xy) { return Ui.Get<DataTable>(xy, "dt1"); }
        private static Series Line(X_Y_Graph xy) { return Ui.Get<Series>(xy, "series"); }
        private static ListView List(X_Y_Graph xy) { return Ui.Get<ListView>(xy, "File_details"); }
        private static void Click(X_Y_Graph xy, string name) { Ui.Get<Button>(xy, name).PerformClick(); Ui.Pump(100); }
        private static void Menu(X_Y_Graph xy, string name) { Ui.Get<ToolStripMenuItem>(xy, name).PerformClick(); Ui.Pump(200); }

        /// <summary>A path in a new folder of its own (file dialogs open in the last folder used).</summary>
        private static string Scratch(string name)
        {
            // A fresh GUID folder means each dialog starts somewhere no other test has used.
            // Everything goes under xy_tests, which `With` deletes.
            string folder = Path.Combine(Path.GetTempPath(), "xy_tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>
        /// Answers the next file dialog with a path a second after it opens: Mono's file dialog
        /// makes picture thumbnails on a thread and deadlocks when it is closed while that runs.
        /// </summary>
        private static void AnswerFile(string path)
        {
            int ticks = 0;
            // Only forms named DialogForm increment the counter, because `&&` short-circuits. The
            // handler declines the first seven times it is asked about that dialog and takes it
            // the eighth time.
            Ui.OnDialog(f => f.GetType().Name == "DialogForm" && ++ticks > 7);
            Ui.AnswerFile(path);
        }

        /// <summary>What the program logs (DMM\Log.txt) while the action runs.</summary>
        private static string Logged(Action action)
        {
            string log = Path.Combine(DMM, "Log.txt");
            // Only the length is kept; the text added by the action is taken as everything past
            // that length. This relies on the program appending to the log.
            int before = File.Exists(log) ? File.ReadAllText(log).Length : 0;
            action();
            return File.Exists(log) ? File.ReadAllText(log).Substring(before) : "";
        }

        /// <summary>Stops the session (which saves it) and gives the saved file's path.</summary>
        private static string Stop(X_Y_Graph xy)
        {
            // Read after the click because stopping is what saves the session and names its file.
            Click(xy, "DisConnect");
            return Path.Combine(Sessions, Ui.Get<string>(xy, "selected_file"));
        }

        /// <summary>Picks meters X and Y in the form's combos and starts a session with them.</summary>
        private static void Connect(X_Y_Graph xy, int x, int y)
        {
            // Index 0 is meter 1, so `Connect(xy, 1, 0)` plots meter 2 on X and meter 1 on Y.
            Ui.Get<ComboBox>(xy, "Port_name").SelectedIndex = x;
            Ui.Get<ComboBox>(xy, "Port_name1").SelectedIndex = y;
            Click(xy, "Connect");
            Ui.WaitUntil(() => Rows(xy).Rows.Count >= 3, 20000);
        }

        [Fact]
        public void Opening_starts_a_session_whose_table_and_chart_grow_with_X_against_Y()
        {
            // Two meters, so no choice dialog appears: meter 1 (V DC) goes on X and meter 2
            // (resistance) on Y.
            With(2, xy =>
            {
                int rows = Rows(xy).Rows.Count;
                // Waits for four rows beyond those already present to show the table keeps
                // growing.
                Ui.WaitUntil(() => Rows(xy).Rows.Count >= rows + 4);
                DataRow row = Rows(xy).Rows[0];
                // Columns used here: 0 is the serial number, 3 the X function, 7 the X reading
                // with its unit, 8 the Y function and 12 the Y reading with its unit.
                Assert.Equal(1L, row[0]);
                Assert.Equal("V DC", row[3]);
                Assert.Equal("Resistance", row[8]);
                Assert.EndsWith(" V", (string)row[7]);
                Assert.EndsWith(" KOhm", (string)row[12]);
                DataPoint point = Line(xy).Points[0];
                // The point's coordinates are the numbers before the space in those readings, so
                // "1.5 V" would give X = 1.5.
                Assert.Equal(double.Parse(((string)row[7]).Split(' ')[0]), point.XValue);
                Assert.Equal(double.Parse(((string)row[12]).Split(' ')[0]), point.YValues[0]);
                Assert.Equal("V DC [ V ]", Ui.Get<Chart>(xy, "chart").ChartAreas[0].AxisX.Title);
                // Neither meter sends the secondary bit: no secondary reading is shown.
                Assert.All(Ui.Get<Label[]>(xy, "sub_digit_lbl"), l => Assert.Equal("", l.Text));
            });
        }

        [Fact]
        public void Meters_chosen_as_X_and_Y_are_plotted_so_and_stopping_saves_and_lists_the_session()
        {
            With(2, xy =>
            {
                // The opening session is stopped first, because a new one can only start once the
                // old one has stopped.
                Stop(xy);
                Connect(xy, 1, 0);
                DataRow row = Rows(xy).Rows[0];
                Assert.Equal("Resistance", row[3]);
                // Column 5 holds the X meter's range, which is now the resistance meter's.
                Assert.Equal("60 KOhm", row[5]);
                Assert.Equal("V DC", row[8]);
                Assert.NotEqual("", Ui.Get<TextBox>(xy, "start_time").Text);
                string file = Stop(xy);
                Assert.True(File.Exists(file));
                // The saved file's name begins with "File" and the X function.
                Assert.StartsWith("File Resistance ", Path.GetFileName(file));
                ListViewItem item = List(xy).Items.Cast<ListViewItem>().Last();
                Assert.Equal("Resistance", item.SubItems[1].Text);
                // The listed session's count column matches both the table's rows and the total
                // readings box.
                Assert.Equal(Rows(xy).Rows.Count.ToString(), item.SubItems[3].Text);
                Assert.Equal(item.SubItems[3].Text, Ui.Get<TextBox>(xy, "total_readings").Text);
            });
        }

        [Fact]
        public void With_three_meters_the_X_and_Y_meters_are_asked_for()
        {
            // Three meters make the program ask which ones to use. The handler picks index 2 (A
            // DC) for X and index 0 (V DC) for Y.
            With(3, xy =>
            {
                Assert.Equal("A DC", Rows(xy).Rows[0][3]);
                Assert.Equal("V DC", Rows(xy).Rows[0][8]);
                // The space in "A DC" becomes an underscore in the file name.
                Assert.StartsWith("File A_DC ", Path.GetFileName(Stop(xy)));
            }, f =>
            {
                ((Select_Com_Port)f).comboBox1.SelectedIndex = 2;
                ((Select_Com_Port)f).comboBox2.SelectedIndex = 0;
                f.DialogResult = DialogResult.OK;
            });
        }

        [Fact]
        public void Cancelling_the_choice_among_three_meters_opens_no_graph()
        {
            // Written without `With`, which would wait for a graph that never opens.
            Ui.Run(() =>
            {
                Meters.Start(3);
                MDIParent1 main = Ui.Start();
                Ui.OnDialog(f => { if (!(f is Select_Com_Port)) return false; f.DialogResult = DialogResult.Cancel; return true; });
                Ui.ClickMenu(main, "Meters", "X-Y Graph");
                // Checked right after the click returns, once the cancelled dialog has closed.
                Assert.Empty(Application.OpenForms.OfType<X_Y_Graph>());
            });
        }

        [Fact]
        public void Starting_with_one_meter_as_both_X_and_Y_is_refused()
        {
            With(2, xy =>
            {
                Stop(xy);
                Ui.Get<ComboBox>(xy, "Port_name").SelectedIndex = 1;
                Ui.Get<ComboBox>(xy, "Port_name1").SelectedIndex = 1;
                // Answered before the click because the refusal is a modal message box. `Ui.Seen`
                // records its text.
                Ui.AnswerMessage(DialogResult.OK);
                Click(xy, "Connect");
                Assert.Equal("Please Select Two Different Meter!", Ui.Seen.Last());
                // The form's timer stays off and Connect stays enabled, so no session was started.
                Assert.False(Ui.Get<System.Windows.Forms.Timer>(xy, "timer1").Enabled);
                Assert.True(Ui.Get<Button>(xy, "Connect").Enabled);
            });
        }

        [Fact]
        public void A_saved_session_is_listed_on_the_next_opening_and_reopens_with_its_report_and_axes()
        {
            // These values are captured in the first opening and compared in the second.
            string name = null, date = null;
            int count = 0;
            double[] axes = null;
            With(2, xy =>
            {
                Ui.Get<TextBox>(xy, "Report_Name").Text = "Bench 4";
                Ui.Get<RichTextBox>(xy, "Test_Purpose").Text = "Divider check";
                // The date is changed through `button_change` and confirmed with `button_ok`.
                // `Report_Date1` then shows the confirmed date.
                Click(xy, "button_change");
                Ui.Get<DateTimePicker>(xy, "Report_Datepik").Value = new DateTime(2024, 3, 5);
                Click(xy, "button_ok");
                date = Ui.Get<TextBox>(xy, "Report_Date1").Text;
                Assert.Contains("2024", date);
                name = Path.GetFileName(Stop(xy));
                count = Rows(xy).Rows.Count;
                // Axis limits are recorded after stopping so they can be compared once the session
                // is reloaded.
                Axis x = Ui.Get<Chart>(xy, "chart").ChartAreas[0].AxisX, y = Ui.Get<Chart>(xy, "chart").ChartAreas[0].AxisY;
                axes = new[] { x.Minimum, x.Maximum, y.Minimum, y.Maximum };
            });
            With(2, xy =>
            {
                Stop(xy);
                // Rebuilds the file name from the list columns: name, function, time with ':' and
                // ' ' turned into '_', and count, plus ".xml". For example, a time of 10:15:30
                // becomes 10_15_30.
                ListViewItem item = List(xy).Items.Cast<ListViewItem>().First(i => i.SubItems[0].Text + " " + i.SubItems[1].Text + " "
                    + i.SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + i.SubItems[3].Text + ".xml" == name);
                item.Selected = true;
                // Selecting the item loads the session; the pause gives the load time to finish.
                Ui.Pump(300);
                Assert.Equal(count, Rows(xy).Rows.Count);
                Assert.Equal(count, Line(xy).Points.Count);
                Assert.Equal("Bench 4", Ui.Get<TextBox>(xy, "Report_Name").Text);
                Assert.Equal("Divider check", Ui.Get<RichTextBox>(xy, "Test_Purpose").Text);
                Assert.Equal(date, Ui.Get<TextBox>(xy, "Report_Date1").Text);
                Assert.Equal(count.ToString(), Ui.Get<TextBox>(xy, "total_readings").Text);
                // Meter 2, Y, is the resistance meter on its 60 kOhm range.
                Axis x = Ui.Get<Chart>(xy, "chart").ChartAreas[0].AxisX, y = Ui.Get<Chart>(xy, "chart").ChartAreas[0].AxisY;
                // The reloaded axes equal those of the live session, so they come from the saved
                // ranges.
                Assert.Equal(axes, new[] { x.Minimum, x.Maximum, y.Minimum, y.Maximum });
                Assert.Equal(65, y.Maximum);
            });
        }

        [Fact]
        public void A_saved_session_that_cannot_be_read_is_reported_when_picked()
        {
            With(2, xy =>
            {
                // An unclosed root element makes the saved XML unreadable.
                File.WriteAllText(Stop(xy), "<DocumentElement>");
                int seen = Ui.Seen.Count;
                Ui.AnswerMessage(DialogResult.OK);
                List(xy).Items.Cast<ListViewItem>().Last().Selected = true;
                Ui.Pump(300);
                // Exactly one new message appears after the count taken before picking, and it is
                // the read error.
                Assert.StartsWith("Selected File could not be opened", Ui.Seen.Skip(seen).Single());
            });
        }

        [Fact]
        public void A_clamp_session_on_the_600_mA_range_in_mA_reopens_with_its_X_axis_in_mA()
        {
            // Meter 1, X: mA AC+DC through a clamp of ratio 1:1 (byte 8 = 001 00000), 600 mA range.
            With(2, xy =>
            {
                Stop(xy);
                Assert.Equal("123.45 mA", Rows(xy).Rows[0][7]);
                List(xy).Items.Cast<ListViewItem>().Last().Selected = true;
                Ui.Pump(300);
                // As with the 60 kOhm range giving 65, the 600 mA range gives an X maximum of 650.
                Assert.Equal(650, Ui.Get<Chart>(xy, "chart").ChartAreas[0].AxisX.Maximum);
            }, null, "92 30 12345 0 flags=0x20");
        }

        [Fact]
        public void Save_selected_copies_the_checked_session_into_a_new_X_Y_Recorder_folder()
        {
            With(2, xy =>
            {
                string file = Stop(xy);
                // The scratch path is made into a folder and handed to the folder dialog.
                string folder = Scratch("saved");
                Directory.CreateDirectory(folder);
                // The menu acts on checked items, not on the selected one.
                List(xy).Items.Cast<ListViewItem>().Last().Checked = true;
                // Answers the confirmation; the folder dialog that follows is answered by
                // `AnswerFolder`.
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.AnswerFolder(folder);
                Menu(xy, "Save_Selected_toolStripMenuItem3");
                // The copy lands in DMM\X_Y_Recorder under the chosen folder, keeps the file name
                // and has identical text.
                Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(folder, "DMM", "X_Y_Recorder", Path.GetFileName(file))));
            });
        }

        [Fact]
        public void Delete_selected_removes_the_checked_session_and_clears_it_from_view()
        {
            With(2, xy =>
            {
                string file = Stop(xy);
                int items = List(xy).Items.Count;
                List(xy).Items.Cast<ListViewItem>().Last().Checked = true;
                Ui.AnswerMessage(DialogResult.Yes);
                Menu(xy, "Delete_Selected_toolStripMenuItem1");
                Assert.False(File.Exists(file));
                Assert.Equal(items - 1, List(xy).Items.Count);
                // The table and chart showed the session that was just deleted, so both are
                // emptied.
                Assert.Empty(Rows(xy).Rows);
                Assert.Empty(Line(xy).Points);
            });
        }

        [Fact]
        public void Delete_all_empties_the_session_folder_and_the_list()
        {
            With(2, xy =>
            {
                Stop(xy);
                Ui.AnswerMessage(DialogResult.Yes);
                Menu(xy, "Delete_All_toolStripMenuItem2");
                // Every file in the session folder is gone, not only the listed ones.
                Assert.Empty(Directory.GetFiles(Sessions));
                Assert.Empty(List(xy).Items);
                Assert.Empty(Rows(xy).Rows);
            });
        }

        [Fact]
        public void A_logo_chosen_by_double_click_replaces_the_logo_and_is_shown_on_the_next_opening()
        {
            // The picture is 40 by 20 so the second opening can recognise it by its width.
            string png = Scratch("logo.png");
            using (Bitmap b = new Bitmap(40, 20))
                b.Save(png, ImageFormat.Png);
            try
            {
                With(2, xy =>
                {
                    AnswerFile(png);
                    // The handler is called directly; the file dialog it opens is answered by
                    // `AnswerFile`.
                    Ui.Call(Ui.Get<PictureBox>(xy, "Logo"), "OnDoubleClick", EventArgs.Empty);
                    // The logo folder then holds only the chosen picture, under its own name.
                    Assert.Equal(new[] { "logo.png" }, Directory.GetFiles(Path.Combine(DMM, "logo")).Select(Path.GetFileName));
                });
                With(2, xy =>
                {
                    PictureBox logo = Ui.Get<PictureBox>(xy, "Logo");
                    // By now the scratch picture is gone with xy_tests, so the logo shown must be
                    // the copy in DMM\logo.
                    Ui.WaitUntil(() => logo.Image != null);
                    Assert.Equal(40, logo.Image.Width);
                });
            }
            finally
            {
                // Removes the logo so later openings do not show it.
                Directory.Delete(Path.Combine(DMM, "logo"), true);
            }
        }

        [Fact]
        public void Print_sends_the_report_with_its_table_and_chart_to_the_printer()
        {
            With(2, xy =>
            {
                Stop(xy);
                // The print dialog is accepted as it is.
                Ui.AnswerCommon<PrintDialog>(d => { });
                string logged = Logged(() => Click(xy, "Print_data"));
                // Success is judged from what the program writes to its log during the click.
                Assert.Contains("Print_page3", logged);
                Assert.Contains("complete", logged);
                Assert.DoesNotContain("Print_ok_call", logged);
            });
        }

        [Fact]
        public void Print_without_a_logo_sends_the_report_without_one()
        {
            // The user has emptied the logo folder.
            string logo = Path.Combine(DMM, "logo");
            if (Directory.Exists(logo))
                Directory.Delete(logo, true);
            // An existing but empty folder is what the program finds when the user has emptied it.
            Directory.CreateDirectory(logo);
            try
            {
                With(2, xy =>
                {
                    // With no picture in the folder the logo box stays empty.
                    Assert.Null(Ui.Get<PictureBox>(xy, "Logo").Image);
                    Ui.AnswerCommon<PrintDialog>(d => { });
                    string logged = Logged(() => Click(xy, "Print_data"));
                    Assert.Contains("Print_page3", logged);
                    Assert.Contains("complete", logged);
                });
            }
            finally
            {
                Directory.Delete(logo, true);
            }
        }

        [Fact]
        public void Excel_export_writes_the_report_and_the_rows_tab_separated()
        {
            With(2, xy =>
            {
                Ui.Get<TextBox>(xy, "Report_Name").Text = "Bench 4";
                Stop(xy);
                string xls = Scratch("report.xls");
                AnswerFile(xls);
                Menu(xy, "excelToolStripMenuItem");
                string[] lines = File.ReadAllLines(xls);
                // The first line starts with a tab, then the label and value of the report name.
                Assert.StartsWith("\tReport Name:\tBench 4\t", lines[0]);
                // The table starts at the header line; every line after it is one row.
                int head = Array.FindIndex(lines, l => l.StartsWith("SrNo\t"));
                Assert.Equal("SrNo\tDate\tTime\tX Axis Function\tX Axis Readings\tX Axis Range\tY Axis Function\tY Axis Readings\tY Axis Range\t", lines[head]);
                Assert.Equal(Rows(xy).Rows.Count, lines.Length - head - 1);
                // Takes columns 0 and 3 of the first data row: serial 1 and the X function.
                Assert.Equal(new[] { "1", "V DC" }, lines[head + 1].Split('\t').Where((c, i) => i == 0 || i == 3));
            });
        }

        [Fact]
        public void PDF_export_writes_the_report_with_the_table_and_the_chart()
        {
            With(2, xy =>
            {
                Stop(xy);
                string pdf = Scratch("report.pdf");
                AnswerFile(pdf);
                Ui.AnswerMessage(DialogResult.OK);
                Menu(xy, "pDFToolStripMenuItem");
                byte[] bytes = File.ReadAllBytes(pdf);
                Assert.Equal("%PDF", System.Text.Encoding.ASCII.GetString(bytes, 0, 4));
                // A file under 20000 bytes is taken to have no chart picture in it.
                Assert.True(bytes.Length > 20000, "no chart picture in the PDF");
                // No temporary chart image is left behind in DMM.
                Assert.False(File.Exists(Path.Combine(DMM, "testImage.jpg")));
            });
        }

        [Fact]
        public void Chart_grid_lines_colour_and_zoom_reset()
        {
            With(2, xy =>
            {
                ChartArea area = Ui.Get<Chart>(xy, "chart").ChartAreas[0];
                Menu(xy, "both1ToolStripMenuItem1");
                Assert.True(area.AxisX.MajorGrid.Enabled && area.AxisY.MajorGrid.Enabled);
                Menu(xy, "horizontal1ToolStripMenuItem1");
                // The horizontal choice turns off the X axis grid, whose lines are vertical, and
                // keeps the Y axis grid.
                Assert.False(area.AxisX.MajorGrid.Enabled);
                Assert.True(area.AxisY.MajorGrid.Enabled);
                Ui.AnswerCommon<ColorDialog>(d => d.Color = Color.Red);
                Click(xy, "chart_color");
                // Compared as ARGB because Color equality also compares names, and a stored colour
                // may not keep the name "Red".
                Assert.Equal(Color.Red.ToArgb(), Ui.Get<Chart>(xy, "chart").PaletteCustomColors[0].ToArgb());
                // A zoom is set directly so Reset_Zoom has something to undo.
                area.AxisX.ScaleView.Zoom(10, 20);
                Click(xy, "Reset_Zoom");
                Assert.False(area.AxisX.ScaleView.IsZoomed);
            });
        }

        [Fact]
        public void Chart_picture_is_saved_copied_and_printed()
        {
            With(2, xy =>
            {
                string png = Scratch("chart.png");
                AnswerFile(png);
                Menu(xy, "SaveToolStripMenuItem");
                using (Image saved = Image.FromFile(png))
                {
                    Assert.Equal(ImageFormat.Png.Guid, saved.RawFormat.Guid);
                    // The saved picture is a PNG of 728 by 383 pixels.
                    Assert.Equal(new Size(728, 383), saved.Size);
                }
                // Mono puts the picture on the X clipboard (as PIXMAP/BITMAP) but cannot read its
                // own clipboard picture back, so only the copy itself is run here.
                Menu(xy, "copyToolStripMenuItem");
                Ui.AnswerCommon<PrintDialog>(d => { });
                // The chart's own print path also logs "complete".
                Assert.Contains("complete", Logged(() => Menu(xy, "printToolStripMenuItem")));
            });
        }

        [Fact]
        public void A_negative_reading_and_an_overload_are_logged_as_the_meters_show_them()
        {
            With(2, xy =>
            {
                DataRow row = Rows(xy).Rows[0];
                // Column 4 holds the X reading without a unit and column 7 with one. The chart
                // uses the same signed value.
                Assert.Equal("-12.345", row[4]);
                Assert.Equal("-12.345 V", row[7]);
                // Column 9 is the Y meter's counterpart of column 4, showing OL for an overload.
                Assert.Equal("OL", row[9]);
                Assert.Equal(-12.345, Line(xy).Points[0].XValue);
            }, null, "30 10 -12345 0 -20000 0", "30 10 63500 0 0 65000");
        }

        [Fact]
        public void A_session_stopped_before_its_first_reading_is_not_saved()
        {
            With(2, xy =>
            {
                Stop(xy);
                int files = Directory.GetFiles(Sessions).Length;
                Ui.Get<ComboBox>(xy, "Port_name").SelectedIndex = 0;
                Ui.Get<ComboBox>(xy, "Port_name1").SelectedIndex = 1;
                // The 100 ms pause in `Click` is too short for a reading to arrive before
                // Disconnect.
                Click(xy, "Connect");
                Click(xy, "DisConnect");
                // The folder's file count has not changed, and the readings box stays empty.
                Assert.Equal(files, Directory.GetFiles(Sessions).Length);
                Assert.Equal("", Ui.Get<TextBox>(xy, "total_readings").Text);
            });
        }
    }
}
