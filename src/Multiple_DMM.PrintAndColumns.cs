/*
 * Runs the per-instrument report and table-column menus of a form that holds several parallel sets
 * of controls, indexed by instrument, such as Table_Data, chart, Logo and iColumns. Every menu
 * handler takes the set index from the last character of the clicked item's Name and stores it in
 * the shared field i, which the bar-code handler later reads without setting it. The print and
 * print-preview handlers copy the visible columns and rows of Table_Data[i] into a detached grid,
 * can render chart[i] to a JPEG, build a summary text from the set's labels and hand all of it to
 * DataGridPrinter. The column handlers keep three things in step for each column: the Visible flag
 * in Table_Data[i], the menu check marks, and the 1/0 flags in iColumns[i].
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {


        /// <summary>
        /// Moves keyboard focus to display_Panel[i - 1], using whichever i the last menu handler
        /// stored, so panel 0 goes with i = 1. Any exception is ignored. For example, with i = 0
        /// the index -1 throws and focus stays where it was.
        /// </summary>
        private void barCodeReadToolStripMenuItem1_Click(object sender5, EventArgs args5)
        {
            try
            {
                display_Panel[i - 1].Focus();
            }
            catch (Exception e) { }
        }

        #region Report
        /// <summary>
        /// Builds and prints the report for one instrument set. Columns 10 to 12 are forced visible
        /// during the copy, so the report holds them whatever their menu state, and afterwards they
        /// are set hidden. Any exception in the whole sequence, including a failed chart save or
        /// read, ends in the catch below and the report is abandoned.
        /// </summary>
        void printToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
           
            try
            {
                ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

                // Only the final character of the Name is used, so the index is a single digit
                // from 0 to 9. For example, a name ending in "3" gives i = 3. A non-digit final
                // character makes Int32.Parse throw into the catch. Because i is a field, this
                // also changes which set the other handlers address.
                string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
                i = Int32.Parse(val1);
              
                DataGridView gridview = new DataGridView();
                int j = 0; int c = 0;
                gridview.Columns.Clear();
                // Shown only for the copy. Without this, the Visible filter below would skip
                // columns 10 to 12 whenever the on-screen table hides them.
                Table_Data[i].Columns[10].Visible = true;
                Table_Data[i].Columns[11].Visible = true;
                Table_Data[i].Columns[12].Visible = true;
                // Each visible column becomes a new text-box column that copies the name, header,
                // cell template, header cell, sizing mode and width, in collection order. That
                // order fixes the position each value must take in the row arrays built below.
                foreach (DataGridViewColumn col in Table_Data[i].Columns)
                {
                    if (col.Visible == true)
                    {
                        DataGridViewTextBoxColumn clmn = new DataGridViewTextBoxColumn();
                        clmn.Name = col.Name; clmn.HeaderText = col.HeaderText;
                        clmn.CellTemplate = col.CellTemplate; clmn.HeaderCell = col.HeaderCell;
                        clmn.AutoSizeMode = col.AutoSizeMode;
                        clmn.Width = col.Width;
                        gridview.Columns.Add(clmn);
                        c = c + 1;
                    }
                }
                int co= 0;
                gridview.Rows.Clear();
                string[] row1;
                DataGridViewRow row;
                // One string array per source row. Its length is the full column count, but only
                // the first co slots are filled, in the same visible-column order as the copied
                // columns, so row1[k] lines up with gridview column k. Example: with 13 columns of
                // which 5 are visible, slots 0 to 4 hold values and slots 5 to 12 stay null.
                for (j = 0; j < Table_Data[i].Rows.Count; j++)
                {
                    row = new DataGridViewRow();
                    row.HeaderCell = Table_Data[i].Rows[j].HeaderCell;
                   
                    row1 = new string[Table_Data[i].Columns.Count];
                    co = 0;
                    Color clr= Table_Data[i].Rows[j].DefaultCellStyle.BackColor;
                    for (c = 0; c < Table_Data[i].Columns.Count; c++)
                    {
                        if (Table_Data[i].Columns[c].Visible == true)
                        {
                            // A cell whose Value is null is copied as an empty string.
                            row1[co] = Convert.ToString(Table_Data[i].Rows[j].Cells[c].Value);
                            co = co + 1;
                        }
                    }
                    // The guard keeps Rows.Add from being called on a grid that has no columns.
                    if ((gridview.Columns.Count > 0)) gridview.Rows.Add(row1);
                   
                }
                // Sets columns 10 to 12 hidden whatever state they had before the print. This
                // includes column 10 when the secondary-resolution item had shown it. iColumns[i]
                // is not changed here.
                Table_Data[i].Columns[10].Visible = false;
                Table_Data[i].Columns[11].Visible = false;
                Table_Data[i].Columns[12].Visible = false;
             
                // With the table option unchecked, the printer receives a null grid, while
                // Table_Data[i] is still passed separately below.
                if (!table_ch.Checked)
                {
                    gridview = null;
                }

                System.Drawing.Image img2;
                // With the graph option checked, the chart is written as JPEG to DMM\temp.jpg
                // under the roaming application-data folder and then read back. Each print
                // overwrites the same file. If the DMM folder does not exist, SaveImage throws and
                // the catch runs.
                if (graph_ch.Checked)
                {
                    var a = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;
                   
                    string st1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                   
                    chart[i].SaveImage(st1 + @"\DMM\temp.jpg", a);

                    // The file is read through System.IO (whose paths Mono maps; GDI+'s own file
                    // loading does not) into memory, so temp.jpg is not held while printing.
                    img2 = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(st1 + @"\DMM\temp.jpg")));

                }
                else
                {
                    img2 = null;
                }

                // The logo is copied into a new Bitmap, so the printer gets its own image. A set
                // with no logo passes null.
                Bitmap bm = Logo[i].Image == null ? null : new Bitmap(Logo[i].Image);
                string s = "";
                // The summary lines are split with \n. Min and Max are separated by a space, but
                // Max and Avg are joined directly. For example, Max "5.1" and Avg "3.2" give
                // "Max:-5.1Avg:-3.2".
                s = "Start Time:-" + start_time[i].Text + "   Total Readings:-" + total_readings[i].Text + "\nStop Time:-" + stop_time[i].Text
                    + "\nMin:-" + Min_value1[i].Text + " " + "Max:-" + Max_Value1[i].Text  
                    + "Avg:-" + Avg_value1[i].Text + "\nTest Purpose:-" + Test_Purpose[i].Text;
                DataGridPrinter clsprnt;
                // The same label texts are also passed one by one after the combined string,
                // together with the report date and name, the chart image, Condion_[i] and the two
                // NoGo texts. Point(40, 50) and the two booleans go to the DataGridPrinter
                // constructor as they stand.
                clsprnt = new DataGridPrinter(gridview, Table_Data[i], new Point(40, 50), true, false,
                   bm, s, start_time[i].Text, stop_time[i].Text, total_readings[i].Text,
                   Min_value1[i].Text, Max_Value1[i].Text, Avg_value1[i].Text, Test_Purpose[i].Text, Report_Date1[i].Text, Report_Name[i].Text,
                   img2, Condion_[i],NoGo_First[i].Text,NoGo_Sec[i].Text);
                clsprnt.print();
                // img2 is disposed only after print() returns, so the printer must be done with
                // the chart image by then.
                if (img2 != null) img2.Dispose();
            }
            catch (Exception e)
            {
                // Every exception type gets this same fixed text, so a failure unrelated to an
                // open file is reported the same way.
                MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
            }

        }

        /// <summary>
        /// Repeats the print handler step for step: the same column forcing, grid copy, chart
        /// export and call to DataGridPrinter.print(). It differs only in its catch, which shows
        /// the exception's own message. A change to the report layout has to be made in both
        /// handlers.
        /// </summary>
        void printPreviewToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            try
            {
                ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

                string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
                i = Int32.Parse(val1);

                DataGridView gridview = new DataGridView();
                int j = 0; int c = 0;
                gridview.Columns.Clear();
                // Forced visible for the same reason as in the print handler, so that the Visible
                // filter below copies columns 10 to 12.
                Table_Data[i].Columns[10].Visible = true;
                Table_Data[i].Columns[11].Visible = true;
                Table_Data[i].Columns[12].Visible = true;
                foreach (DataGridViewColumn col in Table_Data[i].Columns)
                {
                    if (col.Visible == true)
                    {
                        DataGridViewTextBoxColumn clmn = new DataGridViewTextBoxColumn();
                        clmn.Name = col.Name; clmn.HeaderText = col.HeaderText;
                        clmn.CellTemplate = col.CellTemplate; clmn.HeaderCell = col.HeaderCell;
                        clmn.AutoSizeMode = col.AutoSizeMode;
                        clmn.Width = col.Width;
                        gridview.Columns.Add(clmn);
                        c = c + 1;
                    }
                }
                int co = 0;
                gridview.Rows.Clear();
                string[] row1;
                DataGridViewRow row;
                for (j = 0; j < Table_Data[i].Rows.Count; j++)
                {
                    row = new DataGridViewRow();
                    row.HeaderCell = Table_Data[i].Rows[j].HeaderCell;

                    // The arrays are sized to every column but filled only up to co, matching the
                    // copied column order.
                    row1 = new string[Table_Data[i].Columns.Count];
                    co = 0;
                    Color clr = Table_Data[i].Rows[j].DefaultCellStyle.BackColor;
                    for (c = 0; c < Table_Data[i].Columns.Count; c++)
                    {
                        if (Table_Data[i].Columns[c].Visible == true)
                        {
                            // A null cell value is copied as an empty string.
                            row1[co] = Convert.ToString(Table_Data[i].Rows[j].Cells[c].Value);
                            co = co + 1;
                        }
                    }
                    if ((gridview.Columns.Count > 0)) gridview.Rows.Add(row1);

                }
                // Sets columns 10 to 12 hidden again regardless of their earlier state.
                Table_Data[i].Columns[10].Visible = false;
                Table_Data[i].Columns[11].Visible = false;
                Table_Data[i].Columns[12].Visible = false;

                // An unchecked table option sends a null grid to the printer.
                if (!table_ch.Checked)
                {
                    gridview = null;
                }

                System.Drawing.Image img2;
                if (graph_ch.Checked)
                {
                    var a = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;

                    string st1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                    chart[i].SaveImage(st1 + @"\DMM\temp.jpg", a);

                    // Reads the chart file into memory, as the print handler does.
                    img2 = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(st1 + @"\DMM\temp.jpg")));

                }
                else
                {
                    img2 = null;
                }

                Bitmap bm = Logo[i].Image == null ? null : new Bitmap(Logo[i].Image);
                string s = "";
                s = "Start Time:-" + start_time[i].Text + "   Total Readings:-" + total_readings[i].Text + "\nStop Time:-" + stop_time[i].Text
                    + "\nMin:-" + Min_value1[i].Text + " " + "Max:-" + Max_Value1[i].Text
                    + "Avg:-" + Avg_value1[i].Text + "\nTest Purpose:-" + Test_Purpose[i].Text;
                DataGridPrinter clsprnt;
                clsprnt = new DataGridPrinter(gridview, Table_Data[i], new Point(40, 50), true, false,
                   bm, s, start_time[i].Text, stop_time[i].Text, total_readings[i].Text,
                   Min_value1[i].Text, Max_Value1[i].Text, Avg_value1[i].Text, Test_Purpose[i].Text, Report_Date1[i].Text, Report_Name[i].Text,
                   img2, Condion_[i],NoGo_First[i].Text,NoGo_Sec[i].Text);
                clsprnt.print();
                if (img2 != null) img2.Dispose();
            }
            catch (Exception e)
            {
                // Unlike the print handler, this failure text includes e.Message.
                MessageBox.Show("Print preview failed: " + e.Message);
            }
        }

        /// <summary>
        /// Shows or hides every column of set i together and sets all eleven column items to match.
        /// It branches on the current Checked value of the "all" item.
        /// </summary>
        void allToolStripMenuItem1_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (allToolStripMenuItem1[i].Checked == false)
            {
                srNoToolStripMenuItem1[i].Checked = false; dateToolStripMenuItem1[i].Checked = false;
                timeToolStripMenuItem1[i].Checked = false; primaryFunctionToolStripMenuItem[i].Checked = false;
                primaryReadingsToolStripMenuItem[i].Checked = false; primaryResolutionToolStripMenuItem[i].Checked = false;
                primaryRangeToolStripMenuItem[i].Checked = false; secFunctionToolStripMenuItem[i].Checked = false;
                secReadingsToolStripMenuItem[i].Checked = false; secRangeToolStripMenuItem[i].Checked = false;
                secResolutionToolStripMenuItem[i].Checked = false;
                // Loops over ColumnCount, so columns that have no menu item, such as 11 and 12,
                // also change their visibility and iColumns flag.
                for (int k = 0; k < Table_Data[i].ColumnCount; k++)
                {
                    Table_Data[i].Columns[k].Visible = false;
                    iColumns[i][k] = 0;
                }
                Table_Data[i].Columns[6].Visible = false;
                iColumns[i][6] = 0;
            }
            else
            {
                srNoToolStripMenuItem1[i].Checked = true; dateToolStripMenuItem1[i].Checked = true;
                timeToolStripMenuItem1[i].Checked = true; primaryFunctionToolStripMenuItem[i].Checked = true;
                primaryReadingsToolStripMenuItem[i].Checked = true; primaryResolutionToolStripMenuItem[i].Checked = true;
                primaryRangeToolStripMenuItem[i].Checked = true; secFunctionToolStripMenuItem[i].Checked = true;
                secReadingsToolStripMenuItem[i].Checked = true; secRangeToolStripMenuItem[i].Checked = true;
                secResolutionToolStripMenuItem[i].Checked = true;
                for (int k = 0; k < Table_Data[i].ColumnCount; k++)
                {
                    Table_Data[i].Columns[k].Visible = true;
                    iColumns[i][k] = 1;
                }
                // Column 6, the primary-resolution column, is hidden and flagged 0 even in the
                // show-all branch. After "all", it stays hidden while its menu item shows checked,
                // and it appears only through its own item.
                Table_Data[i].Columns[6].Visible = false;
                iColumns[i][6] = 0;
            }
        }

        /// <summary>
        /// The visible branch comes first here, and it also sets CheckState explicitly. Column 0
        /// and iColumns[i][0] follow the item's Checked value, as in the other column handlers.
        /// </summary>
        void srNoToolStripMenuItem1_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (srNoToolStripMenuItem1[i].Checked == true)
            {
                srNoToolStripMenuItem1[i].Checked = true;
                srNoToolStripMenuItem1[i].CheckState = CheckState.Checked;

                Table_Data[i].Columns[0].Visible = true;
                iColumns[i][0] = 1;
            }
            else
            {
                srNoToolStripMenuItem1[i].Checked = false;
                Table_Data[i].Columns[0].Visible = false;
                // Unchecking any single column item also clears the "all" item. Checking an item
                // again never re-checks "all", even when every column is visible once more.
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][0] = 0;
            }
        }

        /// <summary>
        /// Same pattern for column 1: its visibility and iColumns[i][1] follow the item's Checked
        /// value, and Checked is written back with the value it already had.
        /// </summary>
        void dateToolStripMenuItem1_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (dateToolStripMenuItem1[i].Checked == false)
            {
                dateToolStripMenuItem1[i].Checked = false;

                Table_Data[i].Columns[1].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][1] = 0;
            }
            else
            {
                dateToolStripMenuItem1[i].Checked = true;
                Table_Data[i].Columns[1].Visible = true;
                iColumns[i][1] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 2 and iColumns[i][2].
        /// </summary>
        void timeToolStripMenuItem1_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (timeToolStripMenuItem1[i].Checked == false)
            {
                timeToolStripMenuItem1[i].Checked = false;

                Table_Data[i].Columns[2].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][2] = 0;
            }
            else
            {
                timeToolStripMenuItem1[i].Checked = true;
                Table_Data[i].Columns[2].Visible = true;
                iColumns[i][2] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 3 and iColumns[i][3].
        /// </summary>
        void primaryFunctionToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (primaryFunctionToolStripMenuItem[i].Checked == false)
            {
                primaryFunctionToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[3].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][3] = 0;
            }
            else
            {
                primaryFunctionToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[3].Visible = true;
                iColumns[i][3] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 4 and iColumns[i][4].
        /// </summary>
        void primaryReadingsToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (primaryReadingsToolStripMenuItem[i].Checked == false)
            {
                primaryReadingsToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[4].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][4] = 0;
            }
            else
            {
                primaryReadingsToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[4].Visible = true;
                iColumns[i][4] = 1;
            }
        }

        /// <summary>
        /// This item controls column 6, not 5. The resolution and range columns sit in the opposite
        /// order to these two handlers, and the primary-range item controls column 5. It is the
        /// only item that can show column 6, because the "all" handler always hides it.
        /// </summary>
        void primaryResolutionToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (primaryResolutionToolStripMenuItem[i].Checked == false)
            {
                primaryResolutionToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[6].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][6] = 0;
            }
            else
            {
                primaryResolutionToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[6].Visible = true;
                iColumns[i][6] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 5 and iColumns[i][5].
        /// </summary>
        void primaryRangeToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (primaryRangeToolStripMenuItem[i].Checked == false)
            {
                primaryRangeToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[5].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][5] = 0;
            }
            else
            {
                primaryRangeToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[5].Visible = true;
                iColumns[i][5] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 7 and iColumns[i][7].
        /// </summary>
        void secFunctionToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (secFunctionToolStripMenuItem[i].Checked == false)
            {
                secFunctionToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[7].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][7] = 0;
            }
            else
            {
                secFunctionToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[7].Visible = true;
                iColumns[i][7] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 8 and iColumns[i][8].
        /// </summary>
        void secReadingsToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (secReadingsToolStripMenuItem[i].Checked == false)
            {
                secReadingsToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[8].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][8] = 0;
            }
            else
            {
                secReadingsToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[8].Visible = true;
                iColumns[i][8] = 1;
            }
        }

        /// <summary>
        /// Same pattern for column 9 and iColumns[i][9].
        /// </summary>
        void secRangeToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (secRangeToolStripMenuItem[i].Checked == false)
            {
                secRangeToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[9].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][9] = 0;
            }
            else
            {
                secRangeToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[9].Visible = true;
                iColumns[i][9] = 1;
            }
        }

        /// <summary>
        /// Controls column 10. Both print handlers set column 10 hidden after they copy it, which
        /// overrides what this item showed, while iColumns[i][10] keeps the value set here.
        /// </summary>
        void secResolutionToolStripMenuItem_Click(Object sender1, EventArgs args)
        {
            ToolStripMenuItem tsm1 = (ToolStripMenuItem)sender1;

            string val1 = tsm1.Name.Substring((tsm1.Name.Length - 1), 1);
            i = Int32.Parse(val1);
            if (secResolutionToolStripMenuItem[i].Checked == false)
            {
                secResolutionToolStripMenuItem[i].Checked = false;

                Table_Data[i].Columns[10].Visible = false;
                allToolStripMenuItem1[i].Checked = false;
                iColumns[i][10] = 0;
            }
            else
            {
                secResolutionToolStripMenuItem[i].Checked = true;
                Table_Data[i].Columns[10].Visible = true;
                iColumns[i][10] = 1;
            }
        }
        #endregion

    }
}
