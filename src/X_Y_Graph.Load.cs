/*
 * Builds the X-Y recorder form at load time and wires every handler as a lambda over form fields.
 * It allocates per-port state arrays sized by Port_count, creates the report controls, the chart
 * bound to dt, the file list and its delete and save menus, the print, Excel and PDF exports, and
 * one hidden display panel per port. Connect opens the two ports picked as X and Y, sends each a
 * start frame and starts timer1. DisConnect stops the timer, sends stop frames, closes the ports
 * and, when readings exist, writes dt1 to an XML file under TempData_M1 and adds a row to
 * File_details. The handlers read fields such as i, iColumns, id, selected_file and final_time
 * when they run, so they see whatever instance or value is current at that moment. Group is added
 * and connect() is called last, even when setup threw part-way.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.IO;
using System.Xml;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Drawing.Printing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Data.SqlClient;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;

namespace Final_DMM
{
    public partial class X_Y_Graph : Form
    {
        #region Variables
        #region Data_Processing_Variables
       
       
        #endregion
        #region Other_Variables
        #region Files_Found
        /// <summary>
        /// Shared loop index. Besides the layout loop, it supplies the numeric suffix appended to
        /// several control names below.
        /// </summary>
        int i;
        byte[] buff1;
        /// <summary>
        /// Builds the whole form in code: per-port state arrays, report controls, chart, context
        /// menus and one hidden display panel per port, then calls connect().
        /// </summary>
        private void X_Y_Graph_Load(object sender, EventArgs e)
        {
            // Everything up to the end of the per-port loop runs inside one try. A throw part-way
            // leaves later controls unbuilt, but the Group is still added afterwards.
            try
            {
            // Every array below has one slot per serial port. Code indexes them with the combo-box
            // SelectedIndex, so Port_count must match the number of entries in the port lists.
            prime_range_change = new bool[Port_count];
            // One flag per port. DisConnect clears it for every port it reaches. Nothing in this
            // method sets it to true.
            DC_Rel = new bool[Port_count];
            // Per-port flag that starts false, is cleared again for every port just before the
            // timer is hooked up, and is cleared for both chosen meters each time Connect runs.
            kap_freq = new bool[Port_count];
            temp_flag = new bool[Port_count];
            // Per-port text state. Each entry starts as an empty string, set by the chained
            // assignment in the layout loop, because a new string array holds nulls until then.
            new_prim_range = new string[Port_count];
            new_prim_fun = new string[Port_count];
            old_scale_factor = new string[Port_count];
            old_clamp_factor = new string[Port_count];
            sec_clamp_reading = new string[Port_count];
            old_prim_fun = new string[Port_count];
            old_prim_range = new string[Port_count];
            // Per-port counter that is set to 0 in the layout loop. Connect does not reset it, so
            // it carries over from one session to the next.
            wrong_data = new int[Port_count];
            // Per-port double that Connect zeroes for the two selected meters together with
            // Min_Axial_Value, so each session starts its axis tracking from 0.
            max_range = new double[Port_count];
            Min_Axial_Value = new double[Port_count];
            // Declared as strings, unlike its double counterpart Min_Axial_Value. Connect and the
            // layout loop reset it to "" rather than 0.
            Max_Axial_Value = new string[Port_count];
            sub_ol_flag = new bool[Port_count];
            fuse_flag = new bool[Port_count];
            fun_change1 = new bool[Port_count];
            high_voltage = new bool[Port_count];
            // Per-port long value. Nothing in this method writes to it after the allocation, so
            // each entry stays at the default 0 here.
            old_pre_rang = new long[Port_count];
            low_batt = new bool[Port_count];
            diode = new bool[Port_count];
            clamp_ratio_data = new bool[Port_count];
            buzzer = new bool[Port_count];
            // Per-port interval counter, zeroed in the layout loop as part of the chained numeric
            // reset.
            time_inter = new int[Port_count];
            ol_count1 = new long[Port_count];
            // Per-port error state held as a short. DisConnect writes 0 for every port it reaches
            // before it touches the serial port.
            Com_Error_bit_flag = new short[Port_count];
            // Holds 18 bytes per port, the same length as the command frames written to the
            // meters.
            Previous_byte = new byte[18, Port_count];
            // Per-port double with no initial value set in this method beyond the default 0.
            temp_length = new double[Port_count];
            // Per-port flag that DisConnect clears twice: once near the start of each port's pass
            // and again inside the buffer-reset loop.
            old_data_present = new bool[Port_count];
            // A single flag shared by all ports, not an array. The layout loop and DisConnect both
            // set it to false.
            ol_first_time = false;
            // Holds the file name, without folder, of the session currently loaded. DisConnect
            // sets it to the file it just saved, and Delete Selected compares each checked row's
            // rebuilt name with it before clearing the screen.
            selected_file = "";
            // Visibility flags per grid column, where 1 means the column is exported. Fifteen
            // slots cover the 15 columns of dt1.
            iColumns = new int[15];
            #region Form_Controls_order
            #region Group
            #region Button_And_labels
            // Many controls created in this block are created again further down before they are
            // configured. The handlers refer to the fields through this, so at click time they use
            // the last instance assigned here, not these first ones.
            this.Print_data = new System.Windows.Forms.Button();
            this.Report_name_label = new System.Windows.Forms.Label();
            this.allToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.srNoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryReadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secReadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsShowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Replaced by a fresh ContextMenuStrip in the grid-menu section further down. That
            // second instance is the one that receives the Save, Print and column items and is
            // attached to Table_Data.
            this.datagrid_Context = new System.Windows.Forms.ContextMenuStrip();
            this.Delete_All_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete_Selected_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Save_Selected_toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            // Both context strips are allocated again right before the file list is configured.
            // contextMenuStrip4 becomes the file list's menu and contextMenuStrip5 the display
            // panel's menu.
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.List_Details_Label = new System.Windows.Forms.Label();
            this.File_details = new System.Windows.Forms.ListView();
            this.Port_label = new System.Windows.Forms.Label();
            this.Port_label1 = new System.Windows.Forms.Label();
            this.Port_name = new System.Windows.Forms.ComboBox();
            this.Port_name1 = new System.Windows.Forms.ComboBox();
            this.chart_color = new System.Windows.Forms.Button();
            this.chart_color_picker = new System.Windows.Forms.ColorDialog();
            // dt1 is created again with its 15 columns in the table section below, so this
            // instance is only held until that reassignment.
            this.dt1 = new System.Data.DataTable();
            // Per-port tables are only allocated here. Each one is filled inside the layout loop.
            this.dt2 = new System.Data.DataTable[Port_count];
            this.dt3 = new System.Data.DataTable[Port_count];
            // Replaced by a new PictureBox just before the logo settings. Only the later instance
            // is configured and added to display_Panel.
            this.Logo = new System.Windows.Forms.PictureBox();
            this.Max_Value1 = new System.Windows.Forms.TextBox();
            this.Report_Datepik = new System.Windows.Forms.DateTimePicker();
            this.button_ok = new System.Windows.Forms.Button();
            this.button_change = new System.Windows.Forms.Button();
            this.Max_Value1_label = new System.Windows.Forms.TextBox();
            this.Min_value1 = new System.Windows.Forms.TextBox();
            this.Min_value1_label = new System.Windows.Forms.TextBox();
            this.Avg_value1 = new System.Windows.Forms.TextBox();
            this.Avg_value1_label = new System.Windows.Forms.TextBox();
            this.total_read_label = new System.Windows.Forms.TextBox();
            this.total_readings = new System.Windows.Forms.TextBox();
            this.report_panel = new System.Windows.Forms.Panel();
            this.start_time = new System.Windows.Forms.TextBox();
            this.start_time_label = new System.Windows.Forms.TextBox();
            this.stop_time = new System.Windows.Forms.TextBox();
            this.stop_time_label = new System.Windows.Forms.TextBox();
            this.Report_Date = new System.Windows.Forms.Label();
            this.Report_Date1 = new System.Windows.Forms.TextBox();
            this.Report_Date_Label = new System.Windows.Forms.Label();
            this.Report_Name = new System.Windows.Forms.TextBox();
            this.Test_Purpose = new System.Windows.Forms.RichTextBox();
            this.test_label = new System.Windows.Forms.Label();
            #endregion

            #region Display
            #region Date_And_time_panel
            #endregion
            #region Indicating_Symbol_Panel
            #endregion
            #region Data_Display
            #endregion
            #region Max_Min_Avg
            #endregion
            #region Cross_button
            #endregion
            #endregion
            // The real panel is built near the end of this method, where every report control is
            // added to it and it is placed inside Group.
            this.display_Panel = new System.Windows.Forms.Panel();
            this.Reset_Zoom = new System.Windows.Forms.Button();
            // Label arrays are allocated empty here. The layout loop creates one label per port.
            this.NoGo_Label = new System.Windows.Forms.Label[Port_count];
            this.Chart_label = new System.Windows.Forms.Label();
            this.Table_Label = new System.Windows.Forms.Label();
            #endregion

            #region Form
            #endregion
            // One counter per port. DisConnect zeroes the entry when a port is closed.
            this.Date_Time_Counter = new int[Port_count];
            // Created once here. Its interval and Tick handler are set in the Booleans region
            // below, and only Connect starts it.
            this.timer1 = new System.Windows.Forms.Timer();
            #endregion

            #endregion
            #region Other_Control_Order
            #region Form
            #region Group
            // Group is created again near the end of the setup. The later instance holds
            // display_Panel, the two port combos, the buttons, and is the one added to the form.
            this.Group = new System.Windows.Forms.GroupBox();
            this.Connect = new System.Windows.Forms.Button();
            this.DisConnect = new System.Windows.Forms.Button();
            #region Display
            #region Date_And_time_panel
            // Allocated with Port_count slots. Every slot stays null until the layout loop creates
            // one panel per port.
            this.Date_Time_Panel = new System.Windows.Forms.Panel[Port_count];
            #endregion
            #region Indicating_Symbol_Panel
            this.Display_Group = new System.Windows.Forms.Panel[Port_count];
            this.LPF = new System.Windows.Forms.Label[Port_count];
            #endregion
            #region Data_Display
            // Label arrays for the per-port meter display. The layout loop fills each slot and
            // adds these labels to that port's Display_Group panel.
            this.Main_Display = new System.Windows.Forms.Label[Port_count];
            this.Sub_Display = new System.Windows.Forms.Label[Port_count];
            this.main_digit_lbl = new System.Windows.Forms.Label[Port_count];
            this.sub_digit_lbl = new System.Windows.Forms.Label[Port_count];
            this.Sub_unit_lbl = new System.Windows.Forms.Label[Port_count];
            this.Main_unit_lbl = new System.Windows.Forms.Label[Port_count];
            #endregion
            #region Max_Min_Avg
            // Min, max and average labels per port. The layout loop fills and positions them, but
            // does not place them in any container in this method.
            this.Min_Label = new System.Windows.Forms.Label[Port_count];
            this.Max_Label = new System.Windows.Forms.Label[Port_count];
            this.Avg_Label = new System.Windows.Forms.Label[Port_count];
            this.Min_Value = new System.Windows.Forms.Label[Port_count];
            this.Max_Value = new System.Windows.Forms.Label[Port_count];
            this.Avg_Value = new System.Windows.Forms.Label[Port_count];
            #endregion
            #region Cross_button
            // Per-port indicator labels. The loop creates db_u, Auto_Manual, MIN_MAX_AVG and AC_DC
            // inside Display_Group. Date, Date_value, Time and Time_value go into Date_Time_Panel
            // instead.
            this.db_u = new System.Windows.Forms.Label[Port_count];
            this.Auto_Manual = new System.Windows.Forms.Label[Port_count];
            this.MIN_MAX_AVG = new System.Windows.Forms.Label[Port_count];
            this.AC_DC = new System.Windows.Forms.Label[Port_count];
            this.Date = new System.Windows.Forms.Label[Port_count];
            this.Date_value = new System.Windows.Forms.Label[Port_count];
            this.Time = new System.Windows.Forms.Label[Port_count];
            this.Time_value = new System.Windows.Forms.Label[Port_count];
            #region Min_Max_Avg
            #endregion

            #endregion
            #endregion
            #endregion
            #endregion

            #region Timer
            #endregion
            #region Files_Created
            #endregion
            #region Booleans
            #endregion
            #region ison
            #endregion
            #region Others

            #region Graphs
            #region Chart
            // The chart, its area and the legend are created again and configured in the chart
            // section. Those later instances are the ones added to display_Panel.
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartarea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.legend = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            // Recreated in the chart-data section with the two double columns that the series
            // bindings read.
            this.dt = new System.Data.DataTable();
            #endregion
            #endregion
            #region Tables
            #endregion
            #region Filename
            #endregion
            #region Others
            #region Resetpage
            #endregion
            #endregion
            #region Check_boxes
            // Created here but not configured or added to a container in this method. The Min/Max
            // box is rebuilt later in the Min_Max_Box region.
            this.Label_Checkbox = new System.Windows.Forms.CheckBox();
            this.Marker_Checkbox = new System.Windows.Forms.CheckBox();
            this.Min_Max_Checkbox = new System.Windows.Forms.CheckBox();
            #endregion
            #region Combo_box
            // Both combo boxes are only allocated here. This method sets no items, position or
            // parent for them.
            this.Chart_Type = new System.Windows.Forms.ComboBox();
            this.Pallete_Combo = new System.Windows.Forms.ComboBox();
            #endregion
            #region strips
            // The chart's menu and its items are allocated again in the Context_strip region. That
            // second set is the one that gets its text, handlers and nesting.
            this.Context_menu = new System.Windows.Forms.ContextMenuStrip();
            this.gridLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MaximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.noOfRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.none1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontal1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vertical1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.both1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            #endregion
            #endregion
            #region Initial_values
            #region Form
            #region Table
            #endregion
            #region Booleans
            // Cleared for every port before any connection. Connect clears it again for the two
            // selected meters.
            for (int port = 0; port < Port_count; port++)
                kap_freq[port] = false;
            // The tick handler runs roughly four times a second. It only starts after Connect
            // succeeds and stops at the top of DisConnect.
            timer1.Interval = 245;
            // The handler is attached once per run of Load. Ticks only arrive while timer1 is
            // running, which Connect starts and DisConnect stops.
            timer1.Tick += new EventHandler(timer1_Tick);
            // Per-port boolean arrays. They start false by default and the layout loop sets each
            // entry to false again.
            first = new bool[Port_count];
            min_max = new bool[Port_count];
            ol = new bool[Port_count];
            sub_ol = new bool[Port_count];
            first_time = new bool[Port_count];
            port3_flag_stop = new bool[Port_count];
            // Starts at 0. Connect and the per-port loop set it to 1, and DisConnect uses id - 1
            // as the count of recorded readings.
            id = 0;
            // Per-port function codes and counts, as longs. The layout loop sets all four arrays
            // to 0 for each port.
            old_fun_code = new long[Port_count];
            new_fun_code = new long[Port_count];
            old_fun_coun = new long[Port_count];
            new_fun_coun = new long[Port_count];
            avg_count = new long[Port_count];
            // Running statistics per port. The layout loop starts min, max and both average values
            // at 0, with avg_count at 1.
            min_value = new double[Port_count];
            max_value = new double[Port_count];
            avg_value = new double[Port_count];
            avg_value1 = new double[Port_count];
            #endregion
            #endregion
            #endregion
            #endregion
            #endregion
            #region List_details_label
            // This label and the list view below are recreated here, so the instances made earlier
            // in this method are replaced before use.
            this.List_Details_Label = new System.Windows.Forms.Label();
            // 
            // label17
            // 
            this.List_Details_Label.AutoSize = true;
            // File-list caption on white, placed just above File_details, which sits at y 1060
            // inside the same display panel.
            this.List_Details_Label.BackColor = System.Drawing.Color.White;
            this.List_Details_Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.List_Details_Label.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.List_Details_Label.ForeColor = System.Drawing.Color.Black;
            // The y value 1030 is inside display_Panel, whose height of 1350 leaves room for the
            // caption and the list below it.
            this.List_Details_Label.Location = new System.Drawing.Point(34, 1030);
            // The control name "label17" differs from the field name. Nothing in this method looks
            // controls up by name.
            this.List_Details_Label.Name = "label17";
            this.List_Details_Label.Size = new System.Drawing.Size(110, 21);
            this.List_Details_Label.Text = "Files Details:-";
            #endregion
            #region File_Details_Listview
            #region colum_intialization
            // These header objects replace the ones allocated earlier. Only the ones that exist
            // now are added to the list's column collection below.
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));


            // 
            // listView1
            // 
            this.File_details = new System.Windows.Forms.ListView();
            // Check boxes drive Save Selected and Delete Selected. Those handlers act on
            // CheckedItems, not on the selected row.
            this.File_details.CheckBoxes = true;
            // Only four columns are added, and columnHeader1 is left out. SubItems 0 to 3 are
            // therefore file prefix, function, time and reading count, which is the order the
            // file-name builders rely on.
            this.File_details.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {    this.columnHeader2, this.columnHeader6, this.columnHeader4,this.columnHeader5});
            // Fresh strips replace the earlier ones. File_details takes contextMenuStrip4, and
            // display_Panel takes contextMenuStrip5 further down.
            this.contextMenuStrip5 = new System.Windows.Forms.ContextMenuStrip();
            this.contextMenuStrip4 = new System.Windows.Forms.ContextMenuStrip();
            // The strip is attached while still empty. Items are added to this same instance in
            // the contect_menu region, so the list shows them once the form is running.
            this.File_details.ContextMenuStrip = this.contextMenuStrip4;
            // Stays disabled while a session is running. DisConnect re-enables it, and Connect
            // disables it again.
            this.File_details.Enabled = false;
            // With FullRowSelect the whole row highlights. MultiSelect is false, so at most one
            // row is selected at a time and Goto_DetailsList reacts to single rows.
            this.File_details.FullRowSelect = true;
            this.File_details.GridLines = true;
            this.File_details.Location = new System.Drawing.Point(34, 1060);
            // Selection and checking are separate. The single selection loads a file, while any
            // number of rows can be checked for the bulk menu actions.
            this.File_details.MultiSelect = false;
            this.File_details.Name = "listView1";
            this.File_details.Size = new System.Drawing.Size(364, 247);
            this.File_details.TabStop = false;
            this.File_details.UseCompatibleStateImageBehavior = false;
            this.File_details.View = System.Windows.Forms.View.Details;
            // Selecting a row loads that file.
            this.File_details.SelectedIndexChanged += new System.EventHandler(this.Goto_DetailsList);
            // columnHeader1 gets text and width but is never added to File_details, so "Sr. No."
            // does not appear in the list.
            this.columnHeader1.Text = "Sr. No.";
            this.columnHeader1.Width = 45;
            this.columnHeader2.Text = "File Name";
            this.columnHeader6.Text = "Function";
            this.columnHeader6.Width = 80;
            this.columnHeader4.Text = "Time";
            this.columnHeader4.Width = 80;
            this.columnHeader5.Text = "Total Readings";
            this.columnHeader5.Width = 90;
            #endregion
            #region contect_menu
            
            // 
            // contextMenuStrip4
            // 
            this.Delete_All_toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.Delete_Selected_toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.Save_Selected_toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            // Menu order in the strip is Delete Selected, Delete All, Save Selected, which differs
            // from the order the items are configured below.
            this.contextMenuStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Delete_Selected_toolStripMenuItem1,this.Delete_All_toolStripMenuItem2,this.Save_Selected_toolStripMenuItem3});
            this.contextMenuStrip4.Name = "contextMenuStrip4";
            // Width 155 matches the 154-pixel item width plus a border. The 72-pixel height fits
            // three 22-pixel items and padding.
            this.contextMenuStrip4.Size = new System.Drawing.Size(155, 72);
            // The suffix comes from the shared field i, which is still 0 at this point.
            this.Save_Selected_toolStripMenuItem3.Name = "Save_Selected_toolStripMenuItem3" + i.ToString();
            this.Save_Selected_toolStripMenuItem3.Size = new System.Drawing.Size(154, 22);
            this.Save_Selected_toolStripMenuItem3.Text = "Save Selected";
            // Copies each checked session file from the app-data store into DMM\X_Y_Recorder under
            // the chosen folder.
            this.Save_Selected_toolStripMenuItem3.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Two buttons only. Closing the box with Escape or the title-bar button does not
                // return Yes, so nothing is saved.
                DialogResult mycommand = MessageBox.Show(this, "Do you want to Save Selected Files?", "DMM Software", MessageBoxButtons.YesNo);
                if (mycommand == DialogResult.Yes)
                {
                    // The count is taken once before the loop. The loop reads CheckedItems by
                    // position.
                    var selecteditems = File_details.CheckedIndices;
                    // CheckedIndices is a live view of the list. Save Selected does not remove
                    // rows, so the count stays valid for the whole loop.
                    int selectedItemCount = selecteditems.Count;
                    string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // The folder dialog opens only after the Yes answer. Cancelling it skips the
                    // copy loop, and nothing is created on disk.
                    FolderBrowserDialog fb = new FolderBrowserDialog();
                    DialogResult result = fb.ShowDialog();
                    if (result == DialogResult.OK)
                    {
                        // This loop's own i hides the shared field i, so saving files does not
                        // change the index other handlers read.
                        for (int i = 0; i < selectedItemCount; i++)
                        {
                            string folderpath = fb.SelectedPath;
                            // Rebuilds the stored file name from the list row: "File <function>
                            // <time> <count>.xml". In the time, ':' and ' ' become '_', matching
                            // how DisConnect names the file. For example, a row File / DCV /
                            // 10:15:30 / 25 gives "File DCV 10_15_30 25.xml".
                            string name = File_details.CheckedItems[i].SubItems[0].Text + " " + File_details.CheckedItems[i].SubItems[1].Text + " " + File_details.CheckedItems[i].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + File_details.CheckedItems[i].SubItems[3].Text + ".xml";
                            // The source is always under roaming app data in DMM\TempData_M1, the
                            // same folder where DisConnect writes each session.
                            string filename = folderPath1 + "\\DMM\\TempData_M1\\" + name;
                            // Splitting on backslash and taking the last piece gives back the bare
                            // file name, for example "File DCV 10_15_30 25.xml".
                            string[] sourcepath = filename.Split('\\');
                            try
                            {
                                // The destination subfolder is created first. Any copy failure,
                                // such as an existing target, is swallowed and the loop moves on
                                // to the next file.
                                Directory.CreateDirectory(folderpath + "\\DMM\\X_Y_Recorder\\");
                                // File.Copy with no overwrite flag throws when the destination
                                // already exists, so saving the same file twice keeps the first
                                // copy.
                                File.Copy(filename, folderpath + "\\DMM\\X_Y_Recorder\\" + sourcepath[sourcepath.Length - 1]);
                            }
                            catch (Exception)
                            {

                            }


                        }
                    }
                }
            });
            // The suffix is the current value of the shared field i, which is 0 here, so the name
            // ends in "0".
            this.Delete_Selected_toolStripMenuItem1.Name = "Delete_Selected_toolStripMenuItem1" + i.ToString();
            this.Delete_Selected_toolStripMenuItem1.Size = new System.Drawing.Size(154, 22);
            this.Delete_Selected_toolStripMenuItem1.Text = "Delete Selected";
            // Deletes the checked files from TempData_M1 and drops their rows. A row whose file no
            // longer exists stays listed and checked.
            this.Delete_Selected_toolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Only Yes proceeds. No and Cancel both leave everything untouched.
                DialogResult mycommand = MessageBox.Show(this, "Do you want to Delete Selected Files?", "DMM Software", MessageBoxButtons.YesNoCancel);
                if (mycommand == DialogResult.Yes)
                {

                    // Held as a live collection. Rows removed in the loop disappear from it right
                    // away, which the check after the loop relies on.
                    var selecteditems = File_details.CheckedIndices;
                    int selectedItemCount = selecteditems.Count;
                    string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // With no rows checked, the loop is skipped. The follow-up check then sees a
                    // count of 0 and also does nothing.
                    if(File_details.CheckedItems.Count > 0)
                    {
                        // Loop variable i is local and hides the shared field. The loop changes i
                        // and the count itself to keep its place as rows are removed.
                        for (int i = 0; i < selectedItemCount; i++)
                        {
                            // The file name is rebuilt from the row exactly as Save Selected does,
                            // so both menus find the same file for a row.
                            string name = File_details.CheckedItems[i].SubItems[0].Text + " "
                            + File_details.CheckedItems[i].SubItems[1].Text + " "
                            + File_details.CheckedItems[i].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " "
                            + File_details.CheckedItems[i].SubItems[3].Text + ".xml";
                            // Only files in TempData_M1 are considered here. Deletion uses this
                            // full path, while the selected_file check uses the bare name.
                            string filename = folderPath1 + "\\DMM\\TempData_M1\\" + name;
                            // When the file being deleted is the one currently shown, the chart,
                            // table and report fields are cleared first, so nothing on screen
                            // refers to a deleted file.
                            if (selected_file.CompareTo(name) == 0)
                            {
                                // Clears the chart points, table rows and every report field, so
                                // the screen no longer shows data from the file about to be
                                // deleted.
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

                            // Rows whose file is already gone are skipped and stay in the list.
                            if (File.Exists(filename))
                            {
                                // The file is deleted before the row is removed. If RemoveAt were
                                // to throw, the file would already be gone while the row remained.
                                File.Delete(filename);
                                // Removing a row shifts the remaining checked items down one
                                // position. Decrementing i and the count makes the next pass read
                                // the same position again.
                                File_details.Items.RemoveAt(File_details.CheckedIndices[i]);
                                // Worked case with three checked rows A, B, C whose files exist:
                                // i=0 removes A, i drops to -1 and the count to 2; the loop adds 1
                                // so i=0 reads B next, and so on until the count reaches 0.
                                --i;
                                --selectedItemCount;
                            }
                        }
                    }
                    // Compares against the live CheckedIndices collection, so the value reflects
                    // what is still checked after the loop's removals.
                    if (selecteditems.Count == 1)
                    {
                        // Reached only when exactly one checked row remains after the loop, which
                        // happens when one file in TempData_M1 was missing.
                        string name = File_details.CheckedItems[0].SubItems[0].Text + " "
                            + File_details.CheckedItems[0].SubItems[1].Text + " "
                            + File_details.CheckedItems[0].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " "
                            + File_details.CheckedItems[0].SubItems[3].Text + ".xml";
                        // This path uses the folderPath field rather than the TempData_M1 folder
                        // used above.
                        string filename = folderPath + "\\" + name;
                        if (File.Exists(filename) )
                        {
                            // On success the file is removed from disk and the row leaves the list
                            // through its index among the checked items.
                            File.Delete(filename);
                            File_details.Items.RemoveAt(File_details.CheckedIndices[0]);
                        }
                    }
                }
            });
            // Unlike the other two items, this name has no numeric suffix.
            this.Delete_All_toolStripMenuItem2.Name = "Delete_All_toolStripMenuItem2";
            this.Delete_All_toolStripMenuItem2.Size = new System.Drawing.Size(154, 22);
            this.Delete_All_toolStripMenuItem2.Text = "Delete All";
            // Deletes every file in the session store and resets the on-screen report, whatever is
            // checked.
            this.Delete_All_toolStripMenuItem2.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Yes, No and Cancel are offered. Only Yes clears the list and deletes files.
                DialogResult mycommand = MessageBox.Show(this, "Do you want to Delete all Files?", "DMM Software", MessageBoxButtons.YesNoCancel);
                if (mycommand == DialogResult.Yes)
                {
                    // The list is emptied before any file is touched. If a delete then throws, the
                    // list and the folder disagree until the list is reloaded.
                    File_details.Items.Clear();
                    string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // The existence test is on folderPath, but the files listed come from the
                    // TempData_M1 folder under application data.
                    if (Directory.Exists(folderPath))
                    {
                        // Every file in TempData_M1 is listed, not just files that appear in
                        // File_details, so files saved in other ways are removed as well.
                        file_names = Directory.GetFiles(folderPath1 + "\\DMM\\TempData_M1\\");
                        for (int i = 0; i < file_names.Length; i++)//deletes all files in the directory
                        {
                            // The existence check guards against a file vanishing between the
                            // listing and the delete.
                            if (File.Exists(file_names[i]))
                            {
                                File.Delete(file_names[i]);
                            }
                        }
                    }
                    // The on-screen report is reset after the delete loop, whether or not any file
                    // existed.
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
            });
            #endregion
            #endregion
            #region Other_varibales
            #region Graphs
            #region Chart
            // Chart data source. Reading1 is bound as X and Reading as Y at the series setup
            // below, so the column names must match those bindings.
            this.dt = new System.Data.DataTable();
            // Both columns are typed Double. Values put into dt must convert to double, and those
            // are the X and Y values the chart reads.
            this.dt.Columns.Add("Reading1", typeof(System.Double));
            this.dt.Columns.Add("Reading", typeof(System.Double));
            #endregion
            #endregion
            #region Tables
            #region Datatable
            #region Table_Content
            #region Initialization
            #endregion
            #region Columns_and_datatype
            // 
            // dt1
            // 
            this.dt1 = new System.Data.DataTable();
            // This name becomes the XML element name of every row written by WriteXml, and the
            // saved session files depend on it.
            dt1.TableName = "X_Y_Recorder";

            // Column order matters. Exports and the column-toggle menu address columns by index (4
            // and 9 are the reading columns, 6 and 10 are always hidden). Inserting a column
            // shifts all of them.
            this.dt1.Columns.Add("SrNo", typeof(System.Int64));
            // Column 1. The Excel export writes it as a plain text cell and turns blanks into a
            // single space.
            this.dt1.Columns.Add("Date", typeof(System.String));
            this.dt1.Columns.Add("Time", typeof(System.String));
            // Column 3, the X meter's function text, toggled by the item labelled Primary
            // Function.
            this.dt1.Columns.Add("X Axis Function", typeof(System.String));
            // Column 4. The Excel export writes a "-OL" value in this column as '-OL.
            this.dt1.Columns.Add("X Axis Readings", typeof(System.String));
            this.dt1.Columns.Add("X Axis Range", typeof(System.String));
            // Column 6. Both Excel exports skip it by header text, and the "All" item always
            // leaves it hidden.
            this.dt1.Columns.Add("Primary Readings2", typeof(System.String));
            this.dt1.Columns.Add("Primary Resolution", typeof(System.String));

            // Column 8, the Y meter's function, toggled by the menu item whose text reads "Primary
            // Readings1".
            this.dt1.Columns.Add("Y Axis Function", typeof(System.String));
            // Column 9. The Excel export gives it the same "-OL" handling as column 4.
            this.dt1.Columns.Add("Y Axis Readings", typeof(System.String));
            // Column 10, which "All" hides and which the hidden menu item labelled "Primary
            // Resolution1" toggles.
            this.dt1.Columns.Add("Y Axis Range", typeof(System.String));
            // Columns 11 and 12 are skipped by the Excel exports through their header text,
            // whatever their visibility.
            this.dt1.Columns.Add("Secondary Readings1", typeof(System.String));
            this.dt1.Columns.Add("Secondary Resolution", typeof(System.String));

            // With these, dt1 has 15 columns, the same as the length of iColumns.
            this.dt1.Columns.Add("X Seconday Func", typeof(System.String));
            // Column 14, the last one. Together with column 13 it is excluded from the Excel
            // exports by header text.
            this.dt1.Columns.Add("Y Seconday Func", typeof(System.String));
            #endregion
            #endregion
            #endregion

            #endregion
            #region TextBoxes_MinMaxAvg
            // 
            // Max_Value1
            // 
            this.Max_Value1 = new System.Windows.Forms.TextBox();
            // This row of boxes lays out as Min at x -1, Avg at 123 and Max at 246, each 125 to
            // 128 wide, with captions directly above at y 74.
            this.Max_Value1.BackColor = System.Drawing.Color.White;
            this.Max_Value1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Max_Value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Placed inside report_panel. This box is 128 wide against 125 for the others, so the
            // row ends at x 374, matching the panel width of 375.
            this.Max_Value1.Location = new System.Drawing.Point(246, 99);
            this.Max_Value1.Name = "Max_Value1";
            // Read-only, so the values can only come from code. The printed and exported reports
            // take their min, max and average text from these boxes.
            this.Max_Value1.ReadOnly = true;
            this.Max_Value1.Size = new System.Drawing.Size(128, 26);
            this.Max_Value1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // The min, max and average boxes and their captions start hidden. Their text is still
            // used in printed reports.
            this.Max_Value1.Visible = false;
            // 
            // Avg_value1
            // 
            this.Avg_value1 = new System.Windows.Forms.TextBox();
            this.Avg_value1.BackColor = System.Drawing.Color.White;
            this.Avg_value1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Avg_value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // x 123 makes this box overlap the Min box by one pixel, since -1 plus 125 is 124, so
            // the single borders merge into one line.
            this.Avg_value1.Location = new System.Drawing.Point(123, 99);
            this.Avg_value1.Name = "Avg_value1";
            this.Avg_value1.ReadOnly = true;
            this.Avg_value1.Size = new System.Drawing.Size(125, 26);
            this.Avg_value1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Avg_value1.Visible = false;
            // 
            // Min_value1
            // 
            this.Min_value1 = new System.Windows.Forms.TextBox();
            this.Min_value1.BackColor = System.Drawing.Color.White;
            this.Min_value1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Min_value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The -1 offset pulls the left border onto the panel's own border, so the boxes sit
            // flush with the frame.
            this.Min_value1.Location = new System.Drawing.Point(-1, 99);
            this.Min_value1.Name = "Min_value1";
            this.Min_value1.ReadOnly = true;
            this.Min_value1.Size = new System.Drawing.Size(125, 26);
            this.Min_value1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Min_value1.Visible = false;
            // 
            // Min_value1_label
            // 
            this.Min_value1_label = new System.Windows.Forms.TextBox();
            this.Min_value1_label.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Min_value1_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Min_value1_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Min_value1_label.Location = new System.Drawing.Point(-1, 74);
            // The control name "textBox_min" differs from the field name, in the same way as the
            // other caption boxes.
            this.Min_value1_label.Name = "textBox_min";
            this.Min_value1_label.ReadOnly = true;
            this.Min_value1_label.Size = new System.Drawing.Size(125, 26);
            // The caption boxes are read-only text boxes on a light grey background, so they look
            // like table headers beside the white value boxes.
            this.Min_value1_label.Text = "Minimum";
            this.Min_value1_label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Min_value1_label.Visible = false;
            // 
            // Avg_value1_label
            // 
            this.Avg_value1_label = new System.Windows.Forms.TextBox();
            this.Avg_value1_label.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Avg_value1_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Avg_value1_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Avg_value1_label.Location = new System.Drawing.Point(122, 74);
            this.Avg_value1_label.Name = "textBox_avg";
            this.Avg_value1_label.ReadOnly = true;
            this.Avg_value1_label.Size = new System.Drawing.Size(125, 26);
            this.Avg_value1_label.Text = "Average";
            this.Avg_value1_label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Avg_value1_label.Visible = false;
            // 
            // Max_Value1_label
            // 
            this.Max_Value1_label = new System.Windows.Forms.TextBox();
            this.Max_Value1_label.BackColor = System.Drawing.SystemColors.ControlLight;
            this.Max_Value1_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Max_Value1_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Max_Value1_label.Location = new System.Drawing.Point(246, 74);
            this.Max_Value1_label.Name = "textBox_max";
            this.Max_Value1_label.ReadOnly = true;
            this.Max_Value1_label.Size = new System.Drawing.Size(128, 26);
            this.Max_Value1_label.Text = "Maximum";
            this.Max_Value1_label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.Max_Value1_label.Visible = false;
            #endregion
            #region TextBoxes_Time
            // 
            // start_time
            // 
            this.start_time = new System.Windows.Forms.TextBox();
            this.start_time.BackColor = System.Drawing.Color.White;
            this.start_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.start_time.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Rows sit at y -1, 24 and 49 with height 26, so each box overlaps the next by one
            // pixel. Captions are 125 wide from x -1 and values start at 123, so they also share a
            // border.
            this.start_time.Location = new System.Drawing.Point(123, -1);
            this.start_time.Name = "start_time";
            this.start_time.ReadOnly = true;
            // 251 wide from x 123 ends at 374, which fills the 375-wide report_panel.
            this.start_time.Size = new System.Drawing.Size(251, 26);
            // 
            // stop_time
            // 
            this.stop_time = new System.Windows.Forms.TextBox();
            this.stop_time.BackColor = System.Drawing.Color.White;
            this.stop_time.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stop_time.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Stop time sits at y 24, under start time. DisConnect fills it from the X meter's
            // date and time labels after saving.
            this.stop_time.Location = new System.Drawing.Point(123, 24);
            this.stop_time.Name = "stop_time";
            this.stop_time.ReadOnly = true;
            this.stop_time.Size = new System.Drawing.Size(251, 26);

            // 
            // stop_time_label
            // 
            this.stop_time_label = new System.Windows.Forms.TextBox();
            this.stop_time_label.BackColor = System.Drawing.SystemColors.ControlLight;
            this.stop_time_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.stop_time_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stop_time_label.Location = new System.Drawing.Point(-1, 24);
            // The caption control names (textBox4, textBox5, textBox6) do not follow their field
            // names.
            this.stop_time_label.Name = "textBox5";
            this.stop_time_label.ReadOnly = true;
            this.stop_time_label.Size = new System.Drawing.Size(125, 26);
            this.stop_time_label.Text = "Stop Time";
            this.stop_time_label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // start_time_label
            // 
            this.start_time_label = new System.Windows.Forms.TextBox();
            this.start_time_label.BackColor = System.Drawing.SystemColors.ControlLight;
            this.start_time_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.start_time_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Top-left caption at -1, -1, matching the start_time row to its right.
            this.start_time_label.Location = new System.Drawing.Point(-1, -1);
            this.start_time_label.Name = "textBox4";
            this.start_time_label.ReadOnly = true;
            this.start_time_label.Size = new System.Drawing.Size(125, 26);
            this.start_time_label.Text = "Start Time";
            this.start_time_label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // total_readings
            // 
            this.total_readings = new System.Windows.Forms.TextBox();
            this.total_readings.BackColor = System.Drawing.Color.White;
            this.total_readings.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.total_readings.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Total readings sits on the third row at y 49. DisConnect sets it to id - 1 once a
            // session is saved.
            this.total_readings.Location = new System.Drawing.Point(123, 49);
            this.total_readings.Name = "total_readings";
            this.total_readings.ReadOnly = true;
            this.total_readings.Size = new System.Drawing.Size(251, 26);
            // 
            // total_read_label
            // 
            this.total_read_label = new System.Windows.Forms.TextBox();
            this.total_read_label.BackColor = System.Drawing.SystemColors.ControlLight;
            this.total_read_label.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.total_read_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_read_label.Location = new System.Drawing.Point(-1, 49);
            this.total_read_label.Name = "textBox6";
            this.total_read_label.ReadOnly = true;
            this.total_read_label.Size = new System.Drawing.Size(125, 26);
            this.total_read_label.Text = "Total Readings";
            this.total_read_label.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            #endregion
            #region Top_things_labels
            // 
            // label13
            // 
            this.Report_Date_Label = new System.Windows.Forms.Label();
            this.Report_Date_Label.AutoSize = true;
            this.Report_Date_Label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Bold "Date:" caption at x 532, to the left of the editable date box at 580.
            this.Report_Date_Label.Location = new System.Drawing.Point(532, 29);
            this.Report_Date_Label.Name = "label13";
            this.Report_Date_Label.Size = new System.Drawing.Size(47, 19);
            this.Report_Date_Label.Text = "Date:";
            // 
            // Form_Date
            // 
            this.Report_Date = new System.Windows.Forms.Label();
            // Starts hidden. DisConnect writes the current date and time into it, and both delete
            // handlers clear it.
            this.Report_Date.AutoSize = true;
            this.Report_Date.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Report_Date.Location = new System.Drawing.Point(626, 29);
            this.Report_Date.Name = "Form_Date";
            this.Report_Date.Size = new System.Drawing.Size(0, 19);
            // Size width 0 with AutoSize on; the label grows to fit whatever text DisConnect puts
            // in it.
            this.Report_Date.Visible = false;
            // 
            // Form_Date1
            // 
            this.Report_Date1 = new System.Windows.Forms.TextBox();
            // The editable report date. Connect, the OK and Change buttons and the final step of
            // Load all copy the picker's text into it.
            this.Report_Date1.AutoSize = true;
            this.Report_Date1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Report_Date1.Location = new System.Drawing.Point(580, 25);
            this.Report_Date1.Name = "Form_Date1";
            this.Report_Date1.Size = new System.Drawing.Size(210, 29);
            // Eleven characters is enough for a short date string copied from the picker.
            this.Report_Date1.MaxLength = 11;
            // This is the PictureBox that is configured below and added to display_Panel. The
            // printing handlers copy its Image into a new Bitmap.
            this.Logo = new System.Windows.Forms.PictureBox();
            #endregion
            #region Form_Logo
            // 
            // pictureBox1
            // 
            this.Logo.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.Logo.Location = new System.Drawing.Point(17, 15);
            this.Logo.Name = "pictureBox1";
            this.Logo.Size = new System.Drawing.Size(200, 90);
            // StretchImage scales any logo to the full 200 by 90 box, so its aspect ratio is not
            // kept on screen.
            this.Logo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.Logo.TabStop = false;
            // Replaces the logo. Every file in DMM\logo is deleted, then the chosen image is
            // copied in as "logo" with its original extension, so the folder holds one image.
            this.Logo.DoubleClick += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                try
                {

                    // Opens the chooser in DMM\logo under roaming app data, the folder the logo is
                    // copied into.
                    OpenFileDialog dialog = new OpenFileDialog();
                    // Offers jpg, jpeg and png only. The copy below keeps whichever extension the
                    // chosen file has.
                    dialog.Filter = "Image files (*.jpg, *.jpeg, *.png) | *.jpg; *.jpeg; *.png";
                    dialog.Title = "Select Logo";
                    string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // If the folder does not exist the dialog still opens, falling back to another
                    // starting folder.
                    dialog.InitialDirectory = folderPath1 +"\\DMM\\logo\\";
                    // Only an OK result changes anything. Any exception from the delete or copy is
                    // swallowed by the empty catch, which can leave the folder empty.
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // Deletion happens only after the dialog returns OK, so cancelling keeps
                        // the current logo.
                        string[] file_names_logo = Directory.GetFiles(folderPath1 + "\\DMM\\logo\\");
                        // Loop variable i is local to this lambda and hides the shared field.
                        for (int i = 0; i < file_names_logo.Length; i++)
                        {
                            if (File.Exists(file_names_logo[i]))
                                File.Delete(file_names_logo[i]);
                        }
                        // The full path of the chosen image. It is read only for the copy below,
                        // so the original file stays in place.
                        string logo_image = dialog.FileName;
                        // For example C:\pics\brand.png becomes DMM\logo\logo.png. Since the
                        // folder was emptied first, no overwrite is needed.
                        File.Copy(logo_image, folderPath1 + "\\DMM\\logo\\logo" + Path.GetExtension(logo_image));
                        // The folder is listed again so the picture box points at the copy in app
                        // data and not at the user's original file.
                        file_names_logo = Directory.GetFiles(folderPath1 + "\\DMM\\logo\\");
                        // After the copy the folder holds only the new file, so index 0 is that
                        // file.
                        Logo.ImageLocation = file_names_logo[0];
                    }
                }
                catch (Exception)
                {

                }
            });
            #endregion
            #region Dynamic_Variable_Initialization
            #region Port_Labeling
            // 
            // report_panel
            // 
            this.report_panel = new System.Windows.Forms.Panel();
            // The report panel groups the start, stop, total and hidden min, max and average boxes
            // into one bordered block.
            this.report_panel.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.report_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // Adding the controls here makes their Location values relative to this panel rather
            // than to display_Panel.
            this.report_panel.Controls.Add(this.total_readings); this.report_panel.Controls.Add(this.stop_time);
            this.report_panel.Controls.Add(this.start_time); this.report_panel.Controls.Add(this.start_time_label);
            this.report_panel.Controls.Add(this.stop_time_label); this.report_panel.Controls.Add(this.total_read_label);
            this.report_panel.Controls.Add(this.Max_Value1); this.report_panel.Controls.Add(this.Avg_value1);
            this.report_panel.Controls.Add(this.Min_value1); this.report_panel.Controls.Add(this.Max_Value1_label);
            this.report_panel.Controls.Add(this.Min_value1_label); this.report_panel.Controls.Add(this.Avg_value1_label);
            // Placed at 34, 122 inside display_Panel, below the logo and report name and to the
            // left of Test_Purpose at x 431.
            this.report_panel.Location = new System.Drawing.Point(34, 122);
            this.report_panel.Name = "panel1";
            this.report_panel.Size = new System.Drawing.Size(375, 75);
            this.report_panel.TabIndex = 46;

            // 
            // pictureBox1
            // 
            string app_data_path = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            // Holds file listings from either the startup logo folder or the app-data logo folder,
            // depending on which branch runs.
            string[] logo_files;
            // First run only: the app-data logo folder is created and seeded from the logo folder
            // beside the executable.
            if (!Directory.Exists(app_data_path + "\\DMM\\\\logo\\"))
            {
                // CreateDirectory also creates the DMM parent when it is missing. The doubled
                // backslash in the literal resolves to the same folder used elsewhere.
                Directory.CreateDirectory(app_data_path + "\\DMM\\\\logo\\");
                // Throws if the folder beside the executable is missing. That lands in the
                // method-wide catch and skips the rest of the form setup.
                logo_files = Directory.GetFiles(Application.StartupPath + "\\logo\\");
                // Seeds only when the startup logo folder holds at least one file. Otherwise the
                // new app-data folder stays empty and the box shows no image.
                if (logo_files.Length > 0)
                {
                    try
                    {
                        // The order of GetFiles results is not specified, so with several files in
                        // the startup folder any of them may become the logo.
                        string logo_image = logo_files[0];
                        // The copy is renamed "logo" but keeps the source extension, the same
                        // naming rule the double-click handler uses.
                        File.Copy(logo_image, app_data_path + "\\DMM\\\\logo\\logo" + Path.GetExtension(logo_image));
                        logo_files = Directory.GetFiles(app_data_path + "\\DMM\\\\logo\\");
                        // The picture box shows the copied logo, whatever its extension.
                        Logo.ImageLocation = logo_files[0];
                    }
                    catch (Exception ex)
                    {

                    }
                }
                else
                {
                    // The folder was just created, so this branch only finds files if something
                    // else writes there in the meantime.
                    logo_files = Directory.GetFiles(app_data_path + "\\DMM\\\\logo\\");
                    // A new, empty folder normally yields no files here, so this branch usually
                    // leaves the picture box empty.
                    if (logo_files.Length > 0)
                        Logo.ImageLocation = logo_files[0];
                }
            }
            else
            {
                // On later runs the folder already exists. An empty folder makes the [0] index
                // throw, which is caught and leaves the box without an image.
                try
                {
                    // The logo folder holds one image, logo.jpg or logo.png as it was chosen.
                    { Logo.ImageLocation = Directory.GetFiles(app_data_path + "\\DMM\\\\logo\\")[0]; }

                }
                catch (Exception ex)
                {

                }
            }
            #endregion
            #region print_button

            // 
            // print_data
            // 
            this.Print_data = new System.Windows.Forms.Button();
            // Popup flat style with a zero border, so only the print icon from the resources shows
            // until the pointer hovers.
            this.Print_data.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Print_data.FlatAppearance.BorderColor = Color.Black;
            this.Print_data.FlatAppearance.BorderSize = 0;
            // The icon comes from the project resources. The button text is empty, so the image is
            // the only visible label.
            this.Print_data.Image = Final_DMM.Properties.Resources.print1;
            this.Print_data.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Print_data.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Print_data.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Print_data.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The button row runs Connect at x 270, DisConnect at 380 and Print at 490, each 90 by
            // 65 inside Group.
            this.Print_data.Location = new System.Drawing.Point(490, 35);
            this.Print_data.Name = "Print_data";
            this.Print_data.Size = new System.Drawing.Size(90, 65);
            this.Print_data.Enabled = true;
            this.Print_data.TabIndex = 0;
            this.Print_data.Text = "";
            this.Print_data.UseVisualStyleBackColor = true;
            // Prints the visible grid columns, the chart image and the report header through
            // DataGridPrinter. The table and chart are included only when their check boxes are
            // ticked.
            this.Print_data.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // A throwaway grid used only to hand the printer the visible columns in order. It
                // is never shown on the form.
                DataGridView dataGridView2 = new DataGridView();
                // i1 walks the source rows and col_cnt the source columns. Both are reused inside
                // the row loop.
                int i1 = 0;
                int col_cnt = 0;
                dataGridView2.Columns.Clear();
                // A fresh grid copies only visible columns, so the printout follows the user's
                // column choices.
                foreach (DataGridViewColumn col in Table_Data.Columns)
                {
                    if (col.Visible)
                    {
                        DataGridViewTextBoxColumn textboxCol = new DataGridViewTextBoxColumn();
                        textboxCol.Name = col.Name;
                        textboxCol.HeaderText = col.HeaderText;
                        textboxCol.CellTemplate = col.CellTemplate;
                        textboxCol.HeaderCell = col.HeaderCell;
                        textboxCol.AutoSizeMode = col.AutoSizeMode;
                        textboxCol.Width = col.Width;
                        dataGridView2.Columns.Add(textboxCol);
                        col_cnt++;
                    }
                }
                // j is the write position in row1. It grows only for visible columns, so the
                // values end up packed at the front of the array.
                int j = 0;
                dataGridView2.Rows.Clear();
                // Every source row is copied, so a grid with no rows prints a header only.
                for (i1 = 0; i1 < Table_Data.Rows.Count; i1++)
                {
                    DataGridViewRow row = new DataGridViewRow();
                    // The clone is attached to a row object, but the rows added to the copy grid
                    // are built from row1 below.
                    row.HeaderCell = (DataGridViewRowHeaderCell)Table_Data.Rows[i1].HeaderCell.Clone();
                    // The array is sized to all columns but filled only up to the number of
                    // visible ones. The trailing entries stay null and are ignored because the
                    // copy grid has fewer columns.
                    string[] row1 = new string[Table_Data.Columns.Count];
                    j = 0;
                    col_cnt = 0;
                    for (col_cnt = 0; col_cnt < Table_Data.Columns.Count; col_cnt++)
                    {
                        if (Table_Data.Columns[col_cnt].Visible)
                        {
                            // Every visible cell must hold a value. A null Value throws here, and
                            // this handler has no catch.
                            row1[j] = Table_Data.Rows[i1].Cells[col_cnt].Value.ToString();
                            j++;
                        }
                    }
                    // A grid with no columns would reject Rows.Add. When every column is hidden
                    // the copy stays empty and no rows are added.
                    if (dataGridView2.Columns.Count > 0)
                        dataGridView2.Rows.Add(row1);
                }
                if (!table_ch.Checked)
                {
                    // Passing null tells the printer to omit the table. The copy is still built
                    // first.
                    dataGridView2 = null;
                }
                // Stays null when graph output is off. The printer then receives no chart image.
                Image img;
                if (graph_ch.Checked)
                {
                    // JPEG is used for the temporary chart image that is read back for printing.
                    ChartImageFormat imageFormat = ChartImageFormat.Jpeg;
                    string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // The chart is written to a fixed temp file and reloaded. The same file is
                    // reused by the other print handlers.
                    chart.SaveImage(folderPath1 + "\\DMM\\temp.jpg", imageFormat);
                    // ReadAllBytes loads the whole file into memory, so the MemoryStream owns the
                    // image data and temp.jpg is closed again at once.
                    img = Image.FromStream(new MemoryStream(File.ReadAllBytes(folderPath1 + "\\DMM\\temp.jpg")));
                }
                else
                {
                    img = null;
                }
                // Without a logo image the report is printed without one.
                Bitmap original = Logo.Image == null ? null : new Bitmap(Logo.Image);
                // The summary is built on three lines. For example, with min 1.2, max 3.4 and
                // average 2.3 the middle line reads "Min:-1.2 Max:-3.4Avg:-2.3".
                string s = "";
                // Test_Purpose can contain its own line breaks, so the printed summary may run to
                // more than three lines.
                s = ("Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" + Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + Test_Purpose.Text);
                // The same values are passed both in s and one by one. This form passes empty
                // strings for the three trailing text arguments.
                DataGridPrinter dgp = new DataGridPrinter(dataGridView2, Table_Data, new Point(40, 50), true, false, original, s, start_time.Text,
                    stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, Test_Purpose.Text,
                    Report_Date1.Text, Report_Name.Text, img, "", "", "");
                // The temporary image is disposed only after print returns, since the printer uses
                // it until then.
                dgp.print();
                // The image is read from a copy of temp.jpg's bytes (Mono's Image.FromFile cannot
                // open a path with '\'), so the file is not held and the next print can
                // overwrite it. Disposing frees the image.
                if (img != null)
                    img.Dispose();
            });
            #endregion

            #region connect
            // 
            // Connect
            // 
            this.Connect = new System.Windows.Forms.Button();
            // Same icon-only popup style as the Print button, using a different resource image.
            this.Connect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.Connect.FlatAppearance.BorderColor = Color.Black;
            this.Connect.FlatAppearance.BorderSize = 0;
            this.Connect.Image = Final_DMM.Properties.Resources.dsd2;
            this.Connect.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Connect.TextImageRelation = TextImageRelation.ImageAboveText;
            this.Connect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Connect.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Connect.Location = new System.Drawing.Point(270, 35);
            this.Connect.Name = "Connect";
            this.Connect.Size = new System.Drawing.Size(90, 65);
            // Starts disabled. In this method only DisConnect's per-port block turns it back on.
            this.Connect.Enabled = false;
            this.Connect.TabIndex = 0;
            this.Connect.Text = "";
            this.Connect.UseVisualStyleBackColor = true;
            // Starts a session: both ports are opened, the start command is sent to each meter and
            // polling begins.
            this.Connect.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Cleared on every click, before the two selections are compared.
                wait_counter = 0;
                // X and Y must be different meters. Equal indices would open and command the same
                // port twice.
                if (Port_name.SelectedIndex == Port_name1.SelectedIndex)
                {
                    // Both combos start with SelectedIndex -1. Pressing Connect before choosing
                    // either one compares -1 with -1 and ends here.
                    MessageBox.Show("Please Select Two Different Meter!");
                }
                else
                {
                    // meter1 is the X meter from the first combo. Its index picks the port in
                    // myPort2 and the slot in every per-port array.
                    meter1 = Port_name.SelectedIndex;
                    // meter2 is the Y meter. A selection of -1 on only one side passes the
                    // equality test and fails later on the array index.
                    meter2 = Port_name1.SelectedIndex;

                    // Resets per-meter axis tracking, so a new session does not inherit limits
                    // from the previous one.
                    max_range[meter1] = Min_Axial_Value[meter1] = max_range[meter2] = Min_Axial_Value[meter2] = 0;
                    // Reset to "" for both meters, matching the string type of this array.
                    Max_Axial_Value[meter1] = Max_Axial_Value[meter2] = "";
                    // The same flag the load loop clears for every port, reset again for the two
                    // meters in this session.
                    kap_freq[meter1] = kap_freq[meter2] = false;
                    // Everything from opening the ports to starting the timer shares one try, so a
                    // failure at any point leaves the remaining steps undone.
                    try
                    {
                        // A port already open is reused. If either Open throws, the catch below
                        // skips the whole start sequence, leaving the buttons and timer as they
                        // were.
                        if (!myPort2[meter1].IsOpen)
                            myPort2[meter1].Open();
                        if (!myPort2[meter2].IsOpen)
                            myPort2[meter2].Open();
                        // The stop flags for both meters are cleared so this session's data is
                        // handled. DisConnect sets them back to true.
                        port3_flag_stop[meter1] = false;
                        first_time[meter1] = false;
                        port3_flag_stop[meter2] = false;
                        // Clears the report header for the new session, and the report date is
                        // taken from the picker.
                        Report_Name.Text = "";
                        // The report date is taken from the picker's text at the moment Connect is
                        // pressed.
                        Report_Date1.Text = Report_Datepik.Text;
                        Test_Purpose.Text = "";
                        first_time[meter2] = false;
                        // dt feeds the chart, dt1 holds the recorded table and series holds the
                        // plotted points. All three are cleared before the new session.
                        dt.Rows.Clear();
                        dt1.Rows.Clear();
                        // Clearing the points directly clears the line without rebinding the
                        // chart.
                        series.Points.Clear();
                        // Row numbering restarts at 1. DisConnect treats id - 1 as the number of
                        // readings taken.
                        id = 1;

                        // An 18-byte frame: byte 0 is 94, byte 1 is 1 here (0 in the stop frame),
                        // bytes 2 to 16 are zero, and byte 17 is the checksum.
                        byte[] start_frame = new byte[18];
                        start_frame[0] = 94;
                        start_frame[1] = 1;

                        // new byte[18] is already all zeros. This loop restates that for bytes 2
                        // to 17, and byte 17 is then overwritten with the checksum.
                        for (int i = 2; i < 18; i++)
                            start_frame[i] = 0;
                        // Stop time and total readings are blanked until DisConnect fills them for
                        // this session.
                        stop_time.Text = "";
                        total_readings.Text = "";

                        // Only bytes 0 to 2 are summed, because the rest are zero.
                        long checksum1 = start_frame[0] + start_frame[1] + start_frame[2];
                        // Taking % 256 keeps a general sum inside one byte before the complement.
                        // Here the sum is 95, so it stays 95.
                        checksum1 = checksum1 % 256;
                        // Two's-complement style checksum: 94 + 1 + 0 = 95, and 256 - 95 = 161
                        // goes in byte 17. With these fixed bytes the sum is never a multiple of
                        // 256, so the result stays within 1 to 255 and fits a byte.
                        checksum1 = 256 - checksum1;           // calculated check-sum
                        // Convert.ToByte throws for values above 255. The fixed bytes keep the
                        // checksum at 161, which fits.
                        start_frame[17] = Convert.ToByte(checksum1);
                        // The same start frame goes to both meters, first X then Y.
                        myPort2[meter1].Write(start_frame, 0, 18);
                        myPort2[meter2].Write(start_frame, 0, 18);
                        // Port choice and the file list are locked until DisConnect, so the
                        // selection cannot change mid-session.
                        Connect.Enabled = false;
                        // DisConnect becomes the only active session button. The combos and the
                        // file list stay locked until it runs.
                        DisConnect.Enabled = true;
                        Port_name1.Enabled = false;
                        Port_name.Enabled = false;
                        File_details.Enabled = false;
                        // The timer starts last, after both start frames are written, so the first
                        // tick finds both meters already commanded.
                        timer1.Start();
                    }
                    catch (Exception ex)
                    {

                    }
                }
            });
            #endregion
            #region disconnect
            // 
            // DisConnect
            // 
            this.DisConnect = new System.Windows.Forms.Button();
            // The Disconnect button uses the same icon-only style, with its own resource image.
            this.DisConnect.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.DisConnect.FlatAppearance.BorderColor = Color.Black;
            this.DisConnect.FlatAppearance.BorderSize = 0;
            this.DisConnect.Image = Final_DMM.Properties.Resources.dsd1;
            this.DisConnect.ImageAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DisConnect.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.DisConnect.TextImageRelation = TextImageRelation.ImageAboveText;
            this.DisConnect.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.DisConnect.Location = new System.Drawing.Point(380, 35);
            this.DisConnect.Name = "DisConnect";
            this.DisConnect.Size = new System.Drawing.Size(90, 65);
            this.DisConnect.TabIndex = 1;
            this.DisConnect.Text = "";
            // TabIndex 1 puts it after Connect and Print, which both use 0.
            this.DisConnect.UseVisualStyleBackColor = true;
            // Stops the session. Polling halts first, then every port is drained, sent the stop
            // frame three times, reset and closed. If readings were taken, the session is then
            // saved to XML and listed.
            this.DisConnect.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // The timer must stop before the ports close so no tick reads from a closed port.
                timer1.Stop();
                // Loops over all ports, not just the two selected meters. Each port has its own
                // try, so one failing port does not stop the others.
                for (int port = 0; port < Port_count; port++)
                {
                    // Each port has its own try. A closed or faulty port throws at BytesToRead and
                    // the loop moves on to the next port.
                    try
                    {
                        sub_ol_flag[port] = false;
                        // Set on every pass before anything can throw, so the file list is enabled
                        // even when no port is open.
                        File_details.Enabled = true;
                        // Setting the stop flag marks the port as stopped for any code that checks
                        // this array.
                        port3_flag_stop[port] = true;
                        Com_Error_bit_flag[port] = 0;
                        DC_Rel[port] = false;
                        // Cleared before the buffer is read. The buffer-reset loop further down
                        // clears it again.
                        old_data_present[port] = false;
                        // data_saved is never set to true in this handler, so the !data_saved test
                        // below passes whenever the port is open.
                        bool data_saved = false;
                        // Reads and discards whatever is pending. BytesToRead throws on a port
                        // that is not open, which the per-port catch absorbs.
                        byte[] port_empty = new byte[myPort2[port].BytesToRead];
                        // The read count equals BytesToRead, so the call returns without waiting
                        // for more data.
                        myPort2[port].Read(port_empty, 0, port_empty.Length);
                        // The stop frames are sent only when the Disconnect button itself raised
                        // the event.
                        if ((DisConnect == sender1))
                        {
                            // Built fresh for each port. Byte 1 is 0 here, where the start frame
                            // uses 1.
                            byte[] stop_frame = new byte[18];
                            stop_frame[0] = 94;
                            stop_frame[1] = 0;
                            for (int i = 2; i < 18; i++)
                                stop_frame[i] = 0;

                            // Stop-frame checksum: 94 + 0 + 0 = 94, and 256 - 94 = 162 in byte 17.
                            long checksum2 = stop_frame[0] + stop_frame[1] + stop_frame[2];
                            checksum2 = checksum2 % 256;
                            checksum2 = 256 - checksum2;           // calculated check-sum
                            stop_frame[17] = Convert.ToByte(checksum2);
                            // Sent three times with 50 ms gaps, giving the meter repeated chances
                            // to receive the stop command. This blocks the UI thread for about 150
                            // ms per port.
                            myPort2[port].Write(stop_frame, 0, 18);
                            // Blocks the UI thread. With two open ports, Disconnect takes about
                            // 300 ms before the form responds again.
                            System.Threading.Thread.Sleep(50);
                            myPort2[port].Write(stop_frame,0,18);
                            System.Threading.Thread.Sleep(50);
                            myPort2[port].Write(stop_frame,0,18);
                            System.Threading.Thread.Sleep(50);
                            // Resets the port's counter to 0 whenever a stop frame was sent to it.
                            Date_Time_Counter[port] = 0;
                            // The hidden Report_Date label gets the local date and time of the
                            // disconnect, formatted by the current culture.
                            Report_Date.Text = System.DateTime.Now.ToString();
                            first[port] = false;
                            data_saved = false;
                            // ol_first_time is shared across ports, so the last port pass decides
                            // its final value, which is false either way.
                            ol_first_time = false;
                            // IsOpen is checked after the stop frames. A port that closed between
                            // the read and here skips the reset and close.
                            if (myPort2[port].IsOpen)
                            {
                                // Always true at this point, as data_saved was set to false just
                                // above.
                                if (!data_saved)
                                {
                                    // If the last row's Time cell is null, ToString throws here
                                    // and the catch keeps the previous final_time.
                                    try
                                    {
                                        // final_time is taken from the Time cell (column 2) of the
                                        // last grid row, but only when it is already non-empty.
                                        if (final_time.CompareTo("") != 0)
                                        {
                                            final_time = Table_Data.Rows[Table_Data.Rows.Count - 1].Cells[2].Value.ToString();
                                        }
                                    }
                                    catch (Exception ex)
                                    {

                                    }
                                    // Resets the running average, so the next session starts
                                    // counting from 1.
                                    avg_count[port] = 1;
                                    // Both average fields go back to 0 along with the counter
                                    // reset to 1.
                                    avg_value1[port] = 0;
                                    avg_value[port] = 0;
                                    // The session buttons are switched back here, inside the
                                    // open-port branch, so they change only if at least one port
                                    // reached this point.
                                    Connect.Enabled = true;
                                    DisConnect.Enabled = false;
                                    fun_change1[port] = false;
                                    // Clears the 18-byte history for the port. The input buffer is
                                    // discarded on every pass, so the port must still be open
                                    // here.
                                    for (int l = 0; l < 18; l++)
                                    {
                                        // Zeroes the 18-byte history column for this port, one
                                        // byte per pass.
                                        Previous_byte[l, port] = 0;
                                        old_data_present[port] = false;
                                        // DiscardInBuffer runs on every one of the 18 passes on an
                                        // open port, dropping any bytes that arrived after the
                                        // read above.
                                        myPort2[port].DiscardInBuffer();
                                    }
                                    // Close has its own try, so a close failure still lets the
                                    // combo boxes be re-enabled below.
                                    try
                                    {
                                        // Closing here means the next Connect must open the port
                                        // again, which it does when IsOpen is false.
                                        myPort2[port].Close();

                                    }
                                    catch (Exception)
                                    {

                                    }
                                    // The port selectors are unlocked only after a port has been
                                    // closed in this branch.
                                    Port_name1.Enabled = true;
                                    Port_name.Enabled = true;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {

                    }
                }
                // Saving runs once after the port loop, whether or not any port closed cleanly.
                try
                {
                    // A session is saved only if at least one reading was recorded (id starts at
                    // 1).
                    if (id > 1)
                    {
                        // The list row matches the four visible columns: prefix, function, time
                        // and count. The delete and save handlers rebuild the file name from these
                        // same fields.
                        string[] loggerRow2 = { "File", first_function_name[meter1].Replace(' ', '_'), final_time, (id - 1).ToString(), null };
                        // A five-element row in a four-column list, so the fifth value has no
                        // column to show in.
                        ListViewItem newloggeritem = new ListViewItem(loggerRow2);
                        File_details.Items.Add(newloggeritem);
                        // Update repaints the list at once, before the slower file write below.
                        File_details.Update();
                        string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        // Splitting on space shows whether final_time holds a time with a space,
                        // such as "10:15:30 AM".
                        string[] tokens = final_time.Split(' ');
                        string path;
                        // A time with a space also has its spaces turned into '_'. This keeps the
                        // file name consistent with the list-row rebuild in the delete and save
                        // handlers.
                        if (tokens.Length > 1)
                        {
                            // Worked case: function "DC V", final_time "10:15:30 AM" and id 26
                            // give "File DC_V 10_15_30_AM 25.xml" in TempData_M1.
                            path = folderPath1 + "\\DMM\\TempData_M1\\" + loggerRow2[0] + " " + first_function_name[meter1].Replace(' ', '_') + " " + final_time.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                            // The same name without the folder becomes selected_file, so Delete
                            // Selected recognises this file as the one on screen.
                            selected_file = loggerRow2[0] + " " + first_function_name[meter1].Replace(' ', '_') + " " + final_time.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                        }
                        else
                        {
                            // Without a space only colons are replaced. For example "10:15:30"
                            // becomes "10_15_30".
                            path = folderPath1 + "\\DMM\\TempData_M1\\" + loggerRow2[0] + " " + first_function_name[meter1].Replace(' ', '_') + " " + final_time.Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                            selected_file = loggerRow2[0] + " " + first_function_name[meter1].Replace(' ', '_') + " " + final_time.Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                        }
                        // Writes data and schema. The XML is then reopened to append the report
                        // fields.
                        dt1.WriteXml(path, true);
                        XmlDocument doc = new XmlDocument();
                        // Reloads the file just written so the three report elements can be added
                        // to the existing document.
                        doc.Load(path);
                        // The three report fields are appended to the last child of the root
                        // element, which is the last data row when rows exist. A loader has to
                        // look for RNAME, DTEXT and TESTP there.
                        int count_child12 = doc.DocumentElement.ChildNodes.Count;
                        // The elements take their text from the report name, report date and test
                        // purpose boxes at the moment of disconnect.
                        XmlElement myXmlElement11 = doc.CreateElement("RNAME");
                        myXmlElement11.InnerText = Report_Name.Text;
                        doc.DocumentElement.ChildNodes[count_child12 - 1].AppendChild(myXmlElement11);
                        XmlElement myXmlElement12 = doc.CreateElement("DTEXT");
                        myXmlElement12.InnerText = Report_Date1.Text;
                        doc.DocumentElement.ChildNodes[count_child12 - 1].AppendChild(myXmlElement12);
                        XmlElement myXmlElement13 = doc.CreateElement("TESTP");
                        myXmlElement13.InnerText = Test_Purpose.Text;
                        doc.DocumentElement.ChildNodes[count_child12 - 1].AppendChild(myXmlElement13);
                        // Saving overwrites the file at the same path, now with the three report
                        // elements included.
                        doc.Save(path);
                        // For example id 26 means readings 1 to 25 were recorded, so 25 is shown.
                        total_readings.Text = (id - 1).ToString();
                        // Stop time comes from the X meter's display labels, not the last table
                        // row. Any parse failure lands in the catch after the file has already
                        // been saved.
                        DateTime date_time_report1 = DateTime.Parse(Date_value[meter1].Text + " " + Time_value[meter1].Text.ToString());
                        // The parsed value is formatted again with the current culture, so the
                        // format can differ from the meter labels.
                        stop_time.Text = date_time_report1.ToString();
                        // Reset here so that a second Disconnect without a new session does not
                        // save again.
                        id = 1;
                    }
                }
                catch(Exception ex)
                {

                }
                

            });
            #endregion
            #region portname
            // 
            // Port_name1
            // 
            this.Port_name1 = new System.Windows.Forms.ComboBox();
            this.Port_name1.BackColor = System.Drawing.SystemColors.ScrollBar;
            // DropDownList lets the user pick only existing entries. SelectedIndex stays -1 until
            // a choice is made.
            this.Port_name1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port_name1.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Port_name1.FormattingEnabled = true;
            this.Port_name1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // Starts disabled. DisConnect re-enables both selectors, and Connect disables them
            // again.
            this.Port_name1.Enabled = false;
            this.Port_name1.Location = new System.Drawing.Point(133, 66);
            // The control name differs from the field name. Nothing here looks it up by name.
            this.Port_name1.Name = "Chart_type_comboBox1";

            this.Port_name1.Size = new System.Drawing.Size(121, 27);
            this.Port_name1.TabIndex = 1;
            // An empty handler. Changing the Y selection does nothing until Connect reads
            // SelectedIndex.
            this.Port_name1.SelectedIndexChanged += new System.EventHandler((object sender1, System.EventArgs args) => {
            });
            // 
            // Port_name
            // 
            this.Port_name = new System.Windows.Forms.ComboBox();
            this.Port_name.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.Port_name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Port_name.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.Port_name.FormattingEnabled = true;
            this.Port_name.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The X selector starts disabled, like the Y selector below it.
            this.Port_name.Enabled = false;
            this.Port_name.Location = new System.Drawing.Point(133, 36);
            this.Port_name.Name = "Chart_type_comboBox";

            this.Port_name.Size = new System.Drawing.Size(121, 27);
            this.Port_name.TabIndex = 1;
            this.Port_name.SelectedIndexChanged += new System.EventHandler((object sender1, System.EventArgs args) => {
            });
            // 
            // label20
            // 
            this.Port_label1 = new System.Windows.Forms.Label();
            this.Port_label1.BackColor = Color.White;
            this.Port_label1.AutoSize = true;
            this.Port_label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Port_label1.Location = new System.Drawing.Point(20, 70);
            this.Port_label1.Name = "Port_label1";
            this.Port_label1.Size = new System.Drawing.Size(191, 19);
            this.Port_label1.TabIndex = 77;
            // Caption for Port_name1, whose index becomes meter2 and drives the Y values.
            this.Port_label1.Text = "Select Y Axis :-";
            // 
            // label19
            // 
            this.Port_label = new System.Windows.Forms.Label();
            this.Port_label.BackColor = Color.White;
            this.Port_label.AutoSize = true;
            this.Port_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Port_label.Location = new System.Drawing.Point(20, 40);
            this.Port_label.Name = "Port_label";
            this.Port_label.Size = new System.Drawing.Size(191, 19);
            this.Port_label.TabIndex = 77;
            // Caption for Port_name, whose index becomes meter1 and drives the X values.
            this.Port_label.Text = "Select X Axis :-";
            #endregion

            #region taking_meter
            #endregion
            #region Display_label
            #region Date&time
            #endregion
            #region Others
            #endregion
            #region Max_Min_values
            #endregion
            #region Cross_button_things
            #endregion
            #region Current_sec_part
            #endregion
            #region Data_Display
            #endregion
            #endregion
            #region Graphic_Representation_of_the_data
            #region Gridlines
            #endregion
            #region Label_borders
            #endregion
            #region Label_Chart
            // 
            // Chart_label
            // 
            this.Chart_label = new System.Windows.Forms.Label();
            this.Chart_label.AutoSize = true;
            this.Chart_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The chart caption sits at y 550, just above the chart at y 580.
            this.Chart_label.Location = new System.Drawing.Point(44, 550);
            this.Chart_label.Name = "label9";
            this.Chart_label.Size = new System.Drawing.Size(191, 19);
            this.Chart_label.TabIndex = 77;
            this.Chart_label.Text = "Graphical Representation:-";
            #endregion
            #region Label_Chart_Background
            #endregion
            #region table

            this.Table_Label = new System.Windows.Forms.Label();
            this.Table_Label.AutoSize = true;
            this.Table_Label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The table caption at y 275 sits above Table_Data, which starts at y 320.
            this.Table_Label.Location = new System.Drawing.Point(38, 275);
            this.Table_Label.Name = "label7";
            this.Table_Label.Size = new System.Drawing.Size(177, 19);
            this.Table_Label.TabIndex = 76;
            this.Table_Label.Text = "Tabular Representation:-";

            #endregion
            #endregion
            #region Chart_sc
            #region Area
            // This is the area added to the chart. Its name must match legend.DockedToChartArea
            // below.
            this.chartarea = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            // Axes do not start from zero, so the plot scales to the range the two meters actually
            // read.
            this.chartarea.AxisX.IsStartedFromZero = false;
            // The wave style only affects drawing when scale breaks are enabled, which this method
            // does not do.
            this.chartarea.AxisX.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Wave;
            // An initial view of 20 X units starting at 10. The ZoomReset calls further down reset
            // the view again.
            this.chartarea.AxisX.ScaleView.Position = 10;
            this.chartarea.AxisX.ScaleView.Size = 20;
            this.chartarea.AxisY.IsStartedFromZero = false;
            this.chartarea.AxisY.ScaleBreakStyle.BreakLineStyle = System.Windows.Forms.DataVisualization.Charting.BreakLineStyle.Wave;
            // Solid border around the chart area, with dashed major gridlines on both axes when
            // they are turned on.
            this.chartarea.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chartarea.AxisX.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            this.chartarea.AxisY.MajorGrid.LineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Dash;
            // Fixed inner plot: a 15% left margin leaves room for Y-axis labels, and the plot
            // takes 85% of the width and 80% of the height.
            this.chartarea.InnerPlotPosition.Auto = false;
            this.chartarea.InnerPlotPosition.Height = 80F;
            this.chartarea.InnerPlotPosition.Width = 85F;
            this.chartarea.InnerPlotPosition.X = 15F;
            this.chartarea.InnerPlotPosition.Y = 0F;
            // "ChartArea" is the name that the legend docks to.
            this.chartarea.Name = "ChartArea";
            #endregion
            #region series
            // 
            // series
            // 
            this.series = new System.Windows.Forms.DataVisualization.Charting.Series();
            // Two series with different roles: series is the bound line, and series1 is styled for
            // red circle points.
            this.series.Name = "Series";
            // 
            // series1
            // 
            this.series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.series1.Name = "Series1";
            #endregion
            #region chart
            this.chart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            // The Divot hatch pattern combines with the light grey secondary color to form the
            // chart background.
            this.chart.BackHatchStyle = System.Windows.Forms.DataVisualization.Charting.ChartHatchStyle.Divot;
            this.chart.BackSecondaryColor = System.Drawing.Color.LightGray;
            this.chart.BorderlineColor = System.Drawing.Color.Black;
            this.chart.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart.ChartAreas.Add(this.chartarea);
            this.chart.Cursor = System.Windows.Forms.Cursors.Default;
            // The legend is configured and docked, but it is not added to chart.Legends in this
            // method.
            this.legend = new System.Windows.Forms.DataVisualization.Charting.Legend();
            this.legend.BorderColor = System.Drawing.Color.Black;
            this.legend.BorderDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            // This must match chartarea.Name ("ChartArea") for the docking to resolve.
            this.legend.DockedToChartArea = "ChartArea";
            this.chart.Location = new System.Drawing.Point(34, 580);
            this.chart.Name = "chart";
            // With Palette None, series without an explicit color draw in the custom colors that
            // the Select Color button sets.
            this.chart.Palette = System.Windows.Forms.DataVisualization.Charting.ChartColorPalette.None;
            this.chart.Size = new System.Drawing.Size(728, 383);
            this.chart.Text = "chart";
            // Both series are cleared and re-added, so series (the bound line) is index 0 and
            // series1 (red points) is index 1.
            this.chart.Series.Clear();
            // Both series are cleared before being added to the chart, so no stale points are
            // carried across.
            this.series.Points.Clear();
            this.series1.Points.Clear();
            // Both X and Y are typed Double for both series, matching the Double columns of dt.
            this.series.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.series.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            this.series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            // series1 has a fixed red color, so the custom palette only affects series.
            this.series1.Color = Color.Red;
            this.series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            this.series1.MarkerSize = 7;
            // FastLine draws a plain line quickly without per-point styling.
            this.series.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            // series1 is drawn as separate markers, size 7 circles.
            this.series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Point;
            // X comes from the first meter's column and Y from the second's. Swapping these swaps
            // the chart axes.
            this.series.XValueMember = "Reading1";
            this.series.YValueMembers = "Reading";
            // Series are added in this order, so series is index 0 and series1 is index 1 in
            // chart.Series.
            this.chart.Series.Add(series);
            this.chart.Series.Add(series1);

            this.series.BorderWidth = 1;
            // Point labels show Y with at most four decimals, for example 1.23456 shows as 1.2346.
            this.series.LabelFormat = "{0:0.####}";
            // #VALY is a chart keyword replaced by each point's Y value, using the LabelFormat set
            // above.
            this.series.Label = "#VALY";
            // The tooltip shows X on one line and Y on the next, replacing both keywords per
            // point.
            this.series.ToolTip = " #VALX \n #VALY";
            // Resets the Y view before the data is bound.
            this.chart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            // Bound once to dt. Rows added to dt later reach the chart only through a rebind or
            // direct point adds elsewhere.
            this.chart.DataSource = this.dt;
            this.chart.DataBind();
            // With both cursor options on, dragging in the plot selects an X range and zooms to
            // it, since the X axis is zoomable.
            this.chart.ChartAreas[0].CursorX.IsUserEnabled = true;
            this.chart.ChartAreas[0].CursorX.IsUserSelectionEnabled = true;
            // X zoom is enabled so that a drag selection can narrow the view. Reset Zoom undoes
            // it.
            this.chart.ChartAreas[0].AxisX.ScaleView.Zoomable = true;
            this.chart.ChartAreas[0].AxisX.ScrollBar.IsPositionedInside = true;
            // The scrollbar is 15 pixels thick and sits inside the plot area rather than beside
            // it.
            this.chart.ChartAreas[0].AxisX.ScrollBar.Size = 15;
            // The smallest Y scroll step is 1 unit.
            this.chart.ChartAreas[0].AxisY.ScaleView.SmallScrollMinSize = 1;
            // The cursor and scroll steps are set in seconds, but the X values are doubles. The
            // 1-unit minimum steps therefore act as plain numeric steps.
            this.chart.ChartAreas[0].CursorX.IntervalType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            this.chart.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSizeType = System.Windows.Forms.DataVisualization.Charting.DateTimeIntervalType.Seconds;
            this.chart.ChartAreas[0].AxisX.ScaleView.SmallScrollMinSize = 1;
            this.chart.ChartAreas[0].CursorX.SelectionColor = Color.LightBlue;
            this.chart.ChartAreas[0].CursorY.SelectionColor = Color.LightBlue;
            this.chart.ChartAreas[0].CursorY.IsUserEnabled = true;
            this.chart.ChartAreas[0].CursorY.IsUserSelectionEnabled = true;
            this.chart.ChartAreas[0].AxisY.ScaleView.Zoomable = true;
            this.chart.ChartAreas[0].AxisY.ScrollBar.IsPositionedInside = true;
            // Recalculates the axis scales from the bound data before the zoom state is reset.
            this.chart.ChartAreas[0].RecalculateAxesScale();
            // Both axis views are reset last, after all the zoom and scroll settings are in place.
            this.chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
            this.chart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
            // Replaces the default tooltip for non-data elements. Data points keep the series
            // ToolTip of X and Y values.
            this.chart.GetToolTipText += new EventHandler<ToolTipEventArgs>((object sender1, ToolTipEventArgs args) =>
            {
                // Any error while building the tooltip text is swallowed, so hovering never raises
                // an error.
                try
                {
                    // Element types not listed here, such as data points, keep their default
                    // tooltip text.
                    switch (args.HitTestResult.ChartElementType)
                    {
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.Axis:
                            // For an axis, the axis name is shown as the tooltip text.
                            args.Text = args.HitTestResult.Axis.Name;
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.ScrollBarLargeDecrement:
                            args.Text = "A scrollbar large decrement button";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.ScrollBarLargeIncrement:
                            args.Text = "A scrollbar large increment button";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.ScrollBarSmallDecrement:
                            args.Text = "A scrollbar small decrement button";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.ScrollBarSmallIncrement:
                            args.Text = "A scrollbar small increment button";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.ScrollBarThumbTracker:
                            args.Text = "A scrollbar tracking thumb";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.ScrollBarZoomReset:
                            args.Text = "The ZoomReset button of a scrollbar";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.Gridlines:
                            args.Text = "Grid Lines";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.LegendArea:
                            args.Text = "Legend Area";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.LegendItem:
                            args.Text = "Legend Item";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.PlottingArea:
                            args.Text = "Plotting Area";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.StripLines:
                            args.Text = "Strip Lines";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.TickMarks:
                            args.Text = "Tick Marks";
                            break;
                        case System.Windows.Forms.DataVisualization.Charting.ChartElementType.Title:
                            args.Text = "Title";
                            break;
                    }
                }
                catch (Exception)
                {

                }
            });
            #endregion
            #region chart_color
            this.chart_color = new System.Windows.Forms.Button();
            this.chart_color.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chart_color.Location = new System.Drawing.Point(150, 980);
            this.chart_color.Name = "chart_colo";
            this.chart_color.Size = new System.Drawing.Size(96, 34);
            this.chart_color.Text = "Select Color";
            this.chart_color.UseCompatibleTextRendering = true;
            this.chart_color.UseVisualStyleBackColor = true;
            // The first palette entry takes the chosen colour. A cancelled dialog returns the
            // dialog's current colour, so the palette is still replaced.
            this.chart_color.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                try
                {
                    // A new dialog on each click, so the previous choice is not preselected. Its
                    // default color is black.
                    chart_color_picker = new ColorDialog();
                    chart_color_picker.FullOpen = true;
                    // The result is not checked. Cancelling on the first use still installs black
                    // as the first palette color.
                    chart_color_picker.ShowDialog();
                    // Three custom colors: the chosen one first, then blue and yellow. series
                    // takes the first because series1 has its own red.
                    chart.PaletteCustomColors = new Color[]
                    {
                        System.Drawing.Color.FromArgb(chart_color_picker.Color.ToArgb()),
                        System.Drawing.Color.Blue, 
                        System.Drawing.Color.Yellow 
                    };
                }
                catch (Exception)
                {

                }

            });
            #endregion
            #region Reset_zoom
            // 
            // Reset_Zoom
            // 
            this.Reset_Zoom = new System.Windows.Forms.Button();
            this.Reset_Zoom.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Reset_Zoom.Location = new System.Drawing.Point(400, 980);
            this.Reset_Zoom.Name = "reset_Zoom";
            this.Reset_Zoom.Size = new System.Drawing.Size(96, 34);
            this.Reset_Zoom.TabIndex = 40;
            this.Reset_Zoom.Text = "Reset Zoom";
            this.Reset_Zoom.UseCompatibleTextRendering = true;
            this.Reset_Zoom.UseVisualStyleBackColor = true;
            // Resets both axes to the full, unzoomed view.
            this.Reset_Zoom.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {

                // ZoomReset(0) removes every stored zoom level, not just the most recent one.
                chart.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                chart.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);

            });

            #endregion
            #region Context_strip
            // 
            // Context_menu
            // 
            this.Context_menu = new System.Windows.Forms.ContextMenuStrip();
            // The grid-line item holds four sub-items: None, Horizontal, Vertical and Both.
            this.gridLineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.none1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontal1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vertical1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.both1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.MaximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // Created here but not added to the context menu, so it never appears.
            this.noOfRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            // 
            // contextMenuStrip
            // 
            this.Context_menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.gridLineToolStripMenuItem, this.MaximizeToolStripMenuItem,this.SaveToolStripMenuItem, this.copyToolStripMenuItem, this.printToolStripMenuItem });
            this.Context_menu.Name = "contextMenuStrip";
            this.Context_menu.Size = new System.Drawing.Size(153, 136);
            // The menu opens when the chart itself is right-clicked.
            this.chart.ContextMenuStrip = this.Context_menu;
            // 
            // gridLineToolStripMenuItem
            // 
            this.gridLineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.none1ToolStripMenuItem1,
            this.horizontal1ToolStripMenuItem1,
            this.vertical1ToolStripMenuItem1,
            this.both1ToolStripMenuItem1});
            this.gridLineToolStripMenuItem.Name = "gridLineToolStripMenuItem";
            this.gridLineToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.gridLineToolStripMenuItem.Text = "Grid Line";

            // "None" starts checked, and the gridlines are turned off below to match.
            this.none1ToolStripMenuItem1.Checked = true;
            // CheckOnClick flips Checked before Click fires, so each handler reads the state the
            // click has just set.
            this.none1ToolStripMenuItem1.CheckOnClick = true;
            this.none1ToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.none1ToolStripMenuItem1.Name = "none1ToolStripMenuItem1";
            this.none1ToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.none1ToolStripMenuItem1.Text = "None";
            // Grid lines start off to match the initially checked "None" item.
            this.chart.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
            this.chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
            this.both1ToolStripMenuItem1.Checked = false;
            this.horizontal1ToolStripMenuItem1.Checked = false;
            this.vertical1ToolStripMenuItem1.Checked = false;

            // Grid options act as a radio group. Checking one unchecks the other three, and
            // unchecking the current one leaves the grid as it is.
            this.none1ToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                {
                    // The sender check makes the handler act only for its own item.
                    if (sender1 == none1ToolStripMenuItem1)
                    {
                        if (none1ToolStripMenuItem1.Checked)
                        {
                            this.chart.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                            this.chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                            this.both1ToolStripMenuItem1.Checked = false;
                            this.horizontal1ToolStripMenuItem1.Checked = false;
                            this.vertical1ToolStripMenuItem1.Checked = false;
                        }
                    }
                }
            });
            // 
            // horizontal1ToolStripMenuItem1
            // 
            this.horizontal1ToolStripMenuItem1.CheckOnClick = true;
            this.horizontal1ToolStripMenuItem1.Name = "horizontal1ToolStripMenuItem1";
            this.horizontal1ToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.horizontal1ToolStripMenuItem1.Text = "Horizontal";
            this.horizontal1ToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {

                if (sender1 == horizontal1ToolStripMenuItem1)
                {
                    if (horizontal1ToolStripMenuItem1.Checked)
                    {
                        // Horizontal gridlines come from the Y axis, since those lines run across
                        // the plot at each Y value.
                        this.chart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                        this.chart.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                        this.both1ToolStripMenuItem1.Checked = false;
                        this.none1ToolStripMenuItem1.Checked = false;
                        this.vertical1ToolStripMenuItem1.Checked = false;
                    }
                }

            });
            // 
            // vertical1ToolStripMenuItem1
            // 
            this.vertical1ToolStripMenuItem1.CheckOnClick = true;
            this.vertical1ToolStripMenuItem1.Name = "vertical1ToolStripMenuItem1";
            this.vertical1ToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.vertical1ToolStripMenuItem1.Text = "Vertical";
            this.vertical1ToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (sender1 == vertical1ToolStripMenuItem1)
                {
                    if (vertical1ToolStripMenuItem1.Checked)
                    {
                        // Vertical gridlines come from the X axis, which draws lines up and down
                        // at each X value.
                        this.chart.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                        this.chart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                        this.both1ToolStripMenuItem1.Checked = false;
                        this.none1ToolStripMenuItem1.Checked = false;
                        this.horizontal1ToolStripMenuItem1.Checked = false;
                    }
                }

            });
            // 
            // both1ToolStripMenuItem1
            // 
            this.both1ToolStripMenuItem1.CheckOnClick = true;
            this.both1ToolStripMenuItem1.Name = "both1ToolStripMenuItem1";
            this.both1ToolStripMenuItem1.Size = new System.Drawing.Size(129, 22);
            this.both1ToolStripMenuItem1.Text = "Both";
            this.both1ToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (sender1 == both1ToolStripMenuItem1)
                {
                    if (both1ToolStripMenuItem1.Checked)
                    {
                        // Both turns on the major gridlines of both axes and unchecks the other
                        // three options.
                        this.chart.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                        this.chart.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                        this.none1ToolStripMenuItem1.Checked = false;
                        this.vertical1ToolStripMenuItem1.Checked = false;
                        this.horizontal1ToolStripMenuItem1.Checked = false;
                    }
                }

            });
            // 
            // MaximizeToolStripMenuItem
            // 
            this.MaximizeToolStripMenuItem.Name = "maximize1ToolStripMenuItem1";
            this.MaximizeToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.MaximizeToolStripMenuItem.Text = "Maximize";
            // Hidden, so its handler below runs only if the item is made visible.
            this.MaximizeToolStripMenuItem.Visible = false;
            // Hidden menu item. When shown, it opens the data table in a separate full-size chart
            // using the current palette.
            this.MaximizeToolStripMenuItem.Click += new System.EventHandler((object Sender1, System.EventArgs args) =>
            {
                {
                    // The sender comparison limits the handler to this exact item.
                    if (MaximizeToolStripMenuItem == Sender1)
                    {
                        // Passes the current custom palette, so the large view matches the chosen
                        // color.
                        Color[] palette = chart.PaletteCustomColors;
                        Full_graph f_graph = new Full_graph(dt, Prim_Fun, palette, true);
                        // ShowDialog is modal: the main form waits until the large chart is
                        // closed.
                        f_graph.ShowDialog();
                    }
                }
            });
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "save1ToolStripMenuItem";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.SaveToolStripMenuItem.Text = "Save";

            this.SaveToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                {
                    // Runs only for this item, as in the other chart menu handlers.
                    if (SaveToolStripMenuItem == sender1)
                    {

                        // The save dialog remembers nothing between clicks. RestoreDirectory puts
                        // the working folder back after the dialog closes.
                        SaveFileDialog save_image = new SaveFileDialog();
                        // Six entries in the filter list, in order: BMP, JPEG, EMF, PNG, GIF and
                        // TIFF.
                        save_image.Filter =
            "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|" +
            "PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
                        // The filter list is 1-based, so 2 selects JPEG by default.
                        save_image.FilterIndex = 2;
                        // Keeps the process working directory unchanged after the dialog, so
                        // relative paths elsewhere are not affected.
                        save_image.RestoreDirectory = true;

                        try
                        {
                            // Nothing is written if the dialog is cancelled.
                            if (save_image.ShowDialog() == DialogResult.OK)
                            {
                                // Set image file format
                                ChartImageFormat format = ChartImageFormat.Bmp;
                                // The format is chosen from the name's ending. Any other ending
                                // saves as BMP.
                                if (save_image.FileName.EndsWith("bmp"))
                                {
                                    // EndsWith is case-sensitive, so a name such as "chart.JPG"
                                    // matches none of the tests and is saved as BMP.
                                    format = ChartImageFormat.Bmp;
                                }
                                else if (save_image.FileName.EndsWith("jpg"))
                                {
                                    format = ChartImageFormat.Jpeg;
                                }
                                else if (save_image.FileName.EndsWith("emf"))
                                {
                                    format = ChartImageFormat.Emf;
                                }
                                else if (save_image.FileName.EndsWith("gif"))
                                {
                                    format = ChartImageFormat.Gif;
                                }
                                else if (save_image.FileName.EndsWith("png"))
                                {
                                    // The test checks only the ending, so any name ending in "png"
                                    // selects PNG.
                                    format = ChartImageFormat.Png;
                                }
                                else if (save_image.FileName.EndsWith("tif"))
                                {
                                    format = ChartImageFormat.Tiff;
                                }

                                // Save image
                                chart.SaveImage(save_image.FileName, format);
                            }
                        }
                        catch (Exception)
                        {
                            // Any save failure is reported as the file being open, whatever the
                            // actual cause.
                            MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                        }
                    }
                }
            });
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                {
                    // The same sender guard as the other chart menu items.
                    if (copyToolStripMenuItem == sender1)
                    {
                        // The chart is rendered to memory as a bitmap and placed on the clipboard.
                        // The stream stays open because a Bitmap built from a stream needs it.
                        MemoryStream memstr = new MemoryStream();
                        chart.SaveImage(memstr, System.Drawing.Imaging.ImageFormat.Bmp);
                        // The bitmap is built on the stream, which is why the stream is left open.
                        Bitmap bitmap = new Bitmap(memstr);
                        // Without the copy flag the clipboard data stays available only while this
                        // application is running.
                        Clipboard.SetDataObject(bitmap);
                    }
                }
            });
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
            this.printToolStripMenuItem.Text = "Print";

            // The chart menu's print always includes both the table and the chart, whatever the
            // table and graph check boxes say.
            this.printToolStripMenuItem.Click += new System.EventHandler((object Sender1, System.EventArgs args) =>
            {
                {
                    // Any failure in this print path, such as a null cell, is swallowed and
                    // nothing is printed.
                    try
                    {
                        DataGridView dataGridView2 = new DataGridView();
                        int i1 = 0;
                        int col_cnt = 0;
                        dataGridView2.Columns.Clear();
                        foreach (DataGridViewColumn col in Table_Data.Columns)
                        {
                            if (col.Visible)
                            {
                                DataGridViewTextBoxColumn textboxCol = new DataGridViewTextBoxColumn();
                                textboxCol.Name = col.Name;
                                textboxCol.HeaderText = col.HeaderText;
                                textboxCol.CellTemplate = col.CellTemplate;
                                textboxCol.HeaderCell = col.HeaderCell;
                                textboxCol.AutoSizeMode = col.AutoSizeMode;
                                textboxCol.Width = col.Width;
                                dataGridView2.Columns.Add(textboxCol);
                                col_cnt++;
                            }
                        }
                        int j = 0;
                        dataGridView2.Rows.Clear();
                        for (i1 = 0; i1 < Table_Data.Rows.Count; i1++)
                        {
                            DataGridViewRow row = new DataGridViewRow();
                            row.HeaderCell = (DataGridViewRowHeaderCell)Table_Data.Rows[i1].HeaderCell.Clone();
                            string[] row1 = new string[Table_Data.Columns.Count];
                            j = 0;
                            col_cnt = 0;
                            for (col_cnt = 0; col_cnt < Table_Data.Columns.Count; col_cnt++)
                            {
                                if (Table_Data.Columns[col_cnt].Visible)
                                {
                                    // A null cell value throws here, which ends the whole print
                                    // through the catch.
                                    row1[j] = Table_Data.Rows[i1].Cells[col_cnt].Value.ToString();
                                    j++;
                                }
                            }
                            if (dataGridView2.Columns.Count > 0)
                                dataGridView2.Rows.Add(row1);
                        }
                        ChartImageFormat imageFormat = ChartImageFormat.Jpeg;
                        string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        // The chart is always rendered to temp.jpg in this handler, since the
                        // graph check box is not consulted.
                        chart.SaveImage(folderPath1 + "\\DMM\\temp.jpg", imageFormat);
                        Image img = Image.FromStream(new MemoryStream(File.ReadAllBytes(folderPath1 + "\\DMM\\temp.jpg")));
                        Bitmap original = Logo.Image == null ? null : new Bitmap(Logo.Image);
                        string s = "";
                        s = ("Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" + Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + Test_Purpose.Text);
                        DataGridPrinter dgp = new DataGridPrinter(dataGridView2, Table_Data, new Point(40, 50), true, false, original, s, start_time.Text,
                            stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, Test_Purpose.Text,
                            Report_Date1.Text, Report_Name.Text, img, "", "", "");
                        dgp.print();
                        // img is never null here, so it is disposed without a check.
                        img.Dispose();
                    }
                    catch (Exception)
                    {

                    }
                    #endregion
                }
            });
            #region Check_Box
            #region Gridline
            #endregion
            #region Label_lable_graph
            #endregion
            #endregion
            #region Count_Box
            #endregion
            #region Min_Max_Box
            // 
            // Min_Max_Checkbox
            // 
            this.Min_Max_Checkbox = new System.Windows.Forms.CheckBox();
            // This box is rebuilt here and added to display_Panel later, but it starts hidden.
            this.Min_Max_Checkbox.AutoSize = true;
            this.Min_Max_Checkbox.Location = new System.Drawing.Point(310, 980);
            this.Min_Max_Checkbox.Name = "Min_Max";
            this.Min_Max_Checkbox.Size = new System.Drawing.Size(84, 23);
            this.Min_Max_Checkbox.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Min_Max_Checkbox.TabIndex = 89;
            this.Min_Max_Checkbox.Text = "Min/Max";
            this.Min_Max_Checkbox.UseVisualStyleBackColor = true;
            // Hidden at start, and its CheckedChanged handler below is empty.
            this.Min_Max_Checkbox.Visible = false;
            // An empty handler, so ticking the box has no effect.
            this.Min_Max_Checkbox.CheckedChanged += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
            });
            #endregion
            #region Others
            #region Chart_type
            #endregion
            #region Pallete_type
            #endregion
            #endregion

            #region on_start_page

            #region Display
            #region Date&Time
            #region Original
            #endregion
            #region Modified
            #endregion
            #endregion
            #region Min_Max_Avg
            #region Original
            #endregion
            #region Modified
            #endregion
            #endregion
            #region Cross_button
            #region Original
            #endregion
            #region Modified
            #endregion
            #endregion
            #region Main_Display
            #region Original
            #endregion
            #region Modified
            #endregion
            #endregion
            #region Sub_Display
            #region Original
            #endregion
            #region Modified
            #endregion
            #endregion
            #endregion
            #endregion
            #region datagrid_context
            // 
            // contextMenuStrip
            // 
            this.datagrid_Context = new System.Windows.Forms.ContextMenuStrip();
            // 
            //  contextMenuStrip5
            this.saveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            // The print item for the grid menu is created here and again a few lines further down.
            this.printToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();

            this.saveToolStripMenuItem11 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem21 = new System.Windows.Forms.ToolStripMenuItem();
            this.columnsShowsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.excelToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.pDFToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            // This second instance replaces the first. It is the one added to datagrid_Context and
            // given the Print handler.
            this.printToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();

            this.allToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.srNoToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.dateToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.timeToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryReadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.primaryRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secFunctionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secReadingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secRangeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.secResolutionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            // The grid's right-click menu: Save to, Print, and the hidden column chooser.
            this.datagrid_Context.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.saveToolStripMenuItem1, printToolStripMenuItem2, this.columnsShowsToolStripMenuItem });
            // The name "contextMenuStrip3" differs from the field name.
            this.datagrid_Context.Name = "contextMenuStrip3";
            // 
            // contextMenuStrip5
            // 
            this.contextMenuStrip5.Size = new System.Drawing.Size(160, 70);
            // The panel menu offers only Save to and Print, with no column chooser.
            this.contextMenuStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { saveToolStripMenuItem11, printToolStripMenuItem21 });
            this.contextMenuStrip5.Name = "contextMenuStrip5";
            // 
            // saveToolStripMenuItem11
            // 
            this.saveToolStripMenuItem11.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.excelToolStripMenuItem1, this.pDFToolStripMenuItem1 });
            this.saveToolStripMenuItem11.Name = "saveToolStripMenuItem11";
            this.saveToolStripMenuItem11.Size = new System.Drawing.Size(159, 22);
            this.saveToolStripMenuItem11.Text = "Save to";
            // 
            // saveToolStripMenuItem1
            // 
            this.saveToolStripMenuItem1.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.excelToolStripMenuItem, this.pDFToolStripMenuItem });
            this.saveToolStripMenuItem1.Name = "saveToolStripMenuItem1";
            this.saveToolStripMenuItem1.Size = new System.Drawing.Size(159, 22);
            this.saveToolStripMenuItem1.Text = "Save to";
            // 
            // excelToolStripMenuItem1
            // 
            this.excelToolStripMenuItem1.Name = "excelToolStripMenuItem1";
            this.excelToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.excelToolStripMenuItem1.Text = "Excel";
            // Writes a tab-separated text file with an .xls name. Spreadsheet programs open it as
            // a grid, with the report header above the column titles.
            this.excelToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // The dialog offers only the .xls filter, and the file is plain tab-separated
                // text.
                SaveFileDialog excel_save = new SaveFileDialog();
                // A single filter entry, so index 1 is the only valid choice.
                excel_save.Filter = "Excel (*.xls)|*.xls";
                // Only one filter exists. An index of 2 falls back to the first, the .xls filter.
                excel_save.FilterIndex = 2;
                excel_save.RestoreDirectory = true;
                try
                {
                    // Cancel writes nothing. The file is created only after OK.
                    if (excel_save.ShowDialog() == DialogResult.OK)
                    {
                        // false means overwrite. The writer uses .NET's default UTF-8 encoding.
                        StreamWriter cs_file = new StreamWriter(excel_save.FileName, false);
                        // Column_name
                        string header = "";
                        int cnt = 0;
                        // The leading tab leaves the first cell empty. The trailing "\n" plus
                        // WriteLine leaves a blank row after the heading.
                        header = "\tReport Name:\t" + Report_Name.Text + "\t\tDate:-\t" + Report_Date1.Text + "\n";
                        cs_file.WriteLine(header);
                        // The leading apostrophe makes the spreadsheet keep the times as text
                        // rather than converting them.
                        header = "\tStart Time\t'" + start_time.Text + "\n\tStop Time\t'" + stop_time.Text + "\n\tTotal Readings\t" + total_readings.Text + "\n";
                        cs_file.WriteLine(header);
                        header = "";
                        string replace_text1 = "";
                        // Line breaks in the test purpose become spaces, so the whole text fits in
                        // one cell.
                        replace_text1 = Test_Purpose.Text.Replace('\n', ' ');
                        header = "\tTest Purpose\t" + replace_text1;
                        cs_file.WriteLine(header);
                        header = "";
                        // The header row lists only columns that are not helpers and whose
                        // iColumns flag is 1.
                        for (int i = 0; i < Table_Data.Columns.Count; i++)
                        {
                            // Helper columns are never exported, whatever their visibility.
                            if ((Table_Data.Columns[i].HeaderText == "Primary Readings2" || Table_Data.Columns[i].HeaderText == "Primary Resolution" || Table_Data.Columns[i].HeaderText == "Secondary Readings1" || Table_Data.Columns[i].HeaderText == "Secondary Resolution" || Table_Data.Columns[i].HeaderText == "X Seconday Func" || Table_Data.Columns[i].HeaderText == "Y Seconday Func"))
                            {

                            }
                            else if (i != iColumns.Length && iColumns[i] == 1)
                            {
                                // Each header ends with a tab, so the line ends with an empty
                                // trailing cell.
                                header = header + Table_Data.Columns[i].HeaderText + "\t";
                                cnt++;
                            }
                        }
                        // Written after the loop as one line holding every selected header.
                        cs_file.WriteLine(header);
                        // One output line per grid row, in grid order.
                        for (int i = 0; i < Table_Data.Rows.Count; i++)
                        {
                            header = "";
                            cnt = 0;

                            // Data rows skip only the helper columns and ignore iColumns. A column
                            // hidden by the user still appears in the rows, so the header and data
                            // can differ in width.
                            for (int j = 0; j < Table_Data.Rows[i].Cells.Count; j++)
                            {
                                if ((Table_Data.Columns[j].HeaderText == "Primary Readings2" || Table_Data.Columns[j].HeaderText == "Primary Resolution" || Table_Data.Columns[j].HeaderText == "Secondary Readings1" || Table_Data.Columns[j].HeaderText == "Secondary Resolution" || Table_Data.Columns[j].HeaderText == "X Seconday Func" || Table_Data.Columns[j].HeaderText == "Y Seconday Func"))
                                {

                                }
                                else
                                {
                                    // Column 4 is the X reading column, which gets the "-OL" and
                                    // blank handling.
                                    if (j == 4)
                                    {
                                        // A "-OL" reading is written as '-OL so the leading minus
                                        // is not taken as a formula. Blank cells become a single
                                        // space so the tab stops stay aligned.
                                        if (Table_Data.Rows[i].Cells[4].Value.ToString() == "-OL")
                                            header += ("'-OL\t");
                                        else if (Table_Data.Rows[i].Cells[4].Value.ToString().Trim() == string.Empty)
                                            header += (" \t");
                                        else
                                            header = header + Table_Data.Rows[i].Cells[4].Value.ToString() + "\t";

                                    }
                                    else if (j == 9)
                                    {
                                        // Column 9 is the Y reading column, with the same "-OL"
                                        // and blank handling as column 4.
                                        if (Table_Data.Rows[i].Cells[9].Value.ToString() == "-OL")
                                            header += ("'-OL\t");
                                        else if (Table_Data.Rows[i].Cells[9].Value.ToString().Trim() == string.Empty)
                                            header += (" \t");
                                        else
                                            header = header + Table_Data.Rows[i].Cells[9].Value.ToString() + "\t";
                                    }
                                    else
                                    {
                                        // Any other column writes its text, or a single space when
                                        // blank. For example "  " becomes " \t" and "DCV" becomes
                                        // "DCV\t".
                                        if (Table_Data.Rows[i].Cells[j].Value.ToString().Trim() == string.Empty)
                                            header += (" \t");
                                        else
                                            header = header + Table_Data.Rows[i].Cells[j].Value.ToString() + "\t";
                                    }
                                    cnt++;
                                }
                            }
                            // Each row line also ends with a tab after its last cell.
                            cs_file.WriteLine(header);
                        }
                        // The file is closed only on the success path.
                        cs_file.Close();
                    }
                }
                catch (Exception)
                {
                    // Any write failure is reported as the file being open.
                    MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                }
            });
            // 
            // excelToolStripMenuItem
            // 
            this.excelToolStripMenuItem.Name = "excelToolStripMenuItem";
            this.excelToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.excelToolStripMenuItem.Text = "Excel";
            // Same export as the other Excel item, but failures here are swallowed without a
            // message.
            this.excelToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Same dialog settings as the other Excel item: a single .xls filter.
                SaveFileDialog excel_save = new SaveFileDialog();
                excel_save.Filter = "Excel (*.xls)|*.xls";
                excel_save.FilterIndex = 2;
                excel_save.RestoreDirectory = true;
                try
                {
                    if (excel_save.ShowDialog() == DialogResult.OK)
                    {
                        // The same overwrite as the other Excel handler.
                        StreamWriter cs_file = new StreamWriter(excel_save.FileName, false);
                        // Column_name
                        string header = "";
                        int cnt = 0;
                        header = "\tReport Name:\t" + Report_Name.Text + "\t\tDate:-\t" + Report_Date1.Text + "\n";
                        cs_file.WriteLine(header);
                        header = "\tStart Time\t'" + start_time.Text + "\n\tStop Time\t'" + stop_time.Text + "\n\tTotal Readings\t" + total_readings.Text + "\n";
                        cs_file.WriteLine(header);
                        header = "";
                        string replace_text1 = "";
                        replace_text1 = Test_Purpose.Text.Replace('\n', ' ');
                        header = "\tTest Purpose\t" + replace_text1;
                        cs_file.WriteLine(header);
                        header = "";
                        // Header selection uses the same helper-name test and iColumns flags as
                        // the other Excel item.
                        for (int i = 0; i < Table_Data.Columns.Count; i++)
                        {
                            if ((Table_Data.Columns[i].HeaderText == "Primary Readings2" || Table_Data.Columns[i].HeaderText == "Primary Resolution" || Table_Data.Columns[i].HeaderText == "Secondary Readings1" || Table_Data.Columns[i].HeaderText == "Secondary Resolution" || Table_Data.Columns[i].HeaderText == "X Seconday Func" || Table_Data.Columns[i].HeaderText == "Y Seconday Func"))
                            {

                            }
                            else if (i != iColumns.Length && iColumns[i] == 1)
                            {
                                header = header + Table_Data.Columns[i].HeaderText + "\t";
                                cnt++;
                            }
                        }
                        cs_file.WriteLine(header);
                        for (int i = 0; i < Table_Data.Rows.Count; i++)
                        {
                            header = "";
                            cnt = 0;

                            // Rows are written cell by cell as in the other Excel handler, with
                            // the same column 4 and 9 handling.
                            for (int j = 0; j < Table_Data.Rows[i].Cells.Count; j++)
                            {
                                if ((Table_Data.Columns[j].HeaderText == "Primary Readings2" || Table_Data.Columns[j].HeaderText == "Primary Resolution" || Table_Data.Columns[j].HeaderText == "Secondary Readings1" || Table_Data.Columns[j].HeaderText == "Secondary Resolution" || Table_Data.Columns[j].HeaderText == "X Seconday Func" || Table_Data.Columns[j].HeaderText == "Y Seconday Func"))
                                {

                                }
                                else
                                {
                                    if (j == 4)
                                    {
                                        if (Table_Data.Rows[i].Cells[4].Value.ToString() == "-OL")
                                            header += ("'-OL\t");
                                        else if (Table_Data.Rows[i].Cells[4].Value.ToString().Trim() == string.Empty)
                                            header += (" \t");
                                        else
                                            header = header + Table_Data.Rows[i].Cells[4].Value.ToString() + "\t";

                                    }
                                    else if (j == 9)
                                    {
                                        if (Table_Data.Rows[i].Cells[9].Value.ToString() == "-OL")
                                            header += ("'-OL\t");
                                        else if (Table_Data.Rows[i].Cells[9].Value.ToString().Trim() == string.Empty)
                                            header += (" \t");
                                        else
                                            header = header + Table_Data.Rows[i].Cells[9].Value.ToString() + "\t";
                                    }
                                    else
                                    {
                                        if (Table_Data.Rows[i].Cells[j].Value.ToString().Trim() == string.Empty)
                                            header += (" \t");
                                        else
                                            header = header + Table_Data.Rows[i].Cells[j].Value.ToString() + "\t";
                                    }
                                    cnt++;
                                }
                            }
                            cs_file.WriteLine(header);
                        }
                        // The export closes the file only when every row was written.
                        cs_file.Close();
                    }
                }
                catch (Exception)
                {

                }
            });
            // 
            // pDFToolStripMenuItem1
            // 
            this.pDFToolStripMenuItem1.Name = "pDFToolStripMenuItem1";
            this.pDFToolStripMenuItem1.Size = new System.Drawing.Size(100, 22);
            this.pDFToolStripMenuItem1.Text = "PDF";
            // PDF report: logo, report name, date, times, test purpose, then the visible grid
            // columns and the chart image when their boxes are ticked.
            this.pDFToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // cols counts the visible grid columns. It sets the PDF table width and decides
                // whether the table is included.
                int cols = 0;
                for (int i = 0; i < Table_Data.Columns.Count; i++)
                {
                    if (Table_Data.Columns[i].Visible)
                        cols++;
                }
                // The table's column count is the number of visible grid columns.
                PdfPTable pdfTable = new PdfPTable(cols);
                // Three points of padding and a one-point border for each default cell.
                pdfTable.DefaultCell.Padding = 3;
                pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.DefaultCell.BorderWidth = 1;
                iTextSharp.text.Font fonts = FontFactory.GetFont("Helvetica", 10);
                pdfTable.WidthPercentage = 100;
                // Header cells are added first, one per visible column, so they fill the first row
                // of the table.
                for (int j = 0; j < Table_Data.Columns.Count; j++)
                {
                    if (Table_Data.Columns[j].Visible)
                    {
                        // Light grey (227, 227, 227) marks the header row.
                        PdfPCell cell = new PdfPCell(new Phrase(Table_Data.Columns[j].HeaderText));
                        cell.BackgroundColor = new iTextSharp.text.BaseColor(227, 227, 227);
                        pdfTable.AddCell(cell);
                    }
                }
                try
                {
                    // Data cells are added row by row. The PDF table wraps to a new row after
                    // every cols cells.
                    for (int i = 0; i < Table_Data.Rows.Count; i++)
                    {
                        for (int j = 0; j < Table_Data.Columns.Count; j++)
                        {
                            if (Table_Data.Columns[j].Visible)
                            {
                                // A null cell value throws. The catch stops filling, leaving the
                                // table with only the rows completed so far.
                                PdfPCell cell = new PdfPCell(new Phrase(Table_Data.Rows[i].Cells[j].Value.ToString()));
                                pdfTable.AddCell(cell);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                // Nine relative widths. SetWidths needs exactly one width per table column, so
                // exactly nine columns must be visible for this call to succeed.
                float[] widths = new float[] { 1.3f, 2f, 2.2f, 2.2f, 1.8f, 1.8f, 2.2f, 2f, 2f };
                // SetWidths runs before the save dialog opens, so a wrong count fails before the
                // user is asked for a file name.
                pdfTable.SetWidths(widths);
                // The PDF save dialog appears only after the table has been built.
                SaveFileDialog pdf_save = new SaveFileDialog();
                pdf_save.Filter = "PDF (*.pdf)|*.pdf";
                // There is one filter, so index 2 falls back to the PDF filter.
                pdf_save.FilterIndex = 2;
                pdf_save.RestoreDirectory = true;
                try
                {
                    if (pdf_save.ShowDialog() == DialogResult.OK)
                    {
                        // FileMode.Create overwrites an existing file of the same name.
                        using (FileStream stream = new FileStream(pdf_save.FileName, FileMode.Create))
                        {
                            // A4 with margins of 10 points left and right and 25 points top and
                            // bottom.
                            Document pdfDoc = new Document(iTextSharp.text.PageSize.A4, 10f, 10f, 25f, 25f);
                            // Binds a PDF writer to the stream, so content added to pdfDoc is
                            // written into the file.
                            PdfWriter.GetInstance(pdfDoc, stream);
                            // The document must be opened before anything is added to it.
                            pdfDoc.Open();
                            string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            // The logo comes from the app-data logo folder, not from the on-screen
                            // picture box.
                            string[] file_names_logo = Directory.GetFiles(folderPath1 + "\\DMM\\logo\\");
                            // Uses the first file in the logo folder. An empty folder throws,
                            // which lands in the outer catch.
                            iTextSharp.text.Image logo11 = iTextSharp.text.Image.GetInstance(file_names_logo[0]);
                            // ScaleToFit keeps the aspect ratio inside 120 by 50 points.
                            logo11.ScaleToFit(120.0f, 50.0f);
                            logo11.SpacingBefore = 2f;
                            logo11.SpacingAfter = 1f;
                            // The logo sits behind the text that follows, so the report name and
                            // date print over it rather than below it.
                            logo11.Alignment = iTextSharp.text.Image.TEXTWRAP | iTextSharp.text.Image.UNDERLYING;
                            pdfDoc.Add(logo11);
                            // Report name centred in 15-point Times Roman.
                            Paragraph p1 = new Paragraph("Report Name:" + Report_Name.Text, new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 15.0f));
                            p1.Alignment = Element.ALIGN_CENTER;
                            // Date on the right, in the same 15-point font.
                            Paragraph p2 = new Paragraph("Date:-" + Report_Date1.Text, new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 15.0f));
                            p2.Alignment = Element.ALIGN_RIGHT;
                            pdfDoc.Add(p1);
                            pdfDoc.Add(p2);
                            // Despite its name, this font uses RGB 43, 145, 175 for the field
                            // captions.
                            iTextSharp.text.Font blackFont = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(43, 145, 175));
                            // Caption chunks use that colored font, and value chunks use the
                            // default font.
                            Chunk sTime = new Chunk("\nStart Time:- ", blackFont);
                            // Tabs and a space follow the start time so the total readings sit to
                            // its right on the same line.
                            Chunk sTimeVal = new Chunk(start_time.Text + "\t\t\t ");
                            Chunk tReadings = new Chunk("Total Readings:- ", blackFont);
                            Chunk tReadingsVal = new Chunk(total_readings.Text + "\n");
                            Chunk sTime1 = new Chunk("Stop Time:- ", blackFont);
                            Chunk sTime1Val = new Chunk(stop_time.Text + "\n");
                            Chunk test = new Chunk("Test Purpose:- ", blackFont);
                            Chunk test_val = new Chunk(Test_Purpose.Text + "\n");

                            Chunk t_title = new Chunk("Tabular Representation:- ", blackFont);

                            // Underline 0.5 points thick, placed 1.5 points below the baseline.
                            t_title.SetUnderline(0.5f, -1.5f);
                            // All header lines go into one phrase, added to the document as a
                            // single block.
                            Phrase phrase = new Phrase();
                            phrase.Add(sTime);
                            phrase.Add(sTimeVal);
                            phrase.Add(tReadings);
                            phrase.Add(tReadingsVal);
                            phrase.Add(sTime1);
                            phrase.Add(sTime1Val);
                            phrase.Add(test);
                            phrase.Add(test_val);
                            // The table title and table are added unless only three columns are
                            // visible, and only when table output is ticked.
                            if ((cols - 3) != 0 && table_ch.Checked)
                                phrase.Add(t_title);
                            pdfDoc.Add(phrase);
                            // The table follows the header block under the same condition as its
                            // title.
                            if ((cols - 3) != 0 && table_ch.Checked)
                                pdfDoc.Add(pdfTable);
                            ChartImageFormat imageFormat = ChartImageFormat.Jpeg;
                            string imageFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            // The chart image is always rendered and loaded even when graph output
                            // is off. It is deleted once the document is closed.
                            chart.SaveImage(imageFolder + "\\DMM\\testImage.jpg", imageFormat);
                            // Loaded from the temporary file. iTextSharp reads the image here,
                            // before the file is deleted below.
                            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(imageFolder + "\\DMM\\testImage.jpg");
                            // Scales to fit 550 by 375 points, keeping the aspect ratio.
                            img.ScaleToFit(550, 375);
                            img.SpacingBefore = 2f;
                            img.SpacingAfter = 1f;
                            img.Alignment = Element.ALIGN_CENTER;
                            Chunk g_title = new Chunk("Graphical Representation:-", blackFont);
                            Chunk enter1 = new Chunk("\n\n");
                            g_title.SetUnderline(0.5f, -1.5f);
                            Phrase phrase1 = new Phrase();
                            phrase1.Add(g_title);
                            phrase1.Add(enter1);
                            // The graph caption and image are added only when graph output is
                            // ticked.
                            if (graph_ch.Checked)
                            {
                                pdfDoc.Add(phrase1);
                                pdfDoc.Add(img);
                            }
                            // The document is closed before the stream. Closing it writes the PDF
                            // trailer, and the using block disposes the stream as well.
                            pdfDoc.Close();
                            stream.Close();
                            // The temporary image is deleted after the document is closed, so it
                            // does not pile up between exports.
                            if (File.Exists(imageFolder + "\\DMM\\testImage.jpg"))
                            {
                                File.Delete(imageFolder + "\\DMM\\testImage.jpg");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                }
            });
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            this.pDFToolStripMenuItem.Size = new System.Drawing.Size(100, 22);
            this.pDFToolStripMenuItem.Text = "PDF";
            // Builds the same PDF as the panel's PDF item, from the same grid and report fields.
            this.pDFToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                int cols = 0;
                for (int i = 0; i < Table_Data.Columns.Count; i++)
                {
                    if (Table_Data.Columns[i].Visible)
                        cols++;
                }
                // The table is sized from the visible column count, as in the other PDF handler.
                PdfPTable pdfTable = new PdfPTable(cols);
                pdfTable.DefaultCell.Padding = 3;
                pdfTable.HorizontalAlignment = Element.ALIGN_LEFT;
                pdfTable.DefaultCell.BorderWidth = 1;
                iTextSharp.text.Font fonts = FontFactory.GetFont("Helvetica", 10);
                pdfTable.WidthPercentage = 100;
                for (int j = 0; j < Table_Data.Columns.Count; j++)
                {
                    if (Table_Data.Columns[j].Visible)
                    {
                        PdfPCell cell = new PdfPCell(new Phrase(Table_Data.Columns[j].HeaderText));
                        cell.BackgroundColor = new iTextSharp.text.BaseColor(227, 227, 227);
                        pdfTable.AddCell(cell);
                    }
                }
                try
                {
                    for (int i = 0; i < Table_Data.Rows.Count; i++)
                    {
                        for (int j = 0; j < Table_Data.Columns.Count; j++)
                        {
                            if (Table_Data.Columns[j].Visible)
                            {
                                PdfPCell cell = new PdfPCell(new Phrase(Table_Data.Rows[i].Cells[j].Value.ToString()));
                                pdfTable.AddCell(cell);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                // The same nine relative widths as the other PDF handler.
                float[] widths = new float[] { 1.3f, 2f, 2.2f, 2.2f, 1.8f, 1.8f, 2.2f, 2f, 2f };
                pdfTable.SetWidths(widths);
                SaveFileDialog pdf_save = new SaveFileDialog();
                pdf_save.Filter = "PDF (*.pdf)|*.pdf";
                pdf_save.FilterIndex = 2;
                pdf_save.RestoreDirectory = true;
                try
                {
                    if (pdf_save.ShowDialog() == DialogResult.OK)
                    {
                        // Creates or overwrites the chosen file.
                        using (FileStream stream = new FileStream(pdf_save.FileName, FileMode.Create))
                        {
                            Document pdfDoc = new Document(iTextSharp.text.PageSize.A4, 10f, 10f, 25f, 25f);
                            PdfWriter.GetInstance(pdfDoc, stream);
                            pdfDoc.Open();
                            string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            string[] file_names_logo = Directory.GetFiles(folderPath1 + "\\DMM\\logo\\");
                            iTextSharp.text.Image logo11 = iTextSharp.text.Image.GetInstance(file_names_logo[0]);
                            logo11.ScaleToFit(120.0f, 50.0f);
                            logo11.SpacingBefore = 2f;
                            logo11.SpacingAfter = 1f;
                            logo11.Alignment = iTextSharp.text.Image.TEXTWRAP | iTextSharp.text.Image.UNDERLYING;
                            pdfDoc.Add(logo11);
                            Paragraph p1 = new Paragraph("Report Name:" + Report_Name.Text, new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 15.0f));
                            p1.Alignment = Element.ALIGN_CENTER;
                            Paragraph p2 = new Paragraph("Date:-" + Report_Date1.Text, new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 15.0f));
                            p2.Alignment = Element.ALIGN_RIGHT;
                            pdfDoc.Add(p1);
                            pdfDoc.Add(p2);
                            iTextSharp.text.Font blackFont = new iTextSharp.text.Font(iTextSharp.text.Font.TIMES_ROMAN, 12, iTextSharp.text.Font.NORMAL, new iTextSharp.text.BaseColor(43, 145, 175));
                            Chunk sTime = new Chunk("\nStart Time:- ", blackFont);
                            Chunk sTimeVal = new Chunk(start_time.Text + "\t\t\t ");
                            Chunk tReadings = new Chunk("Total Readings:- ", blackFont);
                            Chunk tReadingsVal = new Chunk(total_readings.Text + "\n");
                            Chunk sTime1 = new Chunk("Stop Time:- ", blackFont);
                            Chunk sTime1Val = new Chunk(stop_time.Text + "\n");
                            Chunk test = new Chunk("Test Purpose:- ", blackFont);
                            Chunk test_val = new Chunk(Test_Purpose.Text + "\n");
                            Chunk t_title = new Chunk("Tabular Representation:- ", blackFont);
                            t_title.SetUnderline(0.5f, -1.5f);
                            Phrase phrase = new Phrase();
                            phrase.Add(sTime);
                            phrase.Add(sTimeVal);
                            phrase.Add(tReadings);
                            phrase.Add(tReadingsVal);
                            phrase.Add(sTime1);
                            phrase.Add(sTime1Val);
                            phrase.Add(test);
                            phrase.Add(test_val);
                            // The table and its title are added only when more or fewer than three
                            // columns are visible and table output is ticked.
                            if ((cols - 3) != 0 && table_ch.Checked)
                                phrase.Add(t_title);
                            pdfDoc.Add(phrase);
                            if ((cols - 3) != 0 && table_ch.Checked)
                                pdfDoc.Add(pdfTable);
                            ChartImageFormat imageFormat = ChartImageFormat.Jpeg;
                            string imageFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                            // Uses the same testImage.jpg path as the other PDF handler.
                            chart.SaveImage(imageFolder + "\\DMM\\testImage.jpg", imageFormat);
                            iTextSharp.text.Image img = iTextSharp.text.Image.GetInstance(imageFolder + "\\DMM\\testImage.jpg");
                            img.ScaleToFit(550, 375);
                            img.SpacingBefore = 2f;
                            img.SpacingAfter = 1f;
                            img.Alignment = Element.ALIGN_CENTER;
                            Chunk g_title = new Chunk("Graphical Representation:-", blackFont);
                            Chunk enter1 = new Chunk("\n\n");
                            g_title.SetUnderline(0.5f, -1.5f);
                            Phrase phrase1 = new Phrase();
                            phrase1.Add(g_title);
                            phrase1.Add(enter1);
                            if (graph_ch.Checked)
                            {
                                pdfDoc.Add(phrase1);
                                pdfDoc.Add(img);
                            }
                            // Closing the document writes the finished PDF before the stream is
                            // closed.
                            pdfDoc.Close();
                            stream.Close();
                            if (File.Exists(imageFolder +"\\DMM\\testImage.jpg"))
                            {
                                File.Delete(imageFolder + "\\DMM\\testImage.jpg");
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                }
            });
            // 
            // printToolStripMenuItem2
            // 
            this.printToolStripMenuItem21.Name = "printToolStripMenuItem21";
            this.printToolStripMenuItem21.Size = new System.Drawing.Size(159, 22);
            this.printToolStripMenuItem21.Text = "Print";
            // Same printing as the Print button, but errors are swallowed silently.
            this.printToolStripMenuItem21.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // One try covers building the copy grid, rendering the chart and printing.
                try
                {
                    DataGridView dataGridView2 = new DataGridView();
                    int i1 = 0;
                    int col_cnt = 0;
                    dataGridView2.Columns.Clear();
                    foreach (DataGridViewColumn col in Table_Data.Columns)
                    {
                        if (col.Visible)
                        {
                            DataGridViewTextBoxColumn textboxCol = new DataGridViewTextBoxColumn();
                            textboxCol.Name = col.Name;
                            textboxCol.HeaderText = col.HeaderText;
                            textboxCol.CellTemplate = col.CellTemplate;
                            textboxCol.HeaderCell = col.HeaderCell;
                            textboxCol.AutoSizeMode = col.AutoSizeMode;
                            textboxCol.Width = col.Width;
                            dataGridView2.Columns.Add(textboxCol);
                            col_cnt++;
                        }
                    }
                    int j = 0;
                    dataGridView2.Rows.Clear();
                    for (i1 = 0; i1 < Table_Data.Rows.Count; i1++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.HeaderCell = (DataGridViewRowHeaderCell)Table_Data.Rows[i1].HeaderCell.Clone();
                        string[] row1 = new string[Table_Data.Columns.Count];
                        j = 0;
                        col_cnt = 0;
                        for (col_cnt = 0; col_cnt < Table_Data.Columns.Count; col_cnt++)
                        {
                            if (Table_Data.Columns[col_cnt].Visible)
                            {
                                row1[j] = Table_Data.Rows[i1].Cells[col_cnt].Value.ToString();
                                j++;
                            }
                        }
                        if (dataGridView2.Columns.Count > 0)
                            dataGridView2.Rows.Add(row1);
                    }
                    // Clearing the grid reference omits the table from the printout while the
                    // other parts still print.
                    if (!table_ch.Checked)
                    {
                        dataGridView2 = null;
                    }
                    Image img;
                    if (graph_ch.Checked)
                    {
                        ChartImageFormat imageFormat = ChartImageFormat.Jpeg;
                        string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        chart.SaveImage(folderPath1 + "\\DMM\\temp.jpg", imageFormat);
                        img = Image.FromStream(new MemoryStream(File.ReadAllBytes(folderPath1 + "\\DMM\\temp.jpg")));
                    }
                    else
                    {
                        img = null;
                    }
                    Bitmap original = Logo.Image == null ? null : new Bitmap(Logo.Image);
                    string s = "";
                    s = ("Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" + Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + Test_Purpose.Text);
                    DataGridPrinter dgp = new DataGridPrinter(dataGridView2, Table_Data, new Point(40, 50), true, false, original, s, start_time.Text,
                        stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, Test_Purpose.Text,
                        Report_Date1.Text, Report_Name.Text, img, "", "", "");
                    // Prints through the same DataGridPrinter setup as the Print button.
                    dgp.print();
                    if (img != null)
                        img.Dispose();
                }
                catch (Exception ex)
                {

                }

            });
            // The grid menu's Print item, the second instance created above.
            this.printToolStripMenuItem2.Name = "printToolStripMenuItem2";
            this.printToolStripMenuItem2.Size = new System.Drawing.Size(159, 22);
            this.printToolStripMenuItem2.Text = "Print";
            // Same printing again, with any failure reported as the file being open.
            this.printToolStripMenuItem2.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Same steps as the other print handlers, with a message box in the catch.
                try
                {
                    DataGridView dataGridView2 = new DataGridView();
                    int i1 = 0;
                    int col_cnt = 0;
                    dataGridView2.Columns.Clear();
                    foreach (DataGridViewColumn col in Table_Data.Columns)
                    {
                        if (col.Visible)
                        {
                            DataGridViewTextBoxColumn textboxCol = new DataGridViewTextBoxColumn();
                            textboxCol.Name = col.Name;
                            textboxCol.HeaderText = col.HeaderText;
                            textboxCol.CellTemplate = col.CellTemplate;
                            textboxCol.HeaderCell = col.HeaderCell;
                            textboxCol.AutoSizeMode = col.AutoSizeMode;
                            textboxCol.Width = col.Width;
                            dataGridView2.Columns.Add(textboxCol);
                            col_cnt++;
                        }
                    }
                    int j = 0;
                    dataGridView2.Rows.Clear();
                    for (i1 = 0; i1 < Table_Data.Rows.Count; i1++)
                    {
                        DataGridViewRow row = new DataGridViewRow();
                        row.HeaderCell = (DataGridViewRowHeaderCell)Table_Data.Rows[i1].HeaderCell.Clone();
                        string[] row1 = new string[Table_Data.Columns.Count];
                        j = 0;
                        col_cnt = 0;
                        for (col_cnt = 0; col_cnt < Table_Data.Columns.Count; col_cnt++)
                        {
                            if (Table_Data.Columns[col_cnt].Visible)
                            {
                                row1[j] = Table_Data.Rows[i1].Cells[col_cnt].Value.ToString();
                                j++;
                            }
                        }
                        if (dataGridView2.Columns.Count > 0)
                            dataGridView2.Rows.Add(row1);
                    }
                    if (!table_ch.Checked)
                    {
                        dataGridView2 = null;
                    }
                    Image img;
                    if (graph_ch.Checked)
                    {
                        ChartImageFormat imageFormat = ChartImageFormat.Jpeg;
                        string folderPath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                        chart.SaveImage(folderPath1 + "\\DMM\\temp.jpg", imageFormat);
                        img = Image.FromStream(new MemoryStream(File.ReadAllBytes(folderPath1 + "\\DMM\\temp.jpg")));
                    }
                    else
                    {
                        img = null;
                    }
                    Bitmap original = Logo.Image == null ? null : new Bitmap(Logo.Image);
                    string s = "";
                    s = ("Start Time:-" + start_time.Text + "   Total Readings:-" + total_readings.Text + "\nStop Time:-" + stop_time.Text + "\nMin:-" + Min_value1.Text + " Max:-" + Max_Value1.Text + "Avg:-" + Avg_value1.Text + "\nTest Purpose:-" + Test_Purpose.Text);
                    DataGridPrinter dgp = new DataGridPrinter(dataGridView2, Table_Data, new Point(40, 50), true, false, original, s, start_time.Text,
                        stop_time.Text, total_readings.Text, Min_value1.Text, Max_Value1.Text, Avg_value1.Text, Test_Purpose.Text,
                        Report_Date1.Text, Report_Name.Text, img, "", "", "");
                    dgp.print();
                    if (img != null)
                        img.Dispose();
                }
                catch (Exception)
                {
                    // Any failure, including a null cell value, shows this same message.
                    MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
                }
            });
            // 
            // columnsShowsToolStripMenuItem
            // 
            this.columnsShowsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
            { this.allToolStripMenuItem1,this.srNoToolStripMenuItem1,this.dateToolStripMenuItem1,this.timeToolStripMenuItem1,
          this.primaryFunctionToolStripMenuItem,this.primaryReadingsToolStripMenuItem,this.primaryResolutionToolStripMenuItem,
          this.primaryRangeToolStripMenuItem,this.secFunctionToolStripMenuItem,this.secReadingsToolStripMenuItem,this.secRangeToolStripMenuItem,this.secResolutionToolStripMenuItem});
            // The hidden menu item that holds the column chooser.
            this.columnsShowsToolStripMenuItem.Name = "columnsShowsToolStripMenuItem";
            this.columnsShowsToolStripMenuItem.Size = new System.Drawing.Size(159, 22);
            this.columnsShowsToolStripMenuItem.Text = "Columns Shows";
            // The column menu is hidden, so iColumns keeps whatever state the code sets.
            this.columnsShowsToolStripMenuItem.Visible = false;
            // 
            // allToolStripMenuItem1
            // 
            this.allToolStripMenuItem1.Checked = true;
            // CheckOnClick toggles Checked before the handler runs, so the handler sees the new
            // state.
            this.allToolStripMenuItem1.CheckOnClick = true;
            this.allToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.allToolStripMenuItem1.Name = "allToolStripMenuItem1";
            this.allToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.allToolStripMenuItem1.Text = "All";
            // Sets every column item's check mark and every column's visibility together, along
            // with the iColumns flags.
            this.allToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Turning "All" off hides every column. Turning it on shows every column except 6
                // and 10, which stay hidden either way.
                if (allToolStripMenuItem1.Checked == false)
                {
                    // Unchecks every column item so the menu matches the hidden grid.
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
                    // ColumnCount must not exceed 15, the length of iColumns.
                    for (int i1 = 0; i1 < Table_Data.ColumnCount; i1++)
                    {
                        Table_Data.Columns[i1].Visible = false;
                        iColumns[i1] = 0;
                    }
                    // Columns 6 and 10 are already hidden by the loop above. Repeating this keeps
                    // both branches identical.
                    Table_Data.Columns[6].Visible = false; iColumns[6] = 0;
                    // Column 10's flag is cleared along with its visibility.
                    Table_Data.Columns[10].Visible = false; iColumns[10] = 0;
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
                    // Shows every column and sets every flag to 1, before columns 6 and 10 are
                    // hidden again.
                    for (int i1 = 0; i1 < Table_Data.ColumnCount; i1++)
                    {
                        Table_Data.Columns[i1].Visible = true;
                        iColumns[i1] = 1;
                    }
                    // Re-hides column 6 after the loop made it visible.
                    Table_Data.Columns[6].Visible = false; iColumns[6] = 0;
                    Table_Data.Columns[10].Visible = false; iColumns[10] = 0;
                }
            });
            // 
            // srNoToolStripMenuItem1
            // 
            this.srNoToolStripMenuItem1.Checked = true;
            this.srNoToolStripMenuItem1.CheckOnClick = true;
            this.srNoToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.srNoToolStripMenuItem1.Name = "srNoToolStripMenuItem1";
            this.srNoToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.srNoToolStripMenuItem1.Text = "SrNo";
            // Each column item toggles one grid column and its iColumns flag. Unticking any of
            // them also unticks "All".
            this.srNoToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                // Tests Checked directly, which CheckOnClick has already flipped.
                if (srNoToolStripMenuItem1.Checked)
                {
                    // Restating Checked and CheckState keeps both in the checked state.
                    srNoToolStripMenuItem1.Checked = true;
                    srNoToolStripMenuItem1.CheckState = CheckState.Checked;
                    Table_Data.Columns[0].Visible = true;
                    iColumns[0] = 1;
                }
                else
                {
                    srNoToolStripMenuItem1.Checked = false;
                    Table_Data.Columns[0].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[0] = 0;
                }
            });
            // 
            // dateToolStripMenuItem1
            // 
            this.dateToolStripMenuItem1.Checked = true;
            this.dateToolStripMenuItem1.CheckOnClick = true;
            this.dateToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.dateToolStripMenuItem1.Name = "dateToolStripMenuItem1";
            this.dateToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.dateToolStripMenuItem1.Text = "Date";
            // Date toggles column 1 and its flag. Unchecking also unchecks "All".
            this.dateToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (dateToolStripMenuItem1.Checked == false)
                {
                    dateToolStripMenuItem1.Checked = false;
                    Table_Data.Columns[1].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[1] = 0;

                }
                else
                {
                    dateToolStripMenuItem1.Checked = true;
                    Table_Data.Columns[1].Visible = true;
                    iColumns[1] = 1;
                }
            });
            // 
            // timeToolStripMenuItem1
            // 
            this.timeToolStripMenuItem1.Checked = true;
            this.timeToolStripMenuItem1.CheckOnClick = true;
            this.timeToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.timeToolStripMenuItem1.Name = "timeToolStripMenuItem1";
            this.timeToolStripMenuItem1.Size = new System.Drawing.Size(174, 22);
            this.timeToolStripMenuItem1.Text = "Time";
            // Time toggles column 2.
            this.timeToolStripMenuItem1.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (timeToolStripMenuItem1.Checked == false)
                {
                    timeToolStripMenuItem1.Checked = false;
                    Table_Data.Columns[2].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[2] = 0;
                }
                else
                {
                    timeToolStripMenuItem1.Checked = true;
                    Table_Data.Columns[2].Visible = true;
                    iColumns[2] = 1;
                }
            });
            // 
            // primaryFunctionToolStripMenuItem
            // 
            this.primaryFunctionToolStripMenuItem.Checked = true;
            this.primaryFunctionToolStripMenuItem.CheckOnClick = true;
            this.primaryFunctionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.primaryFunctionToolStripMenuItem.Name = "primaryFunctionToolStripMenuItem";
            this.primaryFunctionToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.primaryFunctionToolStripMenuItem.Text = "Primary Function";
            // The Primary Function item toggles column 3.
            this.primaryFunctionToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (primaryFunctionToolStripMenuItem.Checked == false)
                {
                    primaryFunctionToolStripMenuItem.Checked = false;
                    Table_Data.Columns[3].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[3] = 0;

                }
                else
                {
                    primaryFunctionToolStripMenuItem.Checked = true;
                    Table_Data.Columns[3].Visible = true;
                    iColumns[3] = 1;
                }
            });
            // 
            // primaryReadingsToolStripMenuItem
            // 
            this.primaryReadingsToolStripMenuItem.Checked = true;
            this.primaryReadingsToolStripMenuItem.CheckOnClick = true;
            this.primaryReadingsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.primaryReadingsToolStripMenuItem.Name = "primaryReadingsToolStripMenuItem";
            this.primaryReadingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.primaryReadingsToolStripMenuItem.Text = "Primary_Readings";
            // Primary_Readings toggles column 4, the X reading column.
            this.primaryReadingsToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (primaryReadingsToolStripMenuItem.Checked == false)
                {
                    primaryReadingsToolStripMenuItem.Checked = false;
                    Table_Data.Columns[4].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[4] = 0;

                }
                else
                {
                    primaryReadingsToolStripMenuItem.Checked = true;
                    Table_Data.Columns[4].Visible = true;
                    iColumns[4] = 1;
                }
            });
            // 
            // primaryResolutionToolStripMenuItem
            // 
            this.primaryResolutionToolStripMenuItem.Checked = true;
            this.primaryResolutionToolStripMenuItem.CheckOnClick = true;
            this.primaryResolutionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.primaryResolutionToolStripMenuItem.Name = "primaryResolutionToolStripMenuItem";
            this.primaryResolutionToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.primaryResolutionToolStripMenuItem.Text = "Primary Resolution";
            // Hidden, so column 6 cannot be shown from the menu.
            this.primaryResolutionToolStripMenuItem.Visible = false;
            // Toggles column 6 and its flag, with the same rules as the visible items.
            this.primaryResolutionToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (primaryResolutionToolStripMenuItem.Checked == false)
                {
                    primaryResolutionToolStripMenuItem.Checked = false;
                    // Columns 6 and 10 can only be shown through these items, which are themselves
                    // hidden.
                    Table_Data.Columns[6].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[6] = 0;

                }
                else
                {
                    primaryResolutionToolStripMenuItem.Checked = true;
                    Table_Data.Columns[6].Visible = true;
                    iColumns[6] = 1;
                }
            });
            // 
            // primaryRangeToolStripMenuItem
            // 
            this.primaryRangeToolStripMenuItem.Checked = true;
            this.primaryRangeToolStripMenuItem.CheckOnClick = true;
            this.primaryRangeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.primaryRangeToolStripMenuItem.Name = "primaryRangeToolStripMenuItem";
            this.primaryRangeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.primaryRangeToolStripMenuItem.Text = "Primary_Range";
            // Primary_Range toggles column 5.
            this.primaryRangeToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (primaryRangeToolStripMenuItem.Checked == false)
                {
                    primaryRangeToolStripMenuItem.Checked = false;
                    Table_Data.Columns[5].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[5] = 0;

                }
                else
                {
                    primaryRangeToolStripMenuItem.Checked = true;
                    Table_Data.Columns[5].Visible = true;
                    iColumns[5] = 1;
                }
            });
            // 
            // secFunctionToolStripMenuItem
            // 
            this.secFunctionToolStripMenuItem.Checked = true;
            this.secFunctionToolStripMenuItem.CheckOnClick = true;
            this.secFunctionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secFunctionToolStripMenuItem.Name = "secFunctionToolStripMenuItem";
            this.secFunctionToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            // Despite its text "Primary Function1", this item toggles column 7.
            this.secFunctionToolStripMenuItem.Text = "Primary Function1";
            // Toggles column 7 and its iColumns flag.
            this.secFunctionToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (secFunctionToolStripMenuItem.Checked == false)
                {
                    secFunctionToolStripMenuItem.Checked = false;
                    Table_Data.Columns[7].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[7] = 0;

                }
                else
                {
                    secFunctionToolStripMenuItem.Checked = true;
                    Table_Data.Columns[7].Visible = true;
                    iColumns[7] = 1;
                }
            });
            // 
            // secReadingsToolStripMenuItem
            // 
            this.secReadingsToolStripMenuItem.Checked = true;
            this.secReadingsToolStripMenuItem.CheckOnClick = true;
            this.secReadingsToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secReadingsToolStripMenuItem.Name = "secReadingsToolStripMenuItem";
            this.secReadingsToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.secReadingsToolStripMenuItem.Text = "Primary Readings1";
            // The item labelled "Primary Readings1" toggles column 8.
            this.secReadingsToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (secReadingsToolStripMenuItem.Checked == false)
                {
                    secReadingsToolStripMenuItem.Checked = false;
                    Table_Data.Columns[8].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[8] = 0;

                }
                else
                {
                    secReadingsToolStripMenuItem.Checked = true;
                    Table_Data.Columns[8].Visible = true;
                    iColumns[8] = 1;
                }
            });
            // 
            // secRangeToolStripMenuItem
            // 
            this.secRangeToolStripMenuItem.Checked = true;
            this.secRangeToolStripMenuItem.CheckOnClick = true;
            this.secRangeToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secRangeToolStripMenuItem.Name = "secRangeToolStripMenuItem";
            this.secRangeToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.secRangeToolStripMenuItem.Text = "Primary Range1";
            // The item labelled "Primary Range1" toggles column 9, the Y reading column.
            this.secRangeToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (secRangeToolStripMenuItem.Checked == false)
                {
                    secRangeToolStripMenuItem.Checked = false;
                    Table_Data.Columns[9].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[9] = 0;

                }
                else
                {
                    secRangeToolStripMenuItem.Checked = true;
                    Table_Data.Columns[9].Visible = true;
                    iColumns[9] = 1;
                }
            });
            // 
            // secResolutionToolStripMenuItem
            // 
            this.secResolutionToolStripMenuItem.Checked = true;
            this.secResolutionToolStripMenuItem.CheckOnClick = true;
            this.secResolutionToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secResolutionToolStripMenuItem.Name = "secResolutionToolStripMenuItem";
            this.secResolutionToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            this.secResolutionToolStripMenuItem.Text = "Primary Resolution1";
            // Hidden, like the primary resolution item.
            this.secResolutionToolStripMenuItem.Visible = false;
            // Toggles column 10 and its flag.
            this.secResolutionToolStripMenuItem.Click += new System.EventHandler((object sender1, System.EventArgs args) =>
            {
                if (secResolutionToolStripMenuItem.Checked == false)
                {
                    secResolutionToolStripMenuItem.Checked = false;
                    Table_Data.Columns[10].Visible = false;
                    allToolStripMenuItem1.Checked = false;
                    iColumns[10] = 0;

                }
                else
                {
                    secResolutionToolStripMenuItem.Checked = true;
                    Table_Data.Columns[10].Visible = true;
                    iColumns[10] = 1;
                }
            });
            #endregion

            #region Tabular_Representation
            // 
            // dataGridView1
            // 
            Table_Data.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            // The table's right-click menu offers Save, Print and the column chooser.
            Table_Data.ContextMenuStrip = datagrid_Context;
            // Table_Data is not created in this method, so it must already exist when Load runs,
            // or these lines throw into the outer catch.
            Table_Data.AllowUserToAddRows = false;
            Table_Data.AllowUserToDeleteRows = false;
            // Users cannot add, delete or resize rows or columns, so the layout stays fixed for
            // printing.
            Table_Data.AllowUserToResizeColumns = false;
            Table_Data.AllowUserToResizeRows = false;
            Table_Data.CellBorderStyle = System.Windows.Forms.DataGridViewCellBorderStyle.Sunken;
            Table_Data.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            // Column header height grows to fit wrapped header text.
            Table_Data.ColumnHeadersHeightSizeMode = ((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode)((System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize)));
            // The grid is placed at 34, 320 inside display_Panel, 728 by 220, below its caption.
            Table_Data.Location = new System.Drawing.Point(34, 320);
            Table_Data.Name = "dataGridView";
            // Read-only, so cell values change only through code.
            Table_Data.ReadOnly = true;
            Table_Data.Size = new System.Drawing.Size(728, 220);
            #endregion

            #region report_label

            // 
            // richTextBox1
            // 
            this.Test_Purpose = new System.Windows.Forms.RichTextBox();
            // Test_Purpose is a rich text box at 431, 122, to the right of the report panel.
            this.Test_Purpose.Font = new System.Drawing.Font("Times New Roman", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Test_Purpose.Location = new System.Drawing.Point(431, 122);
            this.Test_Purpose.Name = "richTextBox";
            this.Test_Purpose.Size = new System.Drawing.Size(338, 125);
            // Test purpose is capped at 110 characters, so it fits the report header lines.
            this.Test_Purpose.MaxLength = 110;
            // No scrollbars. The 110-character cap keeps the text within the box.
            this.Test_Purpose.ScrollBars = RichTextBoxScrollBars.None;
            this.Test_Purpose.Text = "";
            // 
            // label16
            // 
            this.test_label = new System.Windows.Forms.Label();
            this.test_label.AutoSize = true;
            this.test_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            // The bold caption at 436, 93 sits just above the text box.
            this.test_label.Location = new System.Drawing.Point(436, 93);
            this.test_label.Name = "label16";
            this.test_label.Size = new System.Drawing.Size(101, 16);
            this.test_label.Text = "Test Purpose:";
            // 
            // label12
            // 
            this.Report_name_label = new System.Windows.Forms.Label();
            this.Report_name_label.AutoSize = true;
            this.Report_name_label.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Report_name_label.ForeColor = System.Drawing.Color.Black;
            this.Report_name_label.Location = new System.Drawing.Point(225, 26);
            this.Report_name_label.Name = "report_name_label";
            this.Report_name_label.Size = new System.Drawing.Size(101, 29);
            this.Report_name_label.TabIndex = 2;
            this.Report_name_label.Text = "Report Name:";
            // 
            // textBox1
            // 
            this.Report_Name = new System.Windows.Forms.TextBox();
            this.Report_Name.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Report_Name.ForeColor = System.Drawing.Color.Black;
            this.Report_Name.Location = new System.Drawing.Point(340, 26);
            this.Report_Name.Name = "report_name";
            this.Report_Name.Size = new System.Drawing.Size(189, 29);
            // Report name is capped at 30 characters, which also limits its length in the
            // printouts.
            this.Report_Name.MaxLength = 30;
            this.Report_Name.TabIndex = 2;
            this.Report_Name.Text = "";
            #endregion

            #region Datetimepicker
            // 
            // dateTimePicker1
            // 
            this.Report_Datepik = new System.Windows.Forms.DateTimePicker();
            // The picker shows its current date and is the source for Report_Date1.
            this.Report_Datepik.AutoSize = true;
            this.Report_Datepik.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Report_Datepik.Location = new System.Drawing.Point(606, 80);
            // With i at 0 the name becomes "Form_Date10", the text box name plus the digit.
            this.Report_Datepik.Name = "Form_Date1" + i.ToString();
            this.Report_Datepik.Size = new System.Drawing.Size(183, 20);
            this.Report_Datepik.Visible = true;
            this.Report_Datepik.Enabled = true;
            // 
            // button1
            // 
            this.button_ok = new System.Windows.Forms.Button();
            this.button_ok.AutoSize = true;
            this.button_ok.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular);
            // OK and Change share the same location. Only one of them is visible at a time.
            this.button_ok.Location = new System.Drawing.Point(725, 55);
            // With i at 0 the name is "Ok0", so the handler below reads the digit 0.
            this.button_ok.Name = "Ok" + i.ToString();
            this.button_ok.Size = new System.Drawing.Size(45, 20);
            this.button_ok.Text = "OK";
            // OK starts hidden and appears only after Change is pressed.
            this.button_ok.Visible = false;
            // The date is confirmed from the picker, and the picker is hidden again behind the
            // Change button.
            this.button_ok.Click += new System.EventHandler((object sender2, EventArgs args2) =>
            {
                // The cast assumes the sender is a Button, which holds because only this button
                // raises the event.
                Button clicked_button = (Button)sender2;
                // Reads the last character of the button name as a digit. Names end with the value
                // of i when they were set, which was 0.
                string portss = clicked_button.Name.Substring(clicked_button.Name.Length - 1, 1);
                // int.Parse reads the final character of "Ok0", giving 0. A non-digit there would
                // throw outside the try.
                int dis_num = (int.Parse(portss));
                try
                {
                    // Copies the picker's current text into the report date box.
                    Report_Date1.Text = Report_Datepik.Text.ToString();
                }
                catch (Exception)
                {

                }
                // Hides the picker and swaps back to Change, returning to the starting layout.
                Report_Datepik.Visible = false;
                button_change.Visible = true;
                button_ok.Visible = false;
            });
            // 
            // button2
            // 
            this.button_change = new System.Windows.Forms.Button();
            this.button_change.AutoSize = true;
            this.button_change.Font = new System.Drawing.Font(System.Drawing.FontFamily.GenericSansSerif, 12F, System.Drawing.FontStyle.Regular);
            // Change sits at the same place as OK and starts visible.
            this.button_change.Location = new System.Drawing.Point(725, 55);
            this.button_change.Name = "change" + i.ToString();
            this.button_change.Size = new System.Drawing.Size(45, 20);
            // Visible at start, since the picker is hidden at the end of Load.
            this.button_change.Visible = true;
            this.button_change.Text = "Change";
            this.button_change.Click += new System.EventHandler((object sender3, EventArgs args3) =>
            {

                Button clicked_button = (Button)sender3;
                string portss = clicked_button.Name.Substring(clicked_button.Name.Length - 1, 1);
                // Parses the final "0" of "change0". The value is not used further in this
                // handler.
                int dis_num = (int.Parse(portss));


                // Shows the picker and copies its current text right away, so the date field
                // updates even if OK is never pressed.
                Report_Datepik.Visible = true;
                try
                {
                    // Copies the picker text at once, before the user picks a new date.
                    Report_Date1.Text = Report_Datepik.Text.ToString();
                }
                catch (Exception)
                {

                }
                // Swaps the buttons so OK is shown while the picker is open.
                button_change.Visible = false;
                button_ok.Visible = true;

            });
            #endregion
            #region Display_Panel
            // 
            // panel3
            // 
            this.display_Panel = new System.Windows.Forms.Panel();
            // The margin is set but AutoScroll is not enabled here.
            display_Panel.AutoScrollMargin = new System.Drawing.Size(10, 10);
            this.display_Panel.BackColor = System.Drawing.Color.White;
            this.display_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            // The list, logo, grid and report controls become children of this panel, so their
            // locations are relative to it.
            this.display_Panel.Controls.Add(List_Details_Label); this.display_Panel.Controls.Add(File_details);
            this.display_Panel.Controls.Add(Logo); this.display_Panel.Controls.Add(Table_Data);
            // Right-clicking the panel background offers the report-level Save and Print menu.
            this.display_Panel.ContextMenuStrip = contextMenuStrip5; this.display_Panel.Controls.Add(Report_name_label);
            this.display_Panel.Controls.Add(this.report_panel); this.display_Panel.Controls.Add(Table_Label);
            this.display_Panel.Controls.Add(Report_Date_Label); this.display_Panel.Controls.Add(Report_Date);
            this.display_Panel.Controls.Add(Report_Date1);
            this.display_Panel.Controls.Add(this.Chart_label);
            this.display_Panel.Controls.Add(this.chart);
            this.display_Panel.Controls.Add(this.chart_color);
            this.display_Panel.Controls.Add(this.Report_Datepik);
            this.display_Panel.Controls.Add(this.button_ok); this.display_Panel.Controls.Add(this.button_change);
            this.display_Panel.Controls.Add(Report_Name);
            this.display_Panel.Controls.Add(this.test_label); this.display_Panel.Controls.Add(this.Test_Purpose);
            this.display_Panel.Controls.Add(this.Min_Max_Checkbox); this.display_Panel.Controls.Add(Reset_Zoom);

            // Placed at 3, 140 in Group, below the port selectors and the button row.
            this.display_Panel.Location = new System.Drawing.Point(3, 140);
            this.display_Panel.Name = "display_Panel";
            // 1350 pixels tall, well beyond Group's 420, and Group's AutoSize lets it grow to fit.
            this.display_Panel.Size = new System.Drawing.Size(801, 1350);
            // A click on the panel background takes focus away from any text box.
            this.display_Panel.Click += new System.EventHandler((object sender5, EventArgs args5) =>
            {
                try
                {
                    // Clicking the background moves focus off the text boxes.
                    display_Panel.Focus();
                }
                catch (Exception)
                {

                }
            });
            #endregion
            #region Group_position



            // 
            // groupBox1
            //
            this.Group = new System.Windows.Forms.GroupBox();
            // display_Panel is added first, followed by the port labels, combo boxes and the three
            // buttons.
            this.Group.Controls.Add(this.display_Panel);
            this.Group.Controls.Add(this.Port_label);
            this.Group.Controls.Add(this.Port_name);
            this.Group.Controls.Add(this.Port_label1);
            this.Group.Controls.Add(this.Port_name1);
            this.Group.Controls.Add(Connect);
            this.Group.Controls.Add(this.Print_data);
            this.Group.Controls.Add(DisConnect);
            // Group is at 12, 12 on the form, and it is added to the form after the try.
            this.Group.Location = new System.Drawing.Point(12, 12);
            this.Group.Name = "groupBox";
            this.Group.Size = new System.Drawing.Size(815, 420);
            // AutoSize lets Group grow to fit the tall display panel.
            this.Group.AutoSize = true;
            this.Group.TabStop = false;
            this.Group.Text = "Meter";
            #endregion
            #endregion
            #region Display_Control_declair_layout
            // Sets up per-port state and builds one set of display labels per port. It uses the
            // shared field i, so i equals Port_count afterwards.
            for (i = 0; i < Port_count; i++)
            {
                #region other
                // Chained assignment sets all seven strings to "". The value moves right to left
                // through each array.
                new_prim_range[i] = new_prim_fun[i] = old_scale_factor[i] = old_clamp_factor[i] = sec_clamp_reading[i] = old_prim_fun[i] = old_prim_range[i] = "";
                #endregion
                #region flag
                prime_range_change[i] = false;
                temp_flag[i] = false; sub_ol_flag[i] = false; fuse_flag[i] = false; fun_change1[i] = false;
                // ol_first_time is a single shared flag, so every pass sets the same field.
                high_voltage[i] = false; low_batt[i] = false; buzzer[i] = false; diode[i] = false; clamp_ratio_data[i] = false; ol_first_time = false;
                #endregion
                #region Int
                // Right to left: time_inter and wrong_data are ints, then the value widens to
                // double for Min_Axial_Value and max_range. Reversing the order would need a
                // double-to-int conversion.
                max_range[i] = Min_Axial_Value[i] = wrong_data[i] = time_inter[i] = 0;
                Max_Axial_Value[i] = "";
                ol_count1[i] = 0;
                #endregion
                #region table
                // A nine-column table per port. dt3 slots are allocated earlier but not filled in
                // this loop.
                dt2[i] = new System.Data.DataTable();
                // Every per-port table uses the same name "DMM", which becomes the row element
                // name if written as XML.
                dt2[i].TableName = "DMM";
                dt2[i].Columns.Add("SrNo", typeof(System.Int64));
                dt2[i].Columns.Add("Date", typeof(System.String));
                dt2[i].Columns.Add("Time", typeof(System.String));
                dt2[i].Columns.Add("Primary Function", typeof(System.String));
                dt2[i].Columns.Add("Primary Readings", typeof(System.String));
                dt2[i].Columns.Add("Primary Range", typeof(System.String));
                dt2[i].Columns.Add("Primary Readings1", typeof(System.String));
                dt2[i].Columns.Add("Primary Resolution", typeof(System.String));
                // The last of the nine columns. Its column set differs from dt1's 15.
                dt2[i].Columns.Add("Secondary Function", typeof(System.String));
                #endregion
                #region Boolean
                // Every per-port flag starts false, matching the state Connect expects.
                first[i] = false; min_max[i] = false; ol[i] = false; sub_ol[i] = false; first_time[i] = false;
                port3_flag_stop[i] = false;
                #endregion
                #region Int_values
                // Set on every pass. The net effect is id = 1 once the loop ends.
                id = 1;
                #endregion
                #region File_name
                // Set on every pass; the result is "" after the loop.
                selected_file = "";
                #endregion
                #region CurrentDMM_Function
                // Function codes and counts start at 0 for each port.
                old_fun_code[i] = 0; new_fun_code[i] = 0;
                old_fun_coun[i] = 0; new_fun_coun[i] = 0;
                #endregion
                #region Min_Max_Avg_setting
                // The average counter starts at 1, the same value DisConnect resets it to.
                avg_count[i] = 1; min_value[i] = 0; max_value[i] = 0; avg_value[i] = 0;
                avg_value1[i] = 0;
                #endregion

                #region Dynamic_Label_Declaration
                #region Date&time
                // 
                // label8
                // 
                this.Date_value[i] = new System.Windows.Forms.Label();
                // AutoSize with width 0, so the label grows to fit the date once text is set.
                this.Date_value[i].AutoSize = true;
                this.Date_value[i].BackColor = System.Drawing.Color.WhiteSmoke;
                this.Date_value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Date_value[i].Location = new System.Drawing.Point(50, 13);
                // Names end with the port index, for example Date_Value0 and Date_Value1.
                this.Date_value[i].Name = ("Date_Value" + i.ToString());
                this.Date_value[i].Size = new System.Drawing.Size(0, 16);
                // 
                // label10
                // 
                this.Time_value[i] = new System.Windows.Forms.Label();
                this.Time_value[i].AutoSize = true;
                this.Time_value[i].BackColor = System.Drawing.Color.WhiteSmoke;
                this.Time_value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Time_value[i].Location = new System.Drawing.Point(50, 51);
                this.Time_value[i].Name = "Time_value" + i.ToString();
                this.Time_value[i].Size = new System.Drawing.Size(0, 16);
                // 
                // label5
                // 
                this.Date[i] = new System.Windows.Forms.Label();
                this.Date[i].AutoSize = true;
                this.Date[i].BackColor = System.Drawing.Color.WhiteSmoke;
                this.Date[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Date[i].Location = new System.Drawing.Point(1, 11);
                this.Date[i].Name = "Date" + i.ToString();
                this.Date[i].Size = new System.Drawing.Size(48, 20);
                this.Date[i].Text = "Date:";
                // 
                // label6
                // 
                this.Time[i] = new System.Windows.Forms.Label();
                this.Time[i].AutoSize = true;
                this.Time[i].BackColor = System.Drawing.Color.WhiteSmoke;
                this.Time[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Time[i].Location = new System.Drawing.Point(5, 49);
                this.Time[i].Name = "Time" + i.ToString();
                this.Time[i].Size = new System.Drawing.Size(47, 20);
                this.Time[i].Text = "Time:";
                // 
                // panel2
                // 
                this.Date_Time_Panel[i] = new System.Windows.Forms.Panel();
                // The panel holds the four date and time labels. This method does not add the
                // panel to any container.
                this.Date_Time_Panel[i].BackColor = System.Drawing.Color.WhiteSmoke;
                this.Date_Time_Panel[i].BorderStyle = BorderStyle.Fixed3D;
                this.Date_Time_Panel[i].Controls.Add(Date[i]);
                this.Date_Time_Panel[i].Controls.Add(Time[i]);
                this.Date_Time_Panel[i].Controls.Add(Date_value[i]);
                this.Date_Time_Panel[i].Controls.Add(Time_value[i]);
                // Every port's date-time panel gets the same location.
                this.Date_Time_Panel[i].Location = new System.Drawing.Point(107, 284);
                this.Date_Time_Panel[i].Name = "panel" + i.ToString();
                this.Date_Time_Panel[i].Size = new System.Drawing.Size(135, 82);
                #endregion
                #region Max_Min_Avg
                // 
                // label15
                // 
                this.Max_Label[i] = new System.Windows.Forms.Label();
                // The Max caption for each port. Min, Max and Avg labels all sit around y 250 to
                // 255.
                this.Max_Label[i].AutoSize = true;
                this.Max_Label[i].Location = new System.Drawing.Point(211, 255);
                this.Max_Label[i].Name = "Max_label" + i.ToString();
                this.Max_Label[i].Size = new System.Drawing.Size(33, 13);
                this.Max_Label[i].Text = "Max.:";
                // 
                // label14
                // 
                this.Min_Label[i] = new System.Windows.Forms.Label();
                this.Min_Label[i].AutoSize = true;
                this.Min_Label[i].Location = new System.Drawing.Point(114, 255);
                this.Min_Label[i].Name = "Min_Label" + i.ToString();
                this.Min_Label[i].Size = new System.Drawing.Size(30, 13);
                this.Min_Label[i].Text = "Min.:";
                // 
                // label18
                // 
                this.Avg_Label[i] = new System.Windows.Forms.Label();
                this.Avg_Label[i].AutoSize = true;
                this.Avg_Label[i].Location = new System.Drawing.Point(323, 255);
                this.Avg_Label[i].Name = "Avg_Label" + i.ToString();
                this.Avg_Label[i].Size = new System.Drawing.Size(32, 13);
                this.Avg_Label[i].Text = "Avg.:";
                // 
                // textBox2
                // 
                this.Min_Value[i] = new System.Windows.Forms.Label();
                // The value labels AutoSize from zero width and grow with their text.
                this.Min_Value[i].AutoSize = true;
                this.Min_Value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Min_Value[i].Location = new System.Drawing.Point(144, 250);
                this.Min_Value[i].Name = "Min_Value" + i.ToString();
                this.Min_Value[i].Size = new System.Drawing.Size(0, 20);
                // 
                // textBox3
                // 
                this.Avg_Value[i] = new System.Windows.Forms.Label();
                this.Avg_Value[i].AutoSize = true;
                this.Avg_Value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Avg_Value[i].Location = new System.Drawing.Point(361, 250);
                this.Avg_Value[i].Name = "Avg_Value" + i.ToString();
                this.Avg_Value[i].Size = new System.Drawing.Size(0, 20);
                // 
                // textBox4
                // 
                this.Max_Value[i] = new System.Windows.Forms.Label();
                this.Max_Value[i].AutoSize = true;
                this.Max_Value[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Max_Value[i].Location = new System.Drawing.Point(250, 250);
                this.Max_Value[i].Name = "Max_Value" + i.ToString();
                this.Max_Value[i].Size = new System.Drawing.Size(0, 20);
                #endregion
                #region Cross_button
                #region Time&Date_datalabel
                #endregion
                #region symbol_labels
                // 
                // label32
                // 
                this.Main_Display[i] = new System.Windows.Forms.Label();
                // The caption "Main Display" at the top of each port's display panel.
                this.Main_Display[i].AutoSize = true;
                this.Main_Display[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Main_Display[i].ForeColor = System.Drawing.Color.Black;
                this.Main_Display[i].Location = new System.Drawing.Point(13, 10);
                this.Main_Display[i].Name = "Main_Display" + i.ToString();
                this.Main_Display[i].Size = new System.Drawing.Size(98, 20);
                this.Main_Display[i].Text = "Main Display";
                // 
                // label31
                // 
                this.Sub_Display[i] = new System.Windows.Forms.Label();
                this.Sub_Display[i].AutoSize = true;
                this.Sub_Display[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Sub_Display[i].ForeColor = System.Drawing.Color.Black;
                this.Sub_Display[i].Location = new System.Drawing.Point(12, 86);
                this.Sub_Display[i].Name = "Sub_Display" + i.ToString();
                this.Sub_Display[i].Size = new System.Drawing.Size(93, 20);
                this.Sub_Display[i].Text = "Sub Display";
                #endregion
                #region data_display
                // 
                // label33
                // 
                this.main_digit_lbl[i] = new System.Windows.Forms.Label();
                // Large bold digits for the main reading, in 20.25-point Times New Roman.
                this.main_digit_lbl[i].AutoSize = true;
                this.main_digit_lbl[i].Font = new System.Drawing.Font("Times New Roman", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.main_digit_lbl[i].ForeColor = System.Drawing.Color.Black;
                this.main_digit_lbl[i].Location = new System.Drawing.Point(120, 50);
                this.main_digit_lbl[i].Name = "main_digit_lbl" + i.ToString();
                this.main_digit_lbl[i].Size = new System.Drawing.Size(0, 31);
                // 
                // label36
                // 
                this.NoGo_Label[i] = new System.Windows.Forms.Label();
                // A per-port label at 38, 50 inside Display_Group.
                this.NoGo_Label[i].AutoSize = true;
                this.NoGo_Label[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.NoGo_Label[i].ForeColor = System.Drawing.Color.Black;
                this.NoGo_Label[i].Location = new System.Drawing.Point(38, 50);
                this.NoGo_Label[i].Name = "NoGo_Label" + i.ToString();
                this.NoGo_Label[i].Size = new System.Drawing.Size(0, 16);
                // 
                // label35
                // 
                this.sub_digit_lbl[i] = new System.Windows.Forms.Label();
                this.sub_digit_lbl[i].AutoSize = true;
                this.sub_digit_lbl[i].Font = new System.Drawing.Font("Times New Roman", 18F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.sub_digit_lbl[i].ForeColor = System.Drawing.Color.Black;
                this.sub_digit_lbl[i].Location = new System.Drawing.Point(120, 125);
                this.sub_digit_lbl[i].Name = "Sub_digit_lbl" + i.ToString();
                this.sub_digit_lbl[i].Size = new System.Drawing.Size(0, 26);
                // 
                // label37
                // 
                this.Sub_unit_lbl[i] = new System.Windows.Forms.Label();
                this.Sub_unit_lbl[i].AutoSize = true;
                this.Sub_unit_lbl[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Sub_unit_lbl[i].ForeColor = System.Drawing.Color.Black;
                this.Sub_unit_lbl[i].Location = new System.Drawing.Point(238, 126);
                this.Sub_unit_lbl[i].Name = "sub_unit_display" + i.ToString();
                this.Sub_unit_lbl[i].Size = new System.Drawing.Size(0, 16);
                // 
                // label38
                // 
                this.Main_unit_lbl[i] = new System.Windows.Forms.Label();
                this.Main_unit_lbl[i].AutoSize = true;
                this.Main_unit_lbl[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Main_unit_lbl[i].ForeColor = System.Drawing.Color.Black;
                this.Main_unit_lbl[i].ImageAlign = System.Drawing.ContentAlignment.TopRight;
                this.Main_unit_lbl[i].Location = new System.Drawing.Point(238, 67);
                this.Main_unit_lbl[i].Name = "Main_unit_display" + i.ToString();
                this.Main_unit_lbl[i].Size = new System.Drawing.Size(0, 16);
                #endregion 
                #region Digit_Boxes
                // 
                // label2
                // 
                this.LPF[i] = new System.Windows.Forms.Label();
                // The indicator labels LPF, Auto_Manual and AC_DC are laid out in one row at y 32.
                this.LPF[i].AutoSize = true;
                this.LPF[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.LPF[i].ForeColor = System.Drawing.Color.Black;
                this.LPF[i].Location = new System.Drawing.Point(126, 32);
                this.LPF[i].Name = "LPF" + i.ToString();
                this.LPF[i].Size = new System.Drawing.Size(0, 16);
                // 
                // label1
                // 
                this.Auto_Manual[i] = new System.Windows.Forms.Label();
                this.Auto_Manual[i].AutoSize = true;
                this.Auto_Manual[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.Auto_Manual[i].ForeColor = System.Drawing.Color.Black;
                this.Auto_Manual[i].Location = new System.Drawing.Point(167, 32);
                this.Auto_Manual[i].Name = "MAN_Auto" + i.ToString();
                this.Auto_Manual[i].Size = new System.Drawing.Size(0, 16);
                // 
                // label3
                // 
                this.AC_DC[i] = new System.Windows.Forms.Label();
                this.AC_DC[i].AutoSize = true;
                this.AC_DC[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.AC_DC[i].ForeColor = System.Drawing.Color.Black;
                this.AC_DC[i].Location = new System.Drawing.Point(208, 32);
                this.AC_DC[i].Name = ("AC_DC" + i.ToString());
                this.AC_DC[i].Size = new System.Drawing.Size(0, 16);
                #endregion
                #region Units_Dispaly_Digits
                // 
                // label34
                // 
                this.db_u[i] = new System.Windows.Forms.Label();
                // The db_u label has no font set, so it uses the default.
                this.db_u[i].AutoSize = true;
                this.db_u[i].ForeColor = System.Drawing.Color.Black;
                this.db_u[i].Location = new System.Drawing.Point(238, 139);
                this.db_u[i].Name = "db_U" + i.ToString();
                this.db_u[i].Size = new System.Drawing.Size(0, 13);
                // 
                // label17
                // 
                this.MIN_MAX_AVG[i] = new System.Windows.Forms.Label();
                this.MIN_MAX_AVG[i].AutoSize = true;
                this.MIN_MAX_AVG[i].Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.MIN_MAX_AVG[i].ForeColor = System.Drawing.Color.Black;
                this.MIN_MAX_AVG[i].Location = new System.Drawing.Point(38, 125);
                this.MIN_MAX_AVG[i].Name = "MIN_MAX_AVG" + i.ToString();
                this.MIN_MAX_AVG[i].Size = new System.Drawing.Size(0, 16);
                // 
                // groupBox2
                // 
                this.Display_Group[i] = new System.Windows.Forms.Panel();
                // Each port's panel holds all twelve display labels for that port.
                this.Display_Group[i].BackColor = System.Drawing.Color.White;
                this.Display_Group[i].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                this.Display_Group[i].Controls.Add(MIN_MAX_AVG[i]);
                this.Display_Group[i].Controls.Add(AC_DC[i]);
                this.Display_Group[i].Controls.Add(db_u[i]);
                this.Display_Group[i].Controls.Add(Sub_unit_lbl[i]);
                this.Display_Group[i].Controls.Add(Main_unit_lbl[i]);
                this.Display_Group[i].Controls.Add(Auto_Manual[i]);
                this.Display_Group[i].Controls.Add(LPF[i]);
                this.Display_Group[i].Controls.Add(sub_digit_lbl[i]);
                this.Display_Group[i].Controls.Add(Main_Display[i]);
                this.Display_Group[i].Controls.Add(main_digit_lbl[i]);
                this.Display_Group[i].Controls.Add(Sub_Display[i]);
                this.Display_Group[i].Controls.Add(NoGo_Label[i]);
                this.Display_Group[i].Location = new System.Drawing.Point(3, 215);
                this.Display_Group[i].Name = "Display_groupBox" + i.ToString();
                // The panel is 28 by 161, narrower than the label positions inside it.
                this.Display_Group[i].Size = new System.Drawing.Size(28, 161);
                this.Display_Group[i].TabStop = false;
                this.Display_Group[i].BackColor = Color.White;
                // Each port's display panel is created hidden and added straight to the form, not
                // to Group.
                this.Display_Group[i].Visible = false;
                // Added straight to the form. These panels are not children of Group.
                this.Controls.Add(this.Display_Group[i]);
                // PerformLayout runs once per pass, after that port's panel is added.
                this.PerformLayout();
                #endregion
                #endregion
                #endregion
            }
            #endregion

            #region addon
            #region date_and_time_panel
            #endregion
            #region Display_panel
            #endregion
            #endregion
            #region more_additions
            #region Groups
            #region Display
            #endregion
            #region Socket_selection
            #endregion
            #endregion

            #region Display
            #endregion
            #endregion
            }
            catch (Exception)
            {

            }
            // Runs even if setup above threw, so the form shows whatever controls were built.
            this.Controls.Add(this.Group);
            // The report date starts as the picker's current text, and the picker stays hidden
            // until Change is pressed.
            Report_Date1.Text = Report_Datepik.Text;
            // The picker stays hidden until Change is pressed.
            Report_Datepik.Visible = false;
            // connect() is called last, after every control and array above exists, and even when
            // part of the setup threw.
            connect();
        }
        #endregion
        #endregion
        #endregion
    }
}
