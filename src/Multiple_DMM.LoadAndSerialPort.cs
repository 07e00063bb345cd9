/*
 * Builds the Multiple_DMM form in code and reads its meters over their serial ports. The Load
 * handler sizes every per-meter state array and control array to Port_count. It then fills one
 * side-by-side GroupBox per meter with a live display, a NoGo panel, a report header, a table of
 * logged rows, a time chart and a list of saved files, and hands over to connect(). A 245 ms timer
 * walks the meters in index order and passes each meter that is not stopped to rec_data. rec_data
 * cuts the received bytes into 18-byte frames, decodes each into fields shared by all meters, and
 * hands the result to display_fun_c and Store_Date with the meter's index. Connect and DisConnect
 * restart or stop one meter by sending it the start or the stop frame.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {
        /// <summary>
        /// Static, so every Multiple_DMM instance and any other code that reads it see one array.
        /// Load reads connected_port[i] for each group title up to index Port_count - 1, so the
        /// array must hold at least Port_count names before Load runs.
        /// </summary>
        public static string[] connected_port;   // port names of the meters, one per meter index
        /// <summary>
        /// Every per-meter array and control array in Load is sized from this value, and the Load
        /// loop and the timer loop both run up to it. If it changed after Load, the loops and the
        /// arrays would no longer have the same length.
        /// </summary>
        public static int Port_count = 0;         // how many meters this form shows
        /// <summary>
        /// rec_data and Connect_Click both send this same array to whichever meter they address.
        /// Being static, one request serves every meter and every open instance.
        /// </summary>
        static byte[] online;                     // 18-byte start request, built in the constructor
        //frame flags read by the display and logging code
        static string batt = "";
        /// <summary>
        /// Static like batt above, so one copy serves all meters. The tick's clearing line does not
        /// reset these, unlike the display strings, so a value left by one meter's frame is still
        /// in place when the next meter is handled, until something overwrites it.
        /// </summary>
        static string low_bat = "";
        static string high_v = "";
        static string fuse = "";
        static string sub_ol1 = "";

        /// <summary>
        /// Builds the form in code as X_Y_Graph_Load does: the per-meter state arrays, then one
        /// group of controls per meter whose names end in the meter index (the handlers read the
        /// index from the sender's name), then calls connect().
        /// </summary>
        private void Multiple_Graph_dmm_Load(object sender, EventArgs e)
        {
            #region Per_meter_arrays
            // Each array gets one slot per meter, indexed by the same meter index that the
            // controls use. iColumns is jagged: only the outer array is made here, and each
            // meter's inner array of 13 ints is created in the loop below.
            iColumns = new int[Port_count][];
            wait_counter_start_reading = new int[Port_count];
            wrong_data = new int[Port_count];
            Error_Flag = new bool[Port_count];
            selected_file = new string[Port_count];
            temp_id = new long[Port_count];
            ol_first_time = new bool[Port_count];
            datagrid_flag = new bool[Port_count];
            NoGo_Flag = new bool[Port_count];
            id = new int[Port_count];
            old_fun_code = new long[Port_count];
            new_fun_code = new long[Port_count];
            avg_count = new long[Port_count];
            old_fun_coun = new long[Port_count];
            new_fun_coun = new long[Port_count];
            min_value = new double[Port_count];
            max_value = new double[Port_count];
            avg_value = new double[Port_count];
            avg_value1 = new double[Port_count];
            ol_count1 = new long[Port_count];
            md_max_ol_detected = new bool[Port_count];
            md_min_ol_detected = new bool[Port_count];
            first_time = new bool[Port_count];
            port3_flag_stop = new bool[Port_count];
            sub_ol = new bool[Port_count];
            only_nogo = new bool[Port_count];
            sub_ol_flag = new bool[Port_count];
            time_inter = new int[Port_count];
            new_prim_range = new string[Port_count];
            new_prim_fun = new string[Port_count];
            old_scale_factor = new string[Port_count];
            old_clamp_factor = new string[Port_count];
            sec_clamp_reading = new string[Port_count];
            old_prim_fun = new string[Port_count];
            old_prim_range = new string[Port_count];
            high_voltage = new bool[Port_count];
            low_batt = new bool[Port_count];
            buzzer = new bool[Port_count];
            diode = new bool[Port_count];
            clamp_ratio_data = new bool[Port_count];
            old_pre_rang = new long[Port_count];
            prime_range_change = new bool[Port_count];
            temp_flag = new bool[Port_count];
            Correct_Value = new bool[Port_count];
            Unit_temp = new string[Port_count];
            temp_length = new double[Port_count];
            first = new bool[Port_count];
            first1 = new bool[Port_count];
            min_max = new bool[Port_count];
            ol = new bool[Port_count];
            min_ol = new bool[Port_count];
            max_ol = new bool[Port_count];
            Date_Time_Counter = new int[Port_count];
            old_data_present = new bool[Port_count];
            // Two-dimensional, with the byte position first and the meter second, so byte x of
            // meter k is Previous_byte[x, k]. The 18 positions match the length of one frame.
            Previous_byte = new byte[18, Port_count];
            Max_Axial_Value = new string[Port_count];
            max_range = new double[Port_count];
            DC_Rel = new bool[Port_count];
            Com_Error_bit_flag = new short[Port_count];
            fuse_flag = new bool[Port_count];
            #endregion

            #region Per_meter_controls
            // These lines only allocate the arrays. Each element stays null until the loop below
            // creates that meter's control, so nothing may reach a control by index before the
            // loop has run for that index.
            this.Group = new System.Windows.Forms.GroupBox[Port_count];
            this.Port_label = new System.Windows.Forms.Label[Port_count];
            this.Port_name = new System.Windows.Forms.ComboBox[Port_count];
            this.Connect = new System.Windows.Forms.Button[Port_count];
            this.DisConnect = new System.Windows.Forms.Button[Port_count];
            this.Display_Group = new System.Windows.Forms.Panel[Port_count];
            this.main_digit_lbl = new System.Windows.Forms.Label[Port_count];
            this.sub_digit_lbl = new System.Windows.Forms.Label[Port_count];
            this.Main_unit_lbl = new System.Windows.Forms.Label[Port_count];
            this.Sub_unit_lbl = new System.Windows.Forms.Label[Port_count];
            this.LPF = new System.Windows.Forms.Label[Port_count];
            this.AC_DC = new System.Windows.Forms.Label[Port_count];
            this.Auto_Manual = new System.Windows.Forms.Label[Port_count];
            this.db_u = new System.Windows.Forms.Label[Port_count];
            this.MIN_MAX_AVG = new System.Windows.Forms.Label[Port_count];
            this.NoGo_Label = new System.Windows.Forms.Label[Port_count];
            this.Date_Time_Panel = new System.Windows.Forms.Panel[Port_count];
            this.Date_value = new System.Windows.Forms.Label[Port_count];
            this.Time_value = new System.Windows.Forms.Label[Port_count];
            this.nogo_panel = new System.Windows.Forms.Panel[Port_count];
            this.Nogo_Cond_label = new System.Windows.Forms.TextBox[Port_count];
            this.NoGo_First_label = new System.Windows.Forms.TextBox[Port_count];
            this.NoGo_Sec_label = new System.Windows.Forms.TextBox[Port_count];
            this.NoGo_Cond = new System.Windows.Forms.TextBox[Port_count];
            this.NoGo_First = new System.Windows.Forms.TextBox[Port_count];
            this.NoGo_Sec = new System.Windows.Forms.TextBox[Port_count];
            this.Error_Nogo = new System.Windows.Forms.Label[Port_count];
            this.display_Panel = new System.Windows.Forms.Panel[Port_count];
            this.Logo = new System.Windows.Forms.PictureBox[Port_count];
            this.Report_name_label = new System.Windows.Forms.Label[Port_count];
            this.Report_Name = new System.Windows.Forms.TextBox[Port_count];
            this.Report_Date_Label = new System.Windows.Forms.Label[Port_count];
            this.Report_Date1 = new System.Windows.Forms.TextBox[Port_count];
            this.Report_Date = new System.Windows.Forms.Label[Port_count];
            this.Report_Datepik = new System.Windows.Forms.DateTimePicker[Port_count];
            this.test_label = new System.Windows.Forms.Label[Port_count];
            this.Test_Purpose = new System.Windows.Forms.RichTextBox[Port_count];
            this.report_panel = new System.Windows.Forms.Panel[Port_count];
            this.start_time = new System.Windows.Forms.TextBox[Port_count];
            this.stop_time = new System.Windows.Forms.TextBox[Port_count];
            this.total_readings = new System.Windows.Forms.TextBox[Port_count];
            this.start_time_label = new System.Windows.Forms.TextBox[Port_count];
            this.stop_time_label = new System.Windows.Forms.TextBox[Port_count];
            this.total_read_label = new System.Windows.Forms.TextBox[Port_count];
            this.Min_value1 = new System.Windows.Forms.TextBox[Port_count];
            this.Max_Value1 = new System.Windows.Forms.TextBox[Port_count];
            this.Avg_value1 = new System.Windows.Forms.TextBox[Port_count];
            this.Min_value1_label = new System.Windows.Forms.TextBox[Port_count];
            this.Max_Value1_label = new System.Windows.Forms.TextBox[Port_count];
            this.Avg_value1_label = new System.Windows.Forms.TextBox[Port_count];
            this.Table_Label = new System.Windows.Forms.Label[Port_count];
            this.Table_Data = new System.Windows.Forms.DataGridView[Port_count];
            this.Chart_label = new System.Windows.Forms.Label[Port_count];
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart[Port_count];
            this.chartarea = new System.Windows.Forms.DataVisualization.Charting.ChartArea[Port_count];
            this.legend = new System.Windows.Forms.DataVisualization.Charting.Legend[Port_count];
            this.series = new System.Windows.Forms.DataVisualization.Charting.Series[Port_count];
            this.Min_Max_Checkbox = new System.Windows.Forms.CheckBox[Port_count];
            this.List_Details_Label = new System.Windows.Forms.Label[Port_count];
            this.File_details = new System.Windows.Forms.ListView[Port_count];
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader[Port_count];
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader[Port_count];
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader[Port_count];
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader[Port_count];
            this.dt = new System.Data.DataTable[Port_count];
            this.dt1 = new System.Data.DataTable[Port_count];
            this.datagrid_Context = new System.Windows.Forms.ContextMenuStrip[Port_count];
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.printToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.columnsShowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.allToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.srNoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.dateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.timeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.primaryFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.primaryReadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.primaryRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.primaryResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.secFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.secReadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.secRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.secResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip[Port_count];
            this.saveToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.excelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.pDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            this.printToolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem[Port_count];
            #endregion

            #region Timer
            // The timer is created inside this new container, so disposing the container also
            // disposes the timer.
            this.components = new System.ComponentModel.Container();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            // The tick reads every meter about four times a second, as in X_Y_Graph.
            this.timer1.Interval = 245;
            // Only the handler is attached here. The timer is not enabled anywhere in this method,
            // so no meter is polled until something starts it.
            this.timer1.Tick += new EventHandler(timer1_Tick);
            #endregion

            #region Report_options
            // 
            // graph_ch
            // 
            this.graph_ch = new System.Windows.Forms.CheckBox();
            this.graph_ch.AutoSize = true;
            // Both report options start ticked. They are placed on the form itself at y = 4, above
            // the meter groups, which start at y = 30. There is one pair for the whole form, not
            // one per meter.
            this.graph_ch.Checked = true;
            this.graph_ch.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graph_ch.Location = new System.Drawing.Point(12, 4);
            this.graph_ch.Name = "graph_ch";
            this.graph_ch.Text = "Graph Representation";
            this.graph_ch.UseVisualStyleBackColor = true;
            // 
            // table_ch
            // 
            this.table_ch = new System.Windows.Forms.CheckBox();
            this.table_ch.AutoSize = true;
            this.table_ch.Checked = true;
            this.table_ch.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.table_ch.Location = new System.Drawing.Point(220, 4);
            this.table_ch.Name = "table_ch";
            this.table_ch.Text = "Tabular Representation";
            this.table_ch.UseVisualStyleBackColor = true;
            // Added straight to the form before any group exists, so the two boxes belong to no
            // meter's GroupBox and stay in place however many meters there are.
            this.Controls.Add(this.graph_ch);
            this.Controls.Add(this.table_ch);
            #endregion

            // The two PDF exports live in the nested class f, which reaches the form through fk.
            f export = new f();
            // One export object is made once and reused. Its two handlers are bound below to the
            // PDF items of every meter, so each click reaches the same object, with the clicked
            // menu item as the sender.
            export.fk = this;
            // Read once here and reused for the logo lookup of every meter in the loop.
            string app_data_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

            // The loop variable is the form's field i, not a local. Column_Item appends i to item
            // names, so it sees the meter being built. When the loop ends, i equals Port_count.
            for (i = 0; i < Port_count; i++)
            {
                #region Initial_values
                iColumns[i] = new int[13];
                // id and avg_count start at 1 rather than 0 for every meter, and no file is
                // selected yet.
                id[i] = 1;
                avg_count[i] = 1;
                // Condion_ is indexed in the next lines but is not allocated in this method, so it
                // must already hold at least Port_count entries when Load runs.
                selected_file[i] = "";
                // No NoGo condition until one is loaded (the print and PDF reports compare it with "").
                if (Condion_[i] == null)
                    Condion_[i] = "";
                // Every per-meter string field starts as "" rather than null. Code that compares
                // these fields with "" or joins them into text therefore sees an empty string, not
                // null, before the meter's first frame arrives.
                new_prim_range[i] = new_prim_fun[i] = old_scale_factor[i] = old_clamp_factor[i] = sec_clamp_reading[i] = old_prim_fun[i] = old_prim_range[i] = Unit_temp[i] = Max_Axial_Value[i] = "";
                #endregion

                #region Tables
                // 
                // dt1: the logged rows. Store_Date adds 10 values, or 13 with the NoGo condition and
                // limits; the PDF export finds the NoGo columns by these header texts.
                // 
                this.dt1[i] = new System.Data.DataTable();
                // Every meter's table is named "DMM". Only SrNo is numeric. The readings, dates
                // and times are all stored as the text written into them, so dt1 keeps exactly
                // what was logged.
                this.dt1[i].TableName = "DMM";
                this.dt1[i].Columns.Add("SrNo", typeof(System.Int64));
                this.dt1[i].Columns.Add("Date", typeof(System.String));
                this.dt1[i].Columns.Add("Time", typeof(System.String));
                this.dt1[i].Columns.Add("Primary Function", typeof(System.String));
                this.dt1[i].Columns.Add("Primary Readings", typeof(System.String));
                this.dt1[i].Columns.Add("Primary Range", typeof(System.String));
                this.dt1[i].Columns.Add("Primary Readings1", typeof(System.String));
                this.dt1[i].Columns.Add("Secondary Function", typeof(System.String));
                this.dt1[i].Columns.Add("Secondary Readings", typeof(System.String));
                this.dt1[i].Columns.Add("Secondary Range", typeof(System.String));
                this.dt1[i].Columns.Add("NoGo Condition", typeof(System.String));
                this.dt1[i].Columns.Add("NoGo 1st Value", typeof(System.String));
                this.dt1[i].Columns.Add("NoGo 2nd Value", typeof(System.String));
                // 
                // dt: time and value of each chart point
                // 
                this.dt[i] = new System.Data.DataTable();
                // Time is a DateTime, matching the series' DateTime X values, and Reading is a
                // Double. This table holds numbers for the chart, while dt1 holds text.
                this.dt[i].Columns.Add("Time", typeof(System.DateTime));
                this.dt[i].Columns.Add("Reading", typeof(System.Double));
                #endregion

                #region Meter_selection
                // 
                // Port_label
                // 
                this.Port_label[i] = new System.Windows.Forms.Label();
                this.Port_label[i].AutoSize = true;
                this.Port_label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Port_label[i].Location = new System.Drawing.Point(20, 30);
                // Each control's Name is a fixed stem followed by the meter index as plain text,
                // so the third meter's label is "Port_label2". The stems do not always match the
                // field names, as later lines show.
                this.Port_label[i].Name = "Port_label" + i.ToString();
                this.Port_label[i].Text = "Meter :-";
                // 
                // Port_name
                // 
                this.Port_name[i] = new System.Windows.Forms.ComboBox();
                this.Port_name[i].BackColor = System.Drawing.SystemColors.ScrollBar;
                this.Port_name[i].DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.Port_name[i].FlatStyle = System.Windows.Forms.FlatStyle.System;
                this.Port_name[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // The port list is locked and no items are added to it in this method. The group
                // title is what shows the meter's port.
                this.Port_name[i].Enabled = false;
                this.Port_name[i].Location = new System.Drawing.Point(100, 26);
                this.Port_name[i].Name = "Port_name" + i.ToString();
                this.Port_name[i].Size = new System.Drawing.Size(121, 27);
                // 
                // Connect
                // 
                this.Connect[i] = new System.Windows.Forms.Button();
                this.Connect[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Connect[i].Location = new System.Drawing.Point(240, 22);
                this.Connect[i].Name = "Connect" + i.ToString();
                this.Connect[i].Size = new System.Drawing.Size(100, 34);
                // Connect starts disabled and DisConnect enabled. This is the same pair of states
                // that Connect_Click leaves after restarting a meter.
                this.Connect[i].Enabled = false;
                this.Connect[i].Text = "Connect";
                this.Connect[i].UseVisualStyleBackColor = true;
                // All meters share this one handler. Connect_Click finds the meter by the sender's
                // position in the Connect array (Array.IndexOf), not by the control's name.
                this.Connect[i].Click += new System.EventHandler(this.Connect_Click);
                // 
                // DisConnect
                // 
                this.DisConnect[i] = new System.Windows.Forms.Button();
                this.DisConnect[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.DisConnect[i].Location = new System.Drawing.Point(350, 22);
                this.DisConnect[i].Name = "DisConnect" + i.ToString();
                this.DisConnect[i].Size = new System.Drawing.Size(100, 34);
                this.DisConnect[i].Text = "DisConnect";
                this.DisConnect[i].UseVisualStyleBackColor = true;
                // Shared by all meters in the same way. DisConnect_Click finds the meter by the
                // sender's position in the DisConnect array.
                this.DisConnect[i].Click += new System.EventHandler(this.DisConnect_Click);
                #endregion

                #region Display
                // 
                // main_digit_lbl
                // 
                this.main_digit_lbl[i] = new System.Windows.Forms.Label();
                this.main_digit_lbl[i].AutoSize = true;
                this.main_digit_lbl[i].Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.main_digit_lbl[i].ForeColor = System.Drawing.Color.Black;
                this.main_digit_lbl[i].Location = new System.Drawing.Point(120, 50);
                // The main reading sits at y = 50 and the sub reading at y = 115, both inside the
                // 330 x 165 display panel. Their positions are relative to that panel, not to the
                // group.
                this.main_digit_lbl[i].Name = "main_digit_lbl" + i.ToString();
                // 
                // sub_digit_lbl
                // 
                this.sub_digit_lbl[i] = new System.Windows.Forms.Label();
                this.sub_digit_lbl[i].AutoSize = true;
                this.sub_digit_lbl[i].Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sub_digit_lbl[i].ForeColor = System.Drawing.Color.Black;
                this.sub_digit_lbl[i].Location = new System.Drawing.Point(120, 115);
                // This Name starts with a capital S although the field does not. Main_unit_lbl and
                // Sub_unit_lbl are named "Main_unit_display" and "sub_unit_display", and
                // Auto_Manual is named "MAN_Auto". Any lookup by Name must use these exact
                // strings.
                this.sub_digit_lbl[i].Name = "Sub_digit_lbl" + i.ToString();
                // 
                // Main_unit_lbl
                // 
                this.Main_unit_lbl[i] = new System.Windows.Forms.Label();
                this.Main_unit_lbl[i].AutoSize = true;
                this.Main_unit_lbl[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Main_unit_lbl[i].Location = new System.Drawing.Point(258, 62);
                this.Main_unit_lbl[i].Name = "Main_unit_display" + i.ToString();
                // 
                // Sub_unit_lbl
                // 
                this.Sub_unit_lbl[i] = new System.Windows.Forms.Label();
                this.Sub_unit_lbl[i].AutoSize = true;
                this.Sub_unit_lbl[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Sub_unit_lbl[i].Location = new System.Drawing.Point(258, 124);
                this.Sub_unit_lbl[i].Name = "sub_unit_display" + i.ToString();
                // 
                // LPF
                // 
                this.LPF[i] = new System.Windows.Forms.Label();
                this.LPF[i].AutoSize = true;
                this.LPF[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.LPF[i].Location = new System.Drawing.Point(126, 20);
                this.LPF[i].Name = "LPF" + i.ToString();
                // 
                // Auto_Manual
                // 
                this.Auto_Manual[i] = new System.Windows.Forms.Label();
                this.Auto_Manual[i].AutoSize = true;
                this.Auto_Manual[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Auto_Manual[i].Location = new System.Drawing.Point(167, 20);
                this.Auto_Manual[i].Name = "MAN_Auto" + i.ToString();
                // 
                // AC_DC
                // 
                this.AC_DC[i] = new System.Windows.Forms.Label();
                this.AC_DC[i].AutoSize = true;
                this.AC_DC[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AC_DC[i].Location = new System.Drawing.Point(218, 20);
                this.AC_DC[i].Name = "AC_DC" + i.ToString();
                // 
                // db_u
                // 
                this.db_u[i] = new System.Windows.Forms.Label();
                this.db_u[i].AutoSize = true;
                // No font is set here, so this label takes its font from its container. Inside
                // this group that means the GroupBox's Times New Roman 12 bold.
                this.db_u[i].Location = new System.Drawing.Point(258, 142);
                this.db_u[i].Name = "db_U" + i.ToString();
                // 
                // MIN_MAX_AVG
                // 
                this.MIN_MAX_AVG[i] = new System.Windows.Forms.Label();
                this.MIN_MAX_AVG[i].AutoSize = true;
                this.MIN_MAX_AVG[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.MIN_MAX_AVG[i].Location = new System.Drawing.Point(38, 120);
                this.MIN_MAX_AVG[i].Name = "MIN_MAX_AVG" + i.ToString();
                // 
                // NoGo_Label
                // 
                this.NoGo_Label[i] = new System.Windows.Forms.Label();
                this.NoGo_Label[i].AutoSize = true;
                this.NoGo_Label[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_Label[i].Location = new System.Drawing.Point(38, 58);
                this.NoGo_Label[i].Name = "NoGo_Label" + i.ToString();
                // 
                // Display_Group
                // 
                this.Display_Group[i] = new System.Windows.Forms.Panel();
                this.Display_Group[i].BackColor = System.Drawing.Color.White;
                this.Display_Group[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Holds the ten display labels. A child's position is measured from the panel, so
                // NoGo_Label at (38, 58) sits 58 pixels below the panel's top edge, not the
                // group's.
                this.Display_Group[i].Controls.Add(MIN_MAX_AVG[i]);
                this.Display_Group[i].Controls.Add(AC_DC[i]);
                this.Display_Group[i].Controls.Add(db_u[i]);
                this.Display_Group[i].Controls.Add(Sub_unit_lbl[i]);
                this.Display_Group[i].Controls.Add(Main_unit_lbl[i]);
                this.Display_Group[i].Controls.Add(Auto_Manual[i]);
                this.Display_Group[i].Controls.Add(LPF[i]);
                this.Display_Group[i].Controls.Add(sub_digit_lbl[i]);
                this.Display_Group[i].Controls.Add(main_digit_lbl[i]);
                this.Display_Group[i].Controls.Add(NoGo_Label[i]);
                this.Display_Group[i].Location = new System.Drawing.Point(20, 65);
                this.Display_Group[i].Name = "Display_groupBox" + i.ToString();
                this.Display_Group[i].Size = new System.Drawing.Size(330, 165);
                // 
                // Date_value
                // 
                this.Date_value[i] = new System.Windows.Forms.Label();
                this.Date_value[i].AutoSize = true;
                this.Date_value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Date_value[i].Location = new System.Drawing.Point(10, 13);
                this.Date_value[i].Name = "Date_Value" + i.ToString();
                // 
                // Time_value
                // 
                this.Time_value[i] = new System.Windows.Forms.Label();
                this.Time_value[i].AutoSize = true;
                this.Time_value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Time_value[i].Location = new System.Drawing.Point(10, 45);
                this.Time_value[i].Name = "Time_value" + i.ToString();
                // 
                // Date_Time_Panel
                // 
                this.Date_Time_Panel[i] = new System.Windows.Forms.Panel();
                this.Date_Time_Panel[i].BackColor = System.Drawing.Color.WhiteSmoke;
                this.Date_Time_Panel[i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.Date_Time_Panel[i].Controls.Add(Date_value[i]);
                this.Date_Time_Panel[i].Controls.Add(Time_value[i]);
                // Placed to the right of the display panel, which ends at 20 + 330 = 350, leaving
                // a 10-pixel gap to x = 360. Its Name is "panel" plus the index.
                this.Date_Time_Panel[i].Location = new System.Drawing.Point(360, 65);
                this.Date_Time_Panel[i].Name = "panel" + i.ToString();
                this.Date_Time_Panel[i].Size = new System.Drawing.Size(135, 75);
                #endregion

                #region NoGo_panel
                // 
                // Nogo_Cond_label, NoGo_First_label, NoGo_Sec_label
                // 
                this.Nogo_Cond_label[i] = new System.Windows.Forms.TextBox();
                // The caption boxes sit at x = -1, 98 and 197 and are 100 pixels wide each, so
                // neighbours overlap by one pixel and their single borders merge into one grid
                // line. The value boxes below reuse the same x positions at y = 24.
                this.Nogo_Cond_label[i].BackColor = System.Drawing.SystemColors.ControlLight;
                this.Nogo_Cond_label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.Nogo_Cond_label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Nogo_Cond_label[i].Location = new System.Drawing.Point(-1, -1);
                this.Nogo_Cond_label[i].Name = "Nogo_Cond_label" + i.ToString();
                this.Nogo_Cond_label[i].ReadOnly = true;
                this.Nogo_Cond_label[i].Size = new System.Drawing.Size(100, 26);
                this.Nogo_Cond_label[i].Text = "Condition";
                this.Nogo_Cond_label[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.NoGo_First_label[i] = new System.Windows.Forms.TextBox();
                this.NoGo_First_label[i].BackColor = System.Drawing.SystemColors.ControlLight;
                this.NoGo_First_label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.NoGo_First_label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_First_label[i].Location = new System.Drawing.Point(98, -1);
                this.NoGo_First_label[i].Name = "NoGo_First_label" + i.ToString();
                this.NoGo_First_label[i].ReadOnly = true;
                this.NoGo_First_label[i].Size = new System.Drawing.Size(100, 26);
                this.NoGo_First_label[i].Text = "1st Value";
                this.NoGo_First_label[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.NoGo_Sec_label[i] = new System.Windows.Forms.TextBox();
                this.NoGo_Sec_label[i].BackColor = System.Drawing.SystemColors.ControlLight;
                this.NoGo_Sec_label[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.NoGo_Sec_label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_Sec_label[i].Location = new System.Drawing.Point(197, -1);
                this.NoGo_Sec_label[i].Name = "NoGo_Sec_label" + i.ToString();
                this.NoGo_Sec_label[i].ReadOnly = true;
                this.NoGo_Sec_label[i].Size = new System.Drawing.Size(100, 26);
                this.NoGo_Sec_label[i].Text = "2nd Value";
                this.NoGo_Sec_label[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                // 
                // NoGo_Cond, NoGo_First, NoGo_Sec
                // 
                this.NoGo_Cond[i] = new System.Windows.Forms.TextBox();
                this.NoGo_Cond[i].BackColor = System.Drawing.Color.White;
                this.NoGo_Cond[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.NoGo_Cond[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_Cond[i].Location = new System.Drawing.Point(-1, 24);
                this.NoGo_Cond[i].Name = "NoGo_Cond" + i.ToString();
                // The value boxes are read-only. The user cannot type a condition or a limit here;
                // the form fills them in.
                this.NoGo_Cond[i].ReadOnly = true;
                this.NoGo_Cond[i].Size = new System.Drawing.Size(100, 26);
                this.NoGo_Cond[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.NoGo_First[i] = new System.Windows.Forms.TextBox();
                this.NoGo_First[i].BackColor = System.Drawing.Color.White;
                this.NoGo_First[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.NoGo_First[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_First[i].Location = new System.Drawing.Point(98, 24);
                this.NoGo_First[i].Name = "NoGo_First" + i.ToString();
                this.NoGo_First[i].ReadOnly = true;
                this.NoGo_First[i].Size = new System.Drawing.Size(100, 26);
                this.NoGo_First[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                this.NoGo_Sec[i] = new System.Windows.Forms.TextBox();
                this.NoGo_Sec[i].BackColor = System.Drawing.Color.White;
                this.NoGo_Sec[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.NoGo_Sec[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_Sec[i].Location = new System.Drawing.Point(197, 24);
                this.NoGo_Sec[i].Name = "NoGo_Sec" + i.ToString();
                this.NoGo_Sec[i].ReadOnly = true;
                this.NoGo_Sec[i].Size = new System.Drawing.Size(100, 26);
                this.NoGo_Sec[i].TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
                // 
                // Error_Nogo
                // 
                this.Error_Nogo[i] = new System.Windows.Forms.Label();
                this.Error_Nogo[i].AutoSize = true;
                this.Error_Nogo[i].Font = new System.Drawing.Font("Times New Roman", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Error_Nogo[i].ForeColor = System.Drawing.Color.Red;
                // Sits at y = 56, just below the value boxes, which end at 24 + 26 = 50. Its text
                // is red and bold.
                this.Error_Nogo[i].Location = new System.Drawing.Point(0, 56);
                this.Error_Nogo[i].Name = "Error_Nogo" + i.ToString();
                // 
                // nogo_panel: shown by Store_Date while NoGo limits apply to the meter's function
                // 
                this.nogo_panel[i] = new System.Windows.Forms.Panel();
                this.nogo_panel[i].BackColor = System.Drawing.SystemColors.ControlLightLight;
                this.nogo_panel[i].Controls.Add(this.Nogo_Cond_label[i]); this.nogo_panel[i].Controls.Add(this.NoGo_First_label[i]);
                this.nogo_panel[i].Controls.Add(this.NoGo_Sec_label[i]); this.nogo_panel[i].Controls.Add(this.NoGo_Cond[i]);
                this.nogo_panel[i].Controls.Add(this.NoGo_First[i]); this.nogo_panel[i].Controls.Add(this.NoGo_Sec[i]);
                this.nogo_panel[i].Controls.Add(this.Error_Nogo[i]);
                // Placed below the date/time panel, which ends at 65 + 75 = 140. Its 300-pixel
                // width just holds the three 100-pixel columns, which span x = -1 to 297.
                this.nogo_panel[i].Location = new System.Drawing.Point(360, 150);
                this.nogo_panel[i].Name = "nogo_panel" + i.ToString();
                this.nogo_panel[i].Size = new System.Drawing.Size(300, 78);
                this.nogo_panel[i].Visible = false;
                #endregion

                #region Report
                // 
                // Logo
                // 
                this.Logo[i] = new System.Windows.Forms.PictureBox();
                this.Logo[i].BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                this.Logo[i].Location = new System.Drawing.Point(17, 15);
                // The Name is "pictureBox" plus the index. It has no relation to the field name
                // Logo.
                this.Logo[i].Name = "pictureBox" + i.ToString();
                this.Logo[i].Size = new System.Drawing.Size(200, 90);
                // StretchImage fits whatever logo file is found into the 200 x 90 box without
                // keeping its aspect ratio. The image is built from bytes read into memory, so the
                // file itself is not kept open.
                this.Logo[i].SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
                this.Logo[i].TabStop = false;
                // The logo is the first file in DMM\logo, the same file the PDF export uses (read
                // through System.IO, whose backslash paths Mono maps).
                if (Directory.Exists(app_data_path + "\\DMM\\logo\\") && Directory.GetFiles(app_data_path + "\\DMM\\logo\\").Length > 0)
                    this.Logo[i].Image = System.Drawing.Image.FromStream(new MemoryStream(File.ReadAllBytes(Directory.GetFiles(app_data_path + "\\DMM\\logo\\")[0])));
                // 
                // Report_name_label
                // 
                this.Report_name_label[i] = new System.Windows.Forms.Label();
                this.Report_name_label[i].AutoSize = true;
                this.Report_name_label[i].Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Report_name_label[i].Location = new System.Drawing.Point(225, 26);
                this.Report_name_label[i].Name = "report_name_label" + i.ToString();
                this.Report_name_label[i].Text = "Report Name:";
                // 
                // Report_Name
                // 
                this.Report_Name[i] = new System.Windows.Forms.TextBox();
                this.Report_Name[i].Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Report_Name[i].Location = new System.Drawing.Point(340, 26);
                // Report names are limited to 30 typed characters.
                this.Report_Name[i].MaxLength = 30;
                this.Report_Name[i].Name = "report_name" + i.ToString();
                this.Report_Name[i].Size = new System.Drawing.Size(189, 29);
                // 
                // Report_Date_Label
                // 
                this.Report_Date_Label[i] = new System.Windows.Forms.Label();
                this.Report_Date_Label[i].AutoSize = true;
                this.Report_Date_Label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Report_Date_Label[i].Location = new System.Drawing.Point(540, 29);
                this.Report_Date_Label[i].Name = "label13" + i.ToString();
                this.Report_Date_Label[i].Text = "Date:";
                // 
                // Report_Date1
                // 
                this.Report_Date1[i] = new System.Windows.Forms.TextBox();
                this.Report_Date1[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Report_Date1[i].Location = new System.Drawing.Point(590, 26);
                // MaxLength limits only typing. The picker text assigned to this box at the end of
                // the loop is not cut to 11 characters.
                this.Report_Date1[i].MaxLength = 11;
                this.Report_Date1[i].Name = "Form_Date1" + i.ToString();
                this.Report_Date1[i].Size = new System.Drawing.Size(180, 26);
                // 
                // Report_Date: when the shown session was saved or opened (hidden, as in X_Y_Graph)
                // 
                this.Report_Date[i] = new System.Windows.Forms.Label();
                this.Report_Date[i].AutoSize = true;
                this.Report_Date[i].Location = new System.Drawing.Point(626, 60);
                this.Report_Date[i].Name = "Form_Date" + i.ToString();
                // Hidden, and left empty at start. Connect_Click clears it again when a meter
                // restarts.
                this.Report_Date[i].Visible = false;
                // 
                // Report_Datepik: gives the report date text; hidden once read (end of the loop)
                // 
                this.Report_Datepik[i] = new System.Windows.Forms.DateTimePicker();
                // Short format gives the current culture's short date. The picker starts on
                // today's date, which becomes the report date at the end of the loop.
                this.Report_Datepik[i].Format = System.Windows.Forms.DateTimePickerFormat.Short;
                this.Report_Datepik[i].Location = new System.Drawing.Point(590, 60);
                this.Report_Datepik[i].Name = "Report_Datepik" + i.ToString();
                this.Report_Datepik[i].Size = new System.Drawing.Size(180, 20);
                // 
                // test_label
                // 
                this.test_label[i] = new System.Windows.Forms.Label();
                this.test_label[i].AutoSize = true;
                this.test_label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.test_label[i].Location = new System.Drawing.Point(436, 93);
                this.test_label[i].Name = "label16" + i.ToString();
                this.test_label[i].Text = "Test Purpose:";
                // 
                // Test_Purpose
                // 
                this.Test_Purpose[i] = new System.Windows.Forms.RichTextBox();
                this.Test_Purpose[i].Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Test_Purpose[i].Location = new System.Drawing.Point(431, 122);
                // The test purpose is limited to 110 typed characters, and the box shows no scroll
                // bars.
                this.Test_Purpose[i].MaxLength = 110;
                this.Test_Purpose[i].Name = "richTextBox" + i.ToString();
                this.Test_Purpose[i].ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
                this.Test_Purpose[i].Size = new System.Drawing.Size(338, 125);
                #endregion

                #region Report_panel
                // Caption boxes are grey and value boxes white, as Report_Box chooses from the
                // empty text. Rows sit at y = -1, 24, 49, 74 and 99, a step of 25 with boxes 26
                // high, so rows overlap by one pixel. The values span 123 + 251 = 374, inside the
                // panel's width of 375.
                this.start_time_label[i] = Report_Box("Start Time", -1, -1, 125);
                this.start_time[i] = Report_Box("", 123, -1, 251);
                this.stop_time_label[i] = Report_Box("Stop Time", -1, 24, 125);
                this.stop_time[i] = Report_Box("", 123, 24, 251);
                this.total_read_label[i] = Report_Box("Total Readings", -1, 49, 125);
                this.total_readings[i] = Report_Box("", 123, 49, 251);
                // The last two rows have three columns, at x = -1, 122 and 246. Each overlaps its
                // neighbour by two or three pixels, so the borders join.
                this.Min_value1_label[i] = Report_Box("Minimum", -1, 74, 125);
                this.Avg_value1_label[i] = Report_Box("Average", 122, 74, 125);
                this.Max_Value1_label[i] = Report_Box("Maximum", 246, 74, 128);
                this.Min_value1[i] = Report_Box("", -1, 99, 125);
                this.Avg_value1[i] = Report_Box("", 122, 99, 125);
                this.Max_Value1[i] = Report_Box("", 246, 99, 128);
                // Only the six value boxes are named. The caption boxes keep the empty Name that
                // Report_Box leaves them with.
                this.start_time[i].Name = "start_time" + i.ToString();
                this.stop_time[i].Name = "stop_time" + i.ToString();
                this.total_readings[i].Name = "total_readings" + i.ToString();
                this.Min_value1[i].Name = "Min_value1" + i.ToString();
                this.Avg_value1[i].Name = "Avg_value1" + i.ToString();
                this.Max_Value1[i].Name = "Max_Value1" + i.ToString();
                // 
                // report_panel
                // 
                this.report_panel[i] = new System.Windows.Forms.Panel();
                this.report_panel[i].BackColor = System.Drawing.SystemColors.ControlLightLight;
                this.report_panel[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.report_panel[i].Controls.Add(this.total_readings[i]); this.report_panel[i].Controls.Add(this.stop_time[i]);
                this.report_panel[i].Controls.Add(this.start_time[i]); this.report_panel[i].Controls.Add(this.start_time_label[i]);
                this.report_panel[i].Controls.Add(this.stop_time_label[i]); this.report_panel[i].Controls.Add(this.total_read_label[i]);
                this.report_panel[i].Controls.Add(this.Max_Value1[i]); this.report_panel[i].Controls.Add(this.Avg_value1[i]);
                this.report_panel[i].Controls.Add(this.Min_value1[i]); this.report_panel[i].Controls.Add(this.Max_Value1_label[i]);
                this.report_panel[i].Controls.Add(this.Min_value1_label[i]); this.report_panel[i].Controls.Add(this.Avg_value1_label[i]);
                // Sized 375 x 125 so that the five 25-pixel rows just fill it. Its Name is
                // "panel1" plus the index, so meter 0's report panel is "panel10".
                this.report_panel[i].Location = new System.Drawing.Point(34, 122);
                this.report_panel[i].Name = "panel1" + i.ToString();
                this.report_panel[i].Size = new System.Drawing.Size(375, 125);
                #endregion

                #region Table
                // 
                // Table_Label
                // 
                this.Table_Label[i] = new System.Windows.Forms.Label();
                this.Table_Label[i].AutoSize = true;
                this.Table_Label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Table_Label[i].Location = new System.Drawing.Point(38, 275);
                // The Name is "label7" plus the index, so meter 1's table label is "label71".
                this.Table_Label[i].Name = "label7" + i.ToString();
                this.Table_Label[i].Text = "Tabular Representation:-";
                // 
                // columns shown / hidden by the column chooser (CheckOnClick: the handlers read
                // Checked after the click)
                // 
                this.allToolStripMenuItem1[i] = Column_Item("allToolStripMenuItem1", "All", allToolStripMenuItem1_Click);
                this.srNoToolStripMenuItem1[i] = Column_Item("srNoToolStripMenuItem1", "SrNo", srNoToolStripMenuItem1_Click);
                this.dateToolStripMenuItem1[i] = Column_Item("dateToolStripMenuItem1", "Date", dateToolStripMenuItem1_Click);
                this.timeToolStripMenuItem1[i] = Column_Item("timeToolStripMenuItem1", "Time", timeToolStripMenuItem1_Click);
                this.primaryFunctionToolStripMenuItem[i] = Column_Item("primaryFunctionToolStripMenuItem", "Primary Function", primaryFunctionToolStripMenuItem_Click);
                this.primaryReadingsToolStripMenuItem[i] = Column_Item("primaryReadingsToolStripMenuItem", "Primary Readings", primaryReadingsToolStripMenuItem_Click);
                this.primaryRangeToolStripMenuItem[i] = Column_Item("primaryRangeToolStripMenuItem", "Primary Range", primaryRangeToolStripMenuItem_Click);
                this.primaryResolutionToolStripMenuItem[i] = Column_Item("primaryResolutionToolStripMenuItem", "Primary Resolution", primaryResolutionToolStripMenuItem_Click);
                this.secFunctionToolStripMenuItem[i] = Column_Item("secFunctionToolStripMenuItem", "Secondary Function", secFunctionToolStripMenuItem_Click);
                this.secReadingsToolStripMenuItem[i] = Column_Item("secReadingsToolStripMenuItem", "Secondary Readings", secReadingsToolStripMenuItem_Click);
                this.secRangeToolStripMenuItem[i] = Column_Item("secRangeToolStripMenuItem", "Secondary Range", secRangeToolStripMenuItem_Click);
                this.secResolutionToolStripMenuItem[i] = Column_Item("secResolutionToolStripMenuItem", "Secondary Resolution", secResolutionToolStripMenuItem_Click);
                // As in X_Y_Graph, the two resolution items (hidden columns 6 and 10) are not offered.
                this.primaryResolutionToolStripMenuItem[i].Visible = false;
                this.secResolutionToolStripMenuItem[i].Visible = false;
                this.columnsShowsToolStripMenuItem[i] = new System.Windows.Forms.ToolStripMenuItem();
                // The dropdown lists Primary Resolution before Primary Range, although the items
                // were made in the other order. The hidden items keep their places in the list.
                this.columnsShowsToolStripMenuItem[i].DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                { this.allToolStripMenuItem1[i],this.srNoToolStripMenuItem1[i],this.dateToolStripMenuItem1[i],this.timeToolStripMenuItem1[i],
                  this.primaryFunctionToolStripMenuItem[i],this.primaryReadingsToolStripMenuItem[i],this.primaryResolutionToolStripMenuItem[i],
                  this.primaryRangeToolStripMenuItem[i],this.secFunctionToolStripMenuItem[i],this.secReadingsToolStripMenuItem[i],this.secRangeToolStripMenuItem[i],this.secResolutionToolStripMenuItem[i]});
                this.columnsShowsToolStripMenuItem[i].Name = "columnsShowsToolStripMenuItem" + i.ToString();
                this.columnsShowsToolStripMenuItem[i].Text = "Columns Shows";
                // 
                // datagrid_Context: Save to Excel / PDF, Print, Columns Shows
                // 
                this.excelToolStripMenuItem[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.excelToolStripMenuItem[i].Name = "excelToolStripMenuItem" + i.ToString();
                this.excelToolStripMenuItem[i].Text = "Excel";
                // The grid's Excel item and the report panel's Excel item share Exprt_to_Excel.
                // The two PDF items go to two different methods of the same export object.
                this.excelToolStripMenuItem[i].Click += new System.EventHandler(Exprt_to_Excel);
                this.pDFToolStripMenuItem[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.pDFToolStripMenuItem[i].Name = "pDFToolStripMenuItem" + i.ToString();
                this.pDFToolStripMenuItem[i].Text = "PDF";
                this.pDFToolStripMenuItem[i].Click += new System.EventHandler(export.Export_Multiple);
                this.saveToolStripMenuItem1[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.saveToolStripMenuItem1[i].DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.excelToolStripMenuItem[i], this.pDFToolStripMenuItem[i] });
                this.saveToolStripMenuItem1[i].Name = "saveToolStripMenuItem1" + i.ToString();
                this.saveToolStripMenuItem1[i].Text = "Save to";
                this.printToolStripMenuItem2[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.printToolStripMenuItem2[i].Name = "printToolStripMenuItem2" + i.ToString();
                this.printToolStripMenuItem2[i].Text = "Print";
                // The grid menu's Print goes to printToolStripMenuItem_Click. The report panel's
                // Print, set further down, goes to printPreviewToolStripMenuItem_Click.
                this.printToolStripMenuItem2[i].Click += new System.EventHandler(printToolStripMenuItem_Click);
                this.datagrid_Context[i] = new System.Windows.Forms.ContextMenuStrip();
                this.datagrid_Context[i].Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.saveToolStripMenuItem1[i], this.printToolStripMenuItem2[i], this.columnsShowsToolStripMenuItem[i] });
                this.datagrid_Context[i].Name = "contextMenuStrip3" + i.ToString();
                // 
                // Table_Data: bound to dt1[i] in connect()
                // 
                this.Table_Data[i] = new System.Windows.Forms.DataGridView();
                // The grid only displays data: rows cannot be added, deleted, resized or edited,
                // and there are no row headers.
                this.Table_Data[i].AllowUserToAddRows = false;
                this.Table_Data[i].AllowUserToDeleteRows = false;
                this.Table_Data[i].AllowUserToResizeRows = false;
                this.Table_Data[i].BackgroundColor = System.Drawing.Color.White;
                this.Table_Data[i].ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                this.Table_Data[i].ContextMenuStrip = this.datagrid_Context[i];
                this.Table_Data[i].Location = new System.Drawing.Point(34, 300);
                this.Table_Data[i].Name = "Table_Data" + i.ToString();
                this.Table_Data[i].ReadOnly = true;
                this.Table_Data[i].RowHeadersVisible = false;
                // Spans y = 300 to 520 in the report panel. The chart label below starts at y =
                // 550.
                this.Table_Data[i].Size = new System.Drawing.Size(728, 220);
                // Every meter's grid raises the same Multiple_DMM_Scroll handler.
                this.Table_Data[i].Scroll += new System.Windows.Forms.ScrollEventHandler(Multiple_DMM_Scroll);
                #endregion

                #region Chart
                // 
                // Chart_label
                // 
                this.Chart_label[i] = new System.Windows.Forms.Label();
                this.Chart_label[i].AutoSize = true;
                this.Chart_label[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Chart_label[i].Location = new System.Drawing.Point(44, 550);
                this.Chart_label[i].Name = "label9" + i.ToString();
                this.Chart_label[i].Text = "Graphical Representation:-";
                // 
                // chartarea
                // 
                this.chartarea[i] = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
                // Neither axis is forced to include zero, so each axis spans only the range of the
                // plotted points.
                this.chartarea[i].AxisX.IsStartedFromZero = false;
                this.chartarea[i].AxisY.IsStartedFromZero = false;
                // X labels show only the time of day. Two points from different days at the same
                // clock time get the same label.
                this.chartarea[i].AxisX.LabelStyle.Format = "HH:mm:ss";
                this.chartarea[i].AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                this.chartarea[i].AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
                this.chartarea[i].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                this.chartarea[i].Name = "ChartArea";
                // 
                // legend
                // 
                this.legend[i] = new System.Windows.Forms.DataVisualization.Charting.Legend();
                this.legend[i].BorderColor = System.Drawing.Color.Black;
                this.legend[i].BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                // The legend, the series and the area are linked through the names "ChartArea" and
                // "Legend". Renaming the area without changing these strings would detach them.
                // Every meter's chart can use the same names because each chart has its own
                // collections.
                this.legend[i].DockedToChartArea = "ChartArea";
                this.legend[i].Name = "Legend";
                // 
                // series: Store_Date and the file loader add the points (X time, Y reading)
                // 
                this.series[i] = new System.Windows.Forms.DataVisualization.Charting.Series();
                this.series[i].ChartArea = "ChartArea";
                this.series[i].ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
                this.series[i].Legend = "Legend";
                this.series[i].Name = "Series";
                this.series[i].ToolTip = " #VALX \n #VALY";
                // The X values are treated as dates and times, which matches dt's DateTime column
                // and the "HH:mm:ss" axis format.
                this.series[i].XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
                // 
                // chart
                // 
                this.chart[i] = new System.Windows.Forms.DataVisualization.Charting.Chart();
                this.chart[i].BorderlineColor = System.Drawing.Color.Black;
                this.chart[i].BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
                this.chart[i].ChartAreas.Add(this.chartarea[i]);
                this.chart[i].Legends.Add(this.legend[i]);
                this.chart[i].Series.Add(this.series[i]);
                this.chart[i].Location = new System.Drawing.Point(34, 580);
                this.chart[i].Name = "chart" + i.ToString();
                // The chart spans y = 580 to 963, which leaves room for the Min/Max box at y =
                // 975.
                this.chart[i].Size = new System.Drawing.Size(728, 383);
                this.chart[i].Text = "chart";
                // 
                // Min_Max_Checkbox: Store_Date adds min, max and average to the legend while ticked
                // 
                this.Min_Max_Checkbox[i] = new System.Windows.Forms.CheckBox();
                this.Min_Max_Checkbox[i].AutoSize = true;
                this.Min_Max_Checkbox[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Min_Max_Checkbox[i].Location = new System.Drawing.Point(34, 975);
                // The Name is "Min_Max" plus the index, not the field's name.
                this.Min_Max_Checkbox[i].Name = "Min_Max" + i.ToString();
                this.Min_Max_Checkbox[i].Text = "Min/Max";
                this.Min_Max_Checkbox[i].UseVisualStyleBackColor = true;
                #endregion

                #region File_details
                // 
                // List_Details_Label
                // 
                this.List_Details_Label[i] = new System.Windows.Forms.Label();
                this.List_Details_Label[i].AutoSize = true;
                this.List_Details_Label[i].Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.List_Details_Label[i].Location = new System.Drawing.Point(34, 1010);
                this.List_Details_Label[i].Name = "label17" + i.ToString();
                this.List_Details_Label[i].Text = "Files Details:-";
                // 
                // File_details: SubItems 0 to 3 (prefix, function, time, readings) make the file name
                // 
                this.columnHeader2[i] = new System.Windows.Forms.ColumnHeader();
                // No width is set, so this column keeps the ListView default width. The other
                // three columns are 100 pixels each.
                this.columnHeader2[i].Text = "File Name";
                this.columnHeader6[i] = new System.Windows.Forms.ColumnHeader();
                this.columnHeader6[i].Text = "Function";
                this.columnHeader6[i].Width = 100;
                this.columnHeader4[i] = new System.Windows.Forms.ColumnHeader();
                this.columnHeader4[i].Text = "Time";
                this.columnHeader4[i].Width = 100;
                this.columnHeader5[i] = new System.Windows.Forms.ColumnHeader();
                this.columnHeader5[i].Text = "Total Readings";
                this.columnHeader5[i].Width = 100;
                this.File_details[i] = new System.Windows.Forms.ListView();
                this.File_details[i].Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.columnHeader2[i], this.columnHeader6[i], this.columnHeader4[i], this.columnHeader5[i] });
                // One whole row is selected at a time, and the selection stays visible when the
                // list loses focus. Every meter's list raises the same
                // file_details_SelectedIndexChange handler.
                this.File_details[i].FullRowSelect = true;
                this.File_details[i].GridLines = true;
                this.File_details[i].HideSelection = false;
                this.File_details[i].Location = new System.Drawing.Point(34, 1040);
                this.File_details[i].MultiSelect = false;
                this.File_details[i].Name = "File_details" + i.ToString();
                // Spans y = 1040 to 1190, inside the display panel's height of 1205.
                this.File_details[i].Size = new System.Drawing.Size(400, 150);
                this.File_details[i].TabStop = false;
                this.File_details[i].UseCompatibleStateImageBehavior = false;
                this.File_details[i].View = System.Windows.Forms.View.Details;
                this.File_details[i].SelectedIndexChanged += new System.EventHandler(file_details_SelectedIndexChange);
                #endregion

                #region Display_Panel
                // 
                // contextMenuStrip5: the report's Save to Excel / PDF (with logo and NoGo line) and Print
                // 
                this.excelToolStripMenuItem1[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.excelToolStripMenuItem1[i].Name = "excelToolStripMenuItem1" + i.ToString();
                this.excelToolStripMenuItem1[i].Text = "Excel";
                this.excelToolStripMenuItem1[i].Click += new System.EventHandler(Exprt_to_Excel);
                this.pDFToolStripMenuItem1[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.pDFToolStripMenuItem1[i].Name = "pDFToolStripMenuItem1" + i.ToString();
                this.pDFToolStripMenuItem1[i].Text = "PDF";
                this.pDFToolStripMenuItem1[i].Click += new System.EventHandler(export.Export_multiplePDF);
                this.saveToolStripMenuItem11[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.saveToolStripMenuItem11[i].DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.excelToolStripMenuItem1[i], this.pDFToolStripMenuItem1[i] });
                this.saveToolStripMenuItem11[i].Name = "saveToolStripMenuItem11" + i.ToString();
                this.saveToolStripMenuItem11[i].Text = "Save to";
                this.printToolStripMenuItem21[i] = new System.Windows.Forms.ToolStripMenuItem();
                this.printToolStripMenuItem21[i].Name = "printToolStripMenuItem21" + i.ToString();
                this.printToolStripMenuItem21[i].Text = "Print";
                this.printToolStripMenuItem21[i].Click += new System.EventHandler(printPreviewToolStripMenuItem_Click);
                this.contextMenuStrip5[i] = new System.Windows.Forms.ContextMenuStrip();
                this.contextMenuStrip5[i].Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.saveToolStripMenuItem11[i], this.printToolStripMenuItem21[i] });
                this.contextMenuStrip5[i].Name = "contextMenuStrip5" + i.ToString();
                // 
                // display_Panel
                // 
                this.display_Panel[i] = new System.Windows.Forms.Panel();
                this.display_Panel[i].BackColor = System.Drawing.Color.White;
                this.display_Panel[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                // Right-clicking the report area opens this menu. The grid inside it has its own
                // menu, set above.
                this.display_Panel[i].ContextMenuStrip = this.contextMenuStrip5[i];
                this.display_Panel[i].Controls.Add(this.Logo[i]); this.display_Panel[i].Controls.Add(this.Report_name_label[i]);
                this.display_Panel[i].Controls.Add(this.Report_Name[i]); this.display_Panel[i].Controls.Add(this.Report_Date_Label[i]);
                this.display_Panel[i].Controls.Add(this.Report_Date1[i]); this.display_Panel[i].Controls.Add(this.Report_Date[i]);
                this.display_Panel[i].Controls.Add(this.Report_Datepik[i]); this.display_Panel[i].Controls.Add(this.test_label[i]);
                this.display_Panel[i].Controls.Add(this.Test_Purpose[i]); this.display_Panel[i].Controls.Add(this.report_panel[i]);
                this.display_Panel[i].Controls.Add(this.Table_Label[i]); this.display_Panel[i].Controls.Add(this.Table_Data[i]);
                this.display_Panel[i].Controls.Add(this.Chart_label[i]); this.display_Panel[i].Controls.Add(this.chart[i]);
                this.display_Panel[i].Controls.Add(this.Min_Max_Checkbox[i]);
                this.display_Panel[i].Controls.Add(this.List_Details_Label[i]); this.display_Panel[i].Controls.Add(this.File_details[i]);
                // Starts at y = 240 in the group and is 1205 high, so it ends at 1445, inside the
                // group's height of 1455.
                this.display_Panel[i].Location = new System.Drawing.Point(10, 240);
                this.display_Panel[i].Name = "display_Panel" + i.ToString();
                this.display_Panel[i].Size = new System.Drawing.Size(795, 1205);
                #endregion

                #region Group
                // 
                // Group: one per meter, side by side
                // 
                this.Group[i] = new System.Windows.Forms.GroupBox();
                this.Group[i].Controls.Add(this.Port_label[i]);
                this.Group[i].Controls.Add(this.Port_name[i]);
                this.Group[i].Controls.Add(this.Connect[i]);
                this.Group[i].Controls.Add(this.DisConnect[i]);
                this.Group[i].Controls.Add(this.Display_Group[i]);
                this.Group[i].Controls.Add(this.Date_Time_Panel[i]);
                this.Group[i].Controls.Add(this.nogo_panel[i]);
                this.Group[i].Controls.Add(this.display_Panel[i]);
                this.Group[i].BackColor = System.Drawing.SystemColors.Control;
                this.Group[i].Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                // Groups sit 825 pixels apart and are 815 wide, leaving 10 pixels between them.
                // Meter 0 is at x = 12, meter 1 at 837 and meter 2 at 1662.
                this.Group[i].Location = new System.Drawing.Point(12 + i * 825, 30);
                this.Group[i].Name = "groupBox" + i.ToString();
                this.Group[i].Size = new System.Drawing.Size(815, 1455);
                this.Group[i].TabStop = false;
                // For example, the first meter on port COM3 is titled "Meter 1 (COM3)". The title
                // uses the 1-based number, while control names use the 0-based index.
                this.Group[i].Text = "Meter " + (i + 1).ToString() + " (" + connected_port[i] + ")";
                this.Controls.Add(this.Group[i]);
                #endregion

                // The report date starts as the picker's text, and the picker is hidden, as in X_Y_Graph.
                Report_Date1[i].Text = Report_Datepik[i].Text;
                Report_Datepik[i].Visible = false;
            }
            // Called once, after every meter's controls and tables exist.
            connect();
        }

        /// <summary>
        /// One read-only box of the report panel (captions grey, values white), as X_Y_Graph lays
        /// them out.
        /// </summary>
        private TextBox Report_Box(string text, int x, int y, int width)
        {
            TextBox box = new TextBox();
            // The empty text decides the colour. Value boxes start empty and are white; caption
            // boxes carry their caption and are grey.
            box.BackColor = text == "" ? System.Drawing.Color.White : System.Drawing.SystemColors.ControlLight;
            box.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            box.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            box.Location = new System.Drawing.Point(x, y);
            // Every report box is read-only, captions and values alike. Only code writes into
            // them.
            box.ReadOnly = true;
            box.Size = new System.Drawing.Size(width, 26);
            box.Text = text;
            box.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            return box;
        }

        /// <summary>
        /// One column chooser item of meter i, checked at the start, named with the meter index.
        /// </summary>
        private ToolStripMenuItem Column_Item(string name, string text, EventHandler click)
        {
            ToolStripMenuItem item = new ToolStripMenuItem();
            // The item starts checked through both Checked and CheckState. With CheckOnClick, a
            // click toggles it.
            item.Checked = true;
            item.CheckOnClick = true;
            item.CheckState = System.Windows.Forms.CheckState.Checked;
            // Uses the form's field i, not a parameter. This is correct only while the Load loop
            // is building meter i.
            item.Name = name + i.ToString();
            item.Text = text;
            item.Click += click;
            return item;
        }

        /// <summary>
        /// A meter's DisConnect: sends it the stop frame, as the form's closing does, and ends its
        /// session as the scheduled stop does.
        /// </summary>
        private void DisConnect_Click(object sender, EventArgs e)
        {
            // The meter index is the clicked button's position in the DisConnect array.
            int i = Array.IndexOf(DisConnect, sender);
            byte[] offline = new byte[18];
            offline[0] = 0x5E;
            // The checksum makes the 18 bytes sum to a multiple of 256. The first byte is 0x5E
            // (94), so byte 17 is 256 - 94 = 162; every other byte is 0.
            offline[17] = Convert.ToByte(256 - offline[0] % 256);
            // The stop frame is written before Stop_Session(i) runs, so the meter is told to stop
            // before its session is ended.
            myPort2[i].Write(offline, 0, 18);
            Stop_Session(i);
        }

        /// <summary>
        /// A meter's Connect: starts it again as connect() does at the start, on empty tables, so
        /// that the new session holds only its own readings.
        /// </summary>
        private void Connect_Click(object sender, EventArgs e)
        {
            // The meter index is the clicked button's position in the Connect array.
            int i = Array.IndexOf(Connect, sender);
            // Clearing the two tables and the series first means the new session's rows, chart
            // points and series start empty.
            dt1[i].Rows.Clear();
            dt[i].Rows.Clear();
            series[i].Points.Clear();
            // As at a scheduled start, the ended session's stop time and total go.
            total_readings[i].Text = Report_Date[i].Text = stop_time[i].Text = "";
            // What the meter sent before its stop frame belongs to the ended session.
            myPort2[i].DiscardInBuffer();
            // The start request goes out only after the input buffer has been emptied. Anything
            // read afterwards therefore belongs to the new session.
            myPort2[i].Write(online, 0, 18);
            // With the stop flag cleared, the timer polls this meter again from its next tick.
            port3_flag_stop[i] = false;
            DisConnect[i].Enabled = true;
            // Connect and the saved-file list stay disabled while the meter runs, until something
            // enables them again.
            Connect[i].Enabled = File_details[i].Enabled = false;
        }

        /// <summary>
        /// Reads each meter that is not stopped, as Two_DMM's tick does: the shared display strings
        /// are cleared before each meter so that one meter's texts never show on another.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Meters are polled one after another on the UI thread, in index order, within a
            // single tick.
            for (int k = 0; k < Port_count; k++)
            {
                // A stopped meter is skipped completely: its port is neither read nor written on
                // this tick.
                if (port3_flag_stop[k] == false)
                {
                    // These strings are fields shared by all meters. Clearing them before each
                    // meter means that rec_data and display_fun_c start every meter from empty
                    // text.
                    main_display = sub_main_display = db_u2 = MIN_MAX_ = Manual_Auto = sub_unit_display2 = Main_unit_display2 = LPF2 = AC_DC2 = "";
                    rec_data(myPort2[k], k);
                }
            }
        }

        /// <summary>
        /// Reads what meter k has sent and decodes each 18-byte frame as Two_DMM's rec_data decodes
        /// its 16-byte ones (bytes 16 and 17, the spare byte and the checksum, are not read), then
        /// shows and logs the reading through display_fun_c and Store_Date, one frame at a time as
        /// NoGo_Settings does. The start request is sent again when a poll finds nothing.
        /// </summary>
        private void rec_data(SerialPort myPort, int k)
        {
            // This local i is the read position in the buffer. Inside this method it hides the
            // form's field i.
            int i;
            // Any exception in this poll, such as a closed port, a count that cannot be parsed or
            // an impossible date, jumps to the empty catch at the end. The rest of this meter's
            // bytes for this tick are dropped, and the tick moves on to the next meter.
            try
            {
                // first[k] is false when the meter has not yet been asked, or when the last poll
                // found nothing. The start request is then sent before reading, so a silent meter
                // is asked again on every tick, about every 245 ms.
                if (!first[k])
                {
                    first[k] = true;
                    myPort.Write(online, 0, 18);
                }

                // Only what has already arrived is read. Bytes that arrive after BytesToRead is
                // taken wait for the next tick.
                if (myPort.BytesToRead > 0)
                {
                    i = 0;
                    byte[] buffer = new byte[myPort.BytesToRead];

                    // The whole snapshot is copied out of the port in one read and then decoded
                    // from this local buffer.
                    myPort.Read(buffer, 0, buffer.Length);

                    // Skip to the first 0x24 byte, the start of a frame.
                    while (i < buffer.Length)
                    {
                        // If the buffer holds no 0x24 byte at all, i reaches the end and the frame
                        // loop below never runs.
                        if (buffer[i] == 0x24)
                            break;
                        else
                            i++;
                    }

                    // A scheduled stop reached by one frame leaves the rest of the read unhandled,
                    // as the tick leaves a stopped meter unread.
                    while (i != buffer.Length && port3_flag_stop[k] == false)
                    {
                        // A fresh array for each frame. Only the decoded fields outlive the frame.
                        byte[] data = new byte[18];

                        // A frame cut short at the end of the buffer never reaches index 17, so
                        // nothing from it is decoded.
                        for (int x = 0; x < 18 && i < buffer.Length; i++, x++)
                        {
                            // Only the first 0x24 is searched for. After it, frames are taken
                            // every 18 bytes, so the data is expected to hold whole frames back to
                            // back.
                            data[x] = buffer[i];

                            // Hex with no padding and lowercase letters: 0x0A gives "a" and 0x14
                            // gives "14".
                            string byte_text = Convert.ToString(data[x], 16);
                            // Eight binary characters, most significant bit first, so Substring(0,
                            // 1) is bit 7 and Substring(7, 1) is bit 0.
                            string binary = Convert.ToString(data[x], 2).PadLeft(8, '0');

                            switch (x)
                            {
                                // The start byte is stored but not checked again.
                                case 0:
                                    break;

                                case 1:
                                    // Read as decimal: tens = function code, units = counter.
                                    byte_text = Convert.ToString(data[x]);
                                    if (byte_text.Length == 0)
                                    {
                                        fun_code = "0";
                                        fun_coun = "0";
                                    }
                                    else if (byte_text.Length == 2)
                                    {
                                        // Two decimal digits, e.g. 47: function "4", counter "7".
                                        fun_code = byte_text.Substring(0, 1);
                                        fun_coun = byte_text.Substring(1, 1);
                                    }
                                    else if (byte_text.Length == 3)
                                    {
                                        // Three decimal digits: 113 gives function "11", which
                                        // becomes "4", and counter "3". 105 keeps function "10".
                                        // Any other value from 100 to 255, e.g. 125, keeps its
                                        // first two digits, here "12".
                                        fun_code = byte_text.Substring(0, 2);
                                        fun_coun = byte_text.Substring(2, 1);
                                        if (fun_code.CompareTo("11") == 0)
                                        {
                                            fun_code = "4";
                                        }
                                        else if (fun_code.CompareTo("10") == 0)
                                        {
                                            fun_code = "10";
                                        }
                                    }
                                    else
                                    {
                                        // One decimal digit, 0 to 9: the digit is the counter and
                                        // the function is "0".
                                        fun_coun = byte_text;
                                        fun_code = "0";
                                    }
                                    break;

                                case 2:
                                    // Sign bit, then the leading digits of the main count.
                                    sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                    // The low seven bits are written in hex. For example, 0x81
                                    // gives sign 1 and "1", and 0x7F gives sign 0 and "7f".
                                    ten_thu = Convert.ToString(Convert.ToInt64(binary.Substring(1, 7), 2), 16);
                                    break;

                                case 3:
                                    // Padded to two hex digits so that each byte adds exactly two
                                    // digits to the joined count. For example, 0x05 gives "05",
                                    // not "5".
                                    thu_hun = byte_text.PadLeft(2, '0');
                                    break;

                                case 4:
                                    ten_uni = byte_text.PadLeft(2, '0');
                                    break;

                                case 5:
                                    // The sub reading uses the same layout as bytes 2 to 4, one
                                    // byte further on.
                                    sub_sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                    sub_ten_thu = Convert.ToString(Convert.ToInt64(binary.Substring(1, 7), 2), 16);
                                    break;

                                case 6:
                                    sub_thu_hun = byte_text.PadLeft(2, '0');
                                    break;

                                case 7:
                                    sub_ten_uni = byte_text.PadLeft(2, '0');
                                    break;

                                case 8:
                                    // clamp ratio (3), sub-data flag, hold, relative, min/max/avg (2)
                                    clamp_ratio = binary.Substring(0, 3);
                                    flag_sub_data = binary.Substring(3, 1);
                                    hold = binary.Substring(4, 1);
                                    rel_key = binary.Substring(5, 1);
                                    min_max_avg = binary.Substring(6, 2);
                                    break;

                                case 9:
                                    // Range, read as decimal: tens = main range, units = sub range.
                                    byte_text = Convert.ToString(data[x]);
                                    // Two decimal digits, e.g. 35: main range "3", sub range "5".
                                    if (byte_text.Length == 2)
                                    {
                                        pre_rng = byte_text.Substring(0, 1);
                                        sub_pre_rng = byte_text.Substring(1, 1);
                                    }
                                    else
                                    {
                                        // One digit, e.g. 7, gives main range "0" and sub range
                                        // "7". A three-digit value, e.g. 123, becomes the sub
                                        // range as a whole, "123".
                                        sub_pre_rng = byte_text;
                                        pre_rng = "0";
                                    }
                                    break;

                                case 10:
                                    // Hex text without padding, so 0x09 gives "9" and 0x14 gives
                                    // "14". The same holds for minute, second, day and month.
                                    hr = byte_text;
                                    break;

                                case 11:
                                    min = byte_text;
                                    break;

                                case 12:
                                    sec = byte_text;
                                    break;

                                case 13:
                                    dat = byte_text;
                                    break;

                                case 14:
                                    month = byte_text;
                                    break;

                                case 15:
                                    // Bit 6 is the min/max/avg display flag, bit 5 auto/manual,
                                    // bits 4-3 the scale factor and bits 2-1 the sub decimal
                                    // point. Bits 7 and 0 are not read.
                                    mma_dis_flag = binary.Substring(1, 1);
                                    auto_man = binary.Substring(2, 1);
                                    scale_factor = binary.Substring(3, 2);
                                    sub_dp_disp = binary.Substring(5, 2);
                                    break;
                            }

                            // True only once the 18th byte of this frame has been copied. Only
                            // then are all the fields of the frame decoded and handed on.
                            if (x == 17)
                            {
                                // The digit groups are joined and read as hex: "1", "23", "45" give 0x12345.
                                Int64 n = Convert.ToInt64(ten_thu + thu_hun + ten_uni, 16);
                                // With a sign of 0, "1", "23" and "45" give 74565 in decimal. The
                                // sign stays in its own field and does not change n.
                                Int64 n1 = Convert.ToInt64(sub_ten_thu + sub_thu_hun + sub_ten_uni, 16);

                                // The function, counter and range texts become numbers here, e.g.
                                // "10" gives 10. Text that is not a number throws, which ends this
                                // poll.
                                fun_code1 = Convert.ToInt64(fun_code);
                                fun_coun1 = Convert.ToInt64(fun_coun);
                                pre_rang = Convert.ToInt64(pre_rng);
                                sub_pre_rang = Convert.ToInt64(sub_pre_rng);

                                // final_date and final_time still hold the previous frame's values
                                // while display_fun_c runs. They are set for this frame only after
                                // it returns, just before Store_Date.
                                display_fun_c(n, n1, k);

                                // The frame has no year: the PC clock's is used. The date is
                                // written in the current culture, in which Store_Date reads it.
                                final_date = DateTime.Parse(month + "/" + dat + "/" + DateTime.Now.Year, CultureInfo.InvariantCulture).ToShortDateString();
                                // Not padded, so hours 0x09, minutes 0x05 and seconds 0x03 give
                                // "9:5:3".
                                final_time = hr + ":" + min + ":" + sec;

                                // Store_Date runs once per complete frame, so one poll can log
                                // several rows when several frames arrived since the last tick.
                                Store_Date(k);
                            }
                        }
                    }
                }
                else
                {
                    // An empty poll clears the flag, so the start request is sent again at the top
                    // of the next poll.
                    first[k] = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
