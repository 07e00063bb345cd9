/*
 * Drives the Multiple DMM window through its menus, buttons and settings against two serial
 * meters, and checks what each meter's log, grid, chart, statistics and saved files show. Open
 * reloads the settings and applies a test's overrides, clears saved sessions and the logo folder,
 * opens the window from the main form and waits for readings. Overrides that must hold when the
 * window starts go through Open's settings callback; later ones are written to Settings.Default
 * while the window runs. Log and Of read the form's per-meter arrays by field name, and Meter
 * finds which index k logs a given function, so no test assumes the meter order. Saved, Answer and
 * SavePdf hold the checks shared by the session, dialog and export tests.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;
using iTextSharp.text.pdf;
using Settings = Final_DMM.Properties.Settings;

namespace Final_DMM.Tests
{
    public class Multiple_DMMTests
    {
        /// <summary>
        /// The roaming application-data folder; its DMM subfolder holds the logo folder, the saved
        /// sessions and any temporary report image.
        /// </summary>
        private static readonly string AppData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// Saved sessions go one folder per meter below this one, named Meter&lt;k&gt; as Saved
        /// builds the path.
        /// </summary>
        private static readonly string Sessions = Path.Combine(AppData, "DMM", "TempData_M");

        /// <summary>
        /// Opens Multiple DMM from the main window against two stand-in meters (V DC and resistance
        /// unless given) with the settings at their defaults, no DMM\logo folder and no saved
        /// sessions (unless kept), and waits until every meter has logged some readings.
        /// </summary>
        private static Multiple_DMM Open(string[] meters = null, Action settings = null, bool keepSessions = false, int rows = 4)
        {
            Meters.Start(2, meters ?? new string[0]);
            // Reload drops in-memory setting changes left by an earlier test, so it must run
            // before the callback; otherwise the test's overrides would be discarded.
            Settings.Default.Reload();
            settings?.Invoke();
            // keepSessions lets a second Open in the same test list the files the first window
            // saved.
            if (!keepSessions && Directory.Exists(Sessions))
                Directory.Delete(Sessions, true);
            // A fresh profile: the program's start makes the logo folder.
            if (Directory.Exists(Path.Combine(AppData, "DMM", "logo")))
                Directory.Delete(Path.Combine(AppData, "DMM", "logo"), true);
            MDIParent1 main = Ui.Start();
            Ui.ClickMenu(main, "Meters", "Multiple DMM");
            Multiple_DMM m = Ui.Open<Multiple_DMM>();
            // With rows 0 the wait is skipped. This is for windows that log nothing yet, such as
            // before a scheduled start, or that are only opened to be closed.
            if (rows > 0)
                Ui.WaitUntil(() => Log(m).All(t => t.Rows.Count >= rows), 20000);
            return m;
        }

        /// <summary>
        /// One DataTable per meter. Across these tests, column 0 is the sequence number (long), 1
        /// and 2 are date and time, 3 the function, 4 the displayed reading, 5 the range, 6 the
        /// value as text and 10 the NoGo condition.
        /// </summary>
        private static DataTable[] Log(Multiple_DMM m) => Ui.Get<DataTable[]>(m, "dt1");

        /// <summary>
        /// Reads the form's per-meter array field of that name and picks meter k. For example,
        /// Of&lt;Button&gt;(m, "Connect", 1) is the second meter's Connect button.
        /// </summary>
        private static T Of<T>(Multiple_DMM m, string name, int k) => Ui.Get<T[]>(m, name)[k];

        /// <summary>The index of the meter whose readings are of the given function.</summary>
        private static int Meter(Multiple_DMM m, string function)
        {
            // Function is known only once a meter has logged its first row, so the lookup waits
            // for a first row in column 3 that matches.
            Ui.WaitUntil(() => Log(m).Any(t => t.Rows.Count > 0 && (string)t.Rows[0][3] == function), 20000);
            // FindIndex returns the first matching log, or -1 when none matches, which makes any
            // later index with it throw.
            return Array.FindIndex(Log(m), t => t.Rows.Count > 0 && (string)t.Rows[0][3] == function);
        }

        /// <summary>
        /// Checks that meter k's session ended (Stop_Session): its one listed file is saved under
        /// TempData_M\Meter&lt;k&gt; with the logged row count, Connect and the list are enabled and
        /// DisConnect is not. Returns the list item's texts.
        /// </summary>
        private static string[] Saved(Multiple_DMM m, int k)
        {
            ListView list = Of<ListView>(m, "File_details", k);
            // Single throws unless exactly one session is listed. The sub-item texts are the file
            // name parts, and the fourth is the row count.
            string[] item = list.Items.Cast<ListViewItem>().Single().SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray();
            // The name joins the four texts with spaces, with colons in the third replaced. For
            // example, a time of 10:15:30 becomes 10_15_30 in the file name.
            string file = Path.Combine(Sessions, "Meter" + k, item[0] + " " + item[1] + " " + item[2].Replace(':', '_') + " " + item[3] + ".xml");
            Assert.True(File.Exists(file), file);
            // The log still holds the ended session's rows, so its count must equal the listed
            // total.
            Assert.Equal(Log(m)[k].Rows.Count.ToString(), item[3]);
            Assert.True(Of<Button>(m, "Connect", k).Enabled && list.Enabled);
            Assert.False(Of<Button>(m, "DisConnect", k).Enabled);
            return item;
        }

        /// <summary>
        /// Answers the next dialog with the given answer, or a failure message box with OK (its text
        /// goes to Ui.Seen) when that comes first; a second entry answers a message after the dialog.
        /// </summary>
        private static void Answer<T>(Action<T> fill) where T : CommonDialog
        {
            // Recognises the message box form by type name and records its text. Returning false
            // leaves any other form unhandled.
            Func<Form, bool> message = f =>
            {
                if (f.GetType().Name != "MessageBoxForm")
                    return false;
                Ui.Seen.Add(Ui.Get<string>(f, "msgbox_text"));
                f.DialogResult = DialogResult.OK;
                return true;
            };
            // A common dialog is shown as a "DialogForm" whose owner field is the dialog itself.
            // Anything else, or a dialog of another type, falls back to the message handler, so a
            // failure message shown first is still answered.
            Ui.OnDialog(f =>
            {
                T dialog = f.GetType().Name == "DialogForm" ? Ui.Get<CommonDialog>(f, "owner") as T : null;
                if (dialog == null)
                    return message(f);
                fill(dialog);
                // File dialogs are answered the way a user would: by typing the name into the name
                // box and pressing Open/Save, so the dialog's own code sets the result. Other
                // dialogs get OK directly.
                if (dialog is FileDialog)
                {
                    // The cast goes through object because T is constrained only to CommonDialog.
                    Ui.Get<ComboBox>(dialog, "fileNameComboBox").Text = ((FileDialog)(object)dialog).FileName;
                    Ui.Get<Button>(dialog, "openSaveButton").PerformClick();
                }
                else
                    f.DialogResult = DialogResult.OK;
                return true;
            });
            Ui.OnDialog(message);
        }

        /// <summary>
        /// NoGo settings are per-meter string lists indexed by k, so these collections carry one
        /// entry per meter.
        /// </summary>
        private static StringCollection List(params string[] items)
        {
            StringCollection c = new StringCollection();
            c.AddRange(items);
            return c;
        }

        [Fact]
        public void Each_meter_is_shown_logged_charted_and_summed_up()
        {
            Ui.Run(() =>
            {
                // Eight rows give the minimum, maximum and average several values to work on.
                Multiple_DMM m = Open(rows: 8);
                // Each function is paired with the unit suffix its statistics boxes show.
                foreach (var (function, unit) in new[] { ("V DC", "V"), ("Resistance", "KOhm") })
                {
                    int k = Meter(m, function);
                    DataTable log = Log(m)[k];
                    double[] values = log.Rows.Cast<DataRow>().Select(r => double.Parse((string)r[6])).ToArray();
                    // Rows are numbered 1..n in order with no gap or repeat.
                    Assert.Equal(Enumerable.Range(1, log.Rows.Count).Select(n => (long)n), log.Rows.Cast<DataRow>().Select(r => (long)r[0]));
                    // The large display shows three decimals, e.g. 12.500.
                    Assert.Matches(@"^\d+\.\d{3}$", Of<Label>(m, "main_digit_lbl", k).Text);
                    Assert.Equal(log.Rows.Count, Of<DataGridView>(m, "Table_Data", k).Rows.Count);
                    // The chart has one point per logged row, in log order, with the same values.
                    Assert.Equal(values, Of<Chart>(m, "chart", k).Series[0].Points.Select(p => p.YValues[0]));
                    // Min and max use the double's default text, while the average is rounded to
                    // three decimals. For example, readings 12 and 12.5 give "12 V", "12.5 V" and
                    // "12.250 V".
                    Assert.Equal(values.Min() + " " + unit, Of<TextBox>(m, "Min_value1", k).Text);
                    Assert.Equal(values.Max() + " " + unit, Of<TextBox>(m, "Max_Value1", k).Text);
                    Assert.Equal(values.Average().ToString("0.000") + " " + unit, Of<TextBox>(m, "Avg_value1", k).Text);
                }
                m.Close();
            });
        }

        [Fact]
        public void NoGo_limits_shade_the_readings_they_match()
        {
            Ui.Run(() =>
            {
                // 12.000 V up by 0.500 V a reading, wrapping within 10..20 V.
                Multiple_DMM m = Open(new[] { "30 10 12000 500 10000 20000" });
                int k = Meter(m, "V DC");
                // Each list is replaced by two empty entries, so index k works for either meter.
                // The code and counter lists are indexed as they stand after Reload.
                Settings.Default.NoGo_1st_ = List("", "");
                Settings.Default.NoGo_2nd_ = List("", "");
                Settings.Default.NoGo_Condi_ = List("", "");
                Settings.Default.NoGo_1st_[k] = "13";
                Settings.Default.NoGo_2nd_[k] = "16";
                Settings.Default.NoGo_Condi_[k] = "In-Between";
                Settings.Default.NoGo_Func_Code_[k] = "3";
                Settings.Default.NoGo_Func_Counter_[k] = "0";
                DataTable log = Log(m)[k];
                // 24 more readings of 0.5 V steps cover more than the 10 V span, so readings both
                // inside and outside 13..16 are checked.
                int before = log.Rows.Count;
                Ui.WaitUntil(() => log.Rows.Count >= before + 24, 20000);
                Assert.True(Of<Panel>(m, "nogo_panel", k).Visible);
                Assert.Equal("In-Between", Of<TextBox>(m, "NoGo_Cond", k).Text);
                DataGridView grid = Of<DataGridView>(m, "Table_Data", k);
                // The row at index before may have been logged while the settings were changing,
                // so checking starts one row later.
                for (int r = before + 1; r < log.Rows.Count; r++)
                {
                    double v = double.Parse((string)log.Rows[r][6]);
                    Assert.Equal("In-Between", log.Rows[r][10]);
                    // Khaki shading must match the strict in-between test exactly. For example,
                    // 13.5 is shaded, while 13.0 and 16.0 are not.
                    Assert.Equal(v > 13 && v < 16, grid.Rows[r].DefaultCellStyle.BackColor == Color.Khaki);
                }
                m.Close();
            });
        }

        [Fact]
        public void A_scheduled_stop_saves_every_meters_session_and_lists_it()
        {
            Ui.Run(() =>
            {
                // Stop 0.1 minutes after the start.
                Multiple_DMM m = Open(settings: () =>
                {
                    // Both the switch and the flag are set, and the stop time is 0.1 minutes,
                    // about six seconds after the start.
                    Settings.Default.Schedule_Stop = true;
                    Settings.Default.Shedule_stop_flag = true;
                    Settings.Default.Shedule_stop_time = "0.1";
                    Settings.Default.Shedule_stop_date = "0";
                });
                ListView[] lists = Ui.Get<ListView[]>(m, "File_details");
                // Each list gets its one item when that meter's session is saved.
                Ui.WaitUntil(() => lists.All(l => l.Items.Count == 1), 20000);
                for (int k = 0; k < lists.Length; k++)
                    Saved(m, k);
                // The scheduled stop clears its own switch after it runs.
                Assert.False(Settings.Default.Schedule_Stop);
                // After the stop, no further rows are logged during another second.
                int[] counts = Log(m).Select(t => t.Rows.Count).ToArray();
                Ui.Pump(1000);
                Assert.Equal(counts, Log(m).Select(t => t.Rows.Count));
                m.Close();
            });
        }

        [Fact]
        public void DisConnect_stops_one_meter_and_saves_its_session_which_reopens_and_Connect_starts_it_again()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                int k = Meter(m, "V DC");
                // The form's serial port for meter k, used to see whether that meter is still
                // sending.
                SerialPort port = Ui.Get<SerialPort[]>(m, "myPort2")[k];
                Of<TextBox>(m, "Report_Name", k).Text = "Bench A";
                Of<RichTextBox>(m, "Test_Purpose", k).Text = "drift";
                // A reading the meter sent is still unread when DisConnect is pressed.
                Ui.WaitUntil(() => port.BytesToRead > 0);
                Of<Button>(m, "DisConnect", k).PerformClick();
                string[] item = Saved(m, k);
                ListView list = Of<ListView>(m, "File_details", k);
                // The meter has stopped sending; the other one goes on logging.
                Ui.Pump(500);
                // With two meters, 1 - k is the other one. The half-second pause lets bytes
                // already on their way arrive before the count is taken.
                int left = port.BytesToRead, other = Log(m)[1 - k].Rows.Count;
                Ui.Pump(1500);
                Assert.Equal(left, port.BytesToRead);
                Assert.True(Log(m)[1 - k].Rows.Count > other);
                // Selecting the listed session loads its file back into this meter's log, total
                // and report fields.
                list.Items[0].Selected = true;
                Assert.Equal(item[3], Of<TextBox>(m, "total_readings", k).Text);
                Assert.Equal(int.Parse(item[3]), Log(m)[k].Rows.Count);
                Assert.Equal("Bench A", Of<TextBox>(m, "Report_Name", k).Text);
                Assert.Equal("drift", Of<RichTextBox>(m, "Test_Purpose", k).Text);
                // Readings carry whole seconds; the ended session stopped at least two seconds ago.
                DateTime connected = DateTime.Now.AddSeconds(-1);
                // A DisConnect before the first logged reading saves and lists nothing.
                Of<Button>(m, "Connect", k).PerformClick();
                // Pressing DisConnect straight after Connect comes before any row is logged, so
                // the list stays at one item.
                Of<Button>(m, "DisConnect", k).PerformClick();
                Assert.Equal(1, list.Items.Count);
                Assert.True(Of<Button>(m, "Connect", k).Enabled && !Of<Button>(m, "DisConnect", k).Enabled);
                Of<Button>(m, "Connect", k).PerformClick();
                // While a session runs, Connect and the session list are disabled.
                Assert.False(Of<Button>(m, "Connect", k).Enabled || list.Enabled);
                Assert.True(Of<Button>(m, "DisConnect", k).Enabled);
                Ui.WaitUntil(() => Log(m)[k].Rows.Count >= 3, 20000);
                // The running session has no stop time or total yet.
                Assert.Equal("", Of<TextBox>(m, "stop_time", k).Text + Of<TextBox>(m, "total_readings", k).Text);
                // Numbering restarts at 1 for the new session.
                Assert.Equal(Enumerable.Range(1, Log(m)[k].Rows.Count).Select(n => (long)n), Log(m)[k].Rows.Cast<DataRow>().Select(r => (long)r[0]));
                // The new session holds no reading of the old one, in its log or its chart.
                DataRow first = Log(m)[k].Rows[0];
                // Date and time columns together give the reading's timestamp.
                Assert.True(DateTime.Parse(first[1] + " " + first[2]) >= connected, first[2] + " < " + connected);
                // Chart X values are OLE Automation dates.
                Assert.All(Of<Series>(m, "series", k).Points, p => Assert.True(DateTime.FromOADate(p.XValue) >= connected));
                m.Close();
            });
        }

        [Fact]
        public void DisConnecting_one_meter_clears_its_own_NoGo_limits_and_not_another_meters()
        {
            Ui.Run(() =>
            {
                // Both meters: 12.000 V up by 0.500 V a reading, wrapping within 10..20 V.
                Multiple_DMM m = Open(new[] { "30 10 12000 500 10000 20000", "30 10 12000 500 10000 20000" });
                Settings.Default.NoGo_1st_ = List("13", "13");
                Settings.Default.NoGo_2nd_ = List("16", "16");
                Settings.Default.NoGo_Condi_ = List("Both", "Both");
                Settings.Default.NoGo_Func_Code_[0] = Settings.Default.NoGo_Func_Code_[1] = "3";
                // Waiting for both NoGo panels ensures both meters applied the limits before meter
                // 1 disconnects.
                Ui.WaitUntil(() => Ui.Get<Panel[]>(m, "nogo_panel").All(p => p.Visible));
                Of<Button>(m, "DisConnect", 1).PerformClick();
                int before = Log(m)[0].Rows.Count;
                Ui.WaitUntil(() => Log(m)[0].Rows.Count >= before + 4);
                // Only meter 1's lower limit is blanked; meter 0's entry keeps "13".
                Assert.Equal(new[] { "13", "" }, Settings.Default.NoGo_1st_.Cast<string>());
                Assert.True(Of<Panel>(m, "nogo_panel", 0).Visible);
                // Meter 0 goes on tagging its newest rows with its condition.
                Assert.Equal("Both", Log(m)[0].Rows[Log(m)[0].Rows.Count - 1][10]);
                m.Close();
            });
        }

        [Fact]
        public void Nothing_is_logged_before_a_scheduled_start()
        {
            Ui.Run(() =>
            {
                // 11.000 A on the 10 A range: an overload before the first logged reading.
                Multiple_DMM m = Open(new[] { "100 10 11000", "100 10 11000" }, rows: 0, settings: () =>
                {
                    // The start is today, eight seconds from now, written in the short date and
                    // long time formats.
                    Settings.Default.Schedule_start = true;
                    Settings.Default.Shedule_start_date = DateTime.Now.ToShortDateString();
                    Settings.Default.Shedule_start_time = DateTime.Now.AddSeconds(8).ToLongTimeString();
                });
                // Readings reach the display before logging starts, so OL appears while the logs
                // are still empty.
                Ui.WaitUntil(() => Ui.Get<Label[]>(m, "main_digit_lbl").All(l => l.Text == "OL"));
                Ui.Pump(1500);
                // A further 1.5 s is still before the start time, so nothing may be logged yet.
                Assert.All(Log(m), t => Assert.Equal(0, t.Rows.Count));
                // No session is running, so the session list stays usable.
                Assert.True(Of<ListView>(m, "File_details", 0).Enabled);
                Ui.WaitUntil(() => Log(m).All(t => t.Rows.Count > 0), 20000);
                m.Close();
            });
        }

        [Fact]
        public void A_scheduled_start_on_an_earlier_day_at_a_later_time_of_day_has_been_reached()
        {
            Ui.Run(() =>
            {
                // Yesterday's date with a time one hour ahead is still in the past (now 10:00
                // gives 11:00 yesterday, 23 hours ago). The test passes only if Open's wait for
                // four rows per meter ends, meaning logging started.
                Multiple_DMM m = Open(settings: () =>
                {
                    Settings.Default.Schedule_start = true;
                    Settings.Default.Shedule_start_date = DateTime.Now.AddDays(-1).ToShortDateString();
                    Settings.Default.Shedule_start_time = DateTime.Now.AddHours(1).ToLongTimeString();
                });
                m.Close();
            });
        }

        [Fact]
        public void A_saved_session_is_listed_again_and_opens_with_its_report_fields()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                int k = Meter(m, "V DC");
                Of<TextBox>(m, "Report_Name", k).Text = "Bench A";
                Of<RichTextBox>(m, "Test_Purpose", k).Text = "drift";
                // New NoGo limits close the running session into a file.
                Settings.Default.NoGo_Set_Flag[k] = "True";
                Ui.WaitUntil(() => Of<ListView>(m, "File_details", k).Items.Count == 1);
                string saved = Of<ListView>(m, "File_details", k).Items[0].SubItems[3].Text;
                // Closing the session clears the report fields for the next one.
                Assert.Equal("", Of<TextBox>(m, "Report_Name", k).Text);
                m.Close();

                // keepSessions leaves the saved file in place. k from the first window is used to
                // index the second.
                m = Open(keepSessions: true);
                ListView list = Of<ListView>(m, "File_details", k);
                Assert.Equal(1, list.Items.Count);
                list.Items[0].Selected = true;
                Assert.Equal(saved, Of<TextBox>(m, "total_readings", k).Text);
                // The reloaded log starts at sequence number 1.
                Assert.Equal(1L, Log(m)[k].Rows[0][0]);
                Assert.Equal("Bench A", Of<TextBox>(m, "Report_Name", k).Text);
                Assert.Equal("drift", Of<RichTextBox>(m, "Test_Purpose", k).Text);
                // The chart is rebuilt with one point per saved reading.
                Assert.Equal(int.Parse(saved), Of<Chart>(m, "chart", k).Series[0].Points.Count);
                m.Close();
            });
        }

        [Fact]
        public void A_saved_session_that_cannot_be_read_is_reported_when_picked()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                int k = Meter(m, "V DC");
                Of<Button>(m, "DisConnect", k).PerformClick();
                // A start tag with no end replaces the meter's only saved file, so reading it as
                // XML fails.
                File.WriteAllText(Directory.GetFiles(Path.Combine(Sessions, "Meter" + k)).Single(), "<DocumentElement>");
                // Counting first means only messages shown after this point are checked.
                int seen = Ui.Seen.Count;
                Ui.AnswerMessage(DialogResult.OK);
                Of<ListView>(m, "File_details", k).Items[0].Selected = true;
                Ui.Pump(300);
                // Exactly one new message appears, and it reports the failed open.
                Assert.StartsWith("Selected File could not be opened", Ui.Seen.Skip(seen).Single());
                m.Close();
            });
        }

        [Fact]
        public void A_60_MOhm_session_opens_in_KOhm_as_it_was_logged()
        {
            Ui.Run(() =>
            {
                // 45.00 MOhm on the 60 MOhm range.
                Multiple_DMM m = Open(new[] { "50 60 4500", "50 60 4500" });
                // Column 5 keeps the range, while statistics are shown in KOhm: 45.00 MOhm × 1000
                // = 45000 KOhm.
                Assert.Equal("60 MOhm", Log(m)[0].Rows[0][5]);
                Assert.Equal("45000 KOhm", Of<TextBox>(m, "Max_Value1", 0).Text);
                Settings.Default.NoGo_Set_Flag[0] = "True";
                Ui.WaitUntil(() => Of<ListView>(m, "File_details", 0).Items.Count == 1);
                Of<ListView>(m, "File_details", 0).Items[0].Selected = true;
                // The saved values are in KOhm, so the reopened chart shows 45000 rather than 45.
                Assert.Equal(45000, Of<Chart>(m, "chart", 0).Series[0].Points[0].YValues[0]);
                Assert.Equal("45000 KOhm", Of<TextBox>(m, "Max_Value1", 0).Text);
                m.Close();
            });
        }

        [Fact]
        public void A_reading_over_the_10_A_range_is_logged_as_OL()
        {
            Ui.Run(() =>
            {
                // 11.000 A on the 10 A range.
                Multiple_DMM m = Open(new[] { "100 10 11000", "100 10 11000" });
                DataRow row = Log(m)[0].Rows[0];
                // The reading column shows OL, while the value column keeps a number.
                Assert.Equal("OL", row[4]);
                Assert.Equal("10.505", row[6]);
                Assert.Equal("OL", Of<Label>(m, "main_digit_lbl", 0).Text);
                // The overload also reaches the statistics, as OL with the unit.
                Assert.Equal("OL A", Of<TextBox>(m, "Max_Value1", 0).Text);
                m.Close();
            });
        }

        /// <summary>
        /// Saves meter k's report through a PDF menu item after the given column menu items were
        /// clicked, and checks that a PDF was written and nothing failed.
        /// </summary>
        private static void Pdf(string item, params string[] columns)
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                int k = Meter(m, "V DC");
                // Each click toggles a column menu item. "All" starts checked, so clicking it once
                // hides every column and clicking it twice shows them all.
                foreach (string column in columns)
                    Of<ToolStripMenuItem>(m, column, k).PerformClick();
                SavePdf(m, k, item);
                m.Close();
            });
        }

        /// <summary>Saves meter k's report through a PDF menu item and returns the text drawn on its pages.</summary>
        private static string SavePdf(Multiple_DMM m, int k, string item)
        {
            // A GUID in "N" format (32 hex digits) keeps parallel or leftover files from clashing.
            string pdf = Path.Combine(Path.GetTempPath(), "multi_" + Guid.NewGuid().ToString("N") + ".pdf");
            try
            {
                Ui.Seen.Clear();
                Ui.AnswerFile(pdf);
                Of<ToolStripMenuItem>(m, item, k).PerformClick();
                // An empty list means no failure message was shown during the export.
                Assert.Empty(Ui.Seen);
                // Every PDF file starts with the "%PDF" signature.
                Assert.Equal("%PDF", new string(File.ReadAllText(pdf).Take(4).ToArray()));
                // The image file used while building the report must be gone afterwards.
                Assert.False(File.Exists(Path.Combine(AppData, "DMM", "testImage.jpg")));
                PdfReader reader = new PdfReader(pdf);
                // Pages are numbered from 1. Content streams are decoded one byte per character,
                // so string operands such as "(Date)" can be searched as text.
                string text = string.Concat(Enumerable.Range(1, reader.NumberOfPages).Select(p => System.Text.Encoding.GetEncoding("ISO-8859-1").GetString(reader.GetPageContent(p))));
                reader.Close();
                return text;
            }
            finally
            {
                // The temporary PDF is removed even when an assertion fails.
                File.Delete(pdf);
            }
        }

        [Fact]
        public void The_table_and_chart_are_saved_as_a_PDF_without_a_hidden_column() => Pdf("pDFToolStripMenuItem", "dateToolStripMenuItem1");

        /// <summary>
        /// "All" starts checked, so the first click hides every column and the second shows them
        /// all again.
        /// </summary>
        [Fact]
        public void The_report_with_logo_and_NoGo_line_is_saved_as_a_PDF_with_all_columns_shown() => Pdf("pDFToolStripMenuItem1", "allToolStripMenuItem1", "allToolStripMenuItem1");

        [Fact]
        public void A_PDF_with_no_data_column_shown_has_no_table_and_with_one_shown_a_table_of_it()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                int k = Meter(m, "V DC");
                Of<ToolStripMenuItem>(m, "allToolStripMenuItem1", k).PerformClick();
                foreach (string item in new[] { "pDFToolStripMenuItem", "pDFToolStripMenuItem1" })
                    Assert.DoesNotContain("Tabular", SavePdf(m, k, item));
                Of<ToolStripMenuItem>(m, "dateToolStripMenuItem1", k).PerformClick();
                foreach (string item in new[] { "pDFToolStripMenuItem", "pDFToolStripMenuItem1" })
                {
                    string text = SavePdf(m, k, item);
                    // Column headers appear as PDF string operands in parentheses. Only the one
                    // column left shown must be there.
                    Assert.Contains("(Date)", text);
                    Assert.DoesNotContain("(Time)", text);
                }
                m.Close();
            });
        }

        [Fact]
        public void Save_to_Excel_writes_the_meters_report_and_the_shown_columns_of_its_table()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                for (int k = 0; k < 2; k++)
                {
                    Of<TextBox>(m, "Report_Name", k).Text = "Bench " + k;
                    Of<RichTextBox>(m, "Test_Purpose", k).Text = "drift " + k;
                }
                // Only meter 1 hides its Date column, so the two meters' files differ in width.
                Of<ToolStripMenuItem>(m, "dateToolStripMenuItem1", 1).PerformClick();
                foreach (string item in new[] { "excelToolStripMenuItem", "excelToolStripMenuItem1" })
                    for (int k = 0; k < 2; k++)
                    {
                        string xls = Path.Combine(Path.GetTempPath(), "multi_" + Guid.NewGuid().ToString("N") + ".xls");
                        Ui.AnswerFile(xls);
                        Of<ToolStripMenuItem>(m, item, k).PerformClick();
                        // The file is read, then deleted at once, so a failing assertion leaves
                        // nothing behind.
                        string[] lines = File.ReadAllLines(xls);
                        File.Delete(xls);
                        DataGridView grid = Of<DataGridView>(m, "Table_Data", k);
                        // Column 6 and the NoGo columns are left out, and meter 1's hidden Date.
                        int[] shown = new[] { 0, 1, 2, 3, 4, 5, 7, 8, 9 }.Where(c => grid.Columns[c].Visible).ToArray();
                        // By default all nine exportable columns are visible; meter 1 loses its
                        // hidden Date.
                        Assert.Equal(k == 0 ? 9 : 8, shown.Length);
                        Assert.StartsWith("\tReport Name:\tBench " + k + "\t", lines[0]);
                        Assert.Equal("\tStart Time\t'" + Of<TextBox>(m, "start_time", k).Text, lines[2]);
                        Assert.Equal("\tTest Purpose\tdrift " + k, lines[6]);
                        Assert.Equal(string.Concat(shown.Select(c => grid.Columns[c].HeaderText + "\t")), lines[7]);
                        Assert.Equal(grid.Rows.Count, lines.Length - 8);
                        for (int r = 0; r < grid.Rows.Count; r++)
                            Assert.Equal(string.Concat(shown.Select(c => (Convert.ToString(grid.Rows[r].Cells[c].Value) == "" ? " " : grid.Rows[r].Cells[c].Value) + "\t")), lines[8 + r]);
                    }
                m.Close();
            });
        }

        [Fact]
        public void Print_sends_the_report_to_the_printer()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                // The user's home directory is the sixth colon-separated field of their
                // /etc/passwd entry.
                string home = File.ReadAllLines("/etc/passwd").Select(l => l.Split(':')).First(p => p[0] == Environment.UserName)[5];
                // These are directories a PDF print queue may write into, depending on how it is
                // set up.
                string[] outputs = { Path.Combine(home, "PDF"), "/var/spool/cups-pdf/" + Environment.UserName, "/var/spool/cups-pdf/ANONYMOUS" };
                Func<string[]> printed = () => outputs.Where(Directory.Exists).SelectMany(d => Directory.GetFiles(d, "*.pdf")).ToArray();
                // Files already present are noted first, so only a newly printed PDF counts.
                string[] before = printed();
                Ui.Seen.Clear();
                // The print dialog is accepted unchanged.
                Answer<PrintDialog>(d => { });
                Of<ToolStripMenuItem>(m, "printToolStripMenuItem2", Meter(m, "V DC")).PerformClick();
                Assert.Empty(Ui.Seen);
                // The job counts as printed once a new, non-empty PDF appears.
                Ui.WaitUntil(() => printed().Except(before).Any(f => new FileInfo(f).Length > 0), 30000);
                m.Close();
            });
        }

        [Fact]
        public void Print_without_a_logo_sends_the_report_without_one()
        {
            Ui.Run(() =>
            {
                // One start creates the logo folder; closing that window lets its files be
                // removed.
                Open(rows: 0).Close();
                // The user has emptied the logo folder.
                foreach (string logo in Directory.GetFiles(Path.Combine(AppData, "DMM", "logo")))
                    File.Delete(logo);
                // The window is reopened without Open, so the settings and folders are not reset
                // and the empty logo folder stays.
                Ui.ClickMenu(Ui.Open<MDIParent1>(), "Meters", "Multiple DMM");
                Multiple_DMM m = Ui.Open<Multiple_DMM>();
                int k = Meter(m, "V DC");
                Assert.Null(Of<PictureBox>(m, "Logo", k).Image);
                Ui.Seen.Clear();
                Answer<PrintDialog>(d => { });
                Of<ToolStripMenuItem>(m, "printToolStripMenuItem2", k).PerformClick();
                Assert.Empty(Ui.Seen);
                m.Close();
            });
        }

        [Fact]
        public void The_column_chooser_hides_and_shows_columns()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                int k = Meter(m, "Resistance");
                DataGridView grid = Of<DataGridView>(m, "Table_Data", k);
                // The per-meter column flags, where 0 marks a hidden column.
                int[] shown = Ui.Get<int[][]>(m, "iColumns")[k];
                Of<ToolStripMenuItem>(m, "dateToolStripMenuItem1", k).PerformClick();
                Assert.False(grid.Columns[1].Visible);
                Assert.Equal(0, shown[1]);
                // Hiding a column on one meter leaves the other meter's grid unchanged.
                Assert.True(Of<DataGridView>(m, "Table_Data", 1 - k).Columns[1].Visible);
                // Showing a column again leaves "All" unchecked; "All" then shows every column but
                // column 6, the NoGo columns included, and hides them all the next time.
                Of<ToolStripMenuItem>(m, "dateToolStripMenuItem1", k).PerformClick();
                Assert.True(grid.Columns[1].Visible);
                Assert.False(Of<ToolStripMenuItem>(m, "allToolStripMenuItem1", k).Checked);
                Of<ToolStripMenuItem>(m, "allToolStripMenuItem1", k).PerformClick();
                // The grid has 13 columns; "All" shows every one except the value column 6.
                Assert.Equal(Enumerable.Range(0, 13).Where(c => c != 6), grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Index));
                Of<ToolStripMenuItem>(m, "allToolStripMenuItem1", k).PerformClick();
                Assert.All(grid.Columns.Cast<DataGridViewColumn>(), c => Assert.False(c.Visible));
                m.Close();
            });
        }

        [Fact]
        public void Closing_the_window_stops_the_meters()
        {
            Ui.Run(() =>
            {
                Multiple_DMM m = Open();
                // The port names are taken before Close, while the meters are still connected.
                string[] ports = Multiple_DMM.connected_port;
                m.Close();
                foreach (string name in ports)
                {
                    using (SerialPort port = new SerialPort(name))
                    {
                        port.Open();
                        // Bytes sent before the close may still sit in the buffer, so they are
                        // dropped after a short wait and only later arrivals count.
                        Thread.Sleep(600);
                        port.DiscardInBuffer();
                        Thread.Sleep(1000);
                        // Nothing arriving for a second means the meter stopped sending once the
                        // window closed.
                        Assert.Equal(0, port.BytesToRead);
                    }
                }
            });
        }

    }
}
