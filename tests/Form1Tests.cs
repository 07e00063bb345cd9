/*
 * Exercises the single-meter logger window end to end. Each test body runs inside Run, which fixes
 * the culture and the application data folder. It then opens the window through OpenWith, which
 * wipes the data and output folders, writes the requested session files and clears meter 1's NoGo
 * slot before the main window's menu opens Form1. Helpers reach the form's private fields by name
 * through C, drive them with Click, Menu and Pick, and wait for live rows with Log. Assertions
 * then read labels, tables, charts and the files the form writes under TempData or a chosen output
 * folder. All tests share these static folders and the user settings, so each one resets them
 * instead of relying on what an earlier test left.
 */
using System;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using Xunit;
using Settings = Final_DMM.Properties.Settings;

namespace Final_DMM.Tests
{
    public class Form1Tests
    {
        /// <summary>The application data folder of these tests (Mono takes it from XDG_CONFIG_HOME).</summary>
        private static readonly string Data = Path.Combine(Path.GetTempPath(), "form1_tests");
        /// <summary>
        /// Saved sessions are expected here. Every Directory.GetFiles check reads this folder, and
        /// OpenWith recreates it empty.
        /// </summary>
        private static readonly string Sessions = Path.Combine(Data, "DMM", "TempData");
        /// <summary>
        /// Target for the save, folder and file answers. It sits beside Data rather than under it,
        /// so OpenWith deletes and recreates it separately.
        /// </summary>
        private static readonly string Out = Path.Combine(Path.GetTempPath(), "form1_tests_out");

        /// <summary>
        /// Opens the logger from the main window's menu, with the given saved sessions in TempData,
        /// the NoGo slot of meter 1 cleared and two stand-in meters (meter 1: V DC on the 60 V range,
        /// 12.345 V rising by 0.037 a reading).
        /// </summary>
        private static Form1 Open(params string[] sessions) { return OpenWith(null, sessions); }

        /// <summary>
        /// When meter1 is given, it is passed on to Meters.Start as meter 1's description; null
        /// keeps the meters the Open summary describes. Each session file gets 12 readings, and
        /// only the first gets the report name Bench 4.
        /// </summary>
        private static Form1 OpenWith(string meter1, params string[] sessions)
        {
            // Recursive deletion means no session, logo or export from an earlier test is left
            // behind.
            foreach (string dir in new[] { Data, Out })
                if (Directory.Exists(dir))
                    Directory.Delete(dir, true);
            Directory.CreateDirectory(Sessions);
            Directory.CreateDirectory(Out);
            for (int i = 0; i < sessions.Length; i++)
                Session(sessions[i], 12, i == 0 ? "Bench 4" : "");
            // Only slot 0, meter 1's, is reset, so every later NoGo check starts with no limits
            // set.
            Settings.Default.NoGo_Set_Flag[0] = "False";
            Settings.Default.Only_NoGo_Readings[0] = "False";
            // The three value lists are indexed only when they hold an entry, since indexing an
            // empty StringCollection throws. The kelvin test empties them on purpose.
            if (Settings.Default.NoGo_1st_.Count > 0)
                Settings.Default.NoGo_1st_[0] = Settings.Default.NoGo_2nd_[0] = Settings.Default.NoGo_Condi_[0] = "";
            if (meter1 == null)
                Meters.Start(2);
            else
                Meters.Start(2, meter1);
            // The form is reached through the main window's Meters menu, as a user would reach it,
            // rather than being constructed directly.
            MDIParent1 main = Ui.Start();
            Ui.ClickMenu(main, "Meters", "Single Meter");
            Form1 form = Ui.Open<Form1>();
            // Form1's first-reading flags are static; a new program starts with them cleared.
            Ui.Set(form, "ol_first_time", false);
            Ui.Set(form, "nogo_first_time", false);
            Ui.Set(form, "NoGo_Flag", false);
            // Confirms the form opened as an MDI child of that main window, titled for meter 1.
            Assert.Same(main, form.MdiParent);
            Assert.Equal("DMM 1", form.Text);
            return form;
        }

        /// <summary>
        /// Runs a test in the en-US culture the session names are written in, with the
        /// application data in Data, both put back after. Mono's file dialogs fall back to the
        /// desktop folder where the folder they remember is gone, so that one has to exist.
        /// </summary>
        private static void Run(Action body)
        {
            // Both values are read before the body runs, so the finally block can put them back
            // even when an assertion throws.
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            string config = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
            Ui.Run(() =>
            {
                // en-US makes ToLongTimeString in Session yield 10:15:30 AM. The long-date and
                // time strings asserted later are also in this culture.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Data);
                try { body(); }
                finally
                {
                    Thread.CurrentThread.CurrentCulture = culture;
                    Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
                }
            });
        }

