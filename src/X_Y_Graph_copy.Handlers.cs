/*
 * Runs the report side of a meter-logging form: it shows, hides and repositions the table, chart
 * and saved-file list inside report_panel, prints a report, manages the recordings kept under the
 * application-data DMM folder, sets a logo and connects two meters. The layout handlers share one
 * set of pixel positions. When the table is shown, the chart starts 220 px lower, and the file
 * list moves with both options. Both print handlers copy the visible grid columns into a scratch
 * DataGridView, snapshot the chart as a JPEG and pass everything to DataGridPrinter. Connect_Click
 * opens the two chosen serial ports, sends each an 18-byte start packet and starts timer1.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Threading;
using System.IO;
using System.ComponentModel;
using Final_DMM;

namespace Final_DMM
{
    public partial class X_Y_Graph_copy : Form
    {
        #region "Export to excel Function"
        private void Exprt_to_Excel(object sender, EventArgs e)
        {
            // The cast needs the sender to be a ToolStripMenuItem; any other sender type throws
            // InvalidCastException.
            ToolStripMenuItem list = (ToolStripMenuItem)sender;
        }
        #endregion

        #region "Store the data to datable"
        private void Store_Date(int k)
        {
        }
        #endregion

        #region "Timer stick Function"
        private void timer1_Tick(object sender, EventArgs e)
        {
        }
        #endregion

        #region "Record data Function"
        private void rec_data(SerialPort myPort, int k)
        {
        }
        #endregion

        #region "Display Function"
        protected void display_fun_c(long l2, long l3, int k)
        {
        }
        #endregion

        #region "Form closing Function"
        private void Multiple_DMM_FormClosing(object sender, FormClosingEventArgs e)
        {
        }
        #endregion

        #region "Checked Event to hide/unhide the chart"
        // Graph Representaion check box is checked 
        private void graph_ch_CheckedChanged(object sender, EventArgs e)
        {
            //For multiple DMM
            if (graph_ch.Checked)
            {
                // k is not used in the body, so each pass applies the same placements and the
                // final layout is the same for any positive Port_count. When Port_count is zero or
                // negative, nothing moves.
                for (int k = 0; k < Port_count; k++)
                {
                    // Scrolling is switched off while controls move. The chart label is placed at
                    // 365 + 105 + 115 + 0 = 585, the same y the table handlers give it when the
                    // table is shown.
                    report_panel.AutoScroll = false;
                    //unhide the chart 
                    chart.Visible = true;
                    // Relocate the controls
                    Chart_label.Location = new Point(44, 365 + 105 + 115 + 0);
                    Chart_label.Visible = true;
                    chart_color.Visible = true;
                    Min_Max_Checkbox.Visible = true;
                    Reset_Zoom.Visible = true;
                    // The file list's y is chosen from table_ch. With the chart shown it is 1060
                    // when the table is also on, else 840. List_Details_Label always sits 30 px
                    // above the list.
                    if (table_ch.Checked == true)
                    {
                        File_details.Location = new Point(34, 1060);
                        List_Details_Label.Location = new Point(34, 1030);
                    }
                    else
                    {
                        File_details.Location = new Point(34, 840);
                        List_Details_Label.Location = new Point(34, 810);
                    }
                    // Turning AutoScroll on and then off again leaves the panel with scrolling
                    // off. Update then repaints any invalidated area at once instead of waiting
                    // for the message loop.
                    report_panel.AutoScroll = true;
                    report_panel.AutoScroll = false;
                    report_panel.Update();
                }
            }
            else
            {
                // The hide branch also repeats for each port and ignores k.
                for (int k = 0; k < Port_count; k++)
                {
                    report_panel.AutoScroll = false;
                    //hide the chart 
                    chart.Visible = false;
                    // Relocate the controls
                    Chart_label.Visible = false;
                    Min_Max_Checkbox.Visible = false;
                    chart_color.Visible = false;
                    Reset_Zoom.Visible = false;
                    // With the chart hidden, the list rises by 383 px: 1060 becomes 677 with the
                    // table on, and 840 becomes 457 with it off.
                    if (table_ch.Checked == true)
                    {
                        File_details.Location = new Point(34, 677);
                        List_Details_Label.Location = new Point(34, 647);
                    }
                    else
                    {
                        File_details.Location = new Point(34, 457);
                        List_Details_Label.Location = new Point(34, 427);
                    }
                    report_panel.AutoScroll = true;
                    report_panel.AutoScroll = false;
                    report_panel.Update();
                }
            }
        }
        // Tabulur representaion check box is checked
        private void table_ch_CheckedChanged(object sender, EventArgs e)
        {
            //for multiple port
            if (table_ch.Checked)
            {
                // Showing the table pushes the chart block down. The table label goes to y 300,
                // the chart to 605 and its label to 585, 20 px above the chart.
                for (int k = 0; k < Port_count; k++)
                {
                    report_panel.AutoScroll = false;
                    // unhide the table and label
                    Table_Data.Visible = true;
                    Table_Label.Visible = true;
                    report_panel.Update();
                    // Relocate the table controls
                    Table_Label.Location = new Point(38, 300);
                    chart.Location = new Point(34, 605);
                    Chart_label.Location = new Point(44, 585);
                    Chart_label.Visible = true;

                    // The colour, min/max and reset-zoom controls sit in one row at y 1005, 400 px
                    // below the chart's top.
                    chart_color.Location = new Point(150, 1005);
                    Min_Max_Checkbox.Location = new Point(310, 1005);
                    Reset_Zoom.Location = new Point(400, 1005);
                    report_panel.AutoScroll = false;
                    report_panel.Update();
                    // Relocate the chart controls
                    if (graph_ch.Checked == true)
                    {
                        // Here the graph state comes from graph_ch. Both on gives 1060, table only
                        // gives 677.
                        File_details.Location = new Point(34, 1060);
                        List_Details_Label.Location = new Point(34, 1030);
                    }
                    else
                    {

                        File_details.Location = new Point(34, 677);
                        List_Details_Label.Location = new Point(34, 647);
                    }
                    report_panel.AutoScroll = true;
                    report_panel.AutoScroll = false;
                    report_panel.Update();
                }

            }
            else
            {
                // Hiding the table moves the whole chart block up by 220 px: 605→385, 585→365 and
                // 1005→785.
                for (int k = 0; k < Port_count; k++)
                {
                    //hide the table and label
                    Table_Data.Visible = false;
                    Table_Label.Visible = false;
                    report_panel.Update();
                    report_panel.AutoScroll = false;
                    // Relocate the chart controls
                    Chart_label.Location = new Point(44, 365);
                    chart.Location = new Point(34, 385);
                    chart_color.Location = new Point(150, 785);
                    Min_Max_Checkbox.Location = new Point(310, 785);
                    Reset_Zoom.Location = new Point(400, 785);
                    // The file list goes to 840 under the chart, or to 457 when neither table nor
                    // chart is shown.
                    if (graph_ch.Checked == true)
                    {

                        File_details.Location = new Point(34, 840);


                        List_Details_Label.Location = new Point(34, 810);

                    }
                    else
                    {

                        File_details.Location = new Point(34, 457);
                        List_Details_Label.Location = new Point(34, 427);

                    }
                    report_panel.AutoScroll = true;
                    report_panel.AutoScroll = false;
                    report_panel.Update();
                }
            }
        }
        #endregion

        #region "Printing event"

        /// <summary>
        /// Builds the printable report from the current grid, chart, logo and summary labels, then
        /// hands it to DataGridPrinter.print.
        /// </summary>
        private void Print_Click(object sender, EventArgs e)
        {
            // Any exception while copying, saving the chart or printing ends the handler silently,
            // so the user gets no message.
            try
            {
                // dv is a scratch grid that is never added to the form. It holds only what should
                // be printed.
                DataGridView dv = new DataGridView();
                int every_row = 0;
                int every_col = 0;
                dv.Columns.Clear();
                // added all the columns in the visible data grid view
                foreach (DataGridViewColumn column in Table_Data.Columns)
                {
                    // Only visible columns are copied, keeping name, header, cell template, size
                    // mode and width. Hidden columns never reach the printout.
                    if (column.Visible)
                    {
                        // Copy the Visible DataGridViewColumn to the empty dataGridViewColumn
                        DataGridViewColumn dataGridViewColumn = new DataGridViewTextBoxColumn();
                        dataGridViewColumn.Name = column.Name;
                        dataGridViewColumn.HeaderText = column.HeaderText;
                        dataGridViewColumn.CellTemplate = column.CellTemplate;
                        dataGridViewColumn.HeaderCell = column.HeaderCell;
                        dataGridViewColumn.AutoSizeMode = column.AutoSizeMode;
                        dataGridViewColumn.Width = column.Width;

                        dv.Columns.Add(dataGridViewColumn);
                        every_col++;
                    }
                }
                int j = 0;
                dv.Rows.Clear();
                // One string row is built per source row. Any new-row placeholder in
                // Table_Data.Rows is walked too.
                for (every_row = 0; every_row < Table_Data.Rows.Count; every_row++)
                {
                    // store the row and column to print
                    DataGridViewRow row = new DataGridViewRow();
                    row.HeaderCell = Table_Data.Rows[every_row].HeaderCell;
                    // The array is sized for all columns, but j packs only the visible ones to the
                    // front. For columns A (visible), B (hidden) and C (visible), a row becomes
                    // [A, C, null].
                    String[] every_row_content = new string[Table_Data.Columns.Count];
                    j = 0;
                    Color back_color = Table_Data.Rows[every_row].DefaultCellStyle.BackColor;
                    for (every_col = 0; every_col < Table_Data.Columns.Count; every_col++)
                    {
                        if (Table_Data.Columns[every_col].Visible)
                        {
                            // A cell with a null Value is printed as an empty string.
                            every_row_content[j] = Convert.ToString(Table_Data.Rows[every_row].Cells[every_col].Value);
                            j++;
                        }
                    }
                    // Rows are added only when at least one visible column exists. With no visible
                    // columns, dv stays empty.
                    if (dv.Columns.Count > 0)
                        dv.Rows.Add(every_row_content);
                    if (back_color.ToString().CompareTo("Khaki") == 0)
                    {
                    }
                }
                // With Tabular Repres. unchecked, dv is passed as null and no table is given to
                // the printer.
                if (Tabel_Ch.Checked == false)
                {
                    dv = null;
                }
                // saving the image to the location and getting it back
                Image x = null;
                ChartImageFormat format = new ChartImageFormat();
                // The chart is printed only when Graphical Repres. is checked. It is written to
                // DMM\temp.jpg under application data and read back as an Image.
                if (checkBox1.Checked == true)
                {
                    format = ChartImageFormat.Jpeg;
                    string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    chart.SaveImage(appdata + "\\DMM\\temp.jpg", format);
                    // Image.FromFile keeps temp.jpg locked until the image is disposed. The
                    // Dispose after printing frees it so the next print can overwrite it.
                    x = Image.FromFile(appdata + "\\DMM\\temp.jpg", true);

                }
                else
                {
                    x = null;
                }
                // Logo must hold an image here. Otherwise the Bitmap constructor throws and the
                // catch ends the handler.
                Bitmap image = new Bitmap(Logo.Image);
                string text = "";
                // The summary is four lines split by \n: start time with total readings, stop
                // time, min/max/avg, then test purpose.
                text = "Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" + Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + Test_Purpose.Text;
                // passing the selected data to the printingclass
                DataGridPrinter d1 = new DataGridPrinter(dv, Table_Data, new Point(40, 50), true, false, image, text, start_time.Text, stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, Test_Purpose.Text, Report_Date1.Text, Report_Name.Text, x, "", "", "");

                // directly gave a public call to the printing dialog
                d1.print();
                x.Dispose();
            }
            catch (Exception)
            {

            }

        }
        /// <summary>
        /// This is the visible Tabular Repres. box in panel6. It applies the same positions as
        /// table_ch_CheckedChanged without the per-port loop.
        /// </summary>
        private void Tabel_Ch_CheckedChanged(object sender, EventArgs e)
        {
            // For tabulur  Representation
            if (Tabel_Ch.Checked == true)
            {

                report_panel.AutoScroll = false;
                // show the table
                Table_Data.Visible = true;
                Table_Label.Visible = true;
                report_panel.Update();
                // Relocate the controls
                Table_Label.Location = new Point(38, 300);
                chart.Location = new Point(34, 605);
                Chart_label.Location = new Point(44, 585);
                Chart_label.Visible = true;

                chart_color.Location = new Point(150, 1005);
                Min_Max_Checkbox.Location = new Point(310, 1005);
                Reset_Zoom.Location = new Point(400, 1005);
                report_panel.AutoScroll = false;
                report_panel.Update();
                // The file list's y follows graph_ch, the hidden box, not checkBox1.
                if (graph_ch.Checked == true)
                {

                    File_details.Location = new Point(34, 1060);
                    List_Details_Label.Location = new Point(34, 1030);

                }
                else
                {

                    File_details.Location = new Point(34, 677);
                    List_Details_Label.Location = new Point(34, 647);


                }
                report_panel.AutoScroll = true;
                report_panel.AutoScroll = false;
                report_panel.Update();

            }
            else
            {
                // When hiding, the chart block moves up by 220 px to y 385, and the file list
                // drops to 840 or 457.
                Table_Data.Visible = false;
                Table_Label.Visible = false;
                report_panel.Update();
                report_panel.AutoScroll = false;
                // Relocate hte controls
                Chart_label.Location = new Point(44, 365);
                chart.Location = new Point(34, 385);
                chart_color.Location = new Point(150, 785);
                Min_Max_Checkbox.Location = new Point(310, 785);
                Reset_Zoom.Location = new Point(400, 785);
                if (graph_ch.Checked == true)
                {

                    File_details.Location = new Point(34, 840);


                    List_Details_Label.Location = new Point(34, 810);

                }
                else
                {
                    File_details.Location = new Point(34, 457);
                    List_Details_Label.Location = new Point(34, 427);

                }
                report_panel.AutoScroll = true;
                report_panel.AutoScroll = false;
                report_panel.Update();
            }
        }
        /// <summary>
        /// This is the visible Graphical Repres. box. It places the chart label at 585 whatever the
        /// table state, and picks the file list's y from table_ch.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            //For Graphical Representaion
            if (checkBox1.Checked == true)
            {
                report_panel.AutoScroll = false;
                // show the graph
                chart.Visible = true;
                // relcoate the controls
                Chart_label.Location = new Point(44, 585);
                Chart_label.Visible = true;
                chart_color.Visible = true;
                Min_Max_Checkbox.Visible = true;
                Reset_Zoom.Visible = true;
                if (table_ch.Checked == true)
                {
                    File_details.Location = new Point(34, 1060);
                    List_Details_Label.Location = new Point(34, 1030);
                }
                else
                {

                    File_details.Location = new Point(34, 840);
                    List_Details_Label.Location = new Point(34, 810);

                }
                report_panel.AutoScroll = true;
                report_panel.AutoScroll = false;
                report_panel.Update();

            }
            else
            {
                // Hiding the chart also hides its label and its three control buttons. Only the
                // file list moves, to 677 or 457.
                report_panel.AutoScroll = false;
                // Do not show the graph
                chart.Visible = false;
                // relocate the graph
                Chart_label.Visible = false;
                Min_Max_Checkbox.Visible = false;
                Reset_Zoom.Visible = false;
                chart_color.Visible = false;
                if (table_ch.Checked == true)
                {
                    File_details.Location = new Point(34, 677);
                    List_Details_Label.Location = new Point(34, 647);
                }
                else
                {
                    File_details.Location = new Point(34, 457);
                    List_Details_Label.Location = new Point(34, 427);
                }
                report_panel.AutoScroll = true;
                report_panel.AutoScroll = false;
                report_panel.Update();
            }
        }
        #endregion

        #region Dispose Method

        // Override dispose to clean up the components
        protected override void Dispose(bool disposing)
        {
            // components is disposed only on an explicit Dispose call, not from a finalizer.
            // base.Dispose always runs, so the form's own handle and child controls are released.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Code generated by Visual Studio

        // Code generated by Visual Studio
        #region "component initalization"

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(X_Y_Graph_copy));
            this.Table_Data = new System.Windows.Forms.DataGridView();
            this.X_Y_save = new System.Windows.Forms.Button();
            this.table_ch = new System.Windows.Forms.CheckBox();
            this.graph_ch = new System.Windows.Forms.CheckBox();
            this.Print = new System.Windows.Forms.Button();
            this.label14 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.Tabel_Ch = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.Table_Data)).BeginInit();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // Table_Data
            // 
            this.Table_Data.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Table_Data.Location = new System.Drawing.Point(293, 227);
            this.Table_Data.Name = "Table_Data";
            this.Table_Data.Size = new System.Drawing.Size(240, 150);
            this.Table_Data.TabIndex = 0;
            // 
            // X_Y_save
            // 
            this.X_Y_save.Location = new System.Drawing.Point(282, 81);
            this.X_Y_save.Name = "X_Y_save";
            this.X_Y_save.Size = new System.Drawing.Size(75, 23);
            this.X_Y_save.TabIndex = 1;
            this.X_Y_save.Text = "X_Y_Save";
            this.X_Y_save.UseVisualStyleBackColor = true;
            this.X_Y_save.Visible = false;
            // 
            // table_ch
            // 
            this.table_ch.AutoSize = true;
            this.table_ch.Checked = true;
            this.table_ch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.table_ch.Location = new System.Drawing.Point(79, 194);
            this.table_ch.Name = "table_ch";
            this.table_ch.Size = new System.Drawing.Size(80, 17);
            this.table_ch.TabIndex = 4;
            this.table_ch.Text = "checkBox2";
            this.table_ch.UseVisualStyleBackColor = true;
            this.table_ch.Visible = false;
            this.table_ch.CheckedChanged += new System.EventHandler(this.table_ch_CheckedChanged);
            // 
            // graph_ch
            // 
            this.graph_ch.AutoSize = true;
            this.graph_ch.Checked = true;
            this.graph_ch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.graph_ch.Location = new System.Drawing.Point(79, 141);
            this.graph_ch.Name = "graph_ch";
            this.graph_ch.Size = new System.Drawing.Size(80, 17);
            this.graph_ch.TabIndex = 3;
            this.graph_ch.Text = "checkBox1";
            this.graph_ch.UseVisualStyleBackColor = true;
            this.graph_ch.Visible = false;
            this.graph_ch.CheckedChanged += new System.EventHandler(this.graph_ch_CheckedChanged);
            // 
            // Print
            // 
            this.Print.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Print.Image = global::Final_DMM.Properties.Resources.print1;
            this.Print.Location = new System.Drawing.Point(34, 10);
            this.Print.Name = "Print";
            this.Print.Size = new System.Drawing.Size(75, 56);
            this.Print.TabIndex = 88;
            this.Print.UseVisualStyleBackColor = true;
            this.Print.Click += new System.EventHandler(this.Print_Click);
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Black;
            this.label14.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.label14.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label14.ForeColor = System.Drawing.Color.White;
            this.label14.Location = new System.Drawing.Point(134, 28);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(141, 21);
            this.label14.TabIndex = 87;
            this.label14.Text = "Report Settings :-";
            // 
            // panel6
            // 
            this.panel6.BackColor = System.Drawing.Color.White;
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Controls.Add(this.checkBox1);
            this.panel6.Controls.Add(this.Tabel_Ch);
            this.panel6.Location = new System.Drawing.Point(281, 21);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(280, 37);
            this.panel6.TabIndex = 86;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.BackColor = System.Drawing.Color.White;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBox1.ForeColor = System.Drawing.Color.Black;
            this.checkBox1.Location = new System.Drawing.Point(141, 6);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(137, 23);
            this.checkBox1.TabIndex = 81;
            this.checkBox1.Text = "Graphical Repres.";
            this.checkBox1.UseVisualStyleBackColor = false;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // Tabel_Ch
            // 
            this.Tabel_Ch.AutoSize = true;
            this.Tabel_Ch.BackColor = System.Drawing.Color.White;
            this.Tabel_Ch.Checked = true;
            this.Tabel_Ch.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Tabel_Ch.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Tabel_Ch.ForeColor = System.Drawing.Color.Black;
            this.Tabel_Ch.Location = new System.Drawing.Point(11, 6);
            this.Tabel_Ch.Name = "Tabel_Ch";
            this.Tabel_Ch.Size = new System.Drawing.Size(124, 23);
            this.Tabel_Ch.TabIndex = 80;
            this.Tabel_Ch.Text = "Tabular Repres.";
            this.Tabel_Ch.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Tabel_Ch.UseVisualStyleBackColor = false;
            this.Tabel_Ch.CheckedChanged += new System.EventHandler(this.Tabel_Ch_CheckedChanged);
            // 
            // X_Y_Graph_copy
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(824, 1062);
            this.Controls.Add(this.Print);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.table_ch);
            this.Controls.Add(this.graph_ch);
            this.Controls.Add(this.X_Y_save);
            this.Controls.Add(this.Table_Data);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimizeBox = false;
            this.Name = "X_Y_Graph_copy";
            this.Text = "X_Y_Graph_copy";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Multiple_DMM_FormClosing);
            this.Load += new System.EventHandler(this.X_Y_Graph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Table_Data)).EndInit();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        private static void Empty_Click(object sender1, EventArgs args)
        {
        }
        #endregion
        #region " Delete button functionality"
        /// <summary>
        /// Deletes the saved recordings whose rows are checked in File_details and removes those
        /// rows. If the open recording is among them, the chart, table and summary labels are
        /// cleared.
        /// </summary>
        private void Delete_Click(object sender1, EventArgs args)
        {
            // Check the selected item 
            ListView.CheckedIndexCollection c = File_details.CheckedIndices;

            // t is a snapshot of the checked count and serves as the loop limit. It is lowered
            // each time a row is removed.
            int t = c.Count;

            string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // The file name is rebuilt from the row's first four sub-items, joined by spaces, with
            // ':' and ' ' in the third replaced by '_'. Sub-items "A", "B", "1:2 X", "C" give "A B
            // 1_2_X C.xml".
            if (File_details.CheckedItems.Count > 0)
            {
                for (int every_selected_element = 0; every_selected_element < t; every_selected_element++)
                {
                    // file name as date time
                    string file_name = File_details.CheckedItems[every_selected_element].SubItems[0].Text + " " + File_details.CheckedItems[every_selected_element].SubItems[1].Text + " " + File_details.CheckedItems[every_selected_element].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + File_details.CheckedItems[every_selected_element].SubItems[3].Text + ".xml";

                    // full path of the file in the temporary data folder
                    string file = appdata + "\\DMM\\TempData_M1\\" + file_name;

                    // check if the selected file is also opened or not
                    if (selected_file.CompareTo(file_name) == 0)
                    {
                        // The recording named by selected_file is the one currently displayed. Its
                        // plotted points, table rows and every summary label are reset.
                        series.Points.Clear();
                        dt1.Rows.Clear();
                        Min_value1.Text = "";
                        Max_Value1.Text = "";
                        Avg_value1.Text = "";
                        Report_Date.Text = "";
                        start_time.Text = "";
                        stop_time.Text = "";
                        total_readings.Text = "";
                        Report_Name.Text = "";
                        Test_Purpose.Text = "";

                    }
                    // A row is removed only when its file exists. A checked row whose file is
                    // missing stays in the list.
                    if (System.IO.File.Exists(file))
                    {

                        System.IO.File.Delete(file);
                        File_details.Items.RemoveAt(File_details.CheckedIndices[every_selected_element]);
                        // Removing a row shifts the later checked rows down one index. Stepping
                        // the index and t back makes the next pass read the same position again.
                        every_selected_element--;
                        t--;
                    }

                }
            }
            // This second step runs when c.Count is 1. It looks for the first checked row's file
            // under folderPath rather than TempData_M1 and removes that row if the file exists.
            if (c.Count == 1)
            {
                string file_name = File_details.CheckedItems[0].SubItems[0].Text + " " + File_details.CheckedItems[0].SubItems[1].Text + " " + File_details.CheckedItems[0].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + File_details.CheckedItems[0].SubItems[3].Text + ".xml";
                string file = folderPath + file_name;
                if (System.IO.File.Exists(file))
                {
                    System.IO.File.Delete(file);
                    File_details.Items.RemoveAt(File_details.CheckedIndices[0]);
                }
            }
        }

        #endregion
        #region " Clear button functionality"
        /// <summary>
        /// Empties the file list and deletes the stored recordings, then resets the display as
        /// Delete_Click does for the open recording.
        /// </summary>
        private void Clear_Click(object sender1, EventArgs args)
        {
            File_details.Items.Clear();
            string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // The existence check is on folderPath, while the files listed and deleted are those
            // in DMM\TempData_M1 under application data.
            if (System.IO.Directory.Exists(folderPath))
            {
                file_names = System.IO.Directory.GetFiles(appdata + "\\DMM\\TempData_M1\\");

                for (int i = 0; i < file_names.Length; i++)
                {
                    if (System.IO.File.Exists(file_names[i]))
                    {

                        System.IO.File.Delete(file_names[i]);

                    }
                }
            }
            // The display is reset even when the folder is missing.
            series.Points.Clear();
            dt1.Rows.Clear();
            Min_value1.Text = "";
            Max_Value1.Text = "";
            Avg_value1.Text = "";
            Report_Date.Text = "";
            start_time.Text = "";
            stop_time.Text = "";
            total_readings.Text = "";
            Report_Name.Text = "";
            Test_Purpose.Text = "";

        }
        #endregion
        #region "Logo chooser functionality"
        /// <summary>
        /// Lets the user pick a jpg, jpeg or png as the report logo and keeps one copy in DMM\logo
        /// under application data. Any exception is swallowed.
        /// </summary>
        private void Logo_Click(object sender1, EventArgs args) // For Logo
        {
            try
            {
                OpenFileDialog openFileDialog1 = new OpenFileDialog();
                openFileDialog1.Filter = "Image files (*.jpg, *.jpeg, *.png) | *.jpg; *.jpeg; *.png";
                openFileDialog1.Title = "Select Logo";
                string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                openFileDialog1.InitialDirectory = appdata + "\\DMM\\logo\\";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    // Every file already in the logo folder is deleted first, so after the copy
                    // the folder holds only the new logo.
                    string[] files = System.IO.Directory.GetFiles(appdata + "\\DMM\\logo\\");
                    for (int i = 0; i < files.Length; i++)
                    {
                        if (System.IO.File.Exists(files[i]))
                            System.IO.File.Delete(files[i]);
                    }
                    string img = openFileDialog1.FileName;
                    // The copy is renamed to "logo" plus the source extension, so "mark.png"
                    // becomes "logo.png".
                    System.IO.File.Copy(img, appdata + "\\DMM\\logo\\logo" + Path.GetExtension(img));
                    files = System.IO.Directory.GetFiles(appdata + "\\DMM\\logo\\");
                    // Since the folder now holds one file, files[0] is the new logo. Logo loads it
                    // from that path.
                    Logo.ImageLocation = files[0];

                }

            }
            catch (Exception)
            {

            }
        }

        #endregion
        #region "Print button functionality"
        /// <summary>
        /// Builds the same report as Print_Click, with the same visible-column copy, table and
        /// chart options and summary text, but exceptions are not caught here.
        /// </summary>
        private void Print_Report_Click(object sender1, EventArgs args)
        {
            DataGridView dv = new DataGridView();
            int every_row = 0;
            int every_col = 0;
            dv.Columns.Clear();
            // added all the columns in the visible data grid view
            foreach (DataGridViewColumn column in Table_Data.Columns)
            {
                // Only visible columns are copied, each as a new text-box column carrying the
                // source's header, template and width.
                if (column.Visible)
                {
                    // Copy the Visible DataGridViewColumn to the empty dataGridViewColumn
                    DataGridViewColumn dataGridViewColumn = new DataGridViewTextBoxColumn();
                    dataGridViewColumn.Name = column.Name;
                    dataGridViewColumn.HeaderText = column.HeaderText;
                    dataGridViewColumn.CellTemplate = column.CellTemplate;
                    dataGridViewColumn.HeaderCell = column.HeaderCell;
                    dataGridViewColumn.AutoSizeMode = column.AutoSizeMode;
                    dataGridViewColumn.Width = column.Width;

                    dv.Columns.Add(dataGridViewColumn);
                    every_col++;
                }
            }
            int j = 0;
            dv.Rows.Clear();
            for (every_row = 0; every_row < Table_Data.Rows.Count; every_row++)
            {
                // store the row and column to print
                DataGridViewRow row = new DataGridViewRow();
                row.HeaderCell = Table_Data.Rows[every_row].HeaderCell;
                // As in Print_Click, j packs visible-column values to the front, and trailing
                // slots stay null.
                String[] every_row_content = new string[Table_Data.Columns.Count];
                j = 0;
                Color back_color = Table_Data.Rows[every_row].DefaultCellStyle.BackColor;
                for (every_col = 0; every_col < Table_Data.Columns.Count; every_col++)
                {
                    if (Table_Data.Columns[every_col].Visible)
                    {
                        every_row_content[j] = Convert.ToString(Table_Data.Rows[every_row].Cells[every_col].Value);
                        j++;
                    }
                }
                if (dv.Columns.Count > 0)
                    dv.Rows.Add(every_row_content);
                if (back_color.ToString().CompareTo("Khaki") == 0)
                {
                }
            }
            // With Tabular Repres. unchecked, no table is passed to the printer.
            if (Tabel_Ch.Checked == false)
            {
                dv = null;
            }
            // saving the image to the location and getting it back
            Image x = null;
            ChartImageFormat format = new ChartImageFormat();
            // The chart is snapshotted through temp.jpg only when Graphical Repres. is checked.
            // Otherwise x stays null.
            if (checkBox1.Checked == true)
            {
                format = ChartImageFormat.Jpeg;
                string appdata = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                chart.SaveImage(appdata + "\\DMM\\temp.jpg", format);
                x = Image.FromFile(appdata + "\\DMM\\temp.jpg", true);

            }
            else
            {
                x = null;
            }
            // Logo must hold an image, or the Bitmap constructor throws out of this handler.
            Bitmap image = new Bitmap(Logo.Image);
            string text = "";
            text = "Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" + Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + Test_Purpose.Text;
            // passing the selected data to the printingclass
            DataGridPrinter d1 = new DataGridPrinter(dv, Table_Data, new Point(40, 50), true, false, image, text, start_time.Text, stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, Test_Purpose.Text, Report_Date1.Text, Report_Name.Text, x, "", "", "");

            // directly gave a public call to the printing dialog
            d1.print();
            // This handler has no try/catch. With the graph option off, x is null and there is
            // no image to dispose.
            if (x != null)
                x.Dispose();

        }
        #endregion
        #region " For Connect button functionality"
        /// <summary>
        /// Starts a two-meter session: it opens the two selected ports, resets recording state and
        /// displays, sends a start packet to both and starts timer1.
        /// </summary>
        private void Connect_Click(object sender1, EventArgs args)
        {
            //checking the similar port is not reitterated
            if (Port_name.SelectedIndex == Port_name1.SelectedIndex)
            {
                MessageBox.Show("Please Select Two Differant Meter!");
            }
            else // connect the port
            {
                // meter1 and meter2 index myPort2, port3_flag_stop and first_time, so each list's
                // index must match a port in myPort2.
                meter1 = Port_name.SelectedIndex;
                meter2 = Port_name1.SelectedIndex;

                try
                {
                    // Ports already open are reused. If the second open throws, the first port
                    // stays open and the catch returns.
                    if (!myPort2[meter1].IsOpen)
                        myPort2[meter1].Open();
                    if (!myPort2[meter2].IsOpen)
                        myPort2[meter2].Open();
                    // Both meters' flags are cleared, the tables and plotted series are emptied,
                    // and id restarts at 1 for the new session.
                    port3_flag_stop[meter1] = false;
                    first_time[meter1] = false; //  it is first time in the recording. 
                    port3_flag_stop[meter2] = false;
                    first_time[meter2] = false; //  it is first time in the recording.
                    dt.Rows.Clear();
                    dt1.Rows.Clear();
                    series.Points.Clear();
                    id = 1;

                    // The packet is 18 bytes. Byte 0 is 94, byte 1 is 1, bytes 2 to 16 are zero
                    // and byte 17 is the checksum.
                    byte[] buffer = new byte[18];
                    buffer[0] = 94;
                    buffer[1] = 1;
                    for (int i = 2; i < 18; i++)
                        buffer[i] = 0;



                    stop_time.Text = "";
                    total_readings.Text = "";

                    // Only bytes 0 to 2 are summed, which equals the whole payload sum while bytes
                    // 3 to 16 are zero. 94 + 1 + 0 = 95, 95 % 256 = 95, and 256 − 95 = 161, so
                    // byte 17 is 161.
                    string packet_sum = (buffer[0] + buffer[1] + buffer[2]).ToString();
                    long total_sum = Convert.ToInt64(packet_sum);
                    total_sum = total_sum % 256;
                    total_sum = 256 - total_sum;
                    // A sum that is a multiple of 256 would give 256, which Convert.ToByte rejects
                    // with an OverflowException. With these fixed bytes the value is 161.
                    buffer[17] = Convert.ToByte(total_sum);
                    // The identical packet goes to both meters.
                    myPort2[meter1].Write(buffer, 0, 18);
                    myPort2[meter2].Write(buffer, 0, 18);
                    // While connected, Connect is disabled and DisConnect enabled. Both port
                    // pickers and the file list are locked so the pair can't change mid-session.
                    Connect.Enabled = false;
                    DisConnect.Enabled = true;
                    Port_name1.Enabled = false;
                    Port_name.Enabled = false;
                    File_details.Enabled = false;

                    // timer1 starts last, only after both ports opened and both writes succeeded.
                    timer1.Start();
                }
                catch (Exception)
                {
                    // Any failure opening or writing returns quietly. The buttons and pickers keep
                    // their earlier state and the timer is not started.
                    return;
                }
            }
        }
        #endregion
    }

}
#endregion
