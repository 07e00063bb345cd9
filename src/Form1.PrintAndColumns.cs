/*
 * Prints and exports the reading grid, and keeps its column visibility in step with the menu items
 * and listBox2. The PrintPage handler draws column headers and rows of dataGridView1 straight onto
 * the page. It keeps its place across pages in the shared row counter k. The print button copies
 * the visible columns, with columns 10 to 12 forced in, into a detached grid, adds an optional
 * chart snapshot and the logo, and hands everything to DataGridPrinter. Selecting a saved XML file
 * reloads dt and fills the summary labels and NoGo row colours that the print step later reads.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.Drawing.Printing;
using System.Data.Odbc;
using System.Xml.XPath;
using System.Data.OleDb;
using System.Windows.Forms.DataVisualization.Charting;

using System.Drawing.Imaging;
using System.Globalization;
using iTextSharp.text.pdf;
using iTextSharp.text;
using Image = System.Drawing.Image;
using Rectangle = System.Drawing.Rectangle;


namespace Final_DMM
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// Draws one page: a grey header band from the column headers, then data rows from row k
        /// onward, each cell boxed with its text trimmed. Headers and body use different width
        /// rules. Header cells advance by the previous column's width minus 20; body cells advance
        /// by their own width minus 30. With widths 100, 80 and 120, headers start at x 10, 80 and
        /// 140. Body cells start at 10, 80 and 130, with widths 70, 50 and 90.
        /// </summary>
        private void printDocument1_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            int x = 0;
            int y = 0;

            try
            {
                //Create a StringFormat object for the text of each cell.
                StringFormat format = new StringFormat();
                // Near horizontal and centred vertical alignment, with EllipsisCharacter trimming,
                // so text that overflows a cell's rectangle ends in an ellipsis instead of running
                // into the next cell.
                format.Alignment = StringAlignment.Near;
                format.LineAlignment = StringAlignment.Center;
                format.Trimming = StringTrimming.EllipsisCharacter;

                //Create a pen.
                Pen blackPen = new Pen(Color.Black, 2.5f);

                //Next we will set up the header, create a header system.

                e.Graphics.FillRectangle(Brushes.LightGray, new Rectangle(10, 10,
  dataGridView1.Columns[0].Width - 20, dataGridView1.Rows[0].Height + 10));

                // The outline uses the full column width while the fill above is 20 narrower, so
                // the grey band of the first header stops short of its right border.
                e.Graphics.DrawRectangle(Pens.Black, 10, 10,
                    dataGridView1.Columns[0].Width,
                    dataGridView1.Rows[0].Height + 10);

                e.Graphics.DrawString(dataGridView1.Columns[0].HeaderText,
                    this.dataGridView1.Font, Brushes.Black,
                    new RectangleF(10, 10,
                    dataGridView1.Columns[0].Width,
                    dataGridView1.Rows[0].Height + 10)
                    , format);

                // cwidth is the running left edge of the next header cell; it starts at 0, not 10,
                // so the first loop step lands at Columns[0].Width minus 20.
                int cwidth = 0;
                int cheight = 0;

                //Draw Columns                 
                //iterate through columns, and draw headers
                //Prints header
                for (int j = 1; j < dataGridView1.ColumnCount; j++)
                {
                    cwidth = cwidth + dataGridView1.Columns[j - 1].Width - 20;
                    cheight = 10;

                    e.Graphics.FillRectangle(Brushes.LightGray,
                        new Rectangle(cwidth, cheight,
                        dataGridView1.Columns[j - 1].Width,
                        dataGridView1.Rows[0].Height + 10));

                    e.Graphics.DrawRectangle(Pens.Black, cwidth, cheight,
                                dataGridView1.Columns[j - 1].Width,
                        dataGridView1.Rows[0].Height + 10);

                    // The text is column j's header, but its box uses column j-1's width, the same
                    // rectangle the fill and outline above were drawn with.
                    e.Graphics.DrawString(dataGridView1.Columns[j].HeaderText,
                        this.dataGridView1.Font, Brushes.Black,
                        new RectangleF(cwidth, cheight,
                        dataGridView1.Columns[j - 1].Width,
                        dataGridView1.Rows[0].Height + 10)
                        , format);

                }

                x = dataGridView1.Columns[0].Width;
                y = 20;


                // k is a field rather than a local and is not reset here, so each PrintPage call
                // resumes at the row where the previous page stopped. The loop ends one short of
                // Rows.Count, so the grid's last row is never drawn.
                while (k < dataGridView1.Rows.Count - 1)
                {//row
                    // The page-full test runs before this row's height is added, so a row whose
                    // top is at y up to MarginBounds.Height is still drawn. Returning with
                    // HasMorePages true makes the print system call this handler again for another
                    // page, which continues from the current k.
                    if (y > e.MarginBounds.Height)
                    {
                        y = 20;
                        x = 10;
                        e.HasMorePages = true;
                        return;
                    }

                    // y is advanced before drawing. With equal row heights, the first row
                    // therefore sits exactly under the header band, whose bottom is at 20 plus row
                    // 0's height. Every cell box uses row 0's height, not row k's.
                    y = y + dataGridView1.Rows[k].Height;

                    // draw rows
                    cwidth = 10;
                    for (int z = 0; z < dataGridView1.ColumnCount; z++)
                    { 

                        cheight = 10;
                        e.Graphics.DrawRectangle(Pens.Black, cwidth, y,
                        dataGridView1.Columns[z].Width-30, dataGridView1.Rows[0].Height);

                        // Any exception on this page is caught below and swallowed, for example
                        // one raised while turning a cell's Value into text. The page then ends
                        // with what was drawn so far, and HasMorePages stays unset.
                        e.Graphics.DrawString(dataGridView1.Rows[k].Cells[z].Value.ToString(),
                        this.dataGridView1.Font, Brushes.Black,
                        new RectangleF(cwidth, y,
                        dataGridView1.Columns[z].Width - 30,
                        dataGridView1.Rows[0].Height)

                        , format);

                        cwidth = cwidth + dataGridView1.Columns[z].Width -30;

                    }

                    x = x + dataGridView1.Columns[0].Width;
                    k = k + 1;
                }
            }
            catch (Exception excep)
            {
            }
        }



        /// <summary>
        /// Builds a detached copy of the grid holding only its visible columns, optionally captures
        /// a chart image, then passes the table, chart, logo and summary labels to DataGridPrinter.
        /// Graph_ch and Tabel_Ch decide independently whether the chart and the table go in; null
        /// is passed for whichever is left out.
        /// </summary>
        public void Print_dataGrid_Click(object sender, EventArgs e)
        {
            try
            {
                // Columns 10 to 12 are shown just long enough to be copied into the print grid,
                // then hidden again below, or in the catch when the print fails.
                dataGridView1.Columns[10].Visible = true;
                dataGridView1.Columns[11].Visible = true;
                dataGridView1.Columns[12].Visible = true;
                dataGridView1.Update();


                // dg2 is never placed on a form; it only carries columns, values and row colours
                // to the printer.
                DataGridView dg2 = new DataGridView();
                

                // i is a shared field; here it counts copied columns, and the row loop below
                // reuses it as its index.
                i = 0;
                dg2.Columns.Clear();
                // Only columns visible at this moment are copied, so the column menu handlers
                // below decide what is printed, apart from the three forced columns.
                foreach (DataGridViewColumn dc in dataGridView1.Columns)
                {
                    if (dc.Visible == true)
                    {
                        DataGridViewTextBoxColumn column = new DataGridViewTextBoxColumn();
                        column.Name = dc.Name;
                        
                        column.HeaderText = dc.HeaderText;
                        column.CellTemplate = dc.CellTemplate;
                        column.HeaderCell = dc.HeaderCell;
                        column.AutoSizeMode = dc.AutoSizeMode;
                       
                        column.Width = dc.Width;
                        dg2.Columns.Add(column);
                        i = i + 1;


                    }
                }

         // Extra code to pass  data grid view to pdf
                int DGR_columnCount = 0;
                dg2.Rows.Clear();
                i = 0;
                // Every source row is copied with one value per visible column, packed left to
                // right in r so that r lines up with dg2's columns even when source columns are
                // hidden. For example, with columns 1 and 3 hidden, source cells 0, 2 and 4 fill
                // r[0], r[1] and r[2].
                for (i = 0; i < dataGridView1.Rows.Count ; i++)
                {
                                       
                    DataGridViewRow dr = new DataGridViewRow();
                    dr.HeaderCell = (DataGridViewRowHeaderCell)dataGridView1.Rows[i].HeaderCell.Clone();
                    

                    // r is sized for all source columns; entries past DGR_columnCount stay null.
                    String[] r = new String[dataGridView1.Columns.Count];
                    DGR_columnCount = 0;
                    var column_Color = dataGridView1.Rows[i].DefaultCellStyle.BackColor ;

                    for (int j = 0; j < dataGridView1.Columns.Count; j++)
                    {
                        if (dataGridView1.Columns[j].Visible == true)
                        {
                            r[DGR_columnCount] = dataGridView1.Rows[i].Cells[j].Value.ToString();
                            DGR_columnCount++; 
                        }
                    }
                    // Rows are added only when at least one column was copied, because a
                    // DataGridView with no columns cannot take rows.
                    if (dg2.Columns.Count > 0)
                        dg2.Rows.Add(r);


                    // The source row's back colour travels with the copy, so rows painted Khaki
                    // for NoGo when a file was loaded keep that colour in dg2.
                    dg2.Rows[(dg2.Rows.Count-1)].DefaultCellStyle.BackColor = column_Color;


                     if (column_Color.ToString().CompareTo("Khaki") == 0)
                        {
                    }

                    


                }

                // hide the columns again after copying
                dataGridView1.Columns[10].Visible = false;
                dataGridView1.Columns[11].Visible = false;
                dataGridView1.Columns[12].Visible = false;



                // Graph MAGIC    
                Image im;

                // The chart is saved as JPEG to a fixed temp.jpg in the DMM folder under the
                // user's ApplicationData, then read back. That folder has to exist for SaveImage
                // to write there. checkBox4 selects chart1; otherwise chart2 is used.
                if (Graph_ch.Checked)
                {
                    if (checkBox4.Checked)  // Graph vs Time
                    {
                        ChartImageFormat fmt = ChartImageFormat.Jpeg;
                        String path_DMM = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        chart1.SaveImage(path_DMM + "\\DMM\\temp.jpg", fmt);

                        // Windows accepts forward slashes as separators, so the replaced path
                        // names the same file. Image.FromFile keeps temp.jpg locked until im is
                        // disposed after printing. A later save over the same file depends on that
                        // disposal.
                        im = Image.FromFile((path_DMM + "\\DMM\\temp.jpg").Replace('\\', '/'), true);
                    }

                    else     // Graph vs All  Vertual meter chackbox
                    {
                        ChartImageFormat fmt = ChartImageFormat.Jpeg;
                        String path_DMM = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                        chart2.SaveImage(path_DMM + "\\DMM\\temp.jpg", fmt);

                        im = Image.FromFile((path_DMM + "\\DMM\\temp.jpg").Replace('\\', '/'), true);
                    }


                }

                else
                {
                    im = null;
                }



                // With Tabel_Ch cleared, null goes to the printer in place of the copied table,
                // and the copy is simply dropped.
                if (Tabel_Ch.Checked == false)
                {
                    dg2 = null;
                }

                //Graph ends 
                Bitmap extraImage = new Bitmap(pictureBox1.Image);
                string extraHeader = "";

                // The header text joins start time, reading count, stop time, min, max, average
                // and test purpose with \n breaks. Most of these labels are the ones
                // listBox3_SelectedIndexChanged fills from the loaded file.
                extraHeader = "Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text
                 + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" +
                  Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + richTextBox1.Text;

                // Besides dg2, the printer also gets the live dataGridView1, the logo copy taken
                // from pictureBox1, the combined header, each summary value on its own, and the
                // NoGo condition with its two values.
                DataGridPrinter dataGridPrinter = new DataGridPrinter(dg2, dataGridView1, new Point(40, 50), true, false,
                    extraImage, extraHeader, start_time.Text, stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, richTextBox1.Text
                    ,form_date1.Text , textBox7.Text,  im, NoGo_Condition.Text,First_Value_Nogo.Text, Sec_Value_Nogo.Text);

                dataGridPrinter.print();

                if (im != null)
                    im.Dispose(); 


            }
            catch (Exception ex)
            {
                // Any failure in the steps above lands here. The three columns are hidden again so
                // the on-screen grid matches the menu items, and the message is shown.
                dataGridView1.Columns[10].Visible = false;
                dataGridView1.Columns[11].Visible = false;
                dataGridView1.Columns[12].Visible = false;
                MessageBox.Show("Print preview failed: " + ex.Message);
            }// End Print BUT 

        }



        /// <summary>
        /// These menu handlers forward to existing button handlers with null sender and arguments,
        /// so a menu item and its button share one code path.
        /// </summary>
        private void printToolStripMenuItem_Click(object sender, EventArgs e)
        {
            printToolStripMenuItem4_Click(null, null);
        }

        private void printToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            printToolStripMenuItem4_Click(null, null);
        }

        private void excelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            button1_Click_1(null, null);
        }

        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Export_to_PDF_Click(null, null);
        }

        private void printToolStripMenuItem2_Click(object sender, EventArgs e)
        {
            Print_dataGrid_Click(null, null);
        }

        private void allToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            try
            {

                // Reads Checked as it stands when the handler runs. Clearing All hides every grid
                // column, unchecks every column item and deselects listBox2 entries 0 to 8;
                // setting All does the opposite. Any exception is swallowed.
                if (allToolStripMenuItem1.Checked == false)
                {
                    srNoToolStripMenuItem1.Checked = false;
                    dateToolStripMenuItem1.Checked = false;
                    timeToolStripMenuItem1.Checked = false;
                    primaryFunctionToolStripMenuItem.Checked = false;
                    primaryReadingsToolStripMenuItem.Checked = false;
                    primaryResolutionToolStripMenuItem.Checked = false;
                    primaryRangeToolStripMenuItem.Checked = false;
                    secFunctionToolStripMenuItem.Checked = false;
                    secReadingsToolStripMenuItem.Checked = false;
                    secRangeToolStripMenuItem.Checked = false;
                    secResolutionToolStripMenuItem.Checked = false;
                   



                    // Covers every grid column, including 11 and 12, which have no item of their
                    // own. iColumns gets one 0 or 1 flag per column index, so it needs at least
                    // ColumnCount entries.
                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        dataGridView1.Columns[i].Visible = false;
                        iColumns[i] = 0;
                    }

                    // listBox2 entries 0 to 8 stand for columns 0 to 5 and 7 to 9. Columns 6 and
                    // 10 have no entry.
                    listBox2.SetSelected(4, false);
                    listBox2.SetSelected(5, false);
                    listBox2.SetSelected(6, false);
                    listBox2.SetSelected(7, false);
                    listBox2.SetSelected(8, false);
                    listBox2.SetSelected(0, false);
                    listBox2.SetSelected(1, false);
                    listBox2.SetSelected(2, false);
                    listBox2.SetSelected(3, false);
                   
                }

                else 
                {
                    srNoToolStripMenuItem1.Checked = true;
                    dateToolStripMenuItem1.Checked = true;
                    timeToolStripMenuItem1.Checked = true;
                    primaryFunctionToolStripMenuItem.Checked = true;
                    primaryReadingsToolStripMenuItem.Checked = true;
                    primaryResolutionToolStripMenuItem.Checked = true;
                    primaryRangeToolStripMenuItem.Checked = true;
                    secFunctionToolStripMenuItem.Checked = true;
                    secReadingsToolStripMenuItem.Checked = true;
                    secRangeToolStripMenuItem.Checked = true;
                    secResolutionToolStripMenuItem.Checked = true;
                  


                    for (int i = 0; i < dataGridView1.ColumnCount; i++)
                    {
                        dataGridView1.Columns[i].Visible = true;
                        iColumns[i] = 1;
                    }

                    listBox2.SetSelected(4, true);
                    listBox2.SetSelected(5, true);
                    listBox2.SetSelected(6, true);
                    listBox2.SetSelected(7, true);
                    listBox2.SetSelected(8, true);
                    listBox2.SetSelected(0, true);
                    listBox2.SetSelected(1, true);
                    listBox2.SetSelected(2, true);
                    listBox2.SetSelected(3, true);
                   
                }

                dataGridView1.Update();
                
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Each column handler below follows one pattern: the item's Checked state sets the grid
        /// column's Visible flag, its iColumns entry and, where one exists, its listBox2 selection.
        /// Unchecking also clears the All item. Checking never sets All again, even once every item
        /// is back on.
        /// </summary>
        private void srNoToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (srNoToolStripMenuItem1.Checked == true)
            {
                srNoToolStripMenuItem1.Checked = true;
                srNoToolStripMenuItem1.CheckState = CheckState.Checked;
                dataGridView1.Columns[0].Visible = true;
                iColumns[0] = 1;
                listBox2.SetSelected(0, true);
            }

            else
            {
                srNoToolStripMenuItem1.Checked = false;                   
                dataGridView1.Columns[0].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[0] = 0;
                listBox2.SetSelected(0, false);
            }

            dataGridView1.Update();
        }

        /// <summary>
        /// Same pattern for column 1 and list entry 1; the branch order is reversed, but the result
        /// is the same.
        /// </summary>
        private void dateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (dateToolStripMenuItem1.Checked == false)
            {
                dateToolStripMenuItem1.Checked = false;
                dataGridView1.Columns[1].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[1] = 0;
                listBox2.SetSelected(1, false);
            }

            else
            {
                dateToolStripMenuItem1.Checked = true;
                dataGridView1.Columns[1].Visible = true;
                iColumns[1] = 1;
                listBox2.SetSelected(1, true);
            }

            dataGridView1.Update();
        }

        private void timeToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            if (timeToolStripMenuItem1.Checked == false)
            {
                timeToolStripMenuItem1.Checked = false;
                dataGridView1.Columns[2].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[2] = 0;
                listBox2.SetSelected(2, false);
            }

            else
            {
                timeToolStripMenuItem1.Checked = true;
                dataGridView1.Columns[2].Visible = true;
                iColumns[2] = 1;
                listBox2.SetSelected(2, true);
            }

            dataGridView1.Update();
        }

        private void primaryFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (primaryFunctionToolStripMenuItem.Checked == false)
            {
                primaryFunctionToolStripMenuItem.Checked = false;
                dataGridView1.Columns[3].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[3] = 0;
                listBox2.SetSelected(3, false);


            }

            else
            {
                primaryFunctionToolStripMenuItem.Checked = true;
                dataGridView1.Columns[3].Visible = true;
                iColumns[3] = 1;
                listBox2.SetSelected(3, true);
            }

            dataGridView1.Update();
        }

        private void primaryReadingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (primaryReadingsToolStripMenuItem.Checked == false)
            {
                primaryReadingsToolStripMenuItem.Checked = false;
                dataGridView1.Columns[4].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[4] = 0;
                listBox2.SetSelected(4, false);
            }

            else
            {
                primaryReadingsToolStripMenuItem.Checked = true;
                dataGridView1.Columns[4].Visible = true;
                iColumns[4] = 1;
                listBox2.SetSelected(4, true);
            }

            dataGridView1.Update();
        }

        /// <summary>
        /// The primary resolution item controls column 6, which has no list entry, while the
        /// primary range item controls column 5.
        /// </summary>
        private void primaryResolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (primaryResolutionToolStripMenuItem.Checked == false)
            {
                primaryResolutionToolStripMenuItem.Checked = false;
                dataGridView1.Columns[6].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[6] = 0;
            }

            else
            {
                primaryResolutionToolStripMenuItem.Checked = true;
                dataGridView1.Columns[6].Visible = true;
                iColumns[6] = 1;
            }

            dataGridView1.Update();
        }

        private void primaryRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (primaryRangeToolStripMenuItem.Checked == false)
            {
                primaryRangeToolStripMenuItem.Checked = false;
                dataGridView1.Columns[5].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[5] = 0;
                listBox2.SetSelected(5, false);
            }

            else
            {
                primaryRangeToolStripMenuItem.Checked = true;
                dataGridView1.Columns[5].Visible = true;
                iColumns[5] = 1;
                listBox2.SetSelected(5, true);
            }

            dataGridView1.Update();
        }

        private void secFunctionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (secFunctionToolStripMenuItem.Checked == false)
            {
                secFunctionToolStripMenuItem.Checked = false;
                dataGridView1.Columns[7].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[7] = 0;
                // Column 7 maps to list entry 6, one lower, because column 6 has no list entry;
                // the same offset holds for columns 8 and 9.
                listBox2.SetSelected(6, false);
            }

            else
            {
                secFunctionToolStripMenuItem.Checked = true;
                dataGridView1.Columns[7].Visible = true;
                iColumns[7] = 1;
                listBox2.SetSelected(6, true);
            }

            dataGridView1.Update();
        }

        private void secReadingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (secReadingsToolStripMenuItem.Checked == false)
            {
                secReadingsToolStripMenuItem.Checked = false;
                dataGridView1.Columns[8].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[8] = 0;
                listBox2.SetSelected(7, false);
            }

            else
            {
                secReadingsToolStripMenuItem.Checked = true;
                dataGridView1.Columns[8].Visible = true;
                iColumns[8] = 1;
                listBox2.SetSelected(7, true);
            }
            dataGridView1.Update();
        }

        private void secRangeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (secRangeToolStripMenuItem.Checked == false)
            {
                secRangeToolStripMenuItem.Checked = false;
                dataGridView1.Columns[9].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[9] = 0;
                listBox2.SetSelected(8, false);
            }

            else
            {
                secRangeToolStripMenuItem.Checked = true;
                dataGridView1.Columns[9].Visible = true;
                iColumns[9] = 1;
                listBox2.SetSelected(8, true);
            }
            dataGridView1.Update();
        }
            

        /// <summary>
        /// The secondary resolution item controls column 10, one of the columns the print routine
        /// shows and hides again; it has no list entry.
        /// </summary>
        private void secResolutionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (secResolutionToolStripMenuItem.Checked == false)
            {
                secResolutionToolStripMenuItem.Checked = false;
                dataGridView1.Columns[10].Visible = false;

                allToolStripMenuItem1.Checked = false;
                iColumns[10] = 0;
            }

            else
            {
                secResolutionToolStripMenuItem.Checked = true;
                dataGridView1.Columns[10].Visible = true;
                iColumns[10] = 1;
            }

            dataGridView1.Update();
        }

        /// <summary>
        /// Loads the chosen XML file into dt, then fills the reading count, min, max, average,
        /// start and stop labels and marks NoGo rows. folderPath is joined directly with the item
        /// text and ".xml", so it has to end in a separator. Any exception is swallowed, leaving
        /// whatever was set before it.
        /// </summary>
        private void listBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (listBox3.SelectedItem != null)
                {
                    string path = folderPath + listBox3.SelectedItem + ".xml";
                    // Clearing the rows first makes ReadXml replace the table's contents instead
                    // of appending to them.
                    dt.Rows.Clear();
                    dt.ReadXml(path);
                    dataGridView1.Update();
                    total_readings.Text = dt.Rows.Count.ToString();

                    // Min and max both start from column 4 of row 0, so an empty file fails here;
                    // total_readings already shows 0 and the other labels keep their old values.
                    // Values are parsed with the current culture.
                    double min = double.Parse(dt.Rows[0][4].ToString());
                    double max = double.Parse(dt.Rows[0][4].ToString());
                    double total = 0;
                    double avg = 0;

                    for (int i = 0; i < dt.Rows.Count; i++)
                    {

                        if (min > double.Parse(dt.Rows[i][4].ToString()))
                            min = double.Parse(dt.Rows[i][4].ToString());

                        if (max < double.Parse(dt.Rows[i][4].ToString()))
                            max = double.Parse(dt.Rows[i][4].ToString());

                        total = double.Parse(dt.Rows[i][4].ToString()) + total;

                    }

                    // For example, values 1.5, 2.0 and 2.5 give min 1.5, max 2.5, total 6.0 and an
                    // average shown as 2.0000. The invariant culture fixes the decimal point in
                    // that output.
                    avg = (total / dt.Rows.Count);

                    Min_value1.Text = min.ToString();
                    Max_Value1.Text = max.ToString();
                    Avg_value1.Text = avg.ToString("0.0000",CultureInfo.InvariantCulture);



                    // Columns 1 and 2 of the first and last rows, joined by a space, give the
                    // start and stop stamps; the outer ToString calls return the same string.
                    start_time.Text = (dt.Rows[0][1].ToString() + " " + dt.Rows[0][2].ToString()).ToString();
                    stop_time.Text = (dt.Rows[dt.Rows.Count - 1][1].ToString() + " " + dt.Rows[dt.Rows.Count - 1][2].ToString()).ToString();

                    Delete_File.Enabled = true;




                    // Checking NoGO rows and shows in search
                    for (int j = 0; j < dataGridView1.Rows.Count; j++)
                    {
                        // A non-empty column 10 marks a NoGo row. It is painted Khaki and its
                        // columns 10 to 12 are copied to the NoGo labels, so after the loop those
                        // labels hold the last NoGo row. Panel visibility is set again on every
                        // row, so its final state follows the last row checked.
                        if (dt.Rows[j][10].ToString().CompareTo("") != 0)
                        {
                            NoGo_Panel.Visible = true;
                            dataGridView1.Rows[j].DefaultCellStyle.BackColor = Color.Khaki;

                            NoGo_Condition.Text = dt.Rows[j][10].ToString();
                            First_Value_Nogo.Text = dt.Rows[j][11].ToString();
                            Sec_Value_Nogo.Text = dt.Rows[j][12].ToString();

                        }

                        else
                        {
                            NoGo_Panel.Visible = false;
                            panel3.Visible = true;
                        }


                    }

                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the logo. After the user picks a jpg, jpeg or png, every file in the DMM logo
        /// folder under ApplicationData is deleted. The pick is then copied in as logo plus its own
        /// extension. The picture box is pointed at the first file listed there, which is that copy
        /// since the folder was just emptied. Any exception is swallowed.
        /// </summary>
        private void pictureBox1_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                OpenFileDialog opf = new OpenFileDialog();
                opf.Filter = "Image files (*.jpg, *.jpeg, *.png) | *.jpg; *.jpeg; *.png";
                opf.Title = "Select Logo";

                String g = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                opf.InitialDirectory = (g + "\\DMM\\logo\\").Replace('\\', '/');

                if (opf.ShowDialog() == DialogResult.OK)
                {


                    // To remove Previous file
                    string[] imagefiles = Directory.GetFiles(g+ "\\DMM\\logo\\");

                    for (int i = 0; i < imagefiles.Length; i++)
                    {
                        //If file found, delete it    
                        if (File.Exists(imagefiles[i]))                         
                            File.Delete(imagefiles[i]);
                    }

                     
                    string orgFilePath = opf.FileName;
                    File.Copy(orgFilePath, g+"\\DMM\\logo\\logo" + Path.GetExtension(orgFilePath));

                    imagefiles= Directory.GetFiles(g + "\\DMM\\logo\\");
                    // Setting ImageLocation makes the picture box load the file from that path.
                    // That loaded image is what Print_dataGrid_Click copies as the print logo.
                    pictureBox1.ImageLocation = imagefiles[0].Replace('\\', '/');
                    
                }
                           

            }
            catch (Exception)
            {
            }
        }

       

        /// <summary>
        /// NoGo_flag1 holds a copy of the checkbox state in a field.
        /// </summary>
        private void NoGo_Checkbox_CheckedChanged(object sender, EventArgs e)
        {
            if (NoGo_Checkbox.Checked)
            {
                NoGo_flag1 = true;
            }

            else
            {
                NoGo_flag1 = false;
            }
        }

        /// <summary>
        /// panel5 is shown exactly while Virtual_meter is checked.
        /// </summary>
        private void Virtual_meter_CheckedChanged(object sender, EventArgs e)
        {
            if (Virtual_meter.Checked)
            {
                panel5.Visible = true;
            }

            else
            {
                panel5.Visible = false;
            }
        }

        
    }
   
}