        /// <summary>Writes a session file as Form1 does: the DMM rows, then RNAME, DTEXT and TESTP in the last one.</summary>
        private static void Session(string name, int readings, string report)
        {
            // The table name becomes each row's element name in the written XML. The seven columns
            // are the ones a plain V DC session carries.
            DataTable t = new DataTable("DMM");
            foreach (string c in new[] { "SrNo", "Date", "Time", "Primary Function", "Primary Readings", "Primary Range", "Primary Readings1" })
                t.Columns.Add(c);
            for (int i = 0; i < readings; i++)
            {
                // Reading i is 10 + i with three decimals, so 12 readings run from 10.000 to
                // 21.000. Primary Readings and Primary Readings1 get the same text.
                string v = (10 + i).ToString("0.000", CultureInfo.InvariantCulture);
                // Times start at 10:15:30 AM and step one second, so the twelfth row is 10:15:41
                // AM. That is the stop time the picking test expects.
                t.Rows.Add(i + 1, "12/13/2026", new DateTime(2026, 12, 13, 10, 15, 30).AddSeconds(i).ToLongTimeString(), "V DC", v, "60V", v);
            }
            string path = Path.Combine(Sessions, name);
            t.WriteXml(path, true);
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            // LastChild is the last row element, so RNAME, DTEXT and TESTP end up inside the final
            // row. With no rows it would be null, and OpenWith always passes 12.
            XmlNode last = doc.DocumentElement.LastChild;
            // DTEXT is a fixed long date, deliberately different from the rows' date, so a check
            // can tell which one the form shows.
            foreach (string[] f in new[] { new[] { "RNAME", report }, new[] { "DTEXT", "Friday, December 11, 2026" }, new[] { "TESTP", "ripple" } })
                last.AppendChild(doc.CreateElement(f[0])).InnerText = f[1];
            doc.Save(path);
        }

        /// <summary>
        /// Forwards to Ui.Get with the form and a field name. Every control, and the dt, dt1 and
        /// series2 fields, is reached this way.
        /// </summary>
        private static T C<T>(Form1 f, string name) { return Ui.Get<T>(f, name); }
        /// <summary>
        /// PerformClick runs the button's Click handler even if the form is not focused.
        /// Ui.Pump(100) follows before the caller asserts.
        /// </summary>
        private static void Click(Form1 f, string name) { C<Button>(f, name).PerformClick(); Ui.Pump(100); }
        private static void Menu(Form1 f, string name) { C<ToolStripMenuItem>(f, name).PerformClick(); Ui.Pump(100); }

        /// <summary>
        /// Selecting an item raises the list's selection change, which is what loads that session
        /// into the form. Pick passes 300 to Ui.Pump, three times what Click passes.
        /// </summary>
        private static void Pick(Form1 f, int item)
        {
            ListView list = C<ListView>(f, "listView1");
            list.Items[item].Selected = true;
            Ui.Pump(300);
        }

        /// <summary>
        /// Returns the live table itself, not a copy, so rows keep arriving after it returns.
        /// Callers compare counts only after DisConnect or inside a later wait.
        /// </summary>
        private static DataTable Log(Form1 f, int rows)
        {
            Click(f, "Connect");
            DataTable dt = C<DataTable>(f, "dt");
            // Waits for at least the requested rows, passing a 30000 limit.
            Ui.WaitUntil(() => dt.Rows.Count >= rows, 30000);
            return dt;
        }

        /// <summary>
        /// Takes the text before the first space, so "15.500 V" parses as 15.5 and a bare "10" as
        /// 10. "OL" would throw FormatException, so OL cells are compared as text instead.
        /// </summary>
        private static double Number(string text) { return double.Parse(text.Split(' ')[0], CultureInfo.InvariantCulture); }

        [Fact]
        public void Connect_logs_the_meters_readings_into_the_labels_table_chart_and_statistics()
        {
            Run(() =>
            {
                Form1 f = Open();
                DataTable dt = Log(f, 6);
                Assert.Equal("V", C<Label>(f, "Main_unit_display").Text);
                Assert.Equal("DC", C<Label>(f, "AC_DC").Text);
                // Meter 1 starts at 12.345 V and rises 0.037 per reading, so the shown value stays
                // between 10 and 20 for this run.
                Assert.InRange(Number(C<Label>(f, "main_digit_lbl").Text), 10, 20);
                DataRow r = dt.Rows[0];
                // SrNo must come back as the long 1L, not the text "1". Function and range sit in
                // columns 3 and 5.
                Assert.Equal(new object[] { 1L, "V DC", "60V" }, new[] { r[0], r[3], r[5] });
                // Date and Time are stored as separate strings; joined, they must parse to today's
                // date.
                Assert.Equal(DateTime.Today, DateTime.Parse(r[1] + " " + r[2]).Date);
                // Consecutive rows differ by the meter's step, for example 12.345 then 12.382,
                // compared to three decimals.
                Assert.Equal(Number((string)dt.Rows[1][4]), Number((string)r[4]) + 0.037, 3);
                // dt1 must mirror dt's row count while logging.
                Assert.Equal(dt.Rows.Count, C<DataTable>(f, "dt1").Rows.Count);
                Assert.NotEmpty(C<Chart>(f, "chart2").Series[0].Points);
                double min = Number(C<TextBox>(f, "Min_value1").Text), max = Number(C<TextBox>(f, "Max_Value1").Text);
                // Avg must lie between Min and Max, and the statistics carry the unit after a
                // space.
                Assert.InRange(Number(C<TextBox>(f, "Avg_value1").Text), min, max);
                Assert.EndsWith(" V", C<TextBox>(f, "Max_Value1").Text);
                // Connect stays disabled while a session is running.
                Assert.False(C<Button>(f, "Connect").Enabled);
            });
        }

