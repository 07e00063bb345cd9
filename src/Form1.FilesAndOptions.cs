/*
 * Event handlers for the main form that manage the measurement XML files behind listView1, switch
 * the table and chart layout, and edit the report fields. Each file is found by rebuilding its
 * name from the four columns of a list row: columns 0, 1 and 3 are used as they are, and column 2
 * has colons and spaces turned into underscores. Delete handlers remove files from folderPath and
 * clear the displayed readings when the removed file matches selected_file. Save handlers copy
 * files into a DMM\Single Meter folder under a path the user picks. Layout handlers move and show
 * controls inside panel4, and checkBox4 decides which of chart1 and chart2 is visible.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Security.Cryptography;
using System.IO.Ports;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.DataVisualization.Charting;



namespace Final_DMM
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Deletes the files of the checked rows after a Yes. With hypothetical columns "A", "B",
        /// "10:20 AM", "C", the file looked for is folderPath + "A B 10_20_AM C.xml". A No or
        /// Cancel leaves everything untouched.
        /// </summary>
        private void Delete_Selected_toolStripMenuItem1_Click(object sender, EventArgs e)
        {

            DialogResult result = MessageBox.Show(this, "Do you want to Delete Selected Files?", "DMM Software", MessageBoxButtons.YesNoCancel);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                // count is taken before the loop and is lowered by hand each time a row is
                // removed, so the loop bound follows the shrinking set of checked rows.
                ListView.CheckedIndexCollection col1 = listView1.CheckedIndices;
                int count = col1.Count;

                if (listView1.CheckedItems.Count > 0)
                {
                    for (int i = 0; i < count; i++)
                    {
                        string file_name1 = listView1.CheckedItems[i].SubItems[0].Text + " " + listView1.CheckedItems[i].SubItems[1].Text + " " + listView1.CheckedItems[i].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + listView1.CheckedItems[i].SubItems[3].Text + ".xml";
                        string file = folderPath + file_name1;
                        // If the row being deleted is the file currently shown, the chart points,
                        // both tables and every summary and report field are cleared so no data
                        // from a deleted file stays on screen.
                        if (selected_file.CompareTo(file_name1) == 0)
                        {
                            series2.Points.Clear();
                            dt1.Rows.Clear();
                            dt.Rows.Clear();
                            Min_value1.Text = "";
                            Max_Value1.Text = "";
                            Avg_value1.Text = "";
                            First_Value_Nogo.Text = "";
                            Sec_Value_Nogo.Text = "";
                            NoGo_Condition.Text = "";
                            start_time.Text = "";
                            stop_time.Text = "";
                            total_readings.Text = "";
                            textBox7.Text = "";
                            richTextBox1.Text = "";
                            Form_Date.Text = "";
                        }



                        // The row is removed only when its file existed and was deleted. A checked
                        // row with no file behind it stays in the list, and the loop moves past
                        // it.
                        if (File.Exists(file))
                        {
                            File.Delete(file);
                            // Removing the row drops it from the checked collection, so the next
                            // checked row moves into position i. Stepping i back and lowering
                            // count makes the loop read that same position again.
                            listView1.Items.RemoveAt(listView1.CheckedIndices[i]);
                            i--;
                            count--;
                        }
                    }
                }

                // The checked-index collection is read again after the loop. If it reports exactly
                // one entry, the first checked row gets the same clear-and-delete treatment.
                if (col1.Count == 1)
                {
                    string file_name1 = listView1.CheckedItems[0].SubItems[0].Text + " " + listView1.CheckedItems[0].SubItems[1].Text + " " + listView1.CheckedItems[0].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + listView1.CheckedItems[0].SubItems[3].Text + ".xml";
                    string file = folderPath + file_name1;

                    if (selected_file.CompareTo(file_name1) == 0)
                    {
                        series2.Points.Clear();
                        dt1.Rows.Clear();
                        dt.Rows.Clear();
                        Min_value1.Text = "";
                        Max_Value1.Text = "";
                        Avg_value1.Text = "";
                        First_Value_Nogo.Text = "";
                        Sec_Value_Nogo.Text = "";
                        NoGo_Condition.Text = "";
                        start_time.Text = "";
                        stop_time.Text = "";
                        total_readings.Text = "";
                        textBox7.Text = "";
                        richTextBox1.Text = "";
                        Form_Date.Text = "";
                    }

                    if (File.Exists(file))
                    {
                        File.Delete(file);
                        listView1.Items.RemoveAt(listView1.CheckedIndices[0]);
                    }
                }

            }

        }

        /// <summary>
        /// After a Yes, empties the list and deletes every file directly inside folderPath;
        /// subfolders are not touched. The displayed readings and report fields are cleared even
        /// when the folder does not exist.
        /// </summary>
        private void Delete_All_toolStripMenuItem2_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Do you want to Delete all Files?", "DMM Software", MessageBoxButtons.YesNoCancel);

            if (result == System.Windows.Forms.DialogResult.Yes)
            {

                listView1.Items.Clear();
                if (Directory.Exists(folderPath))
                {
                    // Overwrites the shared file_names array, which the save handlers also fill
                    // with their own directory listing.
                    file_names = Directory.GetFiles(folderPath);
                    for (int i = 0; i < file_names.Length; i++)
                    {
                        if (File.Exists(file_names[i]))
                        {
                            File.Delete(file_names[i]);
                        }
                    }
                }
                series2.Points.Clear();
                dt1.Rows.Clear();
                dt.Rows.Clear();
                Min_value1.Text = "";
                Max_Value1.Text = "";
                Avg_value1.Text = "";
                First_Value_Nogo.Text = "";
                Sec_Value_Nogo.Text = "";
                NoGo_Condition.Text = "";
                start_time.Text = "";
                stop_time.Text = "";
                total_readings.Text = "";
                textBox7.Text = "";
                richTextBox1.Text = "";
                Form_Date.Text = "";
            }
        }



        /// <summary>
        /// Shows or hides the data grid and moves the chart block to match. When the table is
        /// visible, the label, chart and the button row sit 40 pixels above the base values 716,
        /// 745 and 1082. When it is hidden, they move up to 316, 351 and 688, just below the panel
        /// top area.
        /// </summary>
        private void Tabel_Ch_CheckedChanged(object sender, EventArgs e)
        {
            if (Tabel_Ch.Checked)
            {
                panel4.AutoScroll = false;
                dataGridView1.Visible = true;
                label7.Visible = true;
                panel4.Update();
                label9.Location = new Point(25, 716 - 40);
                chart2.Location = new Point(29, 745 - 40);
                // chart1 is always placed exactly over chart2. The two charts share one spot, and
                // only their Visible flags decide which one is seen.
                chart1.Location = new Point(chart2.Location.X, chart2.Location.Y);
                ColorPicker.Location = new Point(328, 1082 - 40);
                chart2_min_max.Location = new Point(491, 1082 - 40);
                reset_Zoom.Location = new Point(607, 1082 - 40);

                panel4.AutoScroll = false;
                panel4.Update();
            }
            else
            {
                dataGridView1.Visible = false;
                label7.Visible = false;
                panel4.Update();
                panel4.AutoScroll = false;
                label9.Location = new Point(25, 316);
                chart2.Location = new Point(29, 351);
                chart1.Location = new Point(chart2.Location.X, chart2.Location.Y);
                ColorPicker.Location = new Point(328, 688);
                chart2_min_max.Location = new Point(491, 688);
                reset_Zoom.Location = new Point(607, 688);
                panel4.AutoScroll = true;
                panel4.AutoScroll = false;
            }
            panel4.Update();
        }



        //graph_checkbox_change
        private void Graph_ch_CheckedChanged(object sender, EventArgs e)
        {
            // Shows or hides the chart and all of its option controls. When shown, checkBox4
            // chooses the chart: checked shows chart1, unchecked shows chart2.
            if (Graph_ch.Checked)
            {
                panel4.AutoScroll = false;

                if (checkBox4.Checked)
                {
                    chart2.Visible = false;
                    chart1.Visible = true;
                }
                else
                {
                    chart2.Visible = true;
                    chart1.Visible = false;
                }

                label9.Visible = true;
                label10.Visible = true;
                comboBox2.Visible = true;
                checkBox1.Visible = true;
                label12.Visible = true;
                Paellete1.Visible = true;
                checkBox3.Visible = true;
                ColorPicker.Visible = true;
                chart2_min_max.Visible = true;
                reset_Zoom.Visible = true;
            }
            else
            {
                panel4.AutoScroll = false;
                chart2.Visible = false;
                chart1.Visible = false;
                label9.Visible = false;
                label10.Visible = false;
                comboBox2.Visible = false;
                checkBox1.Visible = false;
                label12.Visible = false;
                Paellete1.Visible = false;
                checkBox3.Visible = false;
                chart2_min_max.Visible = false;
                reset_Zoom.Visible = false;
                ColorPicker.Visible = false;
            }
            panel4.Update();
        }


        /// <summary>
        /// Puts the grey "Enter Report Name" hint back when the box is left empty or holds only
        /// whitespace.
        /// </summary>
        private void textBox7_Leave(object sender, EventArgs e)
        {
            if (textBox7.Text.Trim().Length == 0)
            {
                // save_Click writes textBox7.Text into the file as it is, so this hint text is
                // stored if the user never types a name.
                textBox7.Text = "Enter Report Name";
                textBox7.ForeColor = Color.LightGray;
            }
        }

        private void textBox7_Enter(object sender, EventArgs e)
        {
            // Entering the box always clears it, whether it holds the hint or a name typed
            // earlier, and switches back to black text.
            textBox7.Text = "";
            textBox7.ForeColor = Color.Black;

        }

        /// <summary>
        /// The result of ShowDialog is not checked, so the dialog's current Color is applied even
        /// if the user cancels. The chosen colour becomes the first palette entry of both charts,
        /// followed by Blue and Yellow, so the charts keep matching colours.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            colorDialog1.ShowDialog();
            chart2.PaletteCustomColors = new Color[] { Color.FromArgb(colorDialog1.Color.ToArgb()), Color.Blue, Color.Yellow };
            chart1.PaletteCustomColors = new Color[] { Color.FromArgb(colorDialog1.Color.ToArgb()), Color.Blue, Color.Yellow };

        }

        /// <summary>
        /// Switches between chart1 and chart2 only while the graph option is on. If Graph_ch is
        /// off, both charts stay hidden, and Graph_ch_CheckedChanged reads checkBox4 again when the
        /// graph is turned back on.
        /// </summary>
        private void checkBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (checkBox4.Checked)
            {
                if (Graph_ch.Checked)
                {
                    panel4.AutoScroll = false;
                    chart2.Visible = false;
                    chart1.Visible = true;
                }
            }
            else
            {
                if (Graph_ch.Checked)
                {
                    panel4.AutoScroll = false;
                    chart1.Visible = false;
                    chart2.Visible = true;
                }
            }

            panel4.Update();
        }

        /// <summary>
        /// Sets the chart tooltip text based on the element type under the mouse. An axis shows its
        /// Name. Any element type not listed here leaves e.Text unchanged.
        /// </summary>
        private void chart2_GetToolTipText(object sender, ToolTipEventArgs e)
        {
            switch (e.HitTestResult.ChartElementType)
            {
                case ChartElementType.Axis:
                    e.Text = e.HitTestResult.Axis.Name;
                    break;

                case ChartElementType.ScrollBarLargeDecrement:
                    e.Text = "A scrollbar large decrement button";
                    break;

                case ChartElementType.ScrollBarLargeIncrement:
                    e.Text = "A scrollbar large increment button";
                    break;

                case ChartElementType.ScrollBarSmallDecrement:
                    e.Text = "A scrollbar small decrement button";
                    break;

                case ChartElementType.ScrollBarSmallIncrement:
                    e.Text = "A scrollbar small increment button";
                    break;

                case ChartElementType.ScrollBarThumbTracker:
                    e.Text = "A scrollbar tracking thumb";
                    break;

                case ChartElementType.ScrollBarZoomReset:
                    e.Text = "The ZoomReset button of a scrollbar";
                    break;

                case ChartElementType.Gridlines:
                    e.Text = "Grid Lines";
                    break;

                case ChartElementType.LegendArea:
                    e.Text = "Legend Area";
                    break;

                case ChartElementType.LegendItem:
                    e.Text = "Legend Item";
                    break;
                case ChartElementType.PlottingArea:
                    e.Text = "Plotting Area";
                    break;

                case ChartElementType.StripLines:
                    e.Text = "Strip Lines";
                    break;

                case ChartElementType.TickMarks:
                    e.Text = "Tick Marks";
                    break;

                case ChartElementType.Title:
                    e.Text = "Title";
                    break;
            }

        }


        /// <summary>
        /// The next three menu items run the matching button handlers with null sender and args, so
        /// those handlers must not depend on either argument.
        /// </summary>
        private void excelToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            button1_Click_1(null, null);
        }

        private void pDFToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            Export_to_PDF_Click(null, null);
        }

        private void printToolStripMenuItem4_Click(object sender, EventArgs e)
        {
            Print_dataGrid_Click(null, null);
        }

        /// <summary>
        /// Gives the panel keyboard focus when it is clicked.
        /// </summary>
        private void panel4_MouseClick(object sender, MouseEventArgs e)
        {
            panel4.Focus();
        }



        /// <summary>
        /// Clears datagrid_flag only when the new scroll position is more than 20 below id but less
        /// than 10 below it. For example, with id = 100 the flag is false for positions 81 to 89
        /// and true for any other position.
        /// </summary>
        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {

            if (e.NewValue + 20 > id && e.NewValue + 10 < id)
            {
                datagrid_flag = false;
            }
            else
            {
                datagrid_flag = true;
            }

        }

        /// <summary>
        /// Copies every file in folderPath into &lt;chosen folder&gt;\DMM\Single Meter, once the
        /// list is not empty, the user answers Yes and a folder is picked. Before copying, one file
        /// has its report fields written into it. Both branches do the same work; the first one
        /// also creates the DMM folder.
        /// </summary>
        public void save_Click(object sender, EventArgs e)
        {


            if (listView1.Items.Count > 0)
            {

                DialogResult result = MessageBox.Show(this, "Do you want to save all Files?", "DMM Software", MessageBoxButtons.YesNoCancel);
                if (result == System.Windows.Forms.DialogResult.Yes)
                {
                    try
                    {
                        // The dialog result is checked, so Cancel leaves through the return
                        // further down and nothing is copied.
                        FolderBrowserDialog browse = new FolderBrowserDialog();
                        DialogResult dr = browse.ShowDialog();
                        if (dr == System.Windows.Forms.DialogResult.OK)
                        {
                            String fileName = browse.SelectedPath;
                            if (!Directory.Exists(fileName + @"\DMM"))
                            {
                                Directory.CreateDirectory(fileName + @"\DMM");

                                if (!Directory.Exists(fileName + @"\DMM\Single Meter")) Directory.CreateDirectory(fileName + @"\DMM\Single Meter");

                                file_names = Directory.GetFiles(folderPath);
                                for (int i = 0; i < (int)(file_names.Length); i++)
                                {
                                    try
                                    {
                                        int selected_files;
                                        try
                                        {
                                            // Uses the first selected row. SelectedIndices[0]
                                            // throws when no row is selected, and the catch then
                                            // falls back to the last row in the list.
                                            selected_files = listView1.SelectedIndices[0];
                                        }
                                        catch (Exception e1)
                                        {
                                            selected_files = listView1.Items.Count - 1;
                                        }


                                        string file_name1 = listView1.Items[selected_files].SubItems[0].Text + " " + listView1.Items[selected_files].SubItems[1].Text + " " + listView1.Items[selected_files].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + listView1.Items[selected_files].SubItems[3].Text + ".xml";
                                        // Only the file whose name matches that single row gets
                                        // its report fields updated. Every other file is copied
                                        // unchanged.
                                        if (file_name1 == Path.GetFileName(file_names[i]))
                                        {

                                            XmlDocument doc = new XmlDocument();
                                            // With XmlResolver set to null, loading the document
                                            // does not fetch external DTDs or entities.
                                            doc.XmlResolver = null;
                                            doc.Load(file_names[i]);
                                            // The report fields are read from the last child of
                                            // the root element. Inside it, RNAME is expected to be
                                            // followed at once by the date and notes nodes,
                                            // because they are written by position as j + 1 and j
                                            // + 2.
                                            int count = doc.DocumentElement.ChildNodes.Count;
                                            for (int j = 0; j < doc.DocumentElement.ChildNodes[count - 1].ChildNodes.Count; j++)
                                            {
                                                if (doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j].Name == "RNAME")
                                                {

                                                    doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j].InnerText = textBox7.Text;
                                                    doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j + 1].InnerText = form_date1.Text;
                                                    doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j + 2].InnerText = richTextBox1.Text;

                                                }
                                            }
                                            // The edited document is saved back over the source
                                            // file in folderPath, so the working copy also keeps
                                            // the new report name, date and notes.
                                            doc.Save(file_names[i]);
                                        }
                                        string[] temp_file_name = file_names[i].Split('\\', '/');
                                        // File.Copy does not overwrite. If the target already
                                        // exists, it throws, and the catch below deletes the
                                        // target and copies again. Any error in the XML editing
                                        // above also ends up in that catch.
                                        File.Copy(file_names[i], fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                    }
                                    catch (Exception e1)
                                    {
                                        string[] temp_file_name = file_names[i].Split('\\', '/');
                                        // An exception thrown inside this catch is not handled
                                        // here. It goes to the outer catch, which silently ends
                                        // the whole save, so files later in the listing are not
                                        // copied.
                                        File.Delete(fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                        File.Copy(file_names[i], fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                    }
                                }
                            }
                            else
                            {
                                if (!Directory.Exists(fileName + @"\DMM\Single Meter")) Directory.CreateDirectory(fileName + @"\DMM\Single Meter");

                                // Same per-file work as the branch above, used when DMM already
                                // exists under the chosen folder.
                                file_names = Directory.GetFiles(folderPath);
                                for (int i = 0; i < (int)(file_names.Length); i++)
                                {
                                    try
                                    {
                                        int selected_files;
                                        try
                                        {
                                            selected_files = listView1.SelectedIndices[0];
                                        }
                                        catch (Exception e1)
                                        {
                                            selected_files = listView1.Items.Count - 1;
                                        }

                                        string file_name1 = listView1.Items[selected_files].SubItems[0].Text + " " + listView1.Items[selected_files].SubItems[1].Text + " " + listView1.Items[selected_files].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + listView1.Items[selected_files].SubItems[3].Text + ".xml";
                                        // Report fields are written into the file that matches the
                                        // selected row, or the last row when none is selected,
                                        // just as in the other branch.
                                        if (file_name1 == Path.GetFileName(file_names[i]))
                                        {

                                            XmlDocument doc = new XmlDocument();
                                            doc.XmlResolver = null;
                                            doc.Load(file_names[i]);
                                            int count = doc.DocumentElement.ChildNodes.Count;
                                            for (int j = 0; j < doc.DocumentElement.ChildNodes[count - 1].ChildNodes.Count; j++)
                                            {
                                                if (doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j].Name == "RNAME")
                                                {

                                                    doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j].InnerText = textBox7.Text;
                                                    doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j + 1].InnerText = form_date1.Text;
                                                    doc.DocumentElement.ChildNodes[count - 1].ChildNodes[j + 2].InnerText = richTextBox1.Text;

                                                }
                                            }
                                            doc.Save(file_names[i]);
                                        }
                                        string[] temp_file_name = file_names[i].Split('\\', '/');
                                        // As above, when the target exists the catch replaces it
                                        // with a fresh copy.
                                        File.Copy(file_names[i], fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                    }
                                    catch (Exception e1)
                                    {
                                        string[] temp_file_name = file_names[i].Split('\\', '/');
                                        File.Delete(fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                        File.Copy(file_names[i], fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                    }
                                }
                            }
                        }
                        else
                        {
                            return;
                        }
                    }

                    catch (Exception ex)
                    {

                    }
                }
            }


        }

        /// <summary>
        /// Works as a one-shot delay: on its first tick it reads from myPort through rec_data and
        /// then turns itself off. It does nothing more until it is started again.
        /// </summary>
        private void timer2_Tick(object sender, EventArgs e)
        {
            rec_data(myPort);
            timer2.Enabled = false;
            timer2.Stop();
        }



        /// <summary>
        /// Copies the files of the checked rows into &lt;chosen folder&gt;\DMM\Single Meter.
        /// Nothing happens if no row is checked or the folder dialog is cancelled. Unlike
        /// save_Click, the source here is the ApplicationData DMM\TempData folder and not
        /// folderPath, and the report fields are not written.
        /// </summary>
        private void saveSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, "Do you want to Save Selected Files?", "DMM Software", MessageBoxButtons.YesNo);
            if (result == System.Windows.Forms.DialogResult.Yes)
            {
                ListView.CheckedIndexCollection col1 = listView1.CheckedIndices;
                int count = col1.Count;

                if (listView1.CheckedItems.Count > 0)
                {
                    FolderBrowserDialog browse = new FolderBrowserDialog();
                    DialogResult dr = browse.ShowDialog();

                    if (dr == System.Windows.Forms.DialogResult.OK)
                    {

                        // Both branches copy the i-th checked row's file from AppData\DMM\TempData.
                        // Any error in the copy is ignored.
                        for (int i = 0; i < count; i++)
                        {
                            // The chosen path and source folder are rebuilt on every pass. After
                            // the first pass DMM exists, so later rows take the else branch.
                            String fileName = browse.SelectedPath;
                            string appDataPath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                            appDataPath += @"\DMM\TempData";
                            string file_name1 = listView1.CheckedItems[i].SubItems[0].Text + " " + listView1.CheckedItems[i].SubItems[1].Text + " " + listView1.CheckedItems[i].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + listView1.CheckedItems[i].SubItems[3].Text + ".xml";
                            appDataPath = appDataPath + @"\" + file_name1;

                            if (!Directory.Exists(fileName + @"\DMM"))
                            {
                                Directory.CreateDirectory(fileName + @"\DMM");
                                if (!Directory.Exists(fileName + @"\DMM\Single Meter")) Directory.CreateDirectory(fileName + @"\DMM\Single Meter");

                                file_names = Directory.GetFiles(folderPath);

                                try
                                {
                                    string[] temp_file_name = appDataPath.Split('\\', '/');
                                    // The copy does not overwrite, so a file already at the target
                                    // is kept as it is and the resulting exception is ignored.
                                    File.Copy(appDataPath, fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                }
                                catch (Exception e1)
                                {

                                }
                            }
                            else
                            {
                                if (!Directory.Exists(fileName + @"\DMM\Single Meter")) Directory.CreateDirectory(fileName + @"\DMM\Single Meter");

                                file_names = Directory.GetFiles(folderPath);
                                try
                                {
                                    string[] temp_file_name = appDataPath.Split('\\', '/');
                                    File.Copy(appDataPath, fileName + "\\DMM\\Single Meter" + "\\" + temp_file_name[temp_file_name.Length - 1]);
                                }
                                catch (Exception e1)
                                {

                                }
                            }
                        }
                    }
                }
            }

        }

        private void chart2_Click(object sender, EventArgs e)
        {

        }

        private void form_date1_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Shows the date picker, copies its current text into form_date1, and swaps which of the
        /// two buttons is visible. save_Click later writes form_date1.Text into the file's date
        /// node.
        /// </summary>
        private void button3_Click_1(object sender, EventArgs e)
        {
            dateTimePicker1.Visible = true;
            form_date1.Text = dateTimePicker1.Text;
            button3.Visible = false;
            button2.Visible = true;
        }

        /// <summary>
        /// Copies the date picked into form_date1 and hides the picker again, so only one of
        /// button2 and button3 is visible at any time.
        /// </summary>
        private void button2_Click_2(object sender, EventArgs e)
        {
            form_date1.Text = dateTimePicker1.Text;
            dateTimePicker1.Visible = false;
            button3.Visible = true;
            button2.Visible = false;
        }

        private void panel4_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Frees the designer's component container only when called through Dispose and not from a
        /// finalizer, then lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
