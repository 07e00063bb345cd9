/*
 * Handles startup and the result-screen options of the form. On load it lists the files in a
 * DMM\TempData folder under the user's application-data folder, one list row per file, built from
 * the parts of each file name. Choosing headers in listBox2 decides which grid columns are shown,
 * and the export button writes the report fields and the shown columns of dataGridView1 as
 * tab-separated text. The other handlers change chart1 and chart2: grid lines, chart type,
 * palette, markers, value labels, zoom reset, image save, clipboard copy and a full-size view in
 * Full_graph. These handlers share fields of the form (series1, series2, c, c1, dt, dt1, dt2,
 * ymax, temp_unit) and use whatever those fields hold when the user clicks.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization.Charting;

using System.Drawing.Imaging;

using iTextSharp.text;
using iTextSharp.text.pdf;

using System.Xml.Serialization;

namespace Final_DMM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Prepares the form and fills listView1 with one row per file in the TempData folder.
        /// Every exception is swallowed, so a failure here leaves the list partly filled or empty
        /// and shows no error.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            temp_id = 0;
            // The date label takes the picker's text as it stands at load, before the picker is
            // hidden, so later changes to the picker no longer reach form_date1.
            form_date1.Text = dateTimePicker1.Text;
            dateTimePicker1.Visible = false;
            button2.Visible = false;
            button3.Visible = true;

            try
            {
                // When Port_count is zero the user is told no meter was found, and listView1 is
                // enabled so the stored runs can still be chosen.
                if (Port_count == 0)
                {
                    listView1.Enabled = true;
                    MessageBox.Show("No Meter Found!");
                }
                string strPath = System.Windows.Forms.Application.StartupPath;
                string dataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                // folderPath keeps its trailing separator, so a bare file name can be appended to
                // it directly.
                folderPath = dataPath + "\\DMM\\TempData\\";
                if (Directory.Exists(folderPath) == true)
                {
                    // file_names keeps the full paths in the order Directory.GetFiles returns
                    // them. A file whose name fails to parse is skipped below, so once any file is
                    // skipped, list rows and file_names entries no longer share the same index.
                    file_names = Directory.GetFiles(folderPath);
                    for (int i = 0; i < file_names.Length; i++)
                    {
                        try
                        {
                            string[] Sub_names;
                            // Splitting on both separators and keeping the last piece leaves only
                            // the file name, whichever slash the path uses.
                            Sub_names = file_names[i].Split(@"\/".ToCharArray());
                            string date_file = Sub_names[Sub_names.Length - 1];

                            // Only the text before the first dot is kept, so a name with more than
                            // one dot is cut at the first one.
                            Sub_names = date_file.Split(".".ToCharArray());
                            // The name must have at least four space-separated parts. Parts after
                            // the fourth are ignored.
                            Sub_names = Sub_names[0].Split(" ".ToCharArray());
                            // The row has six sub-items; entries 4 and 5 stay null, which shows as
                            // empty cells.
                            string[] list_data = new string[6];
                            list_data[0] = Sub_names[0];
                            list_data[1] = Sub_names[1];
                            list_data[3] = Sub_names[3];

                            // The third part is split on underscores and rejoined with colons. For
                            // example, "A B 10_20_30_PM C.txt" gives the row "A", "B", "10:20:30
                            // PM", "C", and "A B 10_20_30 C.txt" gives "10:20:30" in the third
                            // column. Fewer than three underscore pieces, or fewer than four space
                            // parts, throws IndexOutOfRangeException, and the inner catch drops
                            // that file without a message.
                            Sub_names = Sub_names[2].Split("_".ToCharArray());
                            if (Sub_names.Length > 3)
                                list_data[2] = Sub_names[0] + ":" + Sub_names[1] + ":" + Sub_names[2] + " " + Sub_names[3];
                            else
                                list_data[2] = Sub_names[0] + ":" + Sub_names[1] + ":" + Sub_names[2];

                            ListViewItem listItem = new ListViewItem(list_data);
                            listView1.Items.Add(listItem);
                        }
                        catch (Exception ex)
                        { }
                    }
                }
                else
                {
                    // With no folder yet, it is created and the list stays empty.
                    Directory.CreateDirectory(folderPath);
                }

            }
            catch (Exception ex)
            {
            }
        }


        /// <summary>
        /// Rebuilds grid column visibility from the listBox2 selection. Every column is hidden
        /// first, then each column whose header text matches a selected item is shown again.
        /// </summary>
        private void listBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A fresh array is made on every selection change, so flags from the previous
            // selection are dropped.
            list_Columns = new bool[dataGridView1.Columns.Count];

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                dataGridView1.Columns[i].Visible = false;
                list_Columns[i] = false;
            }
            for (int j = 0; j < listBox2.SelectedItems.Count; j++)
            {
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    // CompareTo returns zero only for equal text under the current culture. If
                    // several columns carry the same header, all of them are shown. A column
                    // matching no selected item stays hidden.
                    if (listBox2.SelectedItems[j].ToString().CompareTo(dataGridView1.Columns[i].HeaderText.ToString()) == 0)
                    {
                        dataGridView1.Columns[i].Visible = true;
                        // The flag is set at j, the item's position within the selection, not at
                        // i, the column's position in the grid.
                        list_Columns[j] = true;
                    }
                }
            }
        }

        /// <summary>
        /// Writes the report to a user-chosen file as tab-separated lines: report name and date,
        /// times and statistics, an optional NoGo line, the test purpose, a header row, then one
        /// row per grid row. Only visible columns are written, except the column at index
        /// iColumns.Length and four fixed NoGo and reading headers.
        /// </summary>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                for (int i = 0; i < listBox2.SelectedItems.Count; i++)
                {
                    for (int j = 0; j < listBox2.Items.Count; j++)
                    {
                        if (listBox2.SelectedItems[i].ToString().CompareTo(listBox2.Items[j]) == 0)
                        {
                        }
                    }
                }

                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                // The file is plain text with tabs between cells and an .xls name, not a binary
                // workbook. A spreadsheet program opening it splits each line into cells at the
                // tabs.
                dlg.Filter = "Excel (*.xls)|*.xls";
                dlg.FilterIndex = 2;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // Passing false makes the writer overwrite any existing file of that name
                    // instead of appending.
                    StreamWriter strw = new StreamWriter(dlg.FileName, false);
                    string head = "";
                    int temp = 0;

                    // Each header string ends in "\n" and WriteLine adds another line break, so a
                    // blank line follows each of these blocks.
                    head = "\tReport Name:\t" + textBox7.Text + "\t\tDate:-\t" + form_date1.Text + "\n";
                    strw.WriteLine(head);

                    // The apostrophe before the start and stop times makes a spreadsheet keep them
                    // as text instead of converting them to its own time values.
                    head = "\tStart Time\t'" + start_time.Text + "\n\tStop Time\t'" + stop_time.Text + "\n\tTotal Readings\t" + total_readings.Text + "\n\tMin\t" + Min_value1.Text + "\tMax\t" + Max_Value1.Text + "\tAvg\t" + Avg_value1.Text + "\n";
                    strw.WriteLine(head);

                    head = "\tNoGo Condition:-\t" + NoGo_Condition.Text + "\t1st Value:-\t" + First_Value_Nogo.Text + "\t2nd Value:-\t" + Sec_Value_Nogo.Text + "\n";
                    // The NoGo line is built every time but written only when a NoGo condition is
                    // set.
                    if (NoGo_Condition.Text.CompareTo("") != 0)
                        strw.WriteLine(head);

                    head = "";
                    string test_purpose = "";

                    // Line breaks in the purpose text become spaces so the whole purpose stays on
                    // one row of the sheet.
                    test_purpose = richTextBox1.Text.Replace('\n', ' ');
                    head = "\tTest Purpose\t" + test_purpose;
                    strw.WriteLine(head);

                    head = "";
                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        // The column whose index equals iColumns.Length is never exported, in the
                        // header row or in the data rows, even when it is visible.
                        if (j != iColumns.Length)
                        {
                            if (dataGridView1.Columns[j].Visible)
                            {
                                // These four headers are left out of the export even when their
                                // columns are visible. Each written header is followed by a tab,
                                // so the row ends with a trailing tab.
                                if (dataGridView1.Columns[j].HeaderText == "Primary Readings1" || dataGridView1.Columns[j].HeaderText == "NoGo Condition" || dataGridView1.Columns[j].HeaderText == "NoGo 1st Value" || dataGridView1.Columns[j].HeaderText == "NoGo 2nd Value") { }
                                else
                                {
                                    head = head + dataGridView1.Columns[j].HeaderText + "\t";
                                    temp++;
                                }
                            }
                        }
                    }

                    strw.WriteLine(head);
                    dataGridView1.Update();
                    // Rows are written in grid order, one line each, and each cell is followed by
                    // a tab. A cell whose Value is null makes ToString throw, which ends the
                    // export through the catch below.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        head = "";
                        temp = 0;
                        for (int j = 0; j < dataGridView1.Rows[i].Cells.Count; j++)
                        {
                            if (j != iColumns.Length)
                            {
                                // Only the shown columns are written, as in the PDF and the
                                // printout, for the header row and the data rows alike.
                                if (dataGridView1.Columns[j].Visible)
                                {
                                    if (dataGridView1.Columns[j].HeaderText == "Primary Readings1" || dataGridView1.Columns[j].HeaderText == "NoGo Condition" || dataGridView1.Columns[j].HeaderText == "NoGo 1st Value" || dataGridView1.Columns[j].HeaderText == "NoGo 2nd Value") { }
                                    else
                                    {
                                        // Columns 4 and 8 are recognised by their position, not
                                        // their header text. Moving them in the grid changes which
                                        // cells get this special handling.
                                        if (j == 4)
                                        {
                                            // "-OL" is written as "'-OL" so a spreadsheet does not
                                            // read the leading minus as the start of a formula. A
                                            // blank or whitespace-only cell becomes a single
                                            // space, which keeps the tabs and therefore the
                                            // columns aligned.
                                            if (dataGridView1.Rows[i].Cells[4].Value.ToString() == "-OL")
                                                head += "'-OL\t";
                                            else if (dataGridView1.Rows[i].Cells[4].Value.ToString().Trim() == string.Empty)
                                                head += " " + "\t";
                                            else
                                                head = head + dataGridView1.Rows[i].Cells[4].Value.ToString() + "\t";
                                        }
                                        else if (j == 8)
                                        {
                                            // The four listed ratios get a leading apostrophe, so
                                            // "1:10" is written as "'1:10" and a spreadsheet does
                                            // not turn it into a time. Any other ratio text, such
                                            // as "2:1", is written unchanged.
                                            if (dataGridView1.Rows[i].Cells[8].Value.ToString() == "1:1" || dataGridView1.Rows[i].Cells[8].Value.ToString() == "1:10" || dataGridView1.Rows[i].Cells[8].Value.ToString() == "1:100" || dataGridView1.Rows[i].Cells[8].Value.ToString() == "1:1000")
                                                head = head + "'" + dataGridView1.Rows[i].Cells[8].Value.ToString() + "\t";
                                            else if (dataGridView1.Rows[i].Cells[8].Value.ToString() == "-OL")
                                                head += "'-OL\t";
                                            else if (dataGridView1.Rows[i].Cells[8].Value.ToString().Trim() == string.Empty)
                                                head += " " + "\t";
                                            else
                                                head = head + dataGridView1.Rows[i].Cells[8].Value.ToString() + "\t";
                                        }
                                        else
                                        {
                                            // In every other column an empty cell is written as
                                            // one space, and any other value is written as its
                                            // ToString text.
                                            if (dataGridView1.Rows[i].Cells[j].Value.ToString().Trim() == string.Empty)
                                                head += " " + "\t";
                                            else
                                                head = head + dataGridView1.Rows[i].Cells[j].Value.ToString() + "\t";
                                        }
                                        temp++;
                                    }
                                }
                            }
                        }
                        strw.WriteLine(head);
                    }
                    // The writer is closed only on this path, after the last row has been written.
                    strw.Close();

                }
                else
                {
                }

            }
            catch (Exception ex)
            {

                // The same message is shown for any exception in the export, whether the file is
                // locked, the path is invalid or a cell value is null.
                System.Windows.Forms.MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
            }
        }


        /// <summary>
        /// Acts on the item's Checked state as it stands when the handler runs. Only the checked
        /// state turns both chart1 grids off; unchecking None changes nothing.
        /// </summary>
        private void NoneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (NoneToolStripMenuItem.Checked == true)
            {
                // The AxisY major grid draws the horizontal lines and the AxisX major grid draws
                // the vertical ones.
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;

                bothToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;


            }

        }
        /// <summary>
        /// When checked, only horizontal grid lines are shown and the other three items are
        /// cleared. When unchecked, the vertical grid is turned off and every item is cleared, but
        /// the horizontal grid is left as it was.
        /// </summary>
        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (horizontalToolStripMenuItem.Checked == true)
            {
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                NoneToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
                bothToolStripMenuItem.Checked = false;
            }
            else
            {
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                bothToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
                NoneToolStripMenuItem.Checked = false;

            }
        }
        /// <summary>
        /// The mirror of the horizontal handler. When unchecked, the horizontal grid is turned off
        /// and the vertical grid keeps its state.
        /// </summary>
        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (verticalToolStripMenuItem.Checked == true)
            {
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                NoneToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                bothToolStripMenuItem.Checked = false;
            }
            else
            {
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                bothToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                NoneToolStripMenuItem.Checked = false;
            }

        }
        /// <summary>
        /// When checked, both chart1 grids are on and the other items are cleared. Unchecking Both
        /// leaves the grids unchanged.
        /// </summary>
        private void bothToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (bothToolStripMenuItem.Checked == true)
            {
                chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                NoneToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
            }
        }
        /// <summary>
        /// Opens Full_graph modally with dt2 as its data and chart2's custom palette. The title
        /// comes from column 3 of the dt row at index dt1.Rows.Count - 1. With no rows in dt1 that
        /// index is -1, and the lookup throws, because this handler has no try block.
        /// </summary>
        private void MaximizeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Color[] palette = chart2.PaletteCustomColors;

            // The min, max and average texts are passed only when chart2_min_max is checked;
            // otherwise empty strings are passed in their place.
            if (chart2_min_max.Checked)
            {
                Final_DMM.Full_graph frm = new Final_DMM.Full_graph(dt2, (dt.Rows[dt1.Rows.Count - 1][3]).ToString(), palette, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, ymax);
                frm.ShowDialog();
            }
            else
            {
                Final_DMM.Full_graph frm = new Final_DMM.Full_graph(dt2, (dt.Rows[dt1.Rows.Count - 1][3]).ToString(), palette, "", "", "", ymax);
                frm.ShowDialog();
            }

        }

        /// <summary>
        /// Saves chart1 as an image in the format chosen by the extension of the file name.
        /// </summary>
        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog objSave1 = new System.Windows.Forms.SaveFileDialog();
            objSave1.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            // FilterIndex counts from 1, so 2 preselects the JPEG entry of the filter list.
            objSave1.FilterIndex = 2;
            objSave1.RestoreDirectory = true;
            try
            {
                if (objSave1.ShowDialog() == DialogResult.OK)
                {
                    // The format comes from the typed name, not from the chosen filter, and
                    // defaults to Bmp. EndsWith is case-sensitive here, so "chart.PNG" is written
                    // as a bitmap under a .PNG name.
                    System.Windows.Forms.DataVisualization.Charting.ChartImageFormat imformat1 = ChartImageFormat.Bmp;
                    if (objSave1.FileName.EndsWith("bmp"))
                    {
                        imformat1 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp;

                    }
                    else if (objSave1.FileName.EndsWith("jpg"))
                    {
                        imformat1 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;

                    }

                    else if (objSave1.FileName.EndsWith("emf"))
                    {
                        imformat1 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Emf;
                    }
                    else if (objSave1.FileName.EndsWith("gif"))
                    {
                        imformat1 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Gif;
                    }
                    else if (objSave1.FileName.EndsWith("png"))
                    {
                        imformat1 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png;
                    }
                    else if (objSave1.FileName.EndsWith("tif"))
                    {
                        imformat1 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Tiff;
                    }

                    // Any failure of the dialog or the save shows the file-open message, whatever
                    // the actual cause.
                    chart1.SaveImage(objSave1.FileName, imformat1);

                }
            }
            catch
            {
                MessageBox.Show("Selected File is already Open! Please Close File and Try again!");

            }
        }




        /// <summary>
        /// Same rule as the chart1 None item, applied to chart2: acting only when checked, it turns
        /// both grids off and clears the other items.
        /// </summary>
        private void none1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (none1ToolStripMenuItem1.Checked == true)
            {
                chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                both1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
                none1ToolStripMenuItem1.Checked = true;

            }
        }

        /// <summary>
        /// Same behaviour as the chart1 horizontal item, applied to chart2. Unchecking it leaves
        /// chart2's horizontal grid as it was.
        /// </summary>
        private void horizontal1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {

            if (horizontal1ToolStripMenuItem1.Checked == true)
            {
                chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                none1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
                both1ToolStripMenuItem1.Checked = false;
            }
            else
            {
                chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                both1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
                none1ToolStripMenuItem1.Checked = false;

            }
        }
        /// <summary>
        /// Same behaviour as the chart1 vertical item, applied to chart2. Unchecking it leaves
        /// chart2's vertical grid as it was.
        /// </summary>
        private void vertical1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (vertical1ToolStripMenuItem1.Checked == true)
            {
                chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                none1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                both1ToolStripMenuItem1.Checked = false;
            }
            else
            {
                chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                both1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                none1ToolStripMenuItem1.Checked = false;
            }

        }
        /// <summary>
        /// When checked, both chart2 grids are shown; unchecking does nothing.
        /// </summary>
        private void both1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (both1ToolStripMenuItem1.Checked == true)
            {
                chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                none1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// Opens Full_graph modally for dt1, titled with column 3 of dt's last row plus the unit in
        /// brackets. For example, a column value of "Title" with temp_unit "unit" gives "Title [
        /// unit ] ".
        /// </summary>
        private void maximize1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Color[] palette = chart2.PaletteCustomColors;
            if (chart2_min_max.Checked)
            {
                // Exceptions are swallowed, so with an empty dt, where the row index would be -1,
                // the menu item simply does nothing.
                try
                {
                    Final_DMM.Full_graph frm1 = new Final_DMM.Full_graph(dt1, (dt.Rows[dt.Rows.Count - 1][3]).ToString() + " [ " + temp_unit + " ] ", palette, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, ymax);
                    frm1.ShowDialog();
                }
                catch (Exception ex)
                { }
            }
            else
            {
                try
                {
                    Final_DMM.Full_graph frm1 = new Final_DMM.Full_graph(dt1, (dt.Rows[dt.Rows.Count - 1][3]).ToString() + " [ " + temp_unit + " ] ", palette, "", "", "", ymax);
                    frm1.ShowDialog();
                }
                catch (Exception ex)
                { }
            }

        }

        /// <summary>
        /// Saves chart2 with the same extension rules as the chart1 save: the default is Bmp,
        /// extensions are matched case-sensitively, and any failure shows the file-open message.
        /// </summary>
        private void save1ToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.Windows.Forms.SaveFileDialog objSave2 = new System.Windows.Forms.SaveFileDialog();
            objSave2.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            objSave2.FilterIndex = 2;
            objSave2.RestoreDirectory = true;
            try
            {
                if (objSave2.ShowDialog() == DialogResult.OK)
                {
                    System.Windows.Forms.DataVisualization.Charting.ChartImageFormat imformat2 = ChartImageFormat.Bmp;
                    if (objSave2.FileName.EndsWith("bmp"))
                    {
                        imformat2 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Bmp;

                    }
                    else if (objSave2.FileName.EndsWith("jpg"))
                    {
                        imformat2 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;
                    }

                    else if (objSave2.FileName.EndsWith("emf"))
                    {
                        imformat2 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Emf;
                    }
                    else if (objSave2.FileName.EndsWith("gif"))
                    {
                        imformat2 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Gif;
                    }
                    else if (objSave2.FileName.EndsWith("png"))
                    {
                        imformat2 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Png;
                    }
                    else if (objSave2.FileName.EndsWith("tif"))
                    {
                        imformat2 = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Tiff;
                    }

                    chart2.SaveImage(objSave2.FileName, imformat2);

                }
            }
            catch
            {
                MessageBox.Show("Selected File is already Open! Please Close File and Try again!");

            }
        }


        /// <summary>
        /// The combo item order must match these cases: 0 Point, 1 Line, 2 Column, 3 Area, 4
        /// FastLine, 5 FastPoint, 6 Spline, 7 StepLine. Any other index, including -1 when nothing
        /// is selected, leaves series1 unchanged. The chosen type is also stored in c.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 1:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 2:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 3:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 4:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 5:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 6:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
                case 7:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
            }
        }

        /// <summary>
        /// Uses the same index-to-type order as comboBox1, applied to series2. Cases 0 to 3 store
        /// the type in c1, while cases 4 to 7 store it in c, the field
        /// comboBox1_SelectedIndexChanged also sets.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (comboBox2.SelectedIndex)
            {
                case 0:
                    c1 = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;
                case 1:
                    c1 = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;
                case 2:
                    c1 = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;
                case 3:
                    c1 = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Area;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;
                case 4:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
                    series2.ChartType = c;
                    chart2.Update();
                    break;
                case 5:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastPoint;
                    series2.ChartType = c;
                    chart2.Update();
                    break;
                case 6:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Spline;
                    series2.ChartType = c;
                    chart2.Update();
                    break;
                case 7:
                    c = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.StepLine;
                    series2.ChartType = c;
                    chart2.Update();
                    break;
            }
        }

        /// <summary>
        /// Marker size 10 when checked and 0 when cleared. A size of 0 draws no markers on series1.
        /// </summary>
        private void Marker_CheckedChanged_1(object sender, EventArgs e)
        {
            if (Marker.Checked)
            {
                series1.MarkerSize = 10;
                chart1.Update();
            }
            else
            {
                series1.MarkerSize = 0;
                chart1.Update();
            }
        }

        /// <summary>
        /// Same switch for series2 with a marker size of 5; 0 removes the markers.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox1.Checked)
            {
                series2.MarkerSize = 5;
                chart2.Update();
            }
            else
            {
                series2.MarkerSize = 0;
                chart2.Update();
            }
        }

        /// <summary>
        /// Item order in the Paellet combo must follow these cases, from None at 0 to BrightPastel
        /// at 12. Any other index leaves the palette unchanged.
        /// </summary>
        private void Paellet_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Paellet.SelectedIndex)
            {
                case 0:
                    series1.Palette = ChartColorPalette.None;
                    chart1.Update();
                    break;
                case 1:
                    series1.Palette = ChartColorPalette.Bright;
                    chart1.Update();
                    break;
                case 2:
                    series1.Palette = ChartColorPalette.Excel;
                    chart1.Update();
                    break;
                case 3:
                    series1.Palette = ChartColorPalette.Grayscale;
                    chart1.Update();
                    break;
                case 4:
                    series1.Palette = ChartColorPalette.Light;
                    chart1.Update();
                    break;
                case 5:
                    series1.Palette = ChartColorPalette.Pastel;
                    chart1.Update();
                    break;
                case 6:
                    series1.Palette = ChartColorPalette.EarthTones;
                    chart1.Update();
                    break;
                case 7:
                    series1.Palette = ChartColorPalette.SemiTransparent;
                    chart1.Update();
                    break;
                case 8:
                    series1.Palette = ChartColorPalette.Berry;
                    chart1.Update();
                    break;
                case 9:
                    series1.Palette = ChartColorPalette.Chocolate;
                    chart1.Update();
                    break;
                case 10:
                    series1.Palette = ChartColorPalette.Fire;
                    chart1.Update();
                    break;
                case 11:
                    series1.Palette = ChartColorPalette.SeaGreen;
                    chart1.Update();
                    break;
                case 12:
                    series1.Palette = ChartColorPalette.BrightPastel;
                    chart1.Update();
                    break;
            }
        }

        /// <summary>
        /// Same index-to-palette mapping as for series1, applied to series2 in chart2.
        /// </summary>
        private void Paellete1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (Paellete1.SelectedIndex)
            {
                case 0:
                    series2.Palette = ChartColorPalette.None;
                    chart2.Update();
                    break;
                case 1:
                    series2.Palette = ChartColorPalette.Bright;
                    chart2.Update();
                    break;
                case 2:
                    series2.Palette = ChartColorPalette.Excel;
                    chart2.Update();
                    break;
                case 3:
                    series2.Palette = ChartColorPalette.Grayscale;
                    chart2.Update();
                    break;
                case 4:
                    series2.Palette = ChartColorPalette.Light;
                    chart2.Update();
                    break;
                case 5:
                    series2.Palette = ChartColorPalette.Pastel;
                    chart2.Update();
                    break;
                case 6:
                    series2.Palette = ChartColorPalette.EarthTones;
                    chart2.Update();
                    break;
                case 7:
                    series2.Palette = ChartColorPalette.SemiTransparent;
                    chart2.Update();
                    break;
                case 8:
                    series2.Palette = ChartColorPalette.Berry;
                    chart2.Update();
                    break;
                case 9:
                    series2.Palette = ChartColorPalette.Chocolate;
                    chart2.Update();
                    break;
                case 10:
                    series2.Palette = ChartColorPalette.Fire;
                    chart2.Update();
                    break;
                case 11:
                    series2.Palette = ChartColorPalette.SeaGreen;
                    chart2.Update();
                    break;
                case 12:
                    series2.Palette = ChartColorPalette.BrightPastel;
                    chart2.Update();
                    break;
            }
        }

        /// <summary>
        /// Renders chart1 as a bitmap into memory and places it on the clipboard.
        /// </summary>
        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            chart1.SaveImage(ms, ImageFormat.Bmp);
            // A GDI+ bitmap made from a stream needs that stream to stay open for as long as the
            // bitmap is in use, so ms must not be disposed while bm lives.
            System.Drawing.Bitmap bm = new Bitmap(ms);
            Clipboard.SetDataObject(bm);
        }

        /// <summary>
        /// Same as the chart1 copy, for chart2.
        /// </summary>
        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            chart2.SaveImage(ms, ImageFormat.Bmp);
            System.Drawing.Bitmap bm = new Bitmap(ms);
            Clipboard.SetDataObject(bm);
        }

        /// <summary>
        /// The #VALY keyword labels each point of series1 with its Y value; an empty label string
        /// removes the labels.
        /// </summary>
        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox2.Checked)
            {
                series1.Label = "#VALY";
            }
            else
            {
                series1.Label = "";
            }
        }

        /// <summary>
        /// Same label switch for series2 in chart2.
        /// </summary>
        private void checkBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox3.Checked)
            {
                series2.Label = "#VALY";
            }
            else
            {
                series2.Label = "";
            }
        }

        /// <summary>
        /// ZoomReset(0) removes every stored zoom level, returning both axes of chart2 to the full
        /// view. Chart1's zoom is not touched.
        /// </summary>
        private void reset_Zoom_Click(object sender, EventArgs e)
        {
            chart2.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            chart2.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
        }

        protected void export_dt()
        {
            DataTable table3 = new System.Data.DataTable();

            for (int i = 0; i < listBox2.SelectedItems.Count; i++)
            {
                foreach (DataColumn column in dt.Columns)
                {
                    if (listBox2.SelectedItems[i].ToString().CompareTo(column.ColumnName.ToString()) == 0)
                    {

                    }
                }
            }


        }
    }
}