        [Fact]
        public void Disconnect_saves_the_session_with_its_report_fields_and_lists_it_and_it_reopens_as_it_was_live()
        {
            Run(() =>
            {
                // Meter 1 measures resistance: 47.000 kOhm falling, on the 60 kOhm range.
                Form1 f = OpenWith("50 20 47000 -21 46000 48000");
                // Log returns once three rows exist, and more may arrive before DisConnect.
                DataTable dt = Log(f, 3);
                C<TextBox>(f, "textBox7").Text = "Bench 4";
                C<RichTextBox>(f, "richTextBox1").Text = "ripple";
                // DisConnect must write the session as the only file in TempData.
                Click(f, "DisConnect");
                string file = Path.GetFileName(Directory.GetFiles(Sessions).Single());
                // Expected name: File, the function, the start time with underscores and AM/PM,
                // then the reading count, for example File Resistance 10_15_30_AM 3.xml.
                Match m = Regex.Match(file, @"^File Resistance (\d{1,2})_(\d\d)_(\d\d)_(AM|PM) (\d+)\.xml$");
                Assert.True(m.Success, file);
                // The count in the name equals dt's rows after DisConnect, which may exceed the
                // three Log waited for.
                Assert.Equal(dt.Rows.Count.ToString(), m.Groups[5].Value);
                ListViewItem item = C<ListView>(f, "listView1").Items.Cast<ListViewItem>().Single();
                // The list shows the name's parts as columns, with the time rebuilt from
                // 10_15_30_AM as 10:15:30 AM.
                Assert.Equal(new[] { "File", "Resistance", m.Groups[1] + ":" + m.Groups[2] + ":" + m.Groups[3] + " " + m.Groups[4], m.Groups[5].Value },
                    item.SubItems.Cast<ListViewItem.ListViewSubItem>().Take(4).Select(s => s.Text).ToArray());
                string xml = File.ReadAllText(Path.Combine(Sessions, file));
                Assert.Contains("<RNAME>Bench 4</RNAME>", xml);
                Assert.Contains("<TESTP>ripple</TESTP>", xml);
                // Stop time is filled in by DisConnect.
                Assert.NotEqual("", C<TextBox>(f, "stop_time").Text);
                Assert.True(C<Button>(f, "Connect").Enabled);
                Assert.False(C<Button>(f, "DisConnect").Enabled);
                // The live statistics are kept so the reopened session can be compared with them.
                string[] live = new[] { "Min_value1", "Max_Value1", "Avg_value1" }.Select(n => C<TextBox>(f, n).Text).ToArray();
                Pick(f, 0);
                // Reopening the session just saved must give the same Min, Max and Avg as the live
                // run.
                Assert.Equal(live, new[] { "Min_value1", "Max_Value1", "Avg_value1" }.Select(n => C<TextBox>(f, n).Text));
                // On the 60 kOhm range the Y axis tops out at 65, above full scale.
                Assert.Equal(65, C<Chart>(f, "chart2").ChartAreas[0].AxisY.Maximum);
            });
        }

        [Fact]
        public void Picking_a_saved_session_shows_its_table_charts_statistics_and_report_fields()
        {
            Run(() =>
            {
                // The session holds readings 10.000 to 21.000 from 10:15:30 AM, with report name
                // Bench 4.
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                Pick(f, 0);
                Assert.Equal(12, C<DataTable>(f, "dt").Rows.Count);
                Assert.Equal(12, C<Chart>(f, "chart2").Series[0].Points.Count);
                // chart1 holds only the last ten readings: rows 3 to 12, which carry the values 12
                // to 21.
                Assert.Equal(Enumerable.Range(12, 10).Select(i => (double)i).ToArray(), C<Chart>(f, "chart1").Series[0].Points.Select(p => p.YValues[0]).ToArray());
                Assert.Equal("Bench 4", C<TextBox>(f, "textBox7").Text);
                Assert.Equal("Friday, December 11, 2026", C<TextBox>(f, "form_date1").Text);
                Assert.Equal("ripple", C<RichTextBox>(f, "richTextBox1").Text);
                // Start and stop come from the first and last rows' Date and Time joined.
                Assert.Equal("12/13/2026 10:15:30 AM", C<TextBox>(f, "start_time").Text);
                Assert.Equal("12/13/2026 10:15:41 AM", C<TextBox>(f, "stop_time").Text);
                // Min and Max show without decimals while Avg keeps three. The mean of 10, 11,
                // ..., 21 is (10 + 21) / 2 = 15.500 V.
                Assert.Equal(new[] { "10 V", "21 V", "15.500 V" }, new[] { "Min_value1", "Max_Value1", "Avg_value1" }.Select(n => C<TextBox>(f, n).Text).ToArray());
            });
        }

