/*
 * Prints a measurement report. The first sheet gets a header block of test fields, a logo and a
 * boxed summary. Then the rows of the grid lv print as a table split across sheets by width and
 * height, and the graph image bmp1 goes below the table or on a sheet of its own. A constructor
 * stores the data and hooks two handlers on one PrintDocument, and print() shows the print dialog
 * and starts printing. pd_BeginPrint runs first and builds the page plan, a dictionary of
 * pageDetails keyed by sheet number; pd_PrintPage then runs once per sheet, reading that plan and
 * the startPage cursor to draw one sheet and request the next, while static flags carry layout
 * state between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;


namespace Final_DMM
{
    /// <summary>
    /// Drawing coordinates are in the page units of the print Graphics, hundredths of an inch by
    /// default, and every fixed offset in this class (200, 220, 425 and so on) is measured in that
    /// scale.
    /// </summary>
    public class DataGridPrinter
    {
        /// <summary>
        /// Grid whose columns and rows are printed as the table; its last three columns are also
        /// read as the NoGo condition and the two thresholds for each row.
        /// </summary>
        private DataGridView lv;
        /// <summary>
        /// Second grid: its column 3 header decides whether Min/Max/Avg are drawn, and cell 6 of
        /// the row with the same index gives the value compared against the thresholds.
        /// </summary>
        private DataGridView lv1;
        /// <summary>
        /// X is the left margin and the table's left edge, Y the top margin; both also offset the
        /// header boxes.
        /// </summary>
        private Point location;
        private bool border;
        private bool hasGroups;
        private string title;
        private string start_time;
        private string stop_time;
        private string min;
        private string max;
        private string avg;
        private string test_purpose;
        private string total_readings;
        private string form_date;
        private string report_name ;
        /// <summary>
        /// Condition and two threshold texts shown in the NoGo header row; an empty threshold
        /// prints as NA.
        /// </summary>
        private string NoGo_Cond;
        private string First_th;
        private string Sec_th;
        /// <summary>
        /// Vertical space reserved for the header block on the first sheet: 220 with the full
        /// constructor, a measured text height with the short one. It moves where the table starts
        /// and shrinks the first sheet's row budget.
        /// </summary>
        private int titleHeight;
        private System.Drawing.Bitmap bmp;
        private System.Drawing.Bitmap logo;
        /// <summary>
        /// Graph image drawn after the table; whether it fits under the last rows decides if an
        /// extra sheet is planned.
        /// </summary>
        private System.Drawing.Image bmp1;
        /// <summary>
        /// Static, so shared by every instance: once the usable height of a later sheet is computed
        /// it is cached in newmaxheightvalue and reused for the rest of the layout pass.
        /// </summary>
        public static bool MaximumHeightObtained = false;
        public static int newmaxheightvalue = 860;
        private PrintDocument pd = new PrintDocument();
        /// <summary>
        /// Layout of one sheet: a band of columns starting at startCol with a count of columns, and
        /// a run of rows starting at startRow. Being a struct held in a dictionary, an entry cannot
        /// be changed in place, which is why the layout code replaces whole entries.
        /// </summary>
        private struct pageDetails
        {
            public int columns;
            public int rows;
            public int startCol;
            public int startRow;
            /// <summary>
            /// Set to an empty list by the column pass; entries rebuilt by the row pass leave it
            /// null.
            /// </summary>
            public List<int> headerIndices;
        }
        /// <summary>
        /// Set by pd_BeginPrint when lv has any of the three NoGo columns; only then does
        /// pd_PrintPage evaluate the row highlight.
        /// </summary>
        private bool temp_flag1 = false;
       
        /// <summary>
        /// Keyed by sheet number, rowBand * maxPagesWide + columnBand, so sheets print left to
        /// right across one band of rows before moving down. Keys stay contiguous from 0, and
        /// pd_PrintPage depends on that by walking 0 to Count - 1.
        /// </summary>
        private Dictionary<int, pageDetails> pages;
        /// <summary>
        /// True once the row pass has filled its first sheet; it switches the row budget from the
        /// first-sheet height to the later-sheet height. Static and reset only by the constructors.
        /// </summary>
        private static bool firstPage=false;
        /// <summary>
        /// Set when the graph does not fit under the last rows; an extra empty sheet is then
        /// planned and the graph is drawn there.
        /// </summary>
        private bool image_next = false;
        /// <summary>
        /// False until pd_PrintPage has drawn the header block and placed the first table sheet;
        /// static and reset only by the constructors.
        /// </summary>
        private static bool firstpage1=false;


        /// <summary>
        /// Number of column bands, that is, sheets across.
        /// </summary>
        private int maxPagesWide;
        /// <summary>
        /// Count of pages divided by maxPagesWide with integer division, so an extra graph sheet
        /// does not add to it.
        /// </summary>
        private int maxPagesTall;
        /// <summary>
        /// Sheet key pd_PrintPage resumes from on its next call; advanced after each sheet and
        /// reset to 0 after the last.
        /// </summary>
        private int startPage = 0;

        /// <summary>
        /// Full report constructor: stores every header field, the logo and the graph image, resets
        /// the static page flags, reserves header height and hooks the two print handlers.
        /// </summary>
        public DataGridPrinter(DataGridView lv, DataGridView lv1, System.Drawing.Point location, bool border, bool hasGroups, System.Drawing.Bitmap logo, string title, string start_Time, string stop_time, string total_readings, string min, string max, string avg, string test_purpose,string form_date,string report_name,System.Drawing.Image bmp1, string nogo_conf, string f_the, string s_the)
        {
            this.lv = lv;
            this.lv1 = lv1;
            this.location = location;
            this.border = border;
            this.hasGroups = hasGroups;
            this.title = title;
            this.logo = logo;
            this.start_time = start_Time;
            this.stop_time = stop_time;
            this.min = min;
            this.max = max;
            this.total_readings = total_readings;
            this.avg = avg;
            this.test_purpose = test_purpose;
            this.form_date = form_date;
            this.report_name = report_name;
            this.bmp1 = bmp1;
            NoGo_Cond = nogo_conf ;
            First_th = f_the;
            Sec_th = s_the;
            firstPage = false;
            firstpage1 = false;
            image_next = false ;
            // The field starts at 0, so this sets it to 220; with a printable height of 1100 the
            // first sheet then keeps 1100 - 220 - 200 = 680 units for rows.
            titleHeight +=  220;

            // Each instance hooks its own PrintDocument once, so a print run raises BeginPrint
            // before any PrintPage call.
            pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
        }
        /// <summary>
        /// Short constructor: leaves the header strings, logo and graph image null, so no logo or
        /// graph is drawn.
        /// </summary>
        public DataGridPrinter(DataGridView lv, DataGridView lv1, System.Drawing.Point location, bool border, bool hasGroups, string title, System.Drawing.Bitmap bmp)
        {
            this.lv = lv;
            this.lv1 = lv1;
            this.location = location;
            this.border = border;
            this.hasGroups = hasGroups;
            this.title = title;
            this.bmp = bmp;
            firstpage1 = false;
            firstPage = false;
            image_next = false;
            // Header height comes from measuring at 12 points in lv's font family. min, start_time
            // and test_purpose are still null here and concatenating null adds nothing, so only
            // the title is measured; an empty title gives 50. lv1 must be on a form for FindForm
            // and CreateGraphics to succeed.
            titleHeight = String.IsNullOrEmpty(title) ? 50 : lv1.FindForm().CreateGraphics().MeasureString(title + min + start_time + test_purpose, new Font(lv.Font.Name, 12)).ToSize().Height;
            pd.BeginPrint += new PrintEventHandler(pd_BeginPrint);
            pd.PrintPage += new PrintPageEventHandler(pd_PrintPage);
        }

        /// <summary>
        /// Shows the print dialog bound to pd and prints only when the user confirms; an exception
        /// from the dialog or from printing is logged and not rethrown.
        /// </summary>
        public void print()
        {
            try
            {
                ExceptionClass.LogInformation("Print Start");
                PrintDialog sm = new PrintDialog();
               
                sm.Document = pd;
                sm.AllowPrintToFile = true;
                DialogResult dr = sm.ShowDialog();
                if (dr == DialogResult.OK)
                {
                    try
                    {
                       
                        // Print raises BeginPrint, then PrintPage repeatedly until a handler
                        // leaves HasMorePages false.
                        pd.Print();
                    }
                    catch (Exception ex)
                    {
                        ExceptionClass.LogException(ex, "Print_ok_call");
                    }
                }


            }
            catch (Exception ex)
            {
                ExceptionClass.LogException(ex,"Print_call");
            }
           
            ExceptionClass.LogInformation("Print end");
        }

        /// <summary>
        /// The page's printable area. Mono reads none from the printer and leaves it empty; the
        /// paper's size stands for it there.
        /// </summary>
        private RectangleF PrintableArea
        {
            get
            {
                RectangleF area = pd.DefaultPageSettings.PrintableArea;
                return area.Width > 0 ? area : new RectangleF(0, 0, pd.DefaultPageSettings.PaperSize.Width, pd.DefaultPageSettings.PaperSize.Height);
            }
        }

        /// <summary>
        /// Builds the page plan before any sheet is drawn. It first splits lv's columns into bands
        /// that fit the printable width, then splits its rows into runs that fit each sheet's
        /// height, copying the column bands to every run. Any exception ends the layout silently,
        /// leaving pages as built so far.
        /// </summary>
        void pd_BeginPrint(object sender, PrintEventArgs e)
        {
            try
            {
                // With OriginAtMargins the Graphics origin moves to the margin corner, so the
                // margins set from location here also shift every coordinate drawn in
                // pd_PrintPage.
                pd.OriginAtMargins = true;
                pd.DefaultPageSettings.Margins = new Margins(location.X, 0, location.Y, 0);
           
            pages = new Dictionary<int, pageDetails>();
            // for divding switching column dynamically....
            int width = Convert.ToInt32(PrintableArea.Width)-40;

            int currentWidth = 0;
            int columns = 0;

                // k is the key of the sheet being filled; key 0 is added first so the first band
                // starts at column 0.
                int k = 0;
                pages.Add(k, new pageDetails()
                {
                    headerIndices=new List<int>()
                });
                if (lv != null)
                {

                    for (int x = 0; x <= lv.Columns.Count - 1; x++)
                    {
                        // The three NoGo columns count toward no band's width or column count.
                        // Because a band is drawn as a contiguous run from startCol, this keeps
                        // them off the sheet when they are the trailing columns, which is where
                        // pd_PrintPage reads them.
                        if (lv.Columns[x].HeaderText == "NoGo Condition" || lv.Columns[x].HeaderText == "NoGo 1st Value" || lv.Columns[x].HeaderText == "NoGo 2nd Value")
                        {
                           

                            temp_flag1 = true;

                            // When the last column is a skipped one, the open band still needs its
                            // column count here, since the counting branch does not run for it.
                            if (x == lv.Columns.Count - 1)
                            {
                                if (pages[k].columns == 0)
                                {
                                    pages[k] = new pageDetails()
                                    {
                                        columns = columns,
                                        rows = 0,
                                        startCol = pages[k].startCol,
                                        headerIndices = pages[k].headerIndices
                                    };

                                }
                            }

                        }
                        else
                        {
                            // Are we still within the acceptable width limits
                            if (currentWidth + lv.Columns[x].Width <= width)
                            {
                                // The column fits, so the open band widens. Example with width 700
                                // and columns of 300, 300 and 200: the first two make 600, the
                                // third would reach 800, so band 0 closes with 2 columns and band
                                // 1 opens at column 2.
                                currentWidth += lv.Columns[x].Width;
                                columns++;
                            }
                            else
                            {
                                // Too wide, so start a new page

                                pages[k] = new pageDetails()
                                {
                                    columns = columns,
                                    rows = 0,
                                    startCol = pages[k].startCol,
                                    headerIndices = pages[k].headerIndices
                                };
                                // The overflowing column opens the new band, so its width and a
                                // count of 1 carry over.
                                currentWidth = lv.Columns[x].Width;
                                columns = 1;
                                k = k + 1;
                                pages.Add(k, new pageDetails()
                                {
                                    startCol = x,
                                    headerIndices = new List<int>()
                                });
                            }
                            // After the last column the open band has no count yet, because a
                            // count is written only when a band closes. It gets one here, and the
                            // check on 0 keeps an already closed band from being overwritten.
                            if (x == lv.Columns.Count - 1)
                            {
                                if (pages[k].columns == 0)
                                {
                                    pages[k] = new pageDetails()
                                   {
                                       columns = columns,
                                       rows = 0,
                                       startCol = pages[k].startCol,
                                       headerIndices = pages[k].headerIndices
                                   };

                                }
                            }
                        }
                    }

                }


                // Keys so far are 0 to k, one per column band.
                maxPagesWide = pages.Keys.Max() + 1;
                k = 0;
                int m = 1;
                int rows = 1;
                // Every row is taken to be as tall as the first, and that height also stands for
                // the column header, so currentY starts one row down. With no rows this throws,
                // and the catch leaves the plan with only the column bands.
                int currentHeight = lv.Rows[0].Height ;
                int currentY = currentHeight;

                if (hasGroups)
                {
                }
                else
                {
                    // c is the lowest position a row may reach on the current sheet, recomputed
                    // for each row.
                    int c=-1;
                    if (lv != null)
                    {
                        for (int y = 0; y <= lv.Rows.Count - 1; y++)
                        {
                            if (!firstPage)
                            {
                              
                                 // First sheet: the printable height less the header and 200 more
                                 // units; for example, 1100 - 220 - 200 = 680.
                                 c = Convert.ToInt32(PrintableArea.Height - titleHeight) - 170 - 30;
                                 DataGridPrinter.MaximumHeightObtained = false;
                            }
                            else
                            {
                                // Later sheets: 200 units less than the printable height, computed
                                // once and cached in the static fields; for example, 1100 gives
                                // 900.
                                if (!DataGridPrinter.MaximumHeightObtained)
                                {
                                   
                                    c = Convert.ToInt32(PrintableArea.Height) - 200;
                                    DataGridPrinter.newmaxheightvalue = c;
                                }
                                else
                                    c = DataGridPrinter.newmaxheightvalue;
                                DataGridPrinter.MaximumHeightObtained = true;
                            }

                            // m starts at 1 and grows once per row, so after this step m - 1
                            // equals y + 1, the number of rows handled including this one.
                            m = m + 1;
                            // The row fits if it ends before c + 22. Example with rows of 22 and c
                            // = 680: currentY starts at 22, and rows are added while currentY + 22
                            // < 702.
                            if (currentY + currentHeight < c+22)
                            {
                                currentY += currentHeight;
                                rows = rows + 1;
                            }
                            else
                            {
                                // Sheet full: the current run is closed on every column band of
                                // this row band, then a new row band of sheets is opened with the
                                // first row band's columns.
                                firstPage = true;
                                pages[k] = new pageDetails()
                                {
                                    columns = pages[k].columns,
                                    rows = rows,
                                    startCol = pages[k].startCol,
                                    startRow = pages[k].startRow
                                };

                                for (int x = 1; x <= maxPagesWide - 1; x++)
                                {
                                    // Keys k + x already exist, since the column bands of the open
                                    // row band sit at k to k + maxPagesWide - 1. startRow is read
                                    // from pages[k], just rewritten, so all bands of a row band
                                    // start at the same row.
                                    pages[k + x] = new pageDetails()
                                    {
                                        columns = pages[k + x].columns,
                                        rows = rows,
                                        startCol = pages[k + x].startCol,
                                        startRow = pages[k].startRow
                                    };
                                }

                                // Move to the first key of the next row band; for example, with 2
                                // column bands, sheets 0 and 1 give way to 2 and 3.
                                k = k + maxPagesWide;
                                ExceptionClass.LogInformation(Convert.ToString(k));
                                for (int x = 0; x <= maxPagesWide - 1; x++)
                                {
                                    // pages[x] for x below maxPagesWide is the first row band,
                                    // which holds the column split from the width pass. startRow
                                    // is m - 1, which equals y + 1 at this point.
                                    pages.Add(k + x, new pageDetails()
                                  {
                                      columns = pages[x].columns,
                                      rows = 0,
                                      startCol = pages[x].startCol,
                                      startRow = m - 1
                                  });
                                }
                                // The new sheet starts with two rows' height used and a row count
                                // of 1.
                                currentY = currentHeight*2;
                                rows = 1;
                            }
                            
                            // At the end add last page to list
                            if (m - 1 == lv.Rows.Count)
                            {

                                // After the last row, sheets of the open row band still at 0 rows
                                // get the current count; bands closed earlier keep theirs.
                                for (int x = 0; x <= maxPagesWide - 1; x++)
                                {
                                    if (pages[k + x].rows == 0)
                                    {
                                        pages[k + x] = new pageDetails()
                                    {
                                        columns = pages[k + x].columns,
                                        rows = rows,
                                        startCol = pages[k + x].startCol,
                                        startRow = pages[k + x].startRow
                                    };
                                    }
                                }
                                
                                      // If the graph image will not fit below the last rows, key k
                                      // + maxPagesWide is set as an empty page with no columns and no rows.
                                      // pd_PrintPage then draws the graph on the last page key on
                                      // its own.
                                      if(bmp1!=null)
                                if (currentY+
                                    bmp1.Height > c)
                                {
                                    // Writing through the indexer adds key k + maxPagesWide, one
                                    // past the open row band, making it the last key. image_next
                                    // also keeps the graph from being drawn under the rows of the
                                    // last table sheet.
                                    image_next = true;
                                    pages[k + maxPagesWide] = new pageDetails()
                                   {
                                       columns = 0,
                                       rows = 0,
                                       startCol = 0,
                                       startRow = 0
                                   };
                                }


                            }


                        }
                    }
                }

                // Integer division drops a lone graph sheet; for example, 5 sheets over 2 bands
                // give 2.
                maxPagesTall = pages.Count/maxPagesWide;
                }

            
            catch (Exception)
            {
            }
            }


        /// <summary>
        /// Draws one sheet per call: the title line on every sheet, the header block only on the
        /// first sheet printed, then the column band and row run of pages[startPage], and the graph
        /// where the plan puts it. It sets HasMorePages and returns after each sheet except the
        /// last. Any exception ends the sheet silently.
        /// </summary>
        void pd_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                


            StringFormat cFormat = new StringFormat();
            cFormat.LineAlignment = StringAlignment.Center;
             // The width of this label places the date value just to its right.
             string stt="Date:- ";
            SizeF sizek=new SizeF();
            sizek =  e.Graphics.MeasureString(stt, new Font("Times New Roman", 12));
            e.Graphics.DrawString("Report Name:", new Font("Times New Roman", 13), Brushes.Black,(float)( location.X + 200), (float)10,cFormat);
            e.Graphics.DrawString(report_name, new Font("Times New Roman", 13), Brushes.Black,(float)( location.X + 310), (float)10, cFormat);

            Rectangle SizeFordict = new Rectangle(location.X + 425, (int)20, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
            e.Graphics.DrawString("Date:- ", new Font("Times New Roman", 12), Brushes.Black, (float)(location.X+420), (float)30, cFormat);
            // int.Parse of ToString("00") rounds the measured width to a whole number. For
            // example, 45.6 formats as "46", so the date value starts at location.X + 46 + 3 + 425
            // = location.X + 474.
            e.Graphics.DrawString(form_date, new Font("Times New Roman", 12), Brushes.Black, (float)(int.Parse(sizek.Width.ToString("00")) + 3+location.X + 425), (float)30, cFormat);

         

           

            // Box 260 wide and 73 tall that wraps the test purpose text, right of its label.
            Rectangle Sizetest_purpose = new Rectangle(location.X + 370 + 40, (int)location.Y + 75, (int)260, 73);
            ExceptionClass.LogInformation("Print_page2");
            // The header block is drawn only while firstpage1 is false; it becomes true when the
            // first table sheet is placed.
            if (firstpage1 == false)
            {

                ExceptionClass.LogInformation("Print_page3");
                // Logo scaled to 200 by 105 at the top-left corner when one is given.
                if (logo != null)
                    e.Graphics.DrawImage(logo, 5, 5, 200, 105);
                ExceptionClass.LogInformation("No_logo_found");
                e.Graphics.DrawRectangle(Pens.Black, Sizetest_purpose);
                e.Graphics.DrawString("Test Purpose:- ", new Font("Times New Roman", 12), Brushes.Black, (float)(location.X + 290-5), (float)(location.Y + 80), cFormat);
               
                e.Graphics.DrawString(test_purpose, new Font("Times New Roman", 12), Brushes.Black,Sizetest_purpose, cFormat);


                #region
                                // Each field is a shaded label box sized to its measured text,
                                // followed by an outlined value box of fixed width at a fixed
                                // offset; rows of fields stack 26 units apart from location.Y +
                                // 75.
                                string s = "Start Time:- ";
                                sizek = new SizeF();
                                sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                Rectangle Size = new Rectangle(location.X, location.Y + 75, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                e.Graphics.DrawRectangle(Pens.Black, Size);
                                e.Graphics.DrawString("Start Time:- ", new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);

                                s = start_time;
                                sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                Size = new Rectangle(location.X + 92, location.Y + 75, 190, int.Parse(sizek.Height.ToString("00")) + 3);
                                e.Graphics.DrawRectangle(Pens.Black, Size);
                                e.Graphics.DrawString(start_time, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);

                                s = "Stop Time:- ";
                                sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                Size = new Rectangle(location.X, location.Y + 101, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                e.Graphics.DrawRectangle(Pens.Black, Size);
                                e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);

                                s = stop_time;
                                // An empty value is measured as a blank so the box gets the height
                                // of a line of text; stop_time itself is what gets drawn.
                                if (s == "")
                                    s = " ";
                                sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                Size = new Rectangle(location.X + 91, location.Y + 101, 191, int.Parse(sizek.Height.ToString("00")) + 3);
                                e.Graphics.DrawString(stop_time, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                e.Graphics.DrawRectangle(Pens.Black, Size);

                                s = "Total Readings:- ";
                                sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                Size = new Rectangle(location.X, location.Y + 127, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                e.Graphics.DrawRectangle(Pens.Black, Size);
                                e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                s = total_readings;
                                if (s == "")
                                    s = " ";
                                sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                Size = new Rectangle(location.X + 123, location.Y + 127, 158, int.Parse(sizek.Height.ToString("00")) + 3);
                                e.Graphics.DrawString(total_readings, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                e.Graphics.DrawRectangle(Pens.Black, Size);

                                // The statistics row is left out when lv1's fourth column is
                                // headed "X Axis Function"; lv1 needs at least four columns or
                                // this throws and ends the sheet.
                                if (lv1.Columns[3].HeaderText != "X Axis Function")
                                {
                                    s = "Min.:- ";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X, location.Y + 153, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                    s = min;
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 52, location.Y + 153, 158, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.DrawString(min, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);


                                    s = "Max.:- ";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 210, location.Y + 153, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                    s = max;
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 265, location.Y + 153, 158, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.DrawString(max, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);


                                    s = "Avg.:- ";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 401, location.Y + 153, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                    s = avg;
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 455, location.Y + 153, 158, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.DrawString(avg, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);

                                }

                                
                                // The NoGo row appears only when a condition is given; an empty
                                // threshold prints as NA.
                                if (!String.IsNullOrEmpty(NoGo_Cond))
                                {
                                    s = "NoGo Cond.:- ";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X, location.Y + 179, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);

                                    s = NoGo_Cond;

                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 107, location.Y + 179, 100, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);


                                    s = "1st Value.:- ";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 207, location.Y + 179, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);


                                    s = First_th;
                                    if (First_th == "")
                                        s = "NA";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 295, location.Y + 179, 110, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);




                                    s = "2nd Value.:- ";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 406, location.Y + 179, int.Parse(sizek.Width.ToString("00")) + 3, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Size);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);


                                    s = Sec_th;
                                    if (Sec_th == "")
                                        s = "NA";
                                    sizek = e.Graphics.MeasureString(s, new Font("Times New Roman", 12));
                                    Size = new Rectangle(location.X + 500, location.Y + 179, 113, int.Parse(sizek.Height.ToString("00")) + 3);
                                    e.Graphics.DrawRectangle(Pens.Black, Size);
                                    e.Graphics.DrawString(s, new Font("Times New Roman", 12), Brushes.Black, Size, cFormat);

                                }
                                
                                #endregion
                                // The label sits at location.Y + 231, between the header block and
                                // the table start at location.Y + titleHeight + 30, which is 250
                                // with the full constructor.
                                if (lv != null)
                                    e.Graphics.DrawString("Tabular Representation:-", new Font("Times New Roman", 12), Brushes.Black, (float)location.X, (float)(location.Y + 231), cFormat);
                ExceptionClass.LogInformation("min_max_print");
                }
            ExceptionClass.LogInformation("complete");

                // Table text is left-aligned and vertically centred in each cell.
                cFormat.Alignment = StringAlignment.Near;

                // In the table drawing, y is the horizontal position and n the vertical one.
                int y = location.X;
                int n = location.Y + titleHeight + 30;
                int headerHeight = 0;
                if (lv != null)
                    headerHeight = lv.Rows[0].Height;
                if (lv != null)
                {
                    // Starts at startPage and draws a single sheet per call: it returns with
                    // HasMorePages after any sheet but the last, and the last sheet ends the loop.
                    for (int currentPage = startPage; currentPage <= pages.Count - 1; currentPage++)
                    {
                        y = location.X;
                        // Only the first table sheet starts below the header block; later ones
                        // start at the top margin.
                        if (firstpage1 == false)
                        {
                            n = location.Y + titleHeight + 30;
                            firstpage1 = true;
                        }
                        else
                        {
                            n = location.Y;
                        }
                        Rectangle Nrect = new Rectangle();
                        // Columns of this sheet's band, startCol through startCol + columns - 1; a
                        // sheet with 0 columns, such as the graph sheet, draws no header cells.
                        for (int c = pages[currentPage].startCol; c <= pages[currentPage].startCol + pages[currentPage].columns - 1; c++)
                        {
                            Nrect = new Rectangle(y, n, lv.Columns[c].Width, (headerHeight + 10));
                            e.Graphics.FillRectangle(new SolidBrush(SystemColors.ControlLight), Nrect);
                            e.Graphics.DrawRectangle(Pens.Black, Nrect);
                            e.Graphics.DrawString(lv.Columns[c].HeaderText, lv.Font, Brushes.Black, Nrect, cFormat);
                            y += lv.Columns[c].Width;
                        }
                        n += (headerHeight + 10);
                        y = location.X;
                        // Rows of this sheet's run; an index past lv's rows throws inside the row
                        // try, and that row is skipped.
                        for (int r = pages[currentPage].startRow; r <= pages[currentPage].startRow + pages[currentPage].rows - 1; r++)
                        {
                            try
                            {
                               
                                  bool cond=false;
                                  // Highlight check, made only when the NoGo columns were found.
                                  // The last three columns of lv hold the condition, the first
                                  // threshold and the second threshold, and the measured value is
                                  // cell 6 of the same row in lv1. A null condition cell throws to
                                  // the row catch, which skips the whole row.
                                  if (lv.Rows[r].Cells[lv.Columns.Count-3].Value.ToString().CompareTo("") != 0 && temp_flag1 == true)
                                  {
                                      if (lv.Rows[r].Cells[lv.Columns.Count - 3].Value.ToString().CompareTo("In-Between") == 0)
                                      {
                                          try
                                          {

                                              // In-Between marks the row when the value lies
                                              // strictly between the thresholds, each read as the
                                              // text before its first space. For example, "2.5 V"
                                              // and "7 V" with a value of 4 give 2.5 < 4 < 7, so
                                              // the row is marked. A parse failure also marks the
                                              // row.
                                              if (double.Parse(lv1.Rows[r].Cells[6].Value.ToString()) > double.Parse(lv.Rows[r].Cells[lv.Columns.Count - 2].Value.ToString().Split(' ')[0]) && double.Parse(lv1.Rows[r].Cells[6].Value.ToString()) < double.Parse(lv.Rows[r].Cells[lv.Columns.Count - 1].Value.ToString().Split(' ')[0]))
                                              {
                                                  cond = true;
                                              }
                                          }
                                          catch (Exception ex)
                                          {

                                              cond = true;
                                          }
                                      }
                                      else if (lv.Rows[r].Cells[lv.Columns.Count - 3].Value.ToString().CompareTo("Both") == 0)
                                      {

                                          try
                                          {
                                              // Both marks a value below the first threshold or
                                              // above the second; a parse failure leaves the row
                                              // unmarked.
                                              if (double.Parse(lv1.Rows[r].Cells[6].Value.ToString()) < double.Parse(lv.Rows[r].Cells[lv.Columns.Count - 2].Value.ToString().Split(' ')[0]) || double.Parse(lv1.Rows[r].Cells[6].Value.ToString()) > double.Parse(lv.Rows[r].Cells[lv.Columns.Count - 1].Value.ToString().Split(' ')[0]))
                                              {
                                                  cond = true;
                                              }
                                          }
                                          catch (Exception ex)
                                          {
                                              cond = false;
                                          }
                                      }
                                      else if (lv.Rows[r].Cells[lv.Columns.Count - 3].Value.ToString().CompareTo("OverFlow") == 0)
                                      {
                                          try
                                          {
                                              // OverFlow compares only with the second threshold;
                                              // UnderFlow compares only with the first. Parse
                                              // failures leave the row unmarked.
                                              if (double.Parse(lv1.Rows[r].Cells[6].Value.ToString()) > double.Parse(lv.Rows[r].Cells[lv.Columns.Count - 1].Value.ToString().Split(' ')[0]))
                                                  cond = true;
                                          }
                                          catch (Exception ex)
                                          {

                                              cond = false;
                                          }
                                      }

                                      else if (lv.Rows[r].Cells[lv.Columns.Count - 3].Value.ToString().CompareTo("UnderFlow") == 0)
                                      {
                                          try
                                          {
                                              if (double.Parse(lv1.Rows[r].Cells[6].Value.ToString()) < double.Parse(lv.Rows[r].Cells[lv.Columns.Count - 2].Value.ToString().Split(' ')[0]))
                                                  cond = true;
                                          }
                                          catch (Exception ex)
                                          {
                                              cond = false;
                                          }
                                      }

                                  }
                                  else
                                  {
                                      cond=false;
                                  }
                                
                                y = location.X;
                                for (int c = pages[currentPage].startCol; c <= pages[currentPage].startCol + pages[currentPage].columns  - 1; c++)
                                {
                                    // Row cells are headerHeight tall, 10 less than the header
                                    // cells.
                                    Nrect = new Rectangle(y, n, lv.Columns[c].Width, (headerHeight));
                                    string cel;
                                    // A null cell prints as an empty string.
                                    if (lv.Rows[r].Cells[c].Value == null)
                                    {
                                        cel = "";
                                    }
                                    else
                                    {
                                        cel = lv.Rows[r].Cells[c].Value.ToString();
                                    }
                                      // Marked rows get a khaki fill drawn before the text and
                                      // border, so both stay visible on top of it.
                                      if(cond)
            e.Graphics.FillRectangle(new SolidBrush(Color.Khaki), Nrect);
            
            e.Graphics.DrawString(cel, lv.Font, Brushes.Black, Nrect, cFormat);
                                    e.Graphics.DrawRectangle(Pens.Black,Nrect);
                                    y += lv.Columns[c].Width;
                                }
                                n += headerHeight;
                            }
                            catch (Exception exps)
                            {
                            }
                        }
                        // With image_next the graph is drawn only on the last key, the sheet
                        // planned for it with no columns or rows. On that sheet n is location.Y
                        // plus the empty header's height and 10.
                        if (image_next == true)
                        {
                            if (bmp1 != null)
                                if (currentPage == pages.Count-1)
                                {
e.Graphics.DrawString("Graphical Representation:-", new Font("Times New Roman", 12), Brushes.Black, (float)25, (float)(n+20), cFormat);
                                    e.Graphics.DrawImage(bmp1, 10, n + 20+20);
                                }
                        }

                        // Not the last sheet: store where to resume and ask for another PrintPage
                        // call.
                        if (currentPage != pages.Count - 1)
                        {
                            startPage = currentPage + 1;
                            e.HasMorePages = true;
                            return;
                        }
                        else
                        {

                            // When the graph fits, it goes 20 units below the last row of the last
                            // sheet, with its label above it.
                            if (image_next == false)
                            {
                                if (bmp1 != null)
                                {
                                    e.Graphics.DrawString("Graphical Representation:-", new Font("Times New Roman", 12), Brushes.Black, (float)25, (float)(n + 20), cFormat);
                                    e.Graphics.DrawImage(bmp1, 10, n + 20 + 20);
                                }
                            }
                            // Reset so a later print run starts from the first sheet again.
                            startPage = 0;
                        }
                       
                    }

                }
                // Without a table only the graph is drawn, below the starting position n.
                if (lv == null)
                {
                    if (bmp1 != null)
                    {
                        e.Graphics.DrawString("Graphical Representation:-", new Font("Times New Roman", 12), Brushes.Black, (float)25, (float)(n + 20), cFormat);
                        e.Graphics.DrawImage(bmp1, 10, n + 20 + 20);
                    }
                
                }
            }
            catch (Exception ex)
            {
           }
        }
    }
}
