/*
 * Produces a PDF report from the readings grid and charts, and shuts down the measuring session
 * when the form closes. The export builds an iTextSharp table from the visible grid columns and
 * shades the cells of any row whose reading trips that row's NoGo condition. It then writes a
 * logo, a summary block, the table and an optional chart snapshot. Closing asks whether to keep
 * the XML files in the working folder held in folderPath: keeping them writes the current
 * DataTable with report name, date and purpose appended, then moves each file into a DMM\Single
 * Meter folder the user picks, while declining deletes them. After that the serial port gets a
 * stop frame and is closed, stored NoGo settings are cleared and matching DMM windows are closed;
 * two checkbox handlers rebuild chart legend text.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Data.SqlClient;
using System.IO;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Windows.Forms.DataVisualization;
using System.Runtime.Remoting.Activation;

namespace Final_DMM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Works in two phases: first it fills an in-memory PdfPTable from the grid, only when
        /// Tabel_Ch is checked, and restores the NoGo columns to hidden; then, once the user picks
        /// a target file, it writes the logo, headings, summary block, table and optional chart
        /// image into an A4 document.
        /// </summary>
        private void Export_to_PDF_Click(object sender, EventArgs e)
        {
            // Counts the visible grid columns after the visibility changes below. The table gets
            // three fewer columns because the three NoGo columns are visible here but are skipped
            // by header text in both loops.
            int num_of_tabs = 0;
            // Column 6 is hidden, so it adds no table column, but its cell value is still read
            // below as the reading tested against the NoGo limits. Columns 10 to 12 are shown so
            // they enter the count, and they are hidden again once the table is filled.
            dataGridView1.Columns[6].Visible = false;
            dataGridView1.Columns[10].Visible = true;
            dataGridView1.Columns[11].Visible = true;
            dataGridView1.Columns[12].Visible = true;
            // These widths change only the grid on screen; the PDF column widths come from the
            // widths array further down.
            dataGridView1.Columns[0].Width = 50;
            dataGridView1.Columns[1].Width = 75;
            dataGridView1.Columns[2].Width = 75;

            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                if (dataGridView1.Columns[i].Visible)
                    num_of_tabs++;
            }
            // A one-column placeholder that keeps the variable assigned. It receives no cells and
            // is added to the document only under the same test that replaces it here, so it never
            // reaches the PDF.
            PdfPTable PandesPdfPTable = new PdfPTable(1);

            // Example: with 12 visible columns, 9 remain after dropping the three NoGo ones,
            // giving a 9-column table. If no columns remain or Tabel_Ch is unchecked, the
            // placeholder stays.
            if ((num_of_tabs - 3) != 0 && Tabel_Ch.Checked)
            {
                PandesPdfPTable = new PdfPTable(num_of_tabs - 3);
                PandesPdfPTable.DefaultCell.Padding = 3;
                PandesPdfPTable.HorizontalAlignment = Element.ALIGN_LEFT;
                PandesPdfPTable.DefaultCell.BorderWidth = 1;
                var headerFont = FontFactory.GetFont("Helvetica", 10);
                PandesPdfPTable.WidthPercentage = 100;

                // Header row: one cell per visible column in grid order, skipping the three NoGo
                // headers, so the header and every body row add as many cells as the table has
                // columns.
                for (int i = 0; i < dataGridView1.Columns.Count; i++)
                {
                    if (dataGridView1.Columns[i].Visible)
                    {
                        if (dataGridView1.Columns[i].HeaderText == "NoGo Condition" || dataGridView1.Columns[i].HeaderText == "NoGo 1st Value" || dataGridView1.Columns[i].HeaderText == "NoGo 2nd Value")
                        {
                            continue;
                        }
                        else
                        {
                            PdfPCell haderCell = new PdfPCell(new Phrase(dataGridView1.Columns[i].HeaderText));
                            // Header cells get a light grey background (RGB 227, 227, 227); body
                            // cells keep the default unless shaded below.
                            haderCell.BackgroundColor = new iTextSharp.text.BaseColor(227, 227, 227);
                            PandesPdfPTable.AddCell(haderCell);
                        }
                        
                    }
                }

                // If a cell value is null or a limit fails to parse, the exception ends the
                // filling of the table and is discarded here; the table keeps only the cells added
                // before it.
                try
                {
                    // nogo_hit is worked out again for each visible column of the row, from the
                    // same row cells, so every cell of a tripping row is shaded, not just the
                    // reading.
                    for (int rows = 0; rows < dataGridView1.Rows.Count; rows++)
                    {
                        for (int column = 0; column < dataGridView1.Columns.Count; column++)
                        {

                            if (dataGridView1.Columns[column].Visible)
                            {
                                if (dataGridView1.Columns[column].HeaderText == "NoGo Condition" || dataGridView1.Columns[column].HeaderText == "NoGo 1st Value" || dataGridView1.Columns[column].HeaderText == "NoGo 2nd Value")
                                {
                                    continue;
                                }
                                else
                                {
                                    //NoGo = In-Between
                                    bool nogo_hit = false;
                                    // The last three grid columns are read as condition, first
                                    // limit and second limit, whichever columns are visible. An
                                    // empty condition, or a condition text matching none of the
                                    // four below, leaves the row unshaded.
                                    if (dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 3].Value.ToString().CompareTo("") != 0)
                                    {
                                        if (dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 3].Value.ToString().CompareTo("In-Between") == 0)
                                        {
                                            // In-Between trips when the reading in cell 6 lies
                                            // strictly between the limits. Only the text before
                                            // the first space of a limit is parsed, e.g. "2 V"
                                            // parses as 2. With limits 2 and 8, a reading of 5
                                            // trips, while 2 or 8 does not.
                                            Double NG_1 = double.Parse(dataGridView1.Rows[rows].Cells[6].Value.ToString());
                                            String[] NG_2 = dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 2].Value.ToString().Split(' ');

                                            if (NG_1 > Double.Parse(NG_2[0]))
                                            {
                                                Double NG_3 = double.Parse(dataGridView1.Rows[rows].Cells[6].Value.ToString());
                                                String[] NG_4 = dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 1].Value.ToString().Split(' ');

                                                if (NG_3 < Double.Parse(NG_4[0]))
                                                {
                                                    nogo_hit = true;
                                                }
                                            }

                                        }
                                        //NoGo = Both
                                        else if (dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 3].Value.ToString().CompareTo("Both") == 0)
                                        {
                                            // Both trips when the reading is below the first limit
                                            // or above the second. With limits 2 and 8, readings
                                            // of 1 and 9 trip and 5 does not; a reading equal to a
                                            // limit trips neither this condition nor In-Between.
                                            Double NG_1 = double.Parse(dataGridView1.Rows[rows].Cells[6].Value.ToString());
                                            String[] NG_2 = dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 2].Value.ToString().Split(' ');

                                            if (NG_1 < Double.Parse(NG_2[0]))
                                            {
                                                nogo_hit = true;
                                            }
                                            else
                                            {
                                                Double NG_3 = double.Parse(dataGridView1.Rows[rows].Cells[6].Value.ToString());
                                                String[] NG_4 = dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 1].Value.ToString().Split(' ');

                                                if (NG_3 > Double.Parse(NG_4[0]))
                                                {
                                                    nogo_hit = true;
                                                }
                                            }

                                        }

                                        //NoGo = OverFlow

                                        else if (dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 3].Value.ToString().CompareTo("OverFlow") == 0)
                                        {
                                            // OverFlow tests only the second limit (last column):
                                            // a reading of 9 against a second limit of 8 trips,
                                            // and 8 itself does not.
                                            Double NG_5 = double.Parse(dataGridView1.Rows[rows].Cells[6].Value.ToString());
                                            String[] NG_6 = dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 1].Value.ToString().Split(' ');

                                            if (NG_5 > Double.Parse(NG_6[0]))
                                            {

                                                nogo_hit = true;

                                            }
                                            else
                                            {

                                                nogo_hit = false;
                                            }
                                        }

                                        //NoGo = UnderFlow

                                        else if (dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 3].Value.ToString().CompareTo("UnderFlow") == 0)
                                        {
                                            // UnderFlow tests only the first limit: a reading of 1
                                            // against a first limit of 2 trips, and 2 itself does
                                            // not.
                                            Double NG_7 = double.Parse(dataGridView1.Rows[rows].Cells[6].Value.ToString());
                                            String[] NG_8 = dataGridView1.Rows[rows].Cells[dataGridView1.Columns.Count - 2].Value.ToString().Split(' ');

                                            if (NG_7 < Double.Parse(NG_8[0]))
                                            {

                                                nogo_hit = true;

                                            }
                                            else
                                            {

                                                nogo_hit = false;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        nogo_hit = false;
                                    }

                                    if (dataGridView1.Columns[column].HeaderText == "NoGo Condition" || dataGridView1.Columns[column].HeaderText == "NoGo 1st Value" || dataGridView1.Columns[column].HeaderText == "NoGo 2nd Value")
                                    {
                                        continue;
                                    }
                                    else if (nogo_hit)
                                    {
                                        // Cells of a tripping row get a khaki background (RGB 240,
                                        // 230, 140); other cells use the default cell style.
                                        PdfPCell cell1 = new PdfPCell(new Phrase(dataGridView1.Rows[rows].Cells[column].Value.ToString()));
                                        cell1.BackgroundColor = new iTextSharp.text.BaseColor(240, 230, 140);
                                        PandesPdfPTable.AddCell(cell1);
                                    }
                                    else
                                    {
                                        PdfPCell cell1 = new PdfPCell(new Phrase(dataGridView1.Rows[rows].Cells[column].Value.ToString()));
                                        PandesPdfPTable.AddCell(cell1);
                                    }
                                }                            
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
            }
            // The NoGo columns are hidden again before the save dialog appears, whether or not the
            // table was built.
            dataGridView1.Columns[10].Visible = false;
            dataGridView1.Columns[11].Visible = false;
            dataGridView1.Columns[12].Visible = false;
            // Nine relative widths summing to 17.5, so the first column takes 1.3 / 17.5, about
            // 7.4% of the page width. They are applied only when the table has exactly nine
            // columns, e.g. 12 visible minus 3; any other count keeps iTextSharp's equal widths.
            float[] widths = new float[] { 1.3f, 2f, 2.2f, 2.2f, 1.8f, 1.8f, 2.2f, 2f, 2f };

            if (PandesPdfPTable.NumberOfColumns == widths.Length)
                PandesPdfPTable.SetWidths(widths);

            // FileMode.Create below replaces an existing file with the chosen name.
            var saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "PDF (*.pdf)|*.pdf";
            saveFileDialog.FilterIndex = 2;
            saveFileDialog.RestoreDirectory = true;
            
            // Every exception in this block, including a missing logo or a chart save failure, is
            // reported with the same file-open message. The using block disposes the stream if it
            // was already opened.
            try
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    using (var stream = new FileStream(saveFileDialog.FileName, FileMode.Create))
                    {
                        // A4 with 10-point left and right margins and 25-point top and bottom
                        // margins, leaving 595 − 20 = 575 points of usable width.
                        var pdfDoc = new Document(PageSize.A4, 10f, 10f, 25f, 25f);

                        // Attaching the writer before Open ties the document's output to the
                        // stream; content added later is written through it.
                        PdfWriter.GetInstance(pdfDoc, stream);
                        pdfDoc.Open();

                        Bitmap newPic = new Bitmap(pictureBox1.Image);
                        // This local folderPath is the AppData path and is separate from the
                        // folderPath member that the closing handler uses as its working folder.
                        string folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        // The logo is the first file GetFiles returns from AppData\DMM\logo. An
                        // empty folder makes the index below throw, and a missing folder makes
                        // GetFiles throw; either ends in the outer catch.
                        string[] file_name = Directory.GetFiles(folderPath + "\\DMM\\logo\\");

                        var imgs = iTextSharp.text.Image.GetInstance(file_name[0]);
                        // ScaleToFit keeps the aspect ratio: a 240×60 logo becomes 120×30, since
                        // the width ratio 0.5 is smaller than the height ratio 0.83. The wrap and
                        // underlying flags let the following paragraphs sit alongside the logo.
                        imgs.ScaleToFit(120f, 50f);
                        imgs.SpacingBefore = 2f;
                        imgs.SpacingAfter = 1f;
                        imgs.Alignment = iTextSharp.text.Image.TEXTWRAP | iTextSharp.text.Image.UNDERLYING;
                        pdfDoc.Add(imgs);

                        // Labels use this coloured Times font (RGB 43, 145, 175) and values use
                        // the default font, so each label and its value are separate chunks.
                        var font = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12.0f, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(43, 145, 175));

                        Paragraph paragraph1 = new Paragraph("Report Name:" + textBox7.Text.ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12.0f));
                        paragraph1.Alignment = Element.ALIGN_CENTER;

                        Paragraph paragraph2 = new Paragraph("Date:-" + form_date1.Text.ToString(), new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12.0f));
                        paragraph2.Alignment = Element.ALIGN_RIGHT;

                        pdfDoc.Add(paragraph1);
                        pdfDoc.Add(paragraph2);


                        // Tabs and newlines inside the value chunks set the layout: start time and
                        // total readings on one line, stop time on the next, then min, max and
                        // average, then the NoGo line and the test purpose.
                        Chunk st_time_heading = new Chunk("\nStart Time:- ", font);
                        Chunk st_time = new Chunk(start_time.Text + "\t\t\t ");

                        Chunk tt_reading_heading = new Chunk("Total Readings:- ", font);
                        Chunk tt_reading = new Chunk(total_readings.Text + "\n");

                        Chunk stop_time_heading = new Chunk("Stop Time:- ", font);
                        Chunk stop_time_ = new Chunk(stop_time.Text + "\n");

                        Chunk min_reading_heading = new Chunk("Min:- ", font);
                        Chunk min_reading = new Chunk(Min_value1.Text + "\t\t");

                        Chunk max_reading_heading = new Chunk("Max.:- ", font);
                        Chunk max_reading = new Chunk(Max_Value1.Text + "\t\t");

                        Chunk avg_reading_heading = new Chunk("Avg.:- ", font);
                        Chunk avg_reading = new Chunk(Avg_value1.Text + "\n");
                        Chunk NG_Cond = new Chunk("NoGo Cond.:- ", font);
                        Chunk NG_Cond_val = new Chunk(NoGo_Condition.Text + "\t\t");
                        Chunk NG_F_Val = new Chunk("1st Value:- ", font);
                        Chunk NG_F_Val_Val = new Chunk(First_Value_Nogo.Text + "\t\t");
                        // The NA chunks stand in for empty limit texts and keep the same trailing
                        // tab or newline, so the NoGo line breaks where it would with real values.
                        Chunk NG_F_Val_Val_NA = new Chunk("NA\t\t");

                        Chunk NG_S_Val = new Chunk("2nd Value:- ", font);

                        Chunk NG_S_Val_Val = new Chunk(Sec_Value_Nogo.Text + "\n");
                        Chunk NG_S_Val_Val_NA = new Chunk("NA\n");

                        Chunk t_purpose = new Chunk("Test Purpose:- ", font);
                        Chunk t_purpose_val = new Chunk(richTextBox1.Text + "\n");

                        Chunk Table_Rep = new Chunk("Tabular Representation:- ", font);
                        Table_Rep.SetUnderline(0.5f, -1.5f);

                        Phrase phrase = new Phrase();
                        phrase.Add(st_time_heading);
                        phrase.Add(st_time);
                        phrase.Add(tt_reading_heading);
                        phrase.Add(tt_reading);
                        phrase.Add(stop_time_heading);
                        phrase.Add(stop_time_);
                        phrase.Add(min_reading_heading);
                        phrase.Add(min_reading);
                        phrase.Add(max_reading_heading);
                        phrase.Add(max_reading);
                        phrase.Add(avg_reading_heading);
                        phrase.Add(avg_reading);

                        // The NoGo line is added only when a condition is shown; each empty limit
                        // prints as NA.
                        if (NoGo_Condition.Text.CompareTo("") != 0)
                        {
                            phrase.Add(NG_Cond);
                            phrase.Add(NG_Cond_val);
                            phrase.Add(NG_F_Val);
                            if (First_Value_Nogo.Text == "")
                                phrase.Add(NG_F_Val_Val_NA);
                            else
                                phrase.Add(NG_F_Val_Val);

                            phrase.Add(NG_S_Val);
                            if (Sec_Value_Nogo.Text == "")
                                phrase.Add(NG_S_Val_Val_NA);
                            else
                                phrase.Add(NG_S_Val_Val);

                        }

                        phrase.Add(t_purpose);
                        phrase.Add(t_purpose_val);
                        // The table heading and the table both use the same test as the
                        // table-building step, so the heading never appears without the table and
                        // the placeholder table is never added.
                        if ((num_of_tabs - 3) != 0 && Tabel_Ch.Checked)
                            phrase.Add(Table_Rep);


                        pdfDoc.Add(phrase);

                        if ((num_of_tabs - 3) != 0 && Tabel_Ch.Checked)
                            pdfDoc.Add(PandesPdfPTable);

                        // The chosen chart is saved as a JPEG to AppData\DMM\testImage.jpg and
                        // read back from there. The file is written even when Graph_ch is
                        // unchecked, and it is deleted after the document closes.
                        System.Windows.Forms.DataVisualization.Charting.ChartImageFormat format = System.Windows.Forms.DataVisualization.Charting.ChartImageFormat.Jpeg;
                        folderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

                        // With checkBox4 checked chart1 is exported, otherwise chart2.
                        if (checkBox4.Checked == false)
                        {
                            chart2.SaveImage(folderPath + "\\DMM\\testImage.jpg", format);
                        }
                        else
                        {
                            chart1.SaveImage(folderPath + "\\DMM\\testImage.jpg", format);
                        }
                        iTextSharp.text.Image gif = iTextSharp.text.Image.GetInstance(folderPath + "\\DMM\\testImage.jpg");
                        // ScaleToFit keeps the aspect ratio within 550×375, and 550 fits inside
                        // the 575-point usable width set by the margins.
                        gif.ScaleToFit(550f, 375f);
                        gif.SpacingBefore = 2f;
                        gif.SpacingAfter = 1f;
                        gif.Alignment = Element.ALIGN_CENTER;

                        Chunk phrase_1 = new Chunk("Graphical Representation:- ", font);
                        Chunk ln = new Chunk("\n\n");
                        phrase_1.SetUnderline(0.5f, -1.5f);
                        Phrase phrase_2 = new Phrase();
                        phrase_2.Add(phrase_1);
                        phrase_2.Add(ln);

                        // The graph heading and image are added only when Graph_ch is checked;
                        // otherwise the saved image is simply deleted below.
                        if (Graph_ch.Checked)
                        {
                            pdfDoc.Add(phrase_2);
                            pdfDoc.Add(gif);
                        }

                        // Closing the document finishes writing the PDF to the stream before the
                        // stream itself is closed; the temporary chart file is then removed.
                        pdfDoc.Close();
                        stream.Close();
                        if(File.Exists(folderPath + "\\DMM\\testImage.jpg"))
                        {
                            File.Delete(folderPath + "\\DMM\\testImage.jpg");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
            }
            
        }

        /// <summary>
        /// Handles a close request in stages: the save or discard prompt, then the session reset
        /// and serial-port shutdown, then clearing stored NoGo settings, and last closing other
        /// matching forms. The prompt and reset share a try with an empty catch, so an exception
        /// there skips the rest of the reset while the later stages still run. Only Cancel at the
        /// prompt returns early.
        /// </summary>
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                form_open = false;
                // The prompt appears when the list already holds entries or id has moved past 1.
                // Below, id − 1 is the number written into the file name and list entry, so id 1
                // means there is no new table to write.
                if (listView1.Items.Count > 0 || id> 1)
                {
                    DialogResult dr = MessageBox.Show(this, "Do you want to save all Files?",
                                                         "DMM Software", MessageBoxButtons.YesNoCancel);

                    if (dr == DialogResult.Yes)
                    {
                        try
                        {
                            // form_cancel is cleared on Yes and No and set true only on Cancel.
                            form_cancel = false;
                            if (id > 1)
                            {
                                timer1.Enabled = false;
                                timer1.Stop();

                                // The first four sub-items are the same pieces used in the XML
                                // file name, so the move loop below can rebuild this name from the
                                // selected list item.
                                string[] date_time = { "File", first_function_name.Replace(' ', '_'), Time1.Text.ToString(), (id - 1).ToString(), null };

                                ListViewItem itm = new ListViewItem(date_time);
                                listView1.Items.Add(itm);
                                listView1.Update();

                                // Both branches give the same name: without a space, time[0]
                                // equals Time1.Text. Example: function "DC Volts", Time1 "10:15:30
                                // AM" and id 26 give "File DC_Volts 10_15_30_AM 25.xml".
                                string[] time = Time1.Text.Split(' ');
                                string xml_path;
                                if (time.Length > 1)
                                {
                                    selected_file = date_time[0] + " " + first_function_name.Replace(' ', '_') + " " + Time1.Text.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                                    // folderPath is used as a direct prefix with no separator
                                    // added, so it must already end with one for the file to land
                                    // inside that folder.
                                    xml_path = folderPath + date_time[0] + " " + first_function_name.Replace(' ', '_') + " " + Time1.Text.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                                }
                                else
                                {
                                    selected_file = date_time[0] + " " + first_function_name.Replace(' ', '_') + " " + time[0].Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                                    xml_path = folderPath + date_time[0] + " " + first_function_name.Replace(' ', '_') + " " + time[0].Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                                }

                                // The DataTable is written to XML and reloaded as an XmlDocument
                                // so that extra elements can be appended to it.
                                dt.WriteXml(xml_path, true);
                                XmlDocument xml_data = new XmlDocument();
                                xml_data.Load(xml_path);

                                int i;
                                // The last child of the root element gets RNAME, DTEXT and TESTP
                                // appended in that order. The update loops below depend on this
                                // order, because they write to the two siblings after RNAME by
                                // position.
                                i = xml_data.DocumentElement.ChildNodes.Count;

                                //WriteName
                                XmlElement rName = xml_data.CreateElement("RNAME");
                                rName.InnerText = textBox7.Text;
                                xml_data.DocumentElement.ChildNodes[i - 1].AppendChild(rName);

                                //DATE
                                XmlElement dtex = xml_data.CreateElement("DTEXT");
                                dtex.InnerText = form_date1.Text;
                                xml_data.DocumentElement.ChildNodes[i - 1].AppendChild(dtex);

                                //TESTP
                                XmlElement testp = xml_data.CreateElement("TESTP");
                                testp.InnerText = richTextBox1.Text;
                                xml_data.DocumentElement.ChildNodes[i - 1].AppendChild(testp);


                                xml_data.Save(xml_path);
                            }
                            FolderBrowserDialog browser_dialog = new FolderBrowserDialog();
                            DialogResult f_res = browser_dialog.ShowDialog();

                            if (f_res == DialogResult.OK)
                            {
                                string CyviRa_Path = browser_dialog.SelectedPath;

                                // The two branches differ only in whether DMM is created first.
                                // Both make sure Single Meter exists and move each file from the
                                // working folder into it.
                                if (!Directory.Exists(CyviRa_Path + "\\DMM"))
                                {
                                    Directory.CreateDirectory(CyviRa_Path + "\\DMM");
                                    if (!Directory.Exists(CyviRa_Path + "\\DMM\\Single Meter"))
                                        Directory.CreateDirectory(CyviRa_Path + "\\DMM\\Single Meter");

                                    // file_names is a member refilled here with every file in the
                                    // working folder, XML or not.
                                    file_names = Directory.GetFiles(folderPath);

                                    for (int i = 0; i < file_names.Length; i++)
                                    {
                                        try
                                        {
                                            // The target name is rebuilt from the selected list
                                            // item, or from the last item when nothing is
                                            // selected, because SelectedIndices[0] throws on an
                                            // empty selection. Only the file matching that name
                                            // gets its report fields refreshed.
                                            int selected;
                                            try
                                            {
                                                selected = listView1.SelectedIndices[0];
                                            }
                                            catch (Exception ex)
                                            {
                                                // If the list is empty this index is −1, so the item
                                                // lookup below throws and the file falls through to
                                                // the catch, which still moves it.
                                                selected = listView1.Items.Count - 1;
                                            }


                                            String name = listView1.Items[selected].SubItems[0].Text + " " +
                                                listView1.Items[selected].SubItems[1].Text + " " +
                                                listView1.Items[selected].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " +
                                                listView1.Items[selected].SubItems[3].Text + ".xml";

                                        name = folderPath + name;

                                        // Both sides carry the folderPath prefix, so this compares
                                        // the rebuilt name with the file's bare name.
                                        if (name == folderPath + Path.GetFileName(file_names[i]))
                                        {
                                            XmlDocument xml_document = new XmlDocument();
                                            xml_document.Load(file_names[i]);

                                            int count;
                                            count = xml_document.DocumentElement.ChildNodes.Count;

                                            // For the matching file, RNAME and the next two
                                            // siblings (DTEXT and TESTP, by the append order
                                            // above) are overwritten with the current fields. A
                                            // file whose last child has no RNAME is saved
                                            // unchanged.
                                            for (int xml_data = 0; xml_data < xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes.Count; xml_data++)
                                            {
                                                if (xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data].Name == "RNAME")
                                                {
                                                    xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data].InnerText = textBox7.Text;

                                                        xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data + 1].InnerText = form_date1.Text;

                                                        xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data + 2].InnerText = richTextBox1.Text;
                                                    }
                                            }

                                            xml_document.Save(file_names[i]);
                                        }

                                        // File.Copy without overwrite throws when the destination
                                        // already exists. The catch then deletes the destination
                                        // and copies again, so a same-named file in Single Meter
                                        // is replaced; the source is deleted only after a
                                        // successful copy.
                                        string[] File_Name = file_names[i].Split('\\', '/');
                                            File.Copy(file_names[i], CyviRa_Path + "\\DMM\\Single Meter\\" + File_Name[File_Name.Length - 1]);
                                            File.Delete(file_names[i]);
                                        }
                                        catch (Exception em)
                                        {
                                            // Any earlier exception in the try, such as the
                                            // empty-list index, also lands here. An exception
                                            // inside this catch goes to the outer handler, which
                                            // shows its message and stops the move loop.
                                            string[] File_Name = file_names[i].Split('\\', '/');
                                            File.Delete(CyviRa_Path + "\\DMM\\Single Meter\\" + File_Name[File_Name.Length - 1]);

                                            File.Copy(file_names[i], CyviRa_Path + "\\DMM\\Single Meter\\" + File_Name[File_Name.Length - 1]);
                                            File.Delete(file_names[i]);
                                        }
                                    }

                                    // The list is emptied only after every file in the working
                                    // folder has been handled.
                                    listView1.Clear();
                                }
                                else
                                {
                                    // DMM already exists here; the loop below moves files and
                                    // refreshes the matching file's report fields exactly as the
                                    // loop above does.
                                    if (!Directory.Exists(CyviRa_Path + "\\DMM\\Single Meter"))
                                        Directory.CreateDirectory(CyviRa_Path + "\\DMM\\Single Meter");

                                    file_names = Directory.GetFiles(folderPath);

                                    for (int i = 0; i < file_names.Length; i++)
                                    {
                                        try
                                        {
                                            int selected;

                                            try
                                            {
                                                selected = listView1.SelectedIndices[0];
                                            }
                                            catch (Exception ex)
                                            {
                                                selected = listView1.Items.Count - 1;
                                            }

                                            String name = listView1.Items[selected].SubItems[0].Text + " " +
                                            listView1.Items[selected].SubItems[1].Text + " " +
                                            listView1.Items[selected].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " +
                                            listView1.Items[selected].SubItems[3].Text + ".xml";

                                            name = folderPath + name;

                                            if (name == folderPath + Path.GetFileName(file_names[i]))
                                            {
                                                XmlDocument xml_document = new XmlDocument();
                                                xml_document.Load(file_names[i]);

                                                int count;
                                                count = xml_document.DocumentElement.ChildNodes.Count;

                                                for (int xml_data = 0; xml_data < xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes.Count; xml_data++)
                                                {
                                                    if (xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data].Name == "RNAME")
                                                    {
                                                        xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data].InnerText = textBox7.Text;
                                                        xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data + 1].InnerText = form_date1.Text;
                                                        xml_document.DocumentElement.ChildNodes[count - 1].ChildNodes[xml_data + 2].InnerText = richTextBox1.Text;
                                                    }
                                                }

                                                xml_document.Save(file_names[i]);

                                            }

                                            string[] File_Name = file_names[i].Split('\\', '/');
                                            File.Copy(file_names[i], CyviRa_Path + "\\DMM\\Single Meter\\" + File_Name[File_Name.Length - 1]);
                                            File.Delete(file_names[i]);
                                        }
                                        catch (Exception em)
                                        {
                                            string[] File_Name = file_names[i].Split('\\', '/');
                                            File.Delete(CyviRa_Path + "\\DMM\\Single Meter\\" + File_Name[File_Name.Length - 1]);

                                            File.Copy(file_names[i], CyviRa_Path + "\\DMM\\Single Meter\\" + File_Name[File_Name.Length - 1]);
                                            File.Delete(file_names[i]);
                                        }
                                    }

                                    listView1.Clear();
                                }

                                // The fields are cleared only after the update loops above have
                                // written them into the selected file.
                                if (id > 1)
                                {
                                    textBox7.Text = "";
                                    form_date1.Text = "";
                                    richTextBox1.Text = "";
                                }
                            }
                            else
                            {
                                // If the folder dialog is cancelled after choosing Yes, the
                                // session files are kept in the session folder.
                                form_cancel = false;
                            }

                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message, "Save", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    else if (dr == DialogResult.No)
                    {
                        // No deletes every file in the working folder. A file that cannot be
                        // deleted is left in place, and the loop goes on to the next one.
                        try
                        {
                            form_cancel = false;

                            file_names = Directory.GetFiles(folderPath);
                            for (int i = 0; i < file_names.Length; i++)
                            {
                                try
                                {
                                    File.Delete(file_names[i]);
                                }
                                catch (Exception ex)
                                {

                                }

                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                    else if (dr == DialogResult.Cancel)
                    {
                            // Cancel keeps the form open and returns before the reset below, so
                            // the port, timer and counters are left untouched.
                            form_cancel = true;
                            e.Cancel = true;
                            return;
                    }
                }                

                // Resets the session counters; with id back at 1, a later close prompts only if
                // the list still has entries.
                first = false;
                id = 1;
                ol_count = 0;

                if (myPort.IsOpen)
                {
                    // Stop frame: 18 bytes, with byte 0 set to 0x5E and bytes 1 to 16 zero. The
                    // checksum sums only bytes 0 to 2: 94 % 256 = 94 and 256 − 94 = 162 (0xA2),
                    // which goes into byte 17.
                    byte[] stop_frame = new byte[18];
                    stop_frame[0] = 0x5E;
                    stop_frame[1] = 0x00;

                    for (int ii = 2; ii < 18; ii++)
                        stop_frame[ii] = 0x00;
                    Int64 checksum = stop_frame[0] + stop_frame[1] + stop_frame[2];
                    checksum = checksum % 256;
                    checksum = 256 - checksum;
                    stop_frame[17] = Convert.ToByte(checksum);

                    // The frame is sent three times with 50 ms pauses, blocking the UI thread for
                    // about 150 ms; pending input is then discarded before the port is closed.
                    myPort.Write(stop_frame, 0, 18);
                    Thread.Sleep(50);

                    myPort.Write(stop_frame, 0, 18);
                    Thread.Sleep(50);

                    myPort.Write(stop_frame, 0, 18);
                    Thread.Sleep(50);

                    myPort.DiscardInBuffer();
                    myPort.Close();
                }

                // The timer is stopped here as well, so it also stops when no prompt was shown or
                // the Yes path was skipped.
                timer1.Enabled = false;
                timer1.Stop();
                richTextBox1.Text = "";
            }
            catch (Exception ex)
            {

            }

            try
            {
                // When the first NoGo value stored at index nogo_fun_counter is non-empty, the
                // first value, second value and condition at that index are all cleared. An empty
                // first value leaves the other two as they are, and any exception, such as an
                // index outside the collection, is ignored.
                if (Properties.Settings.Default.NoGo_1st_[nogo_fun_counter].CompareTo("") != 0)
                {
                    Properties.Settings.Default.NoGo_1st_[nogo_fun_counter] = "";
                    Properties.Settings.Default.NoGo_2nd_[nogo_fun_counter] = "";
                    Properties.Settings.Default.NoGo_Condi_[nogo_fun_counter] = "";
                }
            }
            catch (Exception ex)
            {

            }

            // Matching forms are counted first and closed in a separate pass, because closing a
            // form can change Application.OpenForms while it is being walked. Each pass closes the
            // first match and breaks, so the next pass rescans from index 0.
            int open_forms_count = 0;

            for (int i = 0; i < Application.OpenForms.Count; i++)
            {
                Form flform = Application.OpenForms[i];

                // A form matches when its caption contains "DMM " with the trailing space and its
                // Name is exactly "from1".
                if (flform.Text.Contains("DMM ") && flform.Name == "from1")
                {
                    open_forms_count++;
                }

            }

            for (int i = 0; i < open_forms_count; i++)
            {
                for (int j = 0; j < Application.OpenForms.Count; j++)
                {
                    Form flform = Application.OpenForms[j];

                    if (flform.Text.Contains("DMM ") && flform.Name == "from1")
                    {
                        flform.Close();
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds series1's legend. With the box checked it adds min, max and the average rounded
        /// to four decimals, e.g. 1.23456 shows as 1.2346; otherwise it shows only the function
        /// name and unit. chart1.Update repaints the chart.
        /// </summary>
        private void Chart_Min_max_CheckedChanged(object sender, EventArgs e)
        {
            if (Chart_Min_max.Checked)
            {
                series1.LegendText = Prim_Fun + " [ " + Main_unit_display.Text + " ] " + "\n Min:" + min_value + "\n Max:" + max_value + "\nAvg.:" + avg_valu1.ToString("0.0000");
                chart1.Update();
            }
            else
            {
                series1.LegendText = Prim_Fun + " [ " + Main_unit_display.Text + " ] ";
                chart1.Update();
            }
        }



        /// <summary>
        /// Gives both series the same legend, named from column 3 of the last DataTable row and
        /// temp_unit, with min, max and average copied from their labels rather than recomputed.
        /// With an empty table the row index is −1, the lookup throws, and both legends stay as
        /// they were.
        /// </summary>
        private void chart2_min_max_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chart2_min_max.Checked)
                {
                    series2.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] " + "\n Min:" + Min_value1.Text + "\n Max:" + Max_Value1.Text + "\nAvg.:" + Avg_value1.Text;
                    chart2.Update();

                    series1.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] " + "\n Min:" + Min_value1.Text + "\n Max:" + Max_Value1.Text + "\nAvg.:" + Avg_value1.Text;
                    chart1.Update();
                }
                else
                {
                    series2.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] ";
                    chart2.Update();

                    series1.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] ";
                    chart1.Update();
                }
            }
            catch (Exception ex)
            {

            }
        }
    }
}
