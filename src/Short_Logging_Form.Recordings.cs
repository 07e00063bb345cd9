/*
 * Lists and reports the recordings saved as XML files in the TempData2 folder under the
 * application's startup path. On load, each file name is split into the columns of a ListView row,
 * and the file's first timestamp is read. Selecting a row rebuilds the file name from that row's
 * columns and loads the file into dt1. The selection then fills the summary labels, copies at most
 * the last ten readings into dt and rebinds both charts. The PDF item writes the summary, the list
 * and an image of chart2 to a chosen file, and delete-all empties the list and the folder.
 * folderPath is only set by the load handler, so loading must run before selecting or deleting.
 */
using iTextSharp.text.pdf;
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    public partial class Short_Logging_Form : Form
    {
        /// <summary>
        /// Builds a table whose column count equals the ListView's columns: one grey header row
        /// from the column titles, then one row per item.
        /// </summary>
        private void pDFToolStripMenuItem_Click(object sender, EventArgs e)
        {
            //PDF create
            PdfPTable table = new PdfPTable(listView1.Columns.Count);

            table.DefaultCell.Padding = 3;
            table.WidthPercentage = 30;
            table.HorizontalAlignment = iTextSharp.text.Element.ALIGN_LEFT;
            table.DefaultCell.BorderWidth = 1;
            iTextSharp.text.Font text = iTextSharp.text.FontFactory.GetFont("Helvetica", 12f);


            // This overrides the 30 percent set above, so the table spans the full width between
            // the page margins.
            table.WidthPercentage = 100;
            PdfPTable table1 = new PdfPTable(dt.Columns.Count);
            PdfPCell cell1 = null;

            for (int i = 0; i < listView1.Columns.Count; i++)
            {
                PdfPCell _pdfC = new PdfPCell(new iTextSharp.text.Phrase(listView1.Columns[i].Text));
                _pdfC.BackgroundColor = new iTextSharp.text.BaseColor(240, 240, 240);
                table.AddCell(_pdfC);
            }
            
            // The counters are reset before each row, and the whole loop sits inside a try.
            int tableTotalRecord = 0, rowrecord = 0;

            try
            {
                for (int rows1 = 0; rows1 < listView1.Items.Count; rows1++)
                {
                    if (tableTotalRecord > listView1.Items.Count)
                    {
                        break;
                    }
                    rowrecord = 0;
                    // An item with fewer sub-items than there are columns throws here, and the
                    // empty catch ends the filling; the table keeps the cells added before that
                    // point.
                    for (int column1 = 0; column1 < listView1.Columns.Count; column1++)
                    {
                        table.AddCell(listView1.Items[rows1].SubItems[column1].Text);

                        rowrecord++;
                    }
                    tableTotalRecord++;
                }
            }
            catch (Exception)
            {
            }
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "PDF (*.pdf)|*.pdf";
            sfd.FilterIndex = 2;
            sfd.RestoreDirectory = true;
            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // FileMode.Create overwrites a file that already exists at the chosen path.
                using (System.IO.FileStream stream = new System.IO.FileStream(sfd.FileName, System.IO.FileMode.Create))
                {                    
                    // A4 page with 10-point left, right and top margins and no bottom margin.
                    iTextSharp.text.Document pdfDoc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4, 10f, 10f, 10f, 0f);
                    iTextSharp.text.pdf.PdfWriter writer = iTextSharp.text.pdf.PdfWriter.GetInstance(pdfDoc, stream);
                    pdfDoc.Open();

                    iTextSharp.text.Font crfont = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(43, 145, 175));

                    // Labels use the coloured Times font and values use the default font; the "\n"
                    // endings put start time and total readings on one line, stop time on the
                    // next, then min, max and avg, then the test purpose.
                    iTextSharp.text.Chunk start_time_chunk = new iTextSharp.text.Chunk("\nStart Time:- ", crfont);

                    iTextSharp.text.Chunk st = new iTextSharp.text.Chunk(start_time1.Text + "\t\t\t ");
                    iTextSharp.text.Chunk total_readings_chunk = new iTextSharp.text.Chunk("Total Readings:- ", crfont);
                    iTextSharp.text.Chunk tr = new iTextSharp.text.Chunk(total_readings.Text + "\n");
                    iTextSharp.text.Chunk stop_time_chunk = new iTextSharp.text.Chunk("Stop Time:- ", crfont);

                    iTextSharp.text.Chunk stop = new iTextSharp.text.Chunk(stop_time.Text + "\n");
                    iTextSharp.text.Chunk min_chunk = new iTextSharp.text.Chunk("Min:- ", crfont);
                    iTextSharp.text.Chunk min = new iTextSharp.text.Chunk(Min_value1.Text + "\t\t");

                    iTextSharp.text.Chunk max_chunk = new iTextSharp.text.Chunk("Max.:- ", crfont);
                    iTextSharp.text.Chunk max = new iTextSharp.text.Chunk(Max_Value1.Text + "\t\t");
                    iTextSharp.text.Chunk avg_chunk = new iTextSharp.text.Chunk("Avg.:- ", crfont);

                    iTextSharp.text.Chunk avg = new iTextSharp.text.Chunk(Avg_value1.Text + "\n");
                    iTextSharp.text.Chunk tp_chunk = new iTextSharp.text.Chunk("Test Purpose:- ", crfont);
                    iTextSharp.text.Chunk tp = new iTextSharp.text.Chunk(richTextBox1.Text);

                    iTextSharp.text.Phrase p1 = new iTextSharp.text.Phrase();
                    p1.Add(start_time_chunk);
                    p1.Add(st);
                    p1.Add(total_readings_chunk);
                    p1.Add(tr);
                    p1.Add(stop_time_chunk);
                    p1.Add(stop);
                    p1.Add(min_chunk);
                    p1.Add(min);
                    p1.Add(max_chunk);
                    p1.Add(max);
                    p1.Add(avg_chunk);
                    p1.Add(avg);
                    p1.Add(tp_chunk);
                    p1.Add(tp);

                    // Order in the PDF: summary text, then the recordings table, then the chart
                    // picture.
                    pdfDoc.Add(p1);
                    pdfDoc.Add(table);

                    ChartImageFormat format = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;
                    // The chart is written to a JPEG in the startup folder because the image is
                    // then loaded from that path; the file is deleted once the document is closed.
                    chart2.SaveImage(Application.StartupPath + "\\testImage.jpg", format);

                    iTextSharp.text.Image pdfImage = iTextSharp.text.Image.GetInstance(Application.StartupPath + "\\testImage.jpg");

                    // Scales the image to fit within 600 by 375 points.
                    pdfImage.ScaleToFit(600f, 375f);
                    pdfImage.SpacingBefore = 2f;
                    pdfImage.SpacingAfter = 1f;
                    pdfImage.Alignment = iTextSharp.text.Image.ALIGN_CENTER;

                    pdfDoc.Add(pdfImage);
                    pdfDoc.Close();
                    stream.Close();

                    if (System.IO.File.Exists(Application.StartupPath + "\\testImage.jpg"))
                    {
                        System.IO.File.Delete(Application.StartupPath + "\\testImage.jpg");
                    }
                }
            }
        }
        /// <summary>
        /// Each file name, minus its extension, must have at least six space-separated parts, and
        /// the third part must have four underscore-separated pieces. A file with fewer parts or no
        /// rows throws, and the empty catch ends the scan with only the earlier files listed.
        /// </summary>
        private void Short_Logging_Form_Load(object sender, EventArgs e)
        {
            try
            {
                string path = Application.StartupPath;
                folderPath = path + "\\TempData2\\";
                if (System.IO.Directory.Exists(folderPath))
                {
                    string[] files = Directory.GetFiles(folderPath);
                    for (int i = 0; i < files.Length; i++)
                    {
                        string file_path = files[i];
                        string[] split = file_path.Split('\\');
                        string file_name = split[split.Length - 1];
                        // Drops the last four characters, the ".xml" extension.
                        string file_name1 = file_name.Substring(0, file_name.Length - 4);


                        split = file_name1.Split(' ');
                        // Column 0 is the running number, and columns 1 and 4 to 7 are name parts
                        // 0, 1, 3, 4 and 5. Column 2 is the first stored DateTime, and column 3 is
                        // built below from name part 2.
                        string[] row = new string[8];
                        
                        row[0] = file_counter + "";
                        row[1] = split[0];

                        row[4] = split[1];
                        row[5] = split[3];
                        row[6] = split[4];
                        row[7] = split[5];


                        // A fresh table with DateTime and Reading columns per file, so each file's
                        // first row is read on its own.
                        DataTable d11;
                        d11 = new System.Data.DataTable();
                        d11.TableName = "DMM";
                        d11.Columns.Add("DateTime", typeof(DateTime));
                        d11.Columns.Add("Reading", typeof(double));

                        d11.ReadXml(files[i]);


                        split = split[2].Split('_');

                        
                        // Needs at least one row in the file.
                        row[2] = d11.Rows[0][0].ToString();
                        
                        DateTime dt = DateTime.Parse(d11.Rows[0][0].ToString());
                        // For a third part "10_15_30_AM" this gives the first reading's short date
                        // followed by "10:15:30 AM".
                        row[3]=dt.ToShortDateString()+" "+ split[0] + ":" + split[1] + ":" + split[2] + " " + split[3];


                        ListViewItem listViewpath = new ListViewItem(row);
                        
                        listView1.Items.Add(listViewpath);
                        
                        // file_counter gives the next row its number, so numbering continues from
                        // its current value.
                        file_counter++;
                        id++;
                    }
                }
                else
                {
                    // Creates the folder when it is missing, so later file operations on
                    // folderPath find it.
                    Directory.CreateDirectory(folderPath);
                }
            }
            catch (Exception)
            {
            }
        }

        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedIndices.Count != 0)
            {
                bool check = listView1.SelectedItems[0].Checked;

                // Reverses the load-time split: column 3 is parsed back to a DateTime, and its
                // long time, such as "10:15:30 AM", becomes "10_15_30_AM". This only matches the
                // stored name when the current culture's long time format gives the same text.
                string filepath = listView1.SelectedItems[0].SubItems[1].Text + " " + listView1.SelectedItems[0].SubItems[4].Text + " " + DateTime.Parse(listView1.SelectedItems[0].SubItems[3].Text).ToLongTimeString().Replace(':', '_').Replace(' ', '_') + " " + listView1.SelectedItems[0].SubItems[5].Text + " " + listView1.SelectedItems[0].SubItems[6].Text + " " + listView1.SelectedItems[0].SubItems[7].Text + ".xml";
                string file = folderPath + filepath;

                // Both tables are emptied first so the new file's rows do not join the previous
                // selection's rows.
                dt.Rows.Clear();
                dt1.Rows.Clear();
                dt1.ReadXml(file);

                // The summary: the first and last DateTime, the count, and the min, max and
                // average of Reading (every listed recording has at least one row).
                start_time1.Text = dt1.Rows[0][0].ToString();
                stop_time.Text = dt1.Rows[dt1.Rows.Count - 1][0].ToString();
                total_readings.Text = dt1.Rows.Count.ToString();
                Min_value1.Text = dt1.Compute("Min(Reading)", "").ToString();
                Max_Value1.Text = dt1.Compute("Max(Reading)", "").ToString();
                // For an average of 1.23456 this shows "1.2346", always with a dot as the
                // separator.
                Avg_value1.Text = ((double)dt1.Compute("Avg(Reading)", "")).ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);

                // Only the last ten readings go to dt: with 25 rows, i runs from 15 to 24.
                if (dt1.Rows.Count>10)
                {

                    for(int i = dt1.Rows.Count - 10; i<dt1.Rows.Count; i++)
                    {
                        DataRow dr;
                        dr = dt.NewRow();

                        dr[0] = dt1.Rows[i][0];
                        dr[1] = dt1.Rows[i][1];

                        dt.Rows.Add(dr);

                    }
                    // Rebinding and updating makes both charts redraw from their data after dt
                    // changed.
                    chart1.DataBind();
                    chart1.Update();
                    chart2.DataBind();
                    chart2.Update();
                }
                else
                {
                    // With ten or fewer readings, all of dt1's rows are copied into dt.
                    foreach (DataRow row in dt1.Rows) dt.ImportRow(row);
                    chart1.DataBind();
                    chart1.Update();
                    chart2.DataBind();
                    chart2.Update();
                }
                
            }
        }

        /// <summary>
        /// Empties the list first, then deletes each file directly in folderPath; subfolders are
        /// not touched.
        /// </summary>
        private void deleteAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listView1.Items.Clear();
            if (Directory.Exists(folderPath))
            {
                string[] files = Directory.GetFiles(folderPath);
                for (int i = 0; (i < files.Length); i++)
                {
                    if (File.Exists(files[i]))
                        File.Delete(files[i]);
                }
            }
            // Restarts row numbering at 1 for recordings listed after this.
            file_counter = 1; 
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // When called with disposing false, the designer components are skipped and only the
            // base cleanup runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
