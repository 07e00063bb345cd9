/*
 * Connects to several meters over serial ports and sets up a separate view for each meter's
 * readings. The constructor builds an 18-byte command frame, creates a SerialPort for each of the
 * first Port_count connected names, and loads each port's saved NoGo settings (two thresholds, a
 * condition and a function) by matching port names against application settings. connect() then
 * works through each meter index: it lists earlier data files from that meter's folder, opens the
 * port, sends the frame, sets up the table columns, fills the meter selector and fixes the
 * schedule start and stop times. It then starts timer1 and passes each port not flagged as stopped
 * to rec_data. Most state lives in arrays indexed by meter number 0..Port_count-1, but several
 * scratch strings and the schedule times are single fields that all meters share.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.IO.Ports;
using System.Threading;
using System.IO;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {
        /// <summary>
        /// Column visibility flags, indexed [meter][column], with 1 for a shown column and 0 for a
        /// hidden one; connect() writes every column of each meter's table, so each inner array
        /// must have at least that table's ColumnCount entries.
        /// </summary>
        int[][] iColumns;

        private System.Windows.Forms.ToolStripMenuItem[] Delete_Selected_toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] Delete_All_toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem[] Save_Selected_toolStripMenuItem3;

        int count1;
        public bool multiple_open = false; //flag for open all port
        public int[] wait_counter_start_reading;  // counter for the wait 

        private ContextMenuStrip[] contextMenuStrip4;
        private ContextMenuStrip[] contextMenuStrip5;

        private ColumnHeader[] columnHeader1;
        private ColumnHeader[] columnHeader2;
        private ColumnHeader[] columnHeader4;
        private ColumnHeader[] columnHeader5;
        private ColumnHeader[] columnHeader6;

        /// <summary>
        /// Snapshot of the port names taken when the form object is created; ports added or removed
        /// later are not reflected.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();  // name of the ports
        SerialPort[] myPort1 = new SerialPort[SerialPort.GetPortNames().Length]; // array for the comports
        /// <summary>
        /// Sized by a separate GetPortNames call at construction, so the constructor needs
        /// Port_count to be no larger than the number of ports present then, or filling it throws.
        /// </summary>
        public SerialPort[] myPort2 = new SerialPort[SerialPort.GetPortNames().Length]; // array for the comports
        byte[] first_byte;
        string path = Application.StartupPath;
        /// <summary>
        /// Overwritten for each meter inside connect(), so after connect() it holds the last
        /// meter's folder.
        /// </summary>
        string folderPath;    //path for the previous data read
        int[] wrong_data;
        public bool[] Error_Flag;
        /// <summary>
        /// Holds the file listing of the most recently scanned meter folder only.
        /// </summary>
        string[] file_names;   // file names
        string[] selected_file; // selected files
        /// <summary>
        /// Set to the meter's own index when its port name is found in the saved settings;
        /// otherwise it stays 0.
        /// </summary>
        int[] nogo_fun_counter;  // used for get the previous data
        long[] temp_id;
        /// <summary>
        /// Allocated with one entry per meter at the start of connect().
        /// </summary>
        string[] first_function_name; // used for check the primary function is AC_Current or DC_Current 

        bool[] ol_first_time;

        bool[] datagrid_flag;

        bool[] NoGo_Flag;


        public System.Windows.Forms.Label[] main_digit_lbl;
        public System.Windows.Forms.Label[] sub_digit_lbl;

        public System.Windows.Forms.Label[] Main_unit_lbl;

        public System.Windows.Forms.Label[] Sub_unit_lbl;

        private System.Windows.Forms.Label[] List_Details_Label;
        public System.Windows.Forms.Label[] NoGo_Label;
        System.Windows.Forms.ListView[] File_details;   //list view for show the file_names
        System.Windows.Forms.Label[] Date_value;   // for Show the Date
        System.Windows.Forms.Label[] Time_value;   // for Show the Time

        public System.Windows.Forms.Label[] LPF;       // for LPF 
        public System.Windows.Forms.Label[] AC_DC;   // Show the AC / DC 
        public System.Windows.Forms.Label[] Auto_Manual;   // Show the Auto / Manual 
        public System.Windows.Forms.Label[] db_u;  // Show the dB AND dBu
        public System.Windows.Forms.Label[] MIN_MAX_AVG;   // Show the MIN / MAX / AVG


        /// <summary>
        /// Static fields below are shared by every Multiple_DMM instance, not kept per form.
        /// </summary>
        static int[] id;

        /////////////initalization//////////////

        static long[] old_fun_code;
        static long[] new_fun_code;
        static long[] avg_count;
        static long[] old_fun_coun;
        static long[] new_fun_coun;
        double[] min_value;
        double[] max_value;
        double[] avg_value;
        double[] avg_value1;
        long l2;
        static long[] ol_count1;

        public static bool[] md_max_ol_detected;
        public static bool[] md_min_ol_detected;
        /// <summary>
        /// Checked per meter in connect(); while false, the schedule start and stop times are
        /// recomputed there.
        /// </summary>
        public static bool[] first_time;

        /// <summary>
        /// Per meter; connect() calls rec_data only for meters whose entry is false.
        /// </summary>
        public static bool[] port3_flag_stop;

        public static bool[] sub_ol;

        public static bool[] only_nogo;

        public static bool[] sub_ol_flag;

        /// <summary>
        /// first_The, Second_The, Condion_ and NoGo_Fun are per-meter NoGo values copied from
        /// settings in the constructor; meters with no match keep 0 or null.
        /// </summary>
        double[] first_The;
        double[] Second_The;
        string[] Condion_;
        string[] NoGo_Fun;
        int[] time_inter;
        string[] new_prim_range;
        string[] new_prim_fun;
        string[] old_scale_factor;
        string[] old_clamp_factor;
        string[] sec_clamp_reading;

        string[] old_prim_fun;
        string[] old_prim_range;
        public static bool[] high_voltage;
        public static bool[] low_batt;
        public static bool[] buzzer;
        public static bool[] diode;
        public static bool[] clamp_ratio_data;

        long[] old_pre_rang;
        bool[] prime_range_change;
        bool[] temp_flag;
        bool[] Correct_Value;

        string[] Unit_temp;
        public static double[] temp_length;

        static bool[] first;
        static bool[] first1;
        static bool[] min_max;
        static bool[] ol;
        static bool[] min_ol;
        static bool[] max_ol;

        double main_d = 0.00;

        DateTime s;
        double sub_d;

        bool duty = false;

        public static long pre_rang;
        public static long sub_pre_rang;
        public static long fun_code1;
        public static long fun_coun1;

        int[] Date_Time_Counter;

        /// <summary>
        /// Scratch strings shared by all meters; connect() clears them before reading each port so
        /// values from one meter do not carry over to the next.
        /// </summary>
        string AC_DC2 = "", Main_unit_display2 = "", sub_unit_display2 = "", LPF2 = "", db_u2 = "", Manual_Auto = "", MIN_MAX_ = "", main_display = "", sub_main_display = "";

        public static bool[] old_data_present;

        public byte[,] Previous_byte;

        int i = 0;
        string final_date = "";
        string final_time = "";
        double comparer = 0;
        string temp_unit = "";
        /// <summary>
        /// Schedule times are single fields, not per-meter arrays, so every meter in connect()
        /// reads and writes the same start and stop moments.
        /// </summary>
        DateTime startt_date = default(DateTime);
        DateTime startt_time = default(DateTime);
        DateTime stoop_date = default(DateTime);
        DateTime stoop_time = default(DateTime);

        public string[] Max_Axial_Value;
        public double[] max_range;
        public bool[] DC_Rel;
        public short[] Com_Error_bit_flag;

        bool[] fuse_flag;

        private System.Windows.Forms.Panel[] report_panel;
        private TextBox[] start_time;
        private TextBox[] stop_time;
        private TextBox[] total_readings;
        private TextBox[] total_read_label;
        private TextBox[] start_time_label;
        private TextBox[] stop_time_label;
        private System.Windows.Forms.Label[] Report_Date;
        private TextBox[] Report_Date1;
        private System.Windows.Forms.Label[] Report_Date_Label;
        private TextBox[] Report_Name;
        private RichTextBox[] Test_Purpose;
        private System.Windows.Forms.Label[] test_label;
        private System.Windows.Forms.Label[] Error_Nogo;
        private System.Windows.Forms.Panel[] nogo_panel;
        private System.Windows.Forms.ComboBox[] Port_name;
        private System.Windows.Forms.Label[] Port_label;
        private System.Windows.Forms.Label[] Report_name_label;
        private TextBox[] Max_Value1;
        private TextBox[] Avg_value1;
        private TextBox[] Min_value1;
        private TextBox[] Max_Value1_label;
        private TextBox[] Avg_value1_label;
        private TextBox[] Min_value1_label;
        private TextBox[] NoGo_Cond;
        private TextBox[] NoGo_First;
        private TextBox[] NoGo_Sec;
        private TextBox[] Nogo_Cond_label;
        private TextBox[] NoGo_First_label;
        private TextBox[] NoGo_Sec_label;
        public System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.GroupBox[] Group;
        private System.Windows.Forms.PictureBox[] Logo;
        private System.Windows.Forms.Button[] Reset_Zoom;
        private System.Windows.Forms.Label[] Chart_label;
        private System.Windows.Forms.Label[] Table_Label;
        private System.Windows.Forms.Panel[] display_Panel;
        private System.Windows.Forms.Button[] Print_data;
        private System.Windows.Forms.Button[] Connect;
        private System.Windows.Forms.Button[] DisConnect;
        private System.Windows.Forms.Panel[] Date_Time_Panel;
        private System.Windows.Forms.Panel[] Display_Group;
        private System.Windows.Forms.Button[] chart_color;
        private System.Windows.Forms.ColorDialog[] chart_color_picker;


        private System.Windows.Forms.Panel[] CDP;
        /********For CHART Purpose********************/
        private System.Windows.Forms.DataVisualization.Charting.Chart[] chart;
        private System.Windows.Forms.DataVisualization.Charting.ChartArea[] chartarea;
        private System.Windows.Forms.DataVisualization.Charting.Legend[] legend;
        private System.Windows.Forms.DataVisualization.Charting.Series[] series;

        private System.Data.DataTable[] dt;
        private System.Data.DataTable[] dt1;
        private System.Windows.Forms.CheckBox[] Min_Max_Checkbox;

        private System.Windows.Forms.ContextMenuStrip[] Context_menu;
        private System.Windows.Forms.ContextMenuStrip[] datagrid_Context;

        private System.Windows.Forms.ToolStripMenuItem[] allToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] srNoToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] dateToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] timeToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] primaryFunctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] primaryReadingsToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem[] primaryResolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] primaryRangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] secFunctionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] secReadingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] secRangeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] secResolutionToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] saveToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] printToolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem[] saveToolStripMenuItem11;
        private System.Windows.Forms.ToolStripMenuItem[] printToolStripMenuItem21;
        private System.Windows.Forms.ToolStripMenuItem[] columnsShowsToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem[] excelToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] pDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] excelToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] pDFToolStripMenuItem1;

        private System.Windows.Forms.ToolStripMenuItem[] gridLineToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem[] MaximizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] SaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] printToolStripMenuItem;

        private System.Windows.Forms.ToolStripMenuItem[] noOfRecordsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem[] none1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] horizontal1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] vertical1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem[] both1ToolStripMenuItem1;
        

        /********For Table Purpose********************/
        private System.Windows.Forms.DataGridView[] Table_Data;

        private System.Windows.Forms.DateTimePicker[] Report_Datepik;
        private System.Windows.Forms.Button[] button_ok;
        private System.Windows.Forms.Button[] button_change;

        private System.Windows.Forms.Button save_multiple;
        private System.Windows.Forms.CheckBox graph_ch;
        private System.Windows.Forms.CheckBox table_ch;
        private System.Windows.Forms.Button scan_meters;

        public double avg3=0;
        public double avg_counter = 1;

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// connected supplies the port names and port_count_main the number of meters; connected
        /// must have at least that many entries.
        /// </summary>
        public Multiple_DMM(string[] connected,int port_count_main)
        {
            // Runs first so designer-created controls, including timer1, exist before any field
            // setup.
            InitializeComponent();

            // Builds the fixed 18-byte frame that connect() writes to every port: two leading
            // bytes, zero padding, and a checksum in the last byte.
            online = new byte[18];
            online[0] = 0x5E;
            online[1] = 0x01;
            for (int i = 2; i < 18; i++)
                online[i] = 0x00;
             // The checksum covers only bytes 0 to 2: 0x5E + 0x01 + 0x00 = 95, 95 % 256 = 95, and
             // 256 - 95 = 161, so byte 17 becomes 0xA1.
             Int64 Check_sum = online[0] + online[1] + online[2];
             Check_sum %= 256;
             Check_sum = 256 - Check_sum;
             online[17] = Convert.ToByte(Check_sum);

            // Every per-meter array below is sized from this count.
            Port_count = port_count_main; 
            
            connected_port = connected;
            // These arrays are allocated before the settings lookup so the lookup can fill them by
            // meter index.
            first_The = new double[Port_count];
            Second_The = new double[Port_count];
            NoGo_Fun = new string[Port_count];
            Condion_ = new string[Port_count];
            nogo_fun_counter = new int[Port_count];

            // One SerialPort per meter index, created but not opened; connect() opens it later.
            for (int i = 0; i < Port_count; i++)
            {
                myPort2[i] = new SerialPort(connected_port[i]);
            }
            int Port_Name_Count;
            // The whole settings lookup shares one catch: a parse failure or a settings list
            // shorter than Port_Name_ ends the lookup for all remaining entries without a message.
            try
            {
                Port_Name_Count = Final_DMM.Properties.Settings.Default.Port_Name_.Count;
                // Walks the saved entries in order; the NoGo_* lists are read at the same index,
                // so they must stay parallel to Port_Name_.
                for (int i = 0; i < Final_DMM.Properties.Settings.Default.Port_Name_.Count; i++)
                {
                    for (int j = 0; j < Port_count; j++)
                    {
                        // A saved entry applies to the meter whose port name matches it exactly;
                        // unmatched entries are ignored.
                        if (myPort2[j].PortName.CompareTo(Final_DMM.Properties.Settings.Default.Port_Name_[i]) == 0)
                        {
                            nogo_fun_counter[j] = j;
                            // An empty function string means no NoGo test was saved for that port,
                            // so its thresholds stay 0.
                            if (Final_DMM.Properties.Settings.Default.NoGo_Func_[i].CompareTo("") != 0)
                            {
                                // double.Parse uses the current culture, so thresholds saved with
                                // another decimal separator either throw here or read as different
                                // numbers.
                                first_The[j] = double.Parse(Final_DMM.Properties.Settings.Default.NoGo_1st_[i]);
                                Second_The[j] = double.Parse(Final_DMM.Properties.Settings.Default.NoGo_2nd_[i]);
                                Condion_[j] = Final_DMM.Properties.Settings.Default.NoGo_Condi_[i];
                                NoGo_Fun[j] = Final_DMM.Properties.Settings.Default.NoGo_Func_[i];
                                // Stops searching meters for this settings entry once it has been
                                // applied; the outer loop then moves on to the next saved entry.
                                break;
                            }
                             
                        }
                    }
                }
            }
            catch (Exception er)
            {
            }
        }


        /// <summary>
        /// Expects the constructor to have run and the per-meter controls, tables, iColumns,
        /// first_time and port3_flag_stop to exist for every index below Port_count. Any exception
        /// that reaches the outer catch stops setup for the remaining meters and shows its message.
        /// </summary>
        protected void connect()
        {
            try
            {
                // Recreated on every call, so any earlier contents are discarded.
                first_function_name = new string[Port_count];
                
                try
                {
                    // With no meters, only the message is shown; the loops below then do nothing,
                    // but timer1 is still started.
                    if (Port_count == 0)
                    {
                        for (int i = 0; i < Port_count; i++)
                        {
                            File_details[i].Enabled = true;
                        }
                        MessageBox.Show("No Meter Found !");
                       
                    }
                }
                catch (Exception c)
                { }

                for (int i = 0; i < Port_count; i++)
                {
                    // Each meter's earlier data lives in its own folder under the user's roaming
                    // application data, numbered by meter index, e.g. Meter0 for the first.
                    string appData = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    folderPath = appData + "\\DMM\\TempData_M\\Meter" + i;
                    // An existing folder is listed into the meter's file list; a missing one is
                    // created empty, so later runs find it.
                    if (System.IO.Directory.Exists(folderPath))
                    {
                        file_names = System.IO.Directory.GetFiles(folderPath);

                        for (int j = 0; j < file_names.Length; j++)
                        {
                            String[] tempSP;
                            // Only the file name without directory (after the last '\' or, under
                            // Mono, '/') and extension is parsed. It
                            // must have at least four space-separated parts: meter name, date,
                            // time and function. Example: "M1 01-02 10_15_30_AM DC_V.txt" gives
                            // time "10:15:30 AM".
                            tempSP = file_names[j].Split('\\', '/');
                            // A file name with fewer than four space-separated parts throws here
                            // or below; the outer catch then aborts connect() for this and all
                            // later meters.
                            String file_name = tempSP[tempSP.Length - 1];
                            tempSP = file_name.Split('.');
                            // Only the text before the first dot is kept, so a name containing
                            // extra dots loses everything after the first one.
                            file_name = tempSP[0];
                            tempSP = file_name.Split(' ');

                            // Six slots for six list columns; names[4] and names[5] are never set
                            // and stay null.
                            String[] names = new String[6];
                            names[0] = tempSP[0];//Meter_name
                            names[1] = tempSP[1];//Date
                            names[3] = tempSP[3];//Function

                            // A time without an AM/PM part gives three pieces, e.g. "14_05_09"
                            // becomes "14:05:09".
                            tempSP = tempSP[2].Split('_');
                            if (tempSP.Length > 3)
                            { names[2] = tempSP[0] + ":" + tempSP[1] + ":" + tempSP[2] + " " + tempSP[3]; }
                            else
                                names[2] = tempSP[0] + ":" + tempSP[1] + ":" + tempSP[2];

                            // Each array element becomes one column of the list row, in order.
                            ListViewItem port1 = new ListViewItem(names);

                            File_details[i].Items.Add(port1);
                        }
                    }
                    else
                    {
                        System.IO.Directory.CreateDirectory(folderPath);
                    }

                    // Skips Open when the port is already open, so a repeated connect() on the
                    // same port does not throw for that reason.
                    if (!myPort2[i].IsOpen)
                        myPort2[i].Open();

                    // Sends the fixed frame built in the constructor as soon as the port is open,
                    // before any reading starts.
                    myPort2[i].Write(online, 0, 18);

                    // Binds the table to the meter's second DataTable; the code below assumes it
                    // yields at least 13 columns.
                    Table_Data[i].DataSource = dt1[i];
                    // Sorting is turned off on the first ten columns so rows stay in the order
                    // they are added.
                    Table_Data[i].Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
                    Table_Data[i].Columns[0].Width = 57;
                    Table_Data[i].Columns[1].Width = 75;
                    Table_Data[i].Columns[2].Width = 75;
                    Table_Data[i].Columns[3].Width = 80;
                    Table_Data[i].Columns[4].Width = 75;
                    Table_Data[i].Columns[5].Width = 75;
                    Table_Data[i].Columns[6].Width = 75;
                    Table_Data[i].Columns[7].Width = 80;
                    Table_Data[i].Columns[8].Width = 75;
                    Table_Data[i].Columns[9].Width = 75;
                    // Columns 6, 10, 11 and 12 are hidden; only 10 to 12 are also marked 0 in
                    // iColumns below.
                    Table_Data[i].Columns[6].Visible = false;
                    Table_Data[i].Columns[10].Visible = false;
                    Table_Data[i].Columns[11].Visible = false;
                    Table_Data[i].Columns[12].Visible = false;
                    // Marks every column as shown first; the three lines after this override
                    // columns 10 to 12.
                    for (int j = 0; j < Table_Data[i].ColumnCount; j++)
                    {
                        iColumns[i][j] = 1;
                    }   
                    iColumns[i][10] = 0;
                    iColumns[i][11] = 0;
                    iColumns[i][12] = 0;
                    
                }
                // Runs only after every port has been opened and set up by the loop above.
                for (int i = 0; i < Port_count; i++)
                {
                    
                    for (int j = 0; j < Port_count; j++)
                    {
                        // Each meter's selector gets one numbered entry for every meter, so each
                        // combo lists all meters.
                        Port_name[i].Items.Add("NP15-5 " + (j + 1));
                    }
                    // Selects the entry with the same index, so meter i starts out showing itself.
                    Port_name[i].SelectedIndex = i;

                    // Start moment: taken from the saved schedule when scheduled start is on,
                    // otherwise the current time.
                    if (Final_DMM.Properties.Settings.Default.Schedule_start == true)
                    {
                        if (first_time[i] == false)
                        {
                            // DateTime.Parse uses the current culture to read the saved date and
                            // time text.
                            startt_date = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_start_date);
                            startt_time = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_start_time);
                        }
                    }
                    else
                    {
                        if (first_time[i] == false)
                        {
                            // Both fields take the same instant; later code can use the date part
                            // of one and the time part of the other.
                            startt_date = DateTime.Now;
                            startt_time = DateTime.Now;
                        }
                    }


                    // Stop moment has two modes: an absolute saved date and time, or an offset
                    // from the start moment when Shedule_stop_flag is set.
                    if (Final_DMM.Properties.Settings.Default.Schedule_Stop == true && Final_DMM.Properties.Settings.Default.Shedule_stop_flag == false)
                    {
                        if (first_time[i] == false)
                        {
                            stoop_date = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_stop_date);
                            stoop_time = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_stop_time);
                        }
                    }
                    else if (Final_DMM.Properties.Settings.Default.Schedule_Stop == true && Final_DMM.Properties.Settings.Default.Shedule_stop_flag == true)
                    {
                        // Rebuilds the start instant from the start date and the time of day; this
                        // runs for each meter even when first_time keeps the result from being
                        // used.
                        DateTime stop_moment = DateTime.Parse(startt_date.ToShortDateString() + " " + startt_time.TimeOfDay.ToString());
                        if (first_time[i] == false)
                        {
                            // In offset mode the stop_time setting holds minutes and the stop_date
                            // setting holds hours, e.g. start 10:00 with "30" and "2" gives a stop
                            // at 12:30.
                            String offset_text = Final_DMM.Properties.Settings.Default.Shedule_stop_time;
                            stop_moment = stop_moment.AddMinutes(double.Parse(offset_text));
                            offset_text = Final_DMM.Properties.Settings.Default.Shedule_stop_date;
                            stop_moment = stop_moment.AddHours(double.Parse(offset_text));
                            stoop_date = stop_moment;
                            stoop_time = stop_moment;
                        }
                    }
                }

                // Timer setup happens after all meters are prepared and before reading begins, so
                // timer ticks can already run when the read loop starts.
                timer1.Enabled = true;
                timer1.Start();
                try
                {
                    // Ports are handed to rec_data one at a time, in index order.
                    for (int i = 0; i < Port_count; i++)
                    {
                        // Clears the shared parse strings before each meter so rec_data starts
                        // from empty values.
                        final_time = clamp_ratio = final_date = flag_sub_data = mma_dis_flag = AC_DC2 = auto_man = LPF2 = rel_key = Main_unit_display2 = hold = sub_unit_display2 = min_max_avg = db_u2 = fun_coun = fun_code = Manual_Auto = sub_ten_uni = MIN_MAX_ = sub_thu_hun = main_display = sub_ten_thu = sub_main_display = year = month = dat = sec = min = hr = sub_dp_disp = scale_factor = sub_pre_rng = pre_rng = ten_uni = thu_hun = ten_thu = "";
                        // A meter flagged as stopped keeps its open port but gets no rec_data call
                        // here.
                        if (port3_flag_stop[i] == false)
                        {
                            if (!myPort2[i].IsOpen)
                                myPort2[i].Open();
                            // The meter index is passed so rec_data can address that meter's
                            // per-index arrays and controls.
                            rec_data(myPort2[i], i);
                        }      
                    }
                }
                catch (Exception er)
                {
                }

             }
             catch (Exception e)
             {
                 // Reports the exception text; meters already set up stay open and configured.
                 MessageBox.Show("Connect failed: " + e.Message);
             }
        }
    }
}
