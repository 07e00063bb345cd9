/*
 * Turns one of the form's measurement grids into a PDF report. The report holds a table of the
 * shown data columns, a summary of times and statistics, and the matching chart image. Both
 * handlers take the report index from the last character of the clicked menu item's name. Each
 * builds the table while columns 10 to 12 are briefly made visible, hides them again, asks for a
 * file name and writes the document. A row is highlighted when its reading in column 6 meets the
 * condition and bounds held in the grid's last three columns. Export_multiplePDF also places a
 * logo and a condition summary line, and in both the chart passes through a temporary JPEG that is
 * deleted once the PDF is closed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Drawing.Printing;
using System.Windows.Forms.DataVisualization.Charting;
using System.Windows.Forms.VisualStyles;
using System.Security.Cryptography;
using System.Windows;
using System.Timers;

using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {
        private sealed partial class f
        {
            /// <summary>
            /// Form whose grids (Table_Data), report labels, check boxes and charts both handlers
            /// read. Every access goes through it, so it must be set before either handler runs.
            /// </summary>
            public Multiple_DMM fk;
            /// <summary>
            /// Index into the form's per-report arrays, set from the clicked menu item's name. It
            /// stays stored on the instance after the handler returns.
            /// </summary>
            public int i;
            // The grid columns that the PDF widths belong to, in order.
            static readonly int[] data_columns = { 0, 1, 2, 3, 4, 5, 7, 8, 9 };
            #region Export_PDF_

            /////////////////////////////Export PDF//////////////////////////

            public void Export_Multiple(object sender1, EventArgs args)
            {

                // The handler must be raised by a ToolStripMenuItem; any other sender makes this
                // cast throw InvalidCastException before the grid is touched.
                ToolStripMenuItem n = (ToolStripMenuItem)sender1;
                int A = n.Name.Length;

                // Only the final character of the name is used, so the index is a single digit
                // from 0 to 9. A name ending in "3" selects Table_Data[3], chart[3] and the other
                // arrays at 3; a name ending in a non-digit makes int.Parse throw FormatException.
                string C = n.Name.Substring(A - 1, 1);
                this.i = int.Parse(C);



                //----------Table-----------

                PdfPTable table = new PdfPTable(1);
                //---------End Table-----



                //--------visible true----
                fk.Table_Data[i].Columns[10].Visible = true;
                // Columns 10 to 12 are made visible only while the table is built, so that they
                // are counted and read below. They are hidden again after the table is filled.
                fk.Table_Data[i].Columns[11].Visible = true;
                fk.Table_Data[i].Columns[12].Visible = true;
                //------Table-----------
                int visibleCount = 0;
                // Counts every visible column, including columns 10 to 12 that were just turned
                // on. The test below is therefore true only when at least one other column is also
                // shown.
                for (int j = 0; j < fk.Table_Data[i].Columns.Count; j++)
                {
                    if (fk.Table_Data[i].Columns[j].Visible == true)
                    {
                        visibleCount++;
                    }
                }
                // When no column besides the three forced ones is visible, the one-column
                // placeholder is kept. It is then neither given widths nor added to the document.
                if (visibleCount - 3 != 0)
                {
                    // The PDF table gets one column per shown data column; the NoGo columns are
                    // left out.
                    table = new PdfPTable(data_columns.Count(c => fk.Table_Data[i].Columns[c].Visible));
                    table.DefaultCell.Padding = 3;
                    table.WidthPercentage = 30;
                    table.HorizontalAlignment = Element.ALIGN_LEFT;
                    table.DefaultCell.BorderWidth = 1;
                    Font myfont = FontFactory.GetFont(FontFactory.HELVETICA, 12);
                    // This overrides the 30 percent set above, so the table spans the full width
                    // between the page margins.
                    table.WidthPercentage = 100;
                    // write table header
                    for (int j = 0; j < fk.Table_Data[i].Columns.Count; j++)
                    {
                        if (fk.Table_Data[i].Columns[j].Visible == true)
                        {
                            // Visible columns carrying one of the three NoGo headers get no header
                            // cell, so the header row holds one gray cell per other visible
                            // column, in grid order.
                            if (fk.Table_Data[i].Columns[j].HeaderText == "NoGo Condition" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 1st Value" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 2nd Value")
                            {
                            }
                            else
                            {
                                PdfPCell cell = new PdfPCell(new Phrase(fk.Table_Data[i].Columns[j].HeaderText));
                                cell.BackgroundColor = new iTextSharp.text.BaseColor(227, 227, 227);
                                table.AddCell(cell);
                            }
                        }
                    }
                    // An exception anywhere in the row pass, such as a null cell Value or a bound
                    // that does not parse as a number, ends the pass here. Cells already added
                    // stay in the table.
                    try
                    {
                        //rows
                        for (int l = 0; l < fk.Table_Data[i].Rows.Count; l++)
                        {
                            // PdfPTable starts a new row each time it has received as many cells
                            // as its column count, so grid rows map to table rows only through the
                            // count of cells added.
                            for (int j = 0; j < fk.Table_Data[i].Columns.Count; j++)
                            {
                                if (fk.Table_Data[i].Columns[j].Visible == true)
                                {
                                    if (fk.Table_Data[i].Columns[j].HeaderText == "NoGo Condition" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 1st Value" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 2nd Value")
                                    {
                                    }
                                    else
                                    {
                                        // The highlight flag is worked out again for each cell
                                        // from the same row values, so every cell of one row gets
                                        // the same result.
                                        bool flag0 = false;
                                        // The condition is read from the third-last column, the
                                        // first bound from the second-last and the second bound
                                        // from the last. An empty condition means no highlight.
                                        if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("") != 0)
                                        {
                                            if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("In-Between") == 0)
                                            {

                                                // In-Between highlights when the reading in cell 6
                                                // lies strictly between the bounds, each bound
                                                // keeping only the text before its first space. With
                                                // "2 V" and "8 V" a reading of 5 passes, since 5 > 2
                                                // and 5 < 8, but a reading of exactly 2 or 8 does
                                                // not. Double.Parse uses the current culture's
                                                // decimal separator.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 2].Value.ToString();
                                                if ((main_value > Double.Parse(first_value.Split(' ')[0])) && (main_value < Double.Parse(fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 1].Value.ToString().Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }
                                            else if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("Both") == 0)
                                            {
                                                // Both is the outside test: it highlights below the
                                                // first bound or above the second. With bounds 2 and
                                                // 8, a reading of 9 is highlighted and 5 is not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 2].Value.ToString();
                                                if ((main_value < Double.Parse(first_value.Split(' ')[0])) || (main_value > Double.Parse(fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 1].Value.ToString().Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }
                                            else if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("OverFlow") == 0)
                                            {
                                                // OverFlow compares only with the last column. With
                                                // "10 V" there, a reading of 10.5 is highlighted and
                                                // 10 is not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 1].Value.ToString();
                                                if ((main_value > Double.Parse(first_value.Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }
                                            else if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("UnderFlow") == 0)
                                            {
                                                // UnderFlow compares only with the second-last
                                                // column. With "1 V" there, a reading of 0.5 is
                                                // highlighted and 1 is not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 2].Value.ToString();
                                                if ((main_value < Double.Parse(first_value.Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            // With an empty condition the flag stays false, so the
                                            // cell is written without a background.
                                            flag0 = false;
                                        }
                                        if (fk.Table_Data[i].Columns[j].HeaderText == "NoGo Condition" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 1st Value" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 2nd Value")
                                        {
                                        }
                                        else
                                        {
                                            // Both branches write the cell Value's ToString text;
                                            // only the background (240, 230, 140) marks a
                                            // highlighted reading.
                                            if (flag0 == true
                                                )
                                            {
                                                PdfPCell cell = new PdfPCell(new Phrase(fk.Table_Data[i].Rows[l].Cells[j].Value.ToString()));
                                                cell.BackgroundColor = new iTextSharp.text.BaseColor(240, 230, 140);

                                                table.AddCell(cell);
                                            }
                                            else
                                            {
                                                PdfPCell cell = new PdfPCell(new Phrase(fk.Table_Data[i].Rows[l].Cells[j].Value.ToString()));
                                                table.AddCell(cell);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception de) { }
                }



                //--------visible false
                fk.Table_Data[i].Columns[10].Visible = false;
                // Columns 10 to 12 are hidden again before the save dialog opens, whether or not a
                // table was built.
                fk.Table_Data[i].Columns[11].Visible = false;
                fk.Table_Data[i].Columns[12].Visible = false;



                SaveFileDialog sfd = new SaveFileDialog();



                //---------CONTROLLING WIDTH OF DOCUMENT---------
                float[] widths = new float[] { 1.3f, 2f, 2.2f, 2.2f, 1.8f, 1.8f, 2.2f, 2.0f, 2.0f };
                // SetWidths needs one relative width per table column. These nine values are
                // those of the nine data columns (0-5, 7-9); a hidden one gives up its width.
                if (visibleCount - 3 != 0)
                    table.SetWidths(widths.Where((w, k) => fk.Table_Data[i].Columns[data_columns[k]].Visible).ToArray());
                //--------END CONTROLLING WIDTH OF DOCUMENT---------



                sfd.Filter = "PDF (*.pdf)|*.pdf";
                sfd.FilterIndex = 2;
                // RestoreDirectory puts the process's current directory back after the dialog
                // closes.
                sfd.RestoreDirectory = true;
                try
                {
                    // Cancelling the dialog writes no file, and the built table is then dropped.
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // FileMode.Create makes a new file or truncates an existing one. If
                        // another program holds the file open, this throws and ends in the catch
                        // below.
                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create))
                        {
                            // A4 page with margins of left 10, right 10, top 25 and bottom 25
                            // points.
                            Document doc = new Document(PageSize.A4, 10, 10, 25, 25);
                            // The writer has to be tied to the document before Open, so that the
                            // content added afterwards goes into the stream.
                            PdfWriter.GetInstance(doc, stream);


                            doc.Open();



                            //-------------Paragraphs------
                            Paragraph p1 = new Paragraph("Report Name:" + fk.Report_Name[i].Text, new Font(iTextSharp.text.Font.TIMES_ROMAN, 15));

                            // The report name is centered; the date paragraph below it is aligned
                            // right on its own line.
                            p1.Alignment = Element.ALIGN_CENTER;
                            doc.Add(p1);



                            Paragraph p2 = new Paragraph("Date:-" + fk.Report_Date1[i].Text, new Font(iTextSharp.text.Font.TIMES_ROMAN, 15));
                            p2.Alignment = Element.ALIGN_RIGHT;
                            doc.Add(p2);


                            // Labels use this colored Times style, while the value chunks are
                            // given no font and use the default.
                            Font font3 = new Font(iTextSharp.text.Font.TIMES_ROMAN, 12, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(43, 145, 175));


                            // The leading newline breaks after the date. The tabs and newlines in
                            // the values lay out the summary: start time and total readings on one
                            // line, stop time on the next, then min, max and average, then the
                            // test purpose.
                            Chunk Starttime = new Chunk("\nStart Time:- ", font3);
                            Chunk Starttimeresult = new Chunk(fk.start_time[i].Text + "\t\t\t ");

                            Chunk Reading = new Chunk("Total Readings:- ", font3);
                            Chunk Readingresult = new Chunk(fk.total_readings[i].Text + "\n");

                            Chunk Stop = new Chunk("Stop Time:- ", font3);
                            Chunk Stopresult = new Chunk(fk.stop_time[i].Text + "\n");


                            Chunk min = new Chunk("Min:- ", font3);
                            Chunk min_result = new Chunk(fk.Min_value1[i].Text + "\t\t");

                            Chunk max = new Chunk("Max.:- ", font3);
                            Chunk max_result = new Chunk(fk.Max_Value1[i].Text + "\t\t");


                            Chunk avg = new Chunk("Avg.:- ", font3);
                            Chunk avg_result = new Chunk(fk.Avg_value1[i].Text + "\n");



                            Chunk test = new Chunk("Test Purpose:- ", font3);
                            Chunk test_val = new Chunk(fk.Test_Purpose[i].Text + "\n");


                            Chunk t_title = new Chunk("Tabular Representation:- ", font3);
                            t_title.SetUnderline(0.5f, -1.5f);



                            //----End of Paragraph-------------



                            Phrase phrase = new Phrase();

                            // Chunks go in layout order; the newlines they carry, not separate
                            // paragraphs, break the lines.
                            phrase.Add(Starttime);
                            phrase.Add(Starttimeresult);

                            phrase.Add(Reading);
                            phrase.Add(Readingresult);

                            phrase.Add(Stop);
                            phrase.Add(Stopresult);

                            phrase.Add(min);
                            phrase.Add(min_result);

                            phrase.Add(max);
                            phrase.Add(max_result);

                            phrase.Add(avg);
                            phrase.Add(avg_result);
                            phrase.Add(test);
                            phrase.Add(test_val);

                            // The table heading uses the same two tests as the table itself, so
                            // the heading never appears without its table.
                            if (visibleCount - 3 != 0)
                            {
                                if (fk.table_ch.Checked)
                                {
                                    phrase.Add(t_title);
                                }
                            }

                            doc.Add(phrase);
                            if (visibleCount - 3 != 0)
                            {
                                if (fk.table_ch.Checked)
                                {
                                    doc.Add(table);
                                }
                            }
                            //---------------------End Table Add----------


                            #region Graph_Add



                            //for selecting image format
                            ChartImageFormat ImgFormat = ChartImageFormat.Jpeg;


                            // The chart is written to a fixed file in the DMM folder under the
                            // user's application-data folder and then read back by iTextSharp.
                            // That folder must exist for SaveImage to succeed.
                            string imagepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                            // The capture is made even when the graph check box is off; it is
                            // simply not added then.
                            fk.chart[i].SaveImage(imagepath + @"\DMM\testImage.jpg", ImgFormat);


                            iTextSharp.text.Image jpg1;



                            jpg1 = iTextSharp.text.Image.GetInstance(imagepath + @"\DMM\testImage.jpg");
                            // ScaleToFit keeps the aspect ratio. An 800 x 600 capture becomes 500
                            // x 375, because 375/600 = 0.625 is smaller than 550/800 = 0.6875.
                            jpg1.ScaleToFit(550, 375);

                            jpg1.SpacingBefore = 2;
                            jpg1.SpacingAfter = 1;
                            jpg1.Alignment = Element.ALIGN_CENTER;



                            // The graph heading is followed by two line breaks before the image.
                            Chunk g_title = new Chunk("Graphical Representation:-", font3);
                            Chunk enter1 = new Chunk("\n\n");
                            g_title.SetUnderline(0.5f, -1.5f);



                            Phrase phrase1 = new Phrase();


                            phrase1.Add(g_title);
                            phrase1.Add(enter1);


                            //---End Paragraph----
                            if (fk.graph_ch.Checked)
                            {
                                // The heading and the image are added together, and only when the
                                // graph check box is on.
                                doc.Add(phrase1);
                                doc.Add(jpg1);
                            }

                            // Closing the document completes the PDF in the stream. The temporary
                            // image is deleted only after this, once it has been embedded.
                            doc.Close();
                            stream.Close();

                            //---------Deleting previous files in local folder--------
                            if (System.IO.File.Exists(imagepath + @"\DMM\testImage.jpg"))
                            {
                                // Each export writes the same file name, so deleting it leaves no
                                // capture behind between runs.
                                System.IO.File.Delete(imagepath + @"\DMM\testImage.jpg");
                            }



                        }
                    }
                }
                catch (Exception ed1)
                {
                    // Any exception from showing the dialog onward, including a failed chart save,
                    // ends in this one message box.
                    MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                }
                #endregion

            }



            /// <summary>
            /// Builds the same report as Export_Multiple, but adds a logo at the top and a NoGo
            /// summary line after the test purpose.
            /// </summary>
            public void Export_multiplePDF(object sender1, EventArgs args)
            {



                // As above, the last character of the menu item's name selects the report index,
                // so only indices 0 to 9 can be reached.
                ToolStripMenuItem n = (ToolStripMenuItem)sender1;
                int A = n.Name.Length;

                string C = n.Name.Substring(A - 1, 1);
                this.i = int.Parse(C);



                //----------Table-----------

                PdfPTable table = new PdfPTable(1);
                //---------End Table-----



                //--------visible true----
                fk.Table_Data[i].Columns[10].Visible = true;
                // Columns 10 to 12 are shown only while the table is counted and filled; they are
                // hidden again right after.
                fk.Table_Data[i].Columns[11].Visible = true;
                fk.Table_Data[i].Columns[12].Visible = true;
                //------Table-----------
                int visibleCount = 0;
                for (int j = 0; j < fk.Table_Data[i].Columns.Count; j++)
                {
                    if (fk.Table_Data[i].Columns[j].Visible == true)
                    {
                        visibleCount++;
                    }
                }
                // A table is built only when some column other than the three just forced on is
                // visible.
                if (visibleCount - 3 != 0)
                {
                    // One table column per shown data column, as above, matching the widths set
                    // below.
                    table = new PdfPTable(data_columns.Count(c => fk.Table_Data[i].Columns[c].Visible));
                    table.DefaultCell.Padding = 3;
                    table.WidthPercentage = 30;
                    table.HorizontalAlignment = Element.ALIGN_LEFT;
                    table.DefaultCell.BorderWidth = 1;
                    Font myfont = FontFactory.GetFont(FontFactory.HELVETICA, 12);
                    // The earlier 30 percent is replaced, so the table takes the full width inside
                    // the margins.
                    table.WidthPercentage = 100;
                    // write table header
                    for (int j = 0; j < fk.Table_Data[i].Columns.Count; j++)
                    {
                        if (fk.Table_Data[i].Columns[j].Visible == true)
                        {
                            // Headers of the three NoGo columns are skipped, leaving one gray
                            // header cell per other visible column.
                            if (fk.Table_Data[i].Columns[j].HeaderText == "NoGo Condition" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 1st Value" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 2nd Value")
                            {
                            }
                            else
                            {
                                PdfPCell cell = new PdfPCell(new Phrase(fk.Table_Data[i].Columns[j].HeaderText));
                                cell.BackgroundColor = new iTextSharp.text.BaseColor(227, 227, 227);
                                table.AddCell(cell);
                            }
                        }
                    }
                    // A parse failure or null Value in any row ends the row pass here; the cells
                    // added up to that point remain.
                    try
                    {
                        //rows
                        for (int l = 0; l < fk.Table_Data[i].Rows.Count; l++)
                        {
                            // Each grid row feeds its cells in column order, and the table wraps
                            // to a new row when its column count is reached.
                            for (int j = 0; j < fk.Table_Data[i].Columns.Count; j++)
                            {
                                if (fk.Table_Data[i].Columns[j].Visible == true)
                                {
                                    if (fk.Table_Data[i].Columns[j].HeaderText == "NoGo Condition" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 1st Value" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 2nd Value")
                                    {
                                    }
                                    else
                                    {
                                        bool flag0 = false;
                                        // The condition, first bound and second bound come from
                                        // the third-last, second-last and last columns, and the
                                        // reading comes from cell 6.
                                        if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("") != 0)
                                        {
                                            if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("In-Between") == 0)
                                            {

                                                // Strictly-inside test. With bounds "1.5 mA" and "3
                                                // mA", only "1.5" and "3" are parsed, so a reading
                                                // of 2 is highlighted and a reading of 3 is not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 2].Value.ToString();
                                                if ((main_value > Double.Parse(first_value.Split(' ')[0])) && (main_value < Double.Parse(fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 1].Value.ToString().Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }
                                            else if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("Both") == 0)
                                            {
                                                // Outside test. With bounds 1.5 and 3, a reading of
                                                // 1 or 4 is highlighted and 2 is not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 2].Value.ToString();
                                                if ((main_value < Double.Parse(first_value.Split(' ')[0])) || (main_value > Double.Parse(fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 1].Value.ToString().Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }
                                            else if (fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("OverFlow") == 0) {
                                                // Uses only the last column's bound: a reading above
                                                // it is highlighted, and a reading equal to it is
                                                // not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 1].Value.ToString();
                                                if ((main_value > Double.Parse(first_value.Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }
                                            else if(fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 3].Value.ToString().CompareTo("UnderFlow") == 0)
                                            {
                                                // Uses only the second-last column's bound: a
                                                // reading below it is highlighted, and a reading
                                                // equal to it is not.
                                                double main_value = Double.Parse(fk.Table_Data[i].Rows[l].Cells[6].Value.ToString());
                                                string first_value = fk.Table_Data[i].Rows[l].Cells[fk.Table_Data[i].Columns.Count - 2].Value.ToString();
                                                if ((main_value < Double.Parse(first_value.Split(' ')[0])))
                                                {
                                                    flag0 = true;
                                                }
                                            }

                                        }
                                        else
                                        {
                                            flag0 = false;
                                        }
                                        if (fk.Table_Data[i].Columns[j].HeaderText == "NoGo Condition" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 1st Value" || fk.Table_Data[i].Columns[j].HeaderText == "NoGo 2nd Value")
                                        {
                                        }
                                        else
                                        {
                                            if (flag0 == true
                                                )
                                            {
                                                // A highlighted cell differs from a plain one only
                                                // by its background color.
                                                PdfPCell cell = new PdfPCell(new Phrase(fk.Table_Data[i].Rows[l].Cells[j].Value.ToString()));
                                                cell.BackgroundColor = new iTextSharp.text.BaseColor(240, 230, 140);

                                                table.AddCell(cell);
                                            }
                                            else
                                            {
                                                PdfPCell cell = new PdfPCell(new Phrase(fk.Table_Data[i].Rows[l].Cells[j].Value.ToString()));
                                                table.AddCell(cell);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                    catch (Exception de) {  }
                }



                //--------visible false
                fk.Table_Data[i].Columns[10].Visible = false;
                // Hidden again whether or not the table was built, before the file dialog is
                // shown.
                fk.Table_Data[i].Columns[11].Visible = false;
                fk.Table_Data[i].Columns[12].Visible = false;



                SaveFileDialog sfd = new SaveFileDialog();



                //---------CONTROLLING WIDTH OF DOCUMENT---------
                float[] widths = new float[] { 1.3f, 2f, 2.2f, 2.2f, 1.8f, 1.8f, 2.2f, 2.0f, 2.0f };
                // One width is needed per table column: each of the nine data columns (0-5, 7-9)
                // that is shown keeps its width.
                if (visibleCount - 3 != 0)
                    table.SetWidths(widths.Where((w, k) => fk.Table_Data[i].Columns[data_columns[k]].Visible).ToArray());
                //--------END CONTROLLING WIDTH OF DOCUMENT---------



                sfd.Filter = "PDF (*.pdf)|*.pdf";
                sfd.FilterIndex = 2;
                sfd.RestoreDirectory = true;
                try
                {
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // An existing file is truncated. A file held open by another program
                        // throws here and reaches the catch at the end.
                        using (FileStream stream = new FileStream(sfd.FileName, FileMode.Create))
                        {
                            // A4 page with 10-point side margins and 25-point top and bottom
                            // margins.
                            Document doc = new Document(PageSize.A4, 10, 10, 25, 25);
                            // Binds the document to the stream; it has to come before Open.
                            PdfWriter.GetInstance(doc, stream);


                            doc.Open();
                            //-------------------logo uploding----------
                            String Pat_logo = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            // The logo is the first entry Directory.GetFiles returns from the logo
                            // folder under DMM in the application-data folder. A missing folder,
                            // or an empty one (through all_files[0]), throws, and the outer catch
                            // shows its message.
                            string[] all_files = System.IO.Directory.GetFiles(Pat_logo + @"\DMM" + @"\logo\");
                            iTextSharp.text.Image jpg = iTextSharp.text.Image.GetInstance(all_files[0]);
                            // Keeps the aspect ratio: a 240 x 60 logo becomes 120 x 30, since
                            // 120/240 = 0.5 is smaller than 50/60.
                            jpg.ScaleToFit(120, 50);
                            jpg.SpacingBefore = 2;
                            jpg.SpacingAfter = 1;
                            // TEXTWRAP with UNDERLYING lays the title and date that follow beside
                            // and over the logo rather than below it.
                            jpg.Alignment = iTextSharp.text.Image.TEXTWRAP | iTextSharp.text.Image.UNDERLYING;

                            doc.Add(jpg);



                            //end of uploading logo ---------



                            //-------------Paragraphs------
                            Paragraph p1 = new Paragraph("Report Name:" + fk.Report_Name[i].Text, new Font(iTextSharp.text.Font.TIMES_ROMAN, 15));

                            p1.Alignment = Element.ALIGN_CENTER;
                            doc.Add(p1);



                            // The date is aligned right on its own line under the centered report
                            // name.
                            Paragraph p2 = new Paragraph("Date:-" + fk.Report_Date1[i].Text, new Font(iTextSharp.text.Font.TIMES_ROMAN, 15));
                            p2.Alignment = Element.ALIGN_RIGHT;
                            doc.Add(p2);


                            // Colored Times style for labels; the values keep the default font.
                            Font font3 = new Font(iTextSharp.text.Font.TIMES_ROMAN, 12, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(43, 145, 175));


                            // The leading newline starts the summary on a new line. Tabs keep
                            // start time and total readings on one line, and min, max and average
                            // on another.
                            Chunk Starttime = new Chunk("\nStart Time:- ", font3);
                            Chunk Starttimeresult = new Chunk(fk.start_time[i].Text + "\t\t\t ");

                            Chunk Reading = new Chunk("Total Readings:- ", font3);
                            Chunk Readingresult = new Chunk(fk.total_readings[i].Text + "\n");

                            Chunk Stop = new Chunk("Stop Time:- ", font3);
                            Chunk Stopresult = new Chunk(fk.stop_time[i].Text + "\n");


                            Chunk min = new Chunk("Min:- ", font3);
                            Chunk min_result = new Chunk(fk.Min_value1[i].Text + "\t\t");

                            Chunk max = new Chunk("Max.:- ", font3);
                            Chunk max_result = new Chunk(fk.Max_Value1[i].Text + "\t\t");


                            Chunk avg = new Chunk("Avg.:- ", font3);
                            Chunk avg_result = new Chunk(fk.Avg_value1[i].Text + "\n");



                            Chunk test = new Chunk("Test Purpose:- ", font3);
                            Chunk test_val = new Chunk(fk.Test_Purpose[i].Text + "\n");



                            // The six NoGo chunks are built whether or not a condition is set;
                            // they are used only when Condion_[i] is not empty.
                            Chunk nogocond, nogo_result, no_1, no_2, n_1, n_2;

                            nogocond = new Chunk("NoGo Cond.:- ", font3);
                            // The condition text is taken straight from Condion_[i], while the two
                            // bounds below come from the Text of NoGo_First and NoGo_Sec.
                            nogo_result = new Chunk(fk.Condion_[i] + "\t\t");
                            no_1 = new Chunk("1st Value:- ", font3);
                            // An empty bound prints as NA. With condition OverFlow, no first value
                            // and a second value of "10 V", the line reads NoGo Cond.:- OverFlow,
                            // 1st Value:- NA, 2nd Value:- 10 V.
                            if (fk.NoGo_First[i].Text == "")
                            {
                                n_1 = new Chunk("NA\t\t");
                            }
                            else
                            {
                                n_1 = new Chunk(fk.NoGo_First[i].Text + "\t\t");
                            }

                            no_2 = new Chunk("2nd Value:- ", font3);
                            // The second bound ends with a newline, so the table heading that may
                            // follow starts on its own line.
                            if (fk.NoGo_Sec[i].Text == "")
                            {
                                n_2 = new Chunk("NA\n");
                            }
                            else
                            {
                                n_2 = new Chunk(fk.NoGo_Sec[i].Text + "\n");
                            }




                            Chunk t_title = new Chunk("Tabular Representation:- ", font3);
                            t_title.SetUnderline(0.5f, -1.5f);



                            //----End of Paragraph-------------



                            Phrase phrase = new Phrase();

                            phrase.Add(Starttime);
                            phrase.Add(Starttimeresult);

                            phrase.Add(Reading);
                            phrase.Add(Readingresult);

                            phrase.Add(Stop);
                            phrase.Add(Stopresult);

                            phrase.Add(min);
                            phrase.Add(min_result);

                            phrase.Add(max);
                            phrase.Add(max_result);

                            phrase.Add(avg);
                            phrase.Add(avg_result);
                            phrase.Add(test);
                            phrase.Add(test_val);
                            // The NoGo line is placed after the test purpose and only when a
                            // condition string is present.
                            if (fk.Condion_[i] != "")
                            {
                                phrase.Add(nogocond);
                                phrase.Add(nogo_result);
                                phrase.Add(no_1);
                                phrase.Add(n_1);
                                phrase.Add(no_2);
                                phrase.Add(n_2);
                            }

                            // The heading is added only under the same two tests that decide
                            // whether the table is added.
                            if (visibleCount - 3 != 0)
                            {
                                if (fk.table_ch.Checked)
                                {
                                    phrase.Add(t_title);
                                }
                            }

                            doc.Add(phrase);
                            // The table follows the summary phrase directly in the document flow.
                            if (visibleCount - 3 != 0)
                            {
                                if (fk.table_ch.Checked)
                                {
                                    doc.Add(table);
                                }
                            }
                            //---------------------End Table Add----------


                            #region Graph_Add



                            //for selecting image format
                            ChartImageFormat ImgFormat = ChartImageFormat.Jpeg;


                            string imagepath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                            // The chart is captured to the fixed temporary JPEG in the DMM folder.
                            // It is captured even when the graph is not added.
                            fk.chart[i].SaveImage(imagepath + @"\DMM\testImage.jpg", ImgFormat);


                            iTextSharp.text.Image jpg1;



                            jpg1 = iTextSharp.text.Image.GetInstance(imagepath + @"\DMM\testImage.jpg");
                            // Keeps the aspect ratio: a 1100 x 600 capture becomes 550 x 300,
                            // since 550/1100 = 0.5 is smaller than 375/600.
                            jpg1.ScaleToFit(550, 375);

                            jpg1.SpacingBefore = 2;
                            jpg1.SpacingAfter = 1;
                            jpg1.Alignment = Element.ALIGN_CENTER;



                            Chunk g_title = new Chunk("Graphical Representation:-", font3);
                            Chunk enter1 = new Chunk("\n\n");
                            g_title.SetUnderline(0.5f, -1.5f);



                            Phrase phrase1 = new Phrase();


                            phrase1.Add(g_title);
                            phrase1.Add(enter1);


                            //---End Paragraph----
                            if (fk.graph_ch.Checked) {
                                // The graph heading and the chart image are added together, and
                                // only when the graph check box is on.
                                doc.Add(phrase1);
                                doc.Add(jpg1);
                            }

                            // The PDF is completed here; the temporary image is needed up to this
                            // point and is removed only afterwards.
                            doc.Close();
                            stream.Close();

                            //---------Deleting previous files in local folder--------
                            if (System.IO.File.Exists(imagepath + @"\DMM\testImage.jpg"))
                            {
                                // Removes the capture so that each export starts from a fresh file
                                // of the same name.
                                System.IO.File.Delete(imagepath + @"\DMM\testImage.jpg");
                            }


                        }
                    }
                }
                catch (Exception ed1)
                {
                    // This message is shown for any exception in the dialog, write or image steps,
                    // including a missing logo folder or an empty logo folder.
                    MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                }
                #endregion

            }

            #endregion
        }
    }
}