        [Fact]
        public void A_saved_session_that_cannot_be_read_is_reported_when_picked()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                // The file is overwritten after being listed, with an unclosed root element, so
                // loading it fails only when it is picked.
                File.WriteAllText(Path.Combine(Sessions, "File V_DC 10_15_30_AM 12.xml"), "<DocumentElement>");
                // Counting Ui.Seen first lets the assertion look only at what the pick adds, which
                // must be exactly one entry.
                int seen = Ui.Seen.Count;
                Ui.AnswerMessage(DialogResult.OK);
                Pick(f, 0);
                Assert.StartsWith("Selected File could not be opened", Ui.Seen.Skip(seen).Single());
            });
        }

        [Fact]
        public void A_clamp_session_on_the_600_mA_range_with_the_1_to_10_ratio_reopens_with_its_axis_in_A()
        {
            Run(() =>
            {
                // Meter 1: mA AC+DC through a clamp of ratio 1:10 (byte 8 = 010 00000), 600 mA range.
                Form1 f = OpenWith("92 20 12345 0 flags=0x40");
                DataTable dt = Log(f, 2);
                // Function, range and clamp ratio land in columns 3, 5 and 8 of the row.
                Assert.Equal(new object[] { "Clamp mA ACDC", "600 mA", "1:10" }, new[] { dt.Rows[0][3], dt.Rows[0][5], dt.Rows[0][8] });
                Click(f, "DisConnect");
                Pick(f, 0);
                // Reopened, the session is drawn in A: the 600 mA range gives an axis maximum of
                // 0.65, and the count 12345 gives the first point 0.12345.
                Assert.Equal(0.65, C<Chart>(f, "chart2").ChartAreas[0].AxisY.Maximum);
                Assert.Equal(0.12345, C<Chart>(f, "chart2").Series[0].Points[0].YValues[0], 5);
            });
        }

        [Fact]
        public void Delete_selected_removes_the_checked_sessions_and_delete_all_the_rest()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml", "File V_DC 11_00_00_AM 12.xml");
                ListView list = C<ListView>(f, "listView1");
                // Items are found by their time column rather than by position.
                list.Items.Cast<ListViewItem>().First(i => i.SubItems[2].Text == "11:00:00 AM").Checked = true;
                Ui.AnswerMessage(DialogResult.Yes);
                // Delete Selected must remove only the checked session's file and list item.
                Menu(f, "Delete_Selected_toolStripMenuItem1");
                Assert.Equal(new[] { "File V_DC 10_15_30_AM 12.xml" }, Directory.GetFiles(Sessions).Select(Path.GetFileName).ToArray());
                Assert.Equal("10:15:30 AM", list.Items.Cast<ListViewItem>().Single().SubItems[2].Text);
                Ui.AnswerMessage(DialogResult.Yes);
                // Delete All then removes the remaining session from disk and from the list.
                Menu(f, "Delete_All_toolStripMenuItem2");
                Assert.Empty(Directory.GetFiles(Sessions));
                Assert.Empty(list.Items);
            });
        }

        [Fact]
        public void Copy_sessions_puts_every_session_under_DMM_Single_Meter_with_the_picked_ones_report_and_copy_selected_the_checked_one()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml", "File V_DC 11_00_00_AM 12.xml");
                ListView list = C<ListView>(f, "listView1");
                // FindIndex finds the 11:00:00 AM item; with two items, the other one sits at 1 -
                // picked.
                int picked = list.Items.Cast<ListViewItem>().ToList().FindIndex(i => i.SubItems[2].Text == "11:00:00 AM");
                Pick(f, picked);
                // The report name is edited after picking, so only the form holds Bench 9 until
                // save runs.
                C<TextBox>(f, "textBox7").Text = "Bench 9";
                // Kept for a byte-for-byte comparison, because the unpicked session's copy must be
                // unchanged.
                string other = File.ReadAllText(Path.Combine(Sessions, "File V_DC 10_15_30_AM 12.xml"));
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.AnswerFolder(Out);
                // Save copies every session, not only the picked one, under DMM/Single Meter in
                // the chosen folder.
                Click(f, "save");
                string copies = Path.Combine(Out, "DMM", "Single Meter");
                Assert.Equal(Directory.GetFiles(Sessions).Select(Path.GetFileName).OrderBy(n => n),
                    Directory.GetFiles(copies).Select(Path.GetFileName).OrderBy(n => n));
                // The picked session's copy carries the form's report name.
                Assert.Contains("<RNAME>Bench 9</RNAME>", File.ReadAllText(Path.Combine(copies, "File V_DC 11_00_00_AM 12.xml")));
                Assert.Equal(other, File.ReadAllText(Path.Combine(copies, "File V_DC 10_15_30_AM 12.xml")));
                // Copy Selected into a folder with no DMM folder yet copies the checked session.
                string selected = Path.Combine(Out, "selected");
                Directory.CreateDirectory(selected);
                // Checking the other item makes it the only checked one, since the picked item was
                // never checked.
                list.Items[1 - picked].Checked = true;
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.AnswerFolder(selected);
                Menu(f, "saveSelectedToolStripMenuItem");
                // The DMM and Single Meter folders must be created where they were missing,
                // holding only the checked session.
                Assert.Equal(new[] { "File V_DC 10_15_30_AM 12.xml" }, Directory.GetFiles(Path.Combine(selected, "DMM", "Single Meter")).Select(Path.GetFileName));
            });
        }

        [Fact]
        public void Excel_export_writes_the_header_and_the_shown_columns_tab_separated()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                Pick(f, 0);
                // Primary Range is deselected in the Columns list.
                C<ListBox>(f, "listBox2").SetSelected(5, false);
                string xls = Path.Combine(Out, "report.xls");
                Ui.AnswerFile(xls);
                // button1 runs the Excel export to the answered path.
                Click(f, "button1");
                string[] lines = File.ReadAllLines(xls);
                // First line: the report name from RNAME and the date from DTEXT, tab separated.
                Assert.Equal("\tReport Name:\tBench 4\t\tDate:-\tFriday, December 11, 2026", lines[0]);
                string[] head = lines.First(l => l.StartsWith("SrNo")).Split('\t');
                // With Primary Range deselected it is skipped, so Secondary Function follows
                // Primary Readings.
                Assert.Equal(new[] { "SrNo", "Date", "Time", "Primary Function", "Primary Readings", "Secondary Function" }, head.Take(6));
                // The last line is row 12, at 10:15:41 AM with 21.000; the range column is gone.
                Assert.StartsWith("12\t12/13/2026\t10:15:41 AM\tV DC\t21.000\t \t", lines.Last());
            });
        }

        [Fact]
        public void PDF_export_writes_the_report_with_the_logo_table_and_chart()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                Pick(f, 0);
                string pdf = Path.Combine(Out, "report.pdf");
                Ui.AnswerFile(pdf);
                Click(f, "Export_to_PDF");
                string text = File.ReadAllText(pdf);
                // The file must be a PDF by its header.
                Assert.StartsWith("%PDF", text);
                // At least two image objects are embedded, for the logo and the chart.
                Assert.True(Regex.Matches(text, "/Subtype/Image").Count >= 2);
                // No testImage.jpg may remain in Data/DMM after the export.
                Assert.False(File.Exists(Path.Combine(Data, "DMM", "testImage.jpg")));
            });
        }

        [Fact]
        public void Print_offers_the_print_dialog_and_leaves_the_table_paintable()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                Pick(f, 0);
                bool asked = false;
                // The handler claims only the print dialog, recognised by its type name or a title
                // containing Print, and cancels it so nothing is printed.
                Ui.OnDialog(d => { if (d.GetType().Name != "PrintDialogForm" && !(d.Text ?? "").Contains("Print")) return false; asked = true; d.DialogResult = DialogResult.Cancel; return true; });
                Click(f, "Print_dataGrid");
                Assert.True(asked);
                // temp.jpg in Data/DMM must exist even though printing was cancelled.
                Assert.True(File.Exists(Path.Combine(Data, "DMM", "temp.jpg")));
                DataGridView grid = C<DataGridView>(f, "dataGridView1");
                grid.Refresh();
                // A repaint after printing must not bring back column 10, one of the hidden NoGo
                // columns.
                Assert.False(grid.Columns[10].Visible);
            });
        }

        [Fact]
        public void The_column_items_and_list_show_and_hide_the_table_columns()
        {
            Run(() =>
            {
                Form1 f = Open();
                DataGridView grid = C<DataGridView>(f, "dataGridView1");
                ListBox columns = C<ListBox>(f, "listBox2");
                // listBox2 lists exactly the visible headers, in grid order.
                Assert.Equal(grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.HeaderText), columns.Items.Cast<string>());
                // Primary Readings1 (6) and the NoGo condition and limit columns (10 to 12) start
                // hidden.
                Assert.Equal(new[] { 6, 10, 11, 12 }, grid.Columns.Cast<DataGridViewColumn>().Where(c => !c.Visible).Select(c => c.Index));
                // listBox2 skips hidden column 6, so its item 6 is grid column 7. The menu item
                // must hide column 7 and deselect item 6, leaving column 8 shown.
                Menu(f, "secFunctionToolStripMenuItem");
                Assert.False(grid.Columns[7].Visible);
                Assert.False(columns.GetSelected(6));
                Assert.True(grid.Columns[8].Visible);
                // Selecting the list item shows the column again, so list selection drives
                // visibility as well.
                columns.SetSelected(6, true);
                Assert.True(grid.Columns[7].Visible);
                // allToolStripMenuItem1 toggles: the first click shows columns 0 to 8, and the
                // second hides every column.
                Menu(f, "allToolStripMenuItem1");
                Assert.True(grid.Columns.Cast<DataGridViewColumn>().Take(9).All(c => c.Visible));
                Menu(f, "allToolStripMenuItem1");
                Assert.True(grid.Columns.Cast<DataGridViewColumn>().All(c => !c.Visible));
            });
        }

        [Fact]
        public void The_chart_options_change_type_palette_labels_grid_and_open_the_enlarged_chart()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                Pick(f, 0);
                Series series2 = C<Series>(f, "series2");
                // Combo index 2 means Column and palette index 10 means Fire, as the assertion
                // below checks.
                C<ComboBox>(f, "comboBox2").SelectedIndex = 2;
                C<ComboBox>(f, "Paellete1").SelectedIndex = 10;
                // Ticking checkBox3 turns on value labels on series2.
                C<CheckBox>(f, "checkBox3").Checked = true;
                Assert.Equal(new object[] { SeriesChartType.Column, ChartColorPalette.Fire, "#VALY" }, new object[] { series2.ChartType, series2.Palette, series2.Label });
                // This menu item switches off the Y axis's major grid.
                Menu(f, "none1ToolStripMenuItem1");
                Assert.False(C<Chart>(f, "chart2").ChartAreas[0].AxisY.MajorGrid.Enabled);
                // checkBox4 swaps the charts: chart1 shows and chart2 hides.
                C<CheckBox>(f, "checkBox4").Checked = true;
                Assert.True(C<Chart>(f, "chart1").Visible);
                Assert.False(C<Chart>(f, "chart2").Visible);
                string png = Path.Combine(Out, "chart.png");
                Ui.AnswerFile(png);
                Menu(f, "save1ToolStripMenuItem1");
                // The saved PNG is as wide as chart2, even though chart1 is the one shown.
                Assert.Equal(C<Chart>(f, "chart2").Width, Image.FromStream(new MemoryStream(File.ReadAllBytes(png))).Width);
                string shown = null;
                // The handler takes only the Full_graph window, keeps its title and closes it so
                // the run can continue.
                Ui.OnDialog(d => { if (!(d is Full_graph)) return false; shown = d.Text; d.Close(); return true; });
                Menu(f, "maximize1ToolStripMenuItem1");
                // The enlarged chart's title starts with the function, followed by a bracket.
                Assert.StartsWith("V DC [", shown);
            });
        }

        [Fact]
        public void A_logo_picked_by_double_click_is_kept_and_shown_and_the_date_buttons_fill_the_report_date()
        {
            Run(() =>
            {
                Form1 f = Open();
                string logo = Path.Combine(Out, "mine.png");
                new Bitmap(60, 30).Save(logo, System.Drawing.Imaging.ImageFormat.Png);
                Ui.AnswerFile(logo);
                PictureBox box = C<PictureBox>(f, "pictureBox1");
                // The double-click handler is invoked directly, with the picture box as sender.
                Ui.Call(f, "pictureBox1_DoubleClick", box, EventArgs.Empty);
                // The chosen image is copied to Data/DMM/logo/logo.png and shown at its 60-pixel
                // width.
                Assert.True(File.Exists(Path.Combine(Data, "DMM", "logo", "logo.png")));
                Assert.Equal(60, box.Image.Width);
                // button3 shows the date picker, and button2 writes the picked date to form_date1
                // as an en-US long date.
                Click(f, "button3");
                Assert.True(C<DateTimePicker>(f, "dateTimePicker1").Visible);
                C<DateTimePicker>(f, "dateTimePicker1").Value = new DateTime(2026, 12, 1);
                Click(f, "button2");
                Assert.Equal("Tuesday, December 1, 2026", C<TextBox>(f, "form_date1").Text);
            });
        }

        /// <summary>Sets limits for the meter's function in the NoGo dialog as a user does while logging.</summary>
        private static void Limits(Form1 f, string condition, string lower, string upper, bool only)
        {
            // NoGo Settings opens from the main window's menu, reached through the form's
            // MdiParent.
            Ui.ClickMenu((MDIParent1)f.MdiParent, "Meters", "NoGo Settings");
            NoGo_Settings nogo = Ui.Open<NoGo_Settings>();
            Ui.Pump(400);
            Ui.Get<ComboBox>(nogo, "Condition").SelectedItem = condition;
            Ui.Get<TextBox>(nogo, "Value1").Text = lower;
            Ui.Get<TextBox>(nogo, "Value2").Text = upper;
            Ui.Get<CheckBox>(nogo, "only_NoGo_Readings").Checked = only;
            // NoGo_Set applies the condition, the two limits and the only flag.
            Ui.Get<Button>(nogo, "NoGo_Set").PerformClick();
            Ui.Pump(100);
        }

        [Fact]
        public void NoGo_limits_save_the_session_so_far_and_shade_the_readings_outside_them()
        {
            Run(() =>
            {
                Form1 f = Open();
                Log(f, 2);
                Limits(f, "Both", "13", "15", false);
                // Setting limits while logging saves the rows so far as a session file; up to 5000
                // is allowed for it.
                Ui.WaitUntil(() => Directory.GetFiles(Sessions).Length == 1, 5000);
                DataTable dt = C<DataTable>(f, "dt");
                DataGridView grid = C<DataGridView>(f, "dataGridView1");
                // Then waits for at least four rows and for the grid to catch up, so table row i
                // and grid row i match.
                Ui.WaitUntil(() => dt.Rows.Count >= 4 && dt.Rows.Count == grid.Rows.Count, 30000);
                // The first row carries the condition and both limits, with unit, in columns 10 to
                // 12.
                Assert.Equal(new object[] { "Both", "13 V", "15 V" }, dt.Rows[0].ItemArray.Skip(10));
                Assert.True(C<Panel>(f, "NoGo_Panel").Visible);
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    // Column 6 is the numeric copy of the reading. 12.345 lies below 13 and must
                    // be Khaki, while 14.0 would not.
                    double v = Number((string)dt.Rows[i][6]);
                    Assert.Equal(v < 13 || v > 15, grid.Rows[i].DefaultCellStyle.BackColor == Color.Khaki);
                }
            });
        }

        [Fact]
        public void With_only_NoGo_readings_the_readings_inside_the_limits_are_not_stored()
        {
            Run(() =>
            {
                Form1 f = Open();
                Log(f, 1);
                // In-Between 0 to 1 with the only flag set, while the meter reads from 12.345
                // upward.
                Limits(f, "In-Between", "0", "1", true);
                DataTable dt = C<DataTable>(f, "dt");
                // After six seconds no row may be stored, and the NoGo label reads NoGo.
                Ui.Pump(6000);
                Assert.Empty(dt.Rows);
                Assert.Equal("NoGo", C<Label>(f, "NoGo_Label").Text);
            });
        }

        [Fact]
        public void With_the_Only_NoGo_box_ticked_the_readings_that_miss_the_condition_are_not_stored()
        {
            Run(() =>
            {
                Form1 f = Open();
                // The form's own NoGo_Checkbox is ticked before logging, while the dialog's only
                // flag is left off.
                C<CheckBox>(f, "NoGo_Checkbox").Checked = true;
                Log(f, 1);
                Limits(f, "In-Between", "0", "1", false);
                DataTable dt = C<DataTable>(f, "dt");
                // Six seconds pass and still no row may be stored.
                Ui.Pump(6000);
                Assert.Empty(dt.Rows);
            });
        }

        [Fact]
        public void DisConnect_before_the_first_stored_reading_closes_the_port_and_enables_Connect()
        {
            Run(() =>
            {
                Form1 f = Open();
                Click(f, "Connect");
                // DisConnect follows 500 after Connect, and no session file may be written.
                Ui.Pump(500);
                Click(f, "DisConnect");
                // The serial port must be closed and the buttons swapped back.
                Assert.False(Ui.Get<System.IO.Ports.SerialPort>(f, "myPort").IsOpen);
                Assert.True(C<Button>(f, "Connect").Enabled);
                Assert.False(C<Button>(f, "DisConnect").Enabled);
                Assert.Empty(Directory.GetFiles(Sessions));
            });
        }

        [Fact]
        public void Closing_with_yes_saves_the_session_and_moves_every_session_to_the_chosen_folder_with_the_picked_ones_report()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                Pick(f, 0);
                // The live session is still running when the form closes.
                Log(f, 2);
                C<TextBox>(f, "textBox7").Text = "Bench 7";
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.AnswerFolder(Out);
                // Close raises FormClosing: Yes saves the live session, and every session then
                // goes to the answered folder.
                f.Close();
                Ui.Pump(300);
                Assert.True(f.IsDisposed);
                // TempData ends empty, and the target holds the picked session plus the newly
                // saved live one.
                Assert.Empty(Directory.GetFiles(Sessions));
                string[] moved = Directory.GetFiles(Path.Combine(Out, "DMM", "Single Meter")).Select(Path.GetFileName).ToArray();
                Assert.Equal(2, moved.Length);
                // The picked session's report fields are rewritten with the form's.
                Assert.Contains("<RNAME>Bench 7</RNAME>", File.ReadAllText(Path.Combine(Out, "DMM", "Single Meter", "File V_DC 10_15_30_AM 12.xml")));
            });
        }

        [Fact]
        public void Closing_with_yes_says_so_when_the_sessions_cannot_be_moved_and_keeps_them()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                // The chosen folder holds a file named DMM, so the DMM folder cannot be made there.
                File.WriteAllText(Path.Combine(Out, "DMM"), "");
                int seen = Ui.Seen.Count;
                Ui.AnswerMessage(DialogResult.Yes);
                Ui.AnswerFolder(Out);
                Ui.AnswerMessage(DialogResult.OK);
                f.Close();
                Ui.Pump(300);
                // Ui.Seen must grow by exactly two across the close.
                Assert.Equal(2, Ui.Seen.Count - seen);
                // The session stays in TempData after the failed move.
                Assert.Single(Directory.GetFiles(Sessions));
            });
        }

        [Fact]
        public void Closing_is_cancelled_by_cancel_and_with_no_the_sessions_are_deleted()
        {
            Run(() =>
            {
                Form1 f = Open("File V_DC 10_15_30_AM 12.xml");
                // Cancel keeps the form open and its session file.
                Ui.AnswerMessage(DialogResult.Cancel);
                f.Close();
                Ui.Pump(200);
                Assert.False(f.IsDisposed);
                Assert.Single(Directory.GetFiles(Sessions));
                // No closes the form and deletes the sessions instead of moving them.
                Ui.AnswerMessage(DialogResult.No);
                f.Close();
                Ui.Pump(200);
                Assert.True(f.IsDisposed);
                Assert.Empty(Directory.GetFiles(Sessions));
            });
        }

        [Fact]
        public void A_session_picked_in_listBox3_fills_the_NoGo_fields_from_its_NoGo_columns()
        {
            Run(() =>
            {
                Form1 f = Open();
                // Clone copies dt's 13 columns without rows, so the row below fills the condition
                // and limits in columns 10 to 12.
                DataTable t = C<DataTable>(f, "dt").Clone();
                t.Rows.Add(1, "12/13/2026", "10:15:30 AM", "V DC", "14.000", "60V", "14", "", "", "", "Both", "13 V", "15 V");
                t.WriteXml(Path.Combine(Sessions, "s.xml"));
                ListBox list = C<ListBox>(f, "listBox3");
                // The list item is the file name without .xml, and selecting it loads s.xml.
                list.Items.Add("s");
                list.SelectedIndex = 0;
                Ui.Pump(100);
                // The NoGo fields take columns 10 to 12 as written, units included.
                Assert.Equal(new[] { "Both", "13 V", "15 V" }, new[] { "NoGo_Condition", "First_Value_Nogo", "Sec_Value_Nogo" }.Select(n => C<TextBox>(f, n).Text));
            });
        }

        [Fact]
        public void An_overload_is_stored_and_shown_as_OL()
        {
            Run(() =>
            {
                Form1 f = OpenWith("30 10 65000 0 0 70000");
                DataTable dt = Log(f, 2);
                // An overload is stored as OL in Primary Readings and shown as OL.
                Assert.Equal("OL", dt.Rows[0][4]);
                Assert.Equal("OL", C<Label>(f, "main_digit_lbl").Text);
            });
        }

        [Fact]
        public void A_temperature_in_kelvin_is_stored_and_its_overload_shown_as_OL_without_the_NoGo_Settings_opened()
        {
            Run(() =>
            {
                // A new user's NoGo lists are empty until the NoGo Settings are opened.
                foreach (var list in new[] { Settings.Default.NoGo_1st_, Settings.Default.NoGo_2nd_, Settings.Default.NoGo_Condi_, Settings.Default.NoGo_Func_, Settings.Default.Port_Name_ })
                    list.Clear();
                // Even with those settings lists empty, logging must still run.
                Form1 f = OpenWith("72 20 12345");
                DataTable dt = Log(f, 1);
                // The function is stored as Pt 100 and its reading as OL.
                Assert.Equal(new object[] { "Pt 100", "OL" }, new[] { dt.Rows[0][3], dt.Rows[0][4] });
                Assert.Equal("OL", C<Label>(f, "main_digit_lbl").Text);
            });
        }

        [Fact]
        public void An_overload_on_the_10_A_range_is_above_its_full_scale()
        {
            Run(() =>
            {
                Form1 f = OpenWith("100 11 10600");
                DataTable dt = Log(f, 1);
                // Column 4 reads OL while column 6 keeps a number, 10.505, above the 10 A full
                // scale.
                Assert.Equal("OL", dt.Rows[0][4]);
                Assert.Equal(10.505, Number((string)dt.Rows[0][6]));
            });
        }

        [Fact]
        public void The_mode_labels_of_an_earlier_function_are_cleared()
        {
            Run(() =>
            {
                Form1 f = OpenWith("14 11 12345");
                Log(f, 1);
                // The first function shows µ in db_U.
                Assert.Equal("µ", C<Label>(f, "db_U").Text);
                Click(f, "DisConnect");
                // Meters.Start is called again with a new description for meter 1 while the form
                // stays open.
                Meters.Start(2, "30 11 12345");
                DataTable dt = Log(f, 1);
                Assert.Equal("V DC", dt.Rows[0][3]);
                // After switching to V DC, db_U must be cleared, not left at µ.
                Assert.Equal("", C<Label>(f, "db_U").Text);
            });
        }

        [Fact]
        public void A_count_byte_below_0x10_keeps_its_place_in_the_reading()
        {
            Run(() =>
            {
                // 1283 is sent as the bytes 00 05 03.
                Form1 f = OpenWith("30 10 1283");
                DataTable dt = Log(f, 1);
                // A leading byte below 0x10 must not shift the digits: the count 1283 reads 1.283
                // in both the table and the label.
                Assert.Equal(1.283, Number((string)dt.Rows[0][4]));
                Assert.Equal(1.283, Number(C<Label>(f, "main_digit_lbl").Text));
            });
        }
    }
}
