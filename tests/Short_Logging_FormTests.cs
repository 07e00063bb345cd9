/*
 * Exercises the short logging form. Each test writes XML recordings into TempData2 under the
 * program folder, opens the form from the main window's Meters menu, and checks the list, charts,
 * summary boxes, PDF export and Delete All. Recording and Open set up the folder. Pick selects a
 * recording by its function column, and Charted reads back the first series' Y values. Run starts
 * the main window and restores the thread culture afterwards, because Open switches it to en-US
 * for the time fields in the file names.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace Final_DMM.Tests
{
    public class Short_Logging_FormTests
    {
        private static readonly string Folder = Path.Combine(Application.StartupPath, "TempData2");

        /// <summary>Writes a recording as the form reads it: "DMM" rows of DateTime and Reading, one a second.</summary>
        private static void Recording(string name, int readings, DateTime start)
        {
            DataTable t = new DataTable("DMM");
            t.Columns.Add("DateTime", typeof(DateTime));
            t.Columns.Add("Reading", typeof(double));
            for (int i = 0; i < readings; i++)
                t.Rows.Add(start.AddSeconds(i), i + 0.5);
            t.WriteXml(Path.Combine(Folder, name));
        }

        /// <summary>
        /// Opens the form from the main window with the given recordings in the program folder's
        /// TempData2. The names carry the 12-hour clock the form rebuilds them with, so the form
        /// runs in that culture (en-US).
        /// </summary>
        private static Short_Logging_Form Open(MDIParent1 main, bool twoRecordings = true)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            // The folder is deleted first so that recordings left by another test never show up.
            // With twoRecordings false it stays absent, which the last test relies on.
            if (Directory.Exists(Folder))
                Directory.Delete(Folder, true);
            if (twoRecordings)
            {
                Directory.CreateDirectory(Folder);
                Recording("File V_DC 10_15_30_AM 24 A B.xml", 25, new DateTime(2026, 12, 13, 10, 15, 30));
                Recording("File Ohm 12_40_00_PM 7 E F.xml", 5, new DateTime(2026, 12, 13, 12, 40, 0));
            }
            Ui.ClickMenu(main, "Meters", "Short Logging");
            Short_Logging_Form form = Ui.Open<Short_Logging_Form>();
            Assert.Same(main, form.MdiParent);
            return form;
        }

        private static void Pick(Short_Logging_Form form, string function)
        {
            ListView list = Ui.Get<ListView>(form, "listView1");
            list.SelectedItems.Clear();
            // Column 4 holds the function, so V_DC or Ohm identifies a recording. The selection is
            // cleared first so only one item is selected when the form reacts.
            list.Items.Cast<ListViewItem>().First(i => i.SubItems[4].Text == function).Selected = true;
            Ui.Pump(100);
        }

        private static double[] Charted(Short_Logging_Form form, string chart)
        {
            return Ui.Get<Chart>(form, chart).Series[0].Points.Select(p => p.YValues[0]).ToArray();
        }

        /// <summary>The text of the PDF's compressed streams (zlib: two header bytes, then deflate).</summary>
        private static string Pages(string pdf)
        {
            StringBuilder text = new StringBuilder();
            for (int at = pdf.IndexOf(">>stream\n"); at >= 0; at = pdf.IndexOf(">>stream\n", at + 1))
            {
                // The nine characters of ">>stream\n" are skipped, and the data ends where the
                // next endstream begins.
                byte[] data = Encoding.GetEncoding(28591).GetBytes(pdf.Substring(at + 9, pdf.IndexOf("endstream", at) - at - 9));
                try
                {
                    // The offset of 2 skips the zlib header. Any stream that fails to inflate
                    // throws and is dropped by the empty catch, so only inflatable content is
                    // collected.
                    using (var z = new System.IO.Compression.DeflateStream(new MemoryStream(data, 2, data.Length - 2), System.IO.Compression.CompressionMode.Decompress))
                    using (StreamReader r = new StreamReader(z, Encoding.GetEncoding(28591)))
                        text.Append(r.ReadToEnd());
                }
                catch (Exception) { }
            }
            return text.ToString();
        }

        private static void Run(Action<MDIParent1> body)
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Ui.Run(() =>
            {
                // The finally puts back the culture captured before Ui.Run, even when an assertion
                // throws.
                try { body(Ui.Start()); }
                finally { Thread.CurrentThread.CurrentCulture = culture; }
            });
        }

        [Fact]
        public void The_recordings_in_TempData2_are_listed_with_the_fields_of_their_names()
        {
            Run(main =>
            {
                Short_Logging_Form form = Open(main);
                ListView list = Ui.Get<ListView>(form, "listView1");
                Assert.Equal(2, list.Items.Count);
                ListViewItem v = list.Items.Cast<ListViewItem>().First(i => i.SubItems[4].Text == "V_DC");
                Assert.EndsWith("File", v.SubItems[1].Text);
                Assert.Equal(new[] { "24", "A", "B" }, new[] { v.SubItems[5].Text, v.SubItems[6].Text, v.SubItems[7].Text });
                Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 30), DateTime.Parse(v.SubItems[2].Text));
                Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 30), DateTime.Parse(v.SubItems[3].Text));
                // Subitem 0 numbers the rows from 1 in listing order.
                Assert.Equal(new[] { "1", "2" }, list.Items.Cast<ListViewItem>().Select(i => i.SubItems[0].Text).ToArray());
            });
        }

        [Fact]
        public void Picking_a_recording_charts_its_last_10_readings_and_shows_its_summary()
        {
            Run(main =>
            {
                Short_Logging_Form form = Open(main);
                Pick(form, "V_DC");
                // Readings 15 to 24 of the 25 are the last ten, which gives 15.5 up to 24.5.
                double[] last10 = Enumerable.Range(15, 10).Select(i => i + 0.5).ToArray();
                Assert.Equal(last10, Charted(form, "chart1"));
                Assert.Equal(last10, Charted(form, "chart2"));
                // dt1 keeps all 25 rows while the charts hold only ten.
                Assert.Equal(25, Ui.Get<DataTable>(form, "dt1").Rows.Count);
                // The stop time is the 25th reading, 24 seconds after the start. The average box
                // shows four decimals, hence 12.5000.
                Assert.Equal(new[] { "12/13/2026 10:15:30 AM", "12/13/2026 10:15:54 AM", "25", "0.5", "24.5", "12.5000" },
                    new[] { "start_time1", "stop_time", "total_readings", "Min_value1", "Max_Value1", "Avg_value1" }.Select(n => Ui.Get<TextBox>(form, n).Text));
            });
        }

        [Fact]
        public void A_short_recording_is_charted_whole_and_a_longer_one_picked_after_it_still_charts_its_last_10()
        {
            Run(main =>
            {
                Short_Logging_Form form = Open(main);
                Pick(form, "Ohm");
                // Ohm has only 5 readings, fewer than the ten the charts show, so all of them
                // appear.
                Assert.Equal(new[] { 0.5, 1.5, 2.5, 3.5, 4.5 }, Charted(form, "chart1"));
                Pick(form, "V_DC");
                // Picking V_DC after Ohm must go back to ten points, ending at the last reading,
                // 24.5.
                Assert.Equal(10, Charted(form, "chart2").Length);
                Assert.Equal(24.5, Charted(form, "chart2").Last());
                Assert.Equal(25, Ui.Get<DataTable>(form, "dt1").Rows.Count);
            });
        }

        [Fact]
        public void The_PDF_holds_the_list_the_summary_and_the_chart()
        {
            string pdf = Path.Combine(Path.GetTempPath(), "short_logging_test.pdf");
            // Deleted first so the wait below cannot be met by a file from an earlier run.
            File.Delete(pdf);
            Run(main =>
            {
                Short_Logging_Form form = Open(main);
                Pick(form, "V_DC");
                Ui.Get<RichTextBox>(form, "richTextBox1").Text = "Bench check";
                Ui.AnswerFile(pdf);
                Ui.ClickMenu(main, "PDF");
                Ui.WaitUntil(() => File.Exists(pdf) && new FileInfo(pdf).Length > 0);
                // The chart picture made on the way to the PDF must not be left in the program
                // folder.
                Assert.False(File.Exists(Path.Combine(Application.StartupPath, "testImage.jpg")));
            });
            // The file is read as text so its raw bytes can be searched for the PDF header and an
            // image object.
            string text = Encoding.GetEncoding(28591).GetString(File.ReadAllBytes(pdf));
            Assert.StartsWith("%PDF", text);
            Assert.Contains("/Subtype/Image", text);
            string pages = Pages(text);
            // PDF text strings sit in parentheses, so these find the note, the average and both
            // listed functions in the inflated page content.
            Assert.Contains("(Bench check)", pages);
            Assert.Contains("12.5000", pages);
            Assert.Contains("(V_DC)", pages);
            Assert.Contains("(Ohm)", pages);
            File.Delete(pdf);
        }

        [Fact]
        public void Delete_all_empties_the_list_and_TempData2_and_numbers_from_1_again()
        {
            Run(main =>
            {
                Short_Logging_Form form = Open(main);
                Ui.ClickMenu(main, "Delete All");
                Assert.Empty(Ui.Get<ListView>(form, "listView1").Items);
                Assert.Empty(Directory.GetFiles(Folder));
                // Ui.Get reads the form's counter, which Delete All sets back to 1.
                Assert.Equal(1, Ui.Get<int>(form, "file_counter"));
            });
        }

        [Fact]
        public void A_missing_TempData2_is_created_and_nothing_is_listed()
        {
            Run(main =>
            {
                Short_Logging_Form form = Open(main, false);
                // Opening the form with no folder must create it.
                Assert.True(Directory.Exists(Folder));
                Assert.Empty(Ui.Get<ListView>(form, "listView1").Items);
            });
        }
    }
}
