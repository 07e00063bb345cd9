/*
 * A form that finds digital multimeters on serial ports and reads two of them together. The
 * constructor sends each port an 18-byte start frame and keeps only ports whose reply has the
 * expected first byte and checksum; those ports go into connected_port, counted by Port_count. It
 * then opens a SerialPort object for each, picks two meters (asking through Select_Com_Port when
 * more than two answer), and loads per-port NoGo thresholds from the application settings.
 * connect() lists saved files from the TempData_M1 folder, sends the start frame again, lays out
 * the data grid, starts timer1 and reads each chosen meter once through rec_data.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Final_DMM
{
    public partial class X_Y_Graph : Form
    {
        /// <summary>
        /// Request frame sent to a meter: header bytes 0x5E and 0x01, zeros, and a checksum in byte
        /// 17; rebuilt the same way in the constructor and in connect().
        /// </summary>
        private byte[] start_frame;
        private string folderPath;
        /// <summary>
        /// Port names taken once, when the form is built; the probe loop in the constructor walks
        /// this array by index.
        /// </summary>
        string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Ports used only while probing in the constructor; each is opened, sent a frame and
        /// closed again.
        /// </summary>
        private SerialPort[] myPort1 = new SerialPort[SerialPort.GetPortNames().Length];
        /// <summary>
        /// Ports of answering meters, filled from index 0 to Port_count - 1 in the same order as
        /// connected_port; meter1 and meter2 index into it.
        /// </summary>
        public SerialPort[] myPort2 = new SerialPort[SerialPort.GetPortNames().Length];
        public int wait_counter = 0;
        private string path = Application.StartupPath;
        private string final_date = "";
        private string final_time = "";
        private string temp_unit = "";

        private string selected_file;
        private int[] wrong_data;
        private DateTime startt_date = new DateTime();
        private DateTime startt_time = new DateTime();
        private DateTime stoop_date = new DateTime();
        private DateTime stoop_time = new DateTime();
        private string[] file_names;
        /// <summary>
        /// One flag per grid column, each set to 1 in connect(); it needs at least as many entries
        /// as Table_Data has columns.
        /// </summary>
        private int[] iColumns;
        private bool Func_change = false;
        private bool schedule_flag = false;
        private double main_d = 0d;
        private bool duty = false;
        /// <summary>
        /// For each detected port whose name appears in the saved settings, holds that port's own
        /// index.
        /// </summary>
        private int[] nogo_fun_counter;
        private ToolStripMenuItem Delete_Selected_toolStripMenuItem1;
        private ToolStripMenuItem Save_Selected_toolStripMenuItem3;
        private ToolStripMenuItem Delete_All_toolStripMenuItem2;
        private ContextMenuStrip contextMenuStrip4;
        private ContextMenuStrip contextMenuStrip5;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Label List_Details_Label;
        private ListView File_details;
        private Label Port_label;
        private Label Port_label1;
        private Label Report_name_label;
        private ComboBox Port_name;
        private ComboBox Port_name1;
        private Button chart_color;
        private ColorDialog chart_color_picker;
        private TextBox Max_Value1;
        private TextBox Avg_value1;
        private TextBox Min_value1;
        private TextBox Max_Value1_label;
        private TextBox Avg_value1_label;
        private TextBox Min_value1_label;
        private PictureBox Logo;
        private DateTimePicker Report_Datepik;
        private Button button_ok;
        private Button button_change;
        public static double[] max_range;
        public static double[] Min_Axial_Value;
        public static string[] Max_Axial_Value;
        public static bool[] high_voltage;
        public static bool[] low_batt;
        public static bool[] diode;
        public static bool[] clamp_ratio_data;
        public static bool[] buzzer;
        private Panel report_panel;
        private TextBox start_time;
        private TextBox stop_time;
        private TextBox total_readings;
        private TextBox total_read_label;
        private TextBox start_time_label;
        private TextBox stop_time_label;
        private Label Report_Date;
        private TextBox Report_Date1;
        private Label Report_Date_Label;
        private TextBox Report_Name;
        private RichTextBox Test_Purpose;
        private Label test_label;
        private Button Reset_Zoom;
        private Panel display_Panel;
        private Label[] NoGo_Label;
        /// <summary>
        /// Per-meter tables indexed by meter number; connect() clears the rows of the two chosen
        /// meters after their first read.
        /// </summary>
        private DataTable[] dt2;
        private DataTable[] dt3;
        private string[] first_function_name;
        public System.Windows.Forms.Timer timer1;
        private GroupBox Group;
        private Label Chart_label;
        private Label Table_Label;
        private Label[] Main_Display;
        private Label[] Sub_Display;
        private Label[] Date;
        private Label[] Time;
        private Label[] Min_Label;
        private Label[] Max_Label;
        private Label[] Avg_Label;
        public Label[] main_digit_lbl;
        public Label[] sub_digit_lbl;
        public Label[] Main_unit_lbl;
        public Label[] Sub_unit_lbl;
        private Label[] Date_value;
        private Label[] Time_value;
        private Label[] Min_Value;
        private Label[] Max_Value;
        private Label[] Avg_Value;
        public Label[] LPF;
        public Label[] AC_DC;
        public Label[] Auto_Manual;
        public Label[] db_u;
        public Label[] MIN_MAX_AVG;
        private Button Print_data;
        private Button Connect;
        private Button DisConnect;
        private Panel[] Date_Time_Panel;
        private Panel[] Display_Group;
        private ComboBox Pallete_Combo;
        private ComboBox Chart_Type;
        private Chart chart;
        private ChartArea chartarea;
        private Legend legend;
        private Series series;
        private Series series1;
        private DataTable dt;
        private DataTable dt1;
        private bool ol_first_time;
        private static int id;
        private static long[] old_fun_code;
        private static long[] new_fun_code;
        private static long[] avg_count;
        private static long[] old_fun_coun;
        private static long[] new_fun_coun;
        private static long[] ol_count1;
        public static bool[] first_time;
        public static bool[] port3_flag_stop;
        public static bool[] sub_ol;
        public static bool[] sub_ol_flag;
        private double[] min_value;
        double[] max_value;
        double[] avg_value;
        private double[] avg_value1;
        private long l2;
        private CheckBox Label_Checkbox;
        private CheckBox Marker_Checkbox;
        private CheckBox Min_Max_Checkbox;
        /// <summary>
        /// Index of the first chosen meter within connected_port and myPort2; meter2 is the second.
        /// </summary>
        private int meter1;
        private int meter2;
        /// <summary>
        /// NoGo limits per detected port, filled by index from the settings in the constructor;
        /// ports with no saved entry keep 0 and null.
        /// </summary>
        double[] first_The;
        double[] Second_The;
        string[] Condion_;
        string[] NoGo_Fun;
        private int[] time_inter;
        private long[] old_pre_rang;
        private string[] new_prim_range;
        private string[] new_prim_fun;
        private string[] old_scale_factor;
        private string[] old_clamp_factor;
        private string[] sec_clamp_reading;
        private string[] old_prim_fun;
        private string[] old_prim_range;
        private bool[] prime_range_change;
        private bool[] temp_flag;
        private bool[] fun_change1;
        ContextMenuStrip Context_menu;
        private ContextMenuStrip datagrid_Context;
        private ToolStripMenuItem allToolStripMenuItem1;
        private ToolStripMenuItem srNoToolStripMenuItem1;
        private ToolStripMenuItem dateToolStripMenuItem1;
        private ToolStripMenuItem timeToolStripMenuItem1;
        private ToolStripMenuItem primaryFunctionToolStripMenuItem;
        private ToolStripMenuItem primaryReadingsToolStripMenuItem;
        private ToolStripMenuItem primaryResolutionToolStripMenuItem;
        private ToolStripMenuItem primaryRangeToolStripMenuItem;
        private ToolStripMenuItem secFunctionToolStripMenuItem;
        private ToolStripMenuItem secReadingsToolStripMenuItem;
        private ToolStripMenuItem secRangeToolStripMenuItem;
        private ToolStripMenuItem secResolutionToolStripMenuItem;
        private ToolStripMenuItem saveToolStripMenuItem1;
        private ToolStripMenuItem printToolStripMenuItem2;
        private ToolStripMenuItem saveToolStripMenuItem11;
        private ToolStripMenuItem printToolStripMenuItem21;
        private ToolStripMenuItem columnsShowsToolStripMenuItem;
        private ToolStripMenuItem excelToolStripMenuItem;
        private ToolStripMenuItem pDFToolStripMenuItem;
        private ToolStripMenuItem excelToolStripMenuItem1;
        private ToolStripMenuItem pDFToolStripMenuItem1;
        private ToolStripMenuItem gridLineToolStripMenuItem;
        private ToolStripMenuItem MaximizeToolStripMenuItem;
        private ToolStripMenuItem SaveToolStripMenuItem;
        private ToolStripMenuItem copyToolStripMenuItem;
        private ToolStripMenuItem printToolStripMenuItem;
        private ToolStripMenuItem noOfRecordsToolStripMenuItem;
        private ToolStripMenuItem none1ToolStripMenuItem1;
        private ToolStripMenuItem horizontal1ToolStripMenuItem1;
        private ToolStripMenuItem vertical1ToolStripMenuItem1;
        private ToolStripMenuItem both1ToolStripMenuItem1;
        DateTime s;
        double sub_d;
        int[] Date_Time_Counter;
        public short[] Com_Error_bit_flag;
        public byte[,] Previous_byte;

        public static double[] temp_length;
        public static bool[] old_data_present;
        long pre_rang;
        long sub_pre_rang;
        long fun_code1;
        long fun_coun1;
        private static bool[] first;
        private static bool[] first1;
        private static bool[] min_max;
        private static bool[] ol;
        private static bool[] fuse_flag;
        private bool[] DC_Rel;
        private bool[] kap_freq;
        private DataGridView Table_Data;
        private Button X_Y_save;
        private CheckBox table_ch;
        private CheckBox graph_ch;
        private Button scan_meters;
        private string sub_main_display = "";
        private string sub_ol1 = "";
        private string AC_DC2 = "";
        private string Main_unit_display2 = "";
        private string sub_unit_display2 = "";
        private string LPF2 = "";
        private string db_u2 = "";
        private string Manual_Auto = "";
        private string MIN_MAX_ = "";
        private string main_display = "";
        private static EventHandler db;
        private static EventHandler dc;
        private static EventHandler<ToolTipEventArgs> dd;
        private IContainer components = null;

        public X_Y_Graph()
        {
            this.InitializeComponent();
            Port_count = 0;
            connected_port = new string[ports.Length];
            int count = 0;
            // Probes every port found at startup. Any exception, such as a port in use or a short
            // reply, is swallowed, and that port is simply not counted.
            while (count != ports.Length)
            {
                try
                {
                    myPort1[count] = new SerialPort(ports[count]);
                    if (!myPort1[count].IsOpen)
                        myPort1[count].Open();
                    start_frame = new byte[18];
                    start_frame[0] = 0x5E;
                    start_frame[1] = 0x01;
                    for (int x = 2; x < 18; x++)
                        start_frame[x] = 00;
                    // Only bytes 0 to 2 enter the checksum, since bytes 3 to 16 are zero. Here
                    // 0x5E + 0x01 + 0 = 95, 95 % 256 = 95, and 256 - 95 = 161 goes into byte 17.
                    long sum_cal = start_frame[0] + start_frame[1] + start_frame[2];
                    sum_cal = sum_cal % 256;
                    sum_cal = 256 - sum_cal;
                    start_frame[17] = Convert.ToByte(sum_cal);
                    myPort1[count].Write(start_frame, 0, 18);
                    // Waits 300 ms so the meter can answer. BytesToRead is checked only once, so a
                    // slower reply counts as no meter.
                    Thread.Sleep(300);
                    if (myPort1[count].BytesToRead > 0)
                    {
                        byte[] data_in = new byte[myPort1[count].BytesToRead];
                        myPort1[count].Read(data_in, 0, myPort1[count].BytesToRead);
                        // The reply must hold at least 18 bytes: bytes 0 to 16 are summed and
                        // compared with byte 17 using the same 256-minus-remainder rule. A sum
                        // that is an exact multiple of 256 gives 256, which Convert.ToByte rejects
                        // with an exception, so such a reply is dropped by the catch.
                        long sum_cal11 = (data_in[0] + data_in[1] + data_in[2] + data_in[3] + data_in[4] + data_in[5] + data_in[6] + data_in[7] + data_in[8] + data_in[9] + data_in[10] + data_in[11] + data_in[12] + data_in[13] + data_in[14] + data_in[15] + data_in[16]);
                        sum_cal11 = sum_cal11 % 256;
                        sum_cal11 = 256 - sum_cal11;
                        // 36 is the first byte a valid meter reply must start with; replies
                        // starting with anything else are ignored even if the checksum matches.
                        if (data_in[0] == 36)
                        {
                            if (data_in[17] == Convert.ToByte(sum_cal11))
                            {
                                // Port_count rises only for accepted ports, so connected_port is
                                // packed from index 0 with no gaps.
                                connected_port[Port_count++] = myPort1[count].PortName;
                            }
                        }
                    }
                    myPort1[count].Close();
                }
                catch (Exception ex) { }
                count++;
            }
            // NoGo arrays are sized by the ports that answered, not by all system ports, so
            // settings can only be attached to detected meters.
            first_The = new double[Port_count];
            Second_The = new double[Port_count];
            NoGo_Fun = new string[Port_count];
            Condion_ = new string[Port_count];
            nogo_fun_counter = new int[Port_count];
            int counting_port = 0;
            while (counting_port != Port_count)
            {
                // Creates the reading ports but does not open them; connect() opens them before
                // writing.
                myPort2[counting_port] = new SerialPort(connected_port[counting_port]);
                counting_port++;
            }
            // With more than two meters the user picks two in a dialog, and its combo box indices
            // are taken as positions in connected_port. If the dialog is cancelled the form is
            // closed, yet the defaults 0 and 1 are still set. With two or fewer meters the
            // defaults are used directly.
            if (Port_count > 2)
            {
                Final_DMM.Select_Com_Port select = new Final_DMM.Select_Com_Port(connected_port);
                if (select.ShowDialog() == DialogResult.OK)
                {
                    meter1 = select.comboBox1.SelectedIndex;
                    meter2 = select.comboBox2.SelectedIndex;
                }
                else
                {
                    this.Close();
                    meter1 = 0;
                    meter2 = 1;
                }
            }
            else
            {
                meter1 = 0;
                meter2 = 1;
            }
            try
            {
                // The settings lists Port_Name_, NoGo_Func_, NoGo_1st_, NoGo_2nd_ and NoGo_Condi_
                // are read in parallel by the same index. A threshold that Double.Parse cannot
                // read throws into the catch, and every later settings entry is skipped.
                int count_property = Final_DMM.Properties.Settings.Default.Port_Name_.Count;
                counting_port = 0;
                while (counting_port != Final_DMM.Properties.Settings.Default.Port_Name_.Count)
                {
                    for (int i = 0; i < Port_count; i++)
                    {
                        // Matches a saved port name to a detected port. The break leaves the inner
                        // loop only when a NoGo function is stored, so an entry with an empty
                        // function goes on comparing the remaining ports.
                        if (myPort2[i].PortName.CompareTo(Final_DMM.Properties.Settings.Default.Port_Name_[counting_port]) == 0)
                        {
                            nogo_fun_counter[i] = i;
                            if (Final_DMM.Properties.Settings.Default.NoGo_Func_[counting_port].CompareTo("") != 0)
                            {
                                first_The[i] = Double.Parse(Final_DMM.Properties.Settings.Default.NoGo_1st_[counting_port]);
                                Second_The[i] = Double.Parse(Final_DMM.Properties.Settings.Default.NoGo_2nd_[counting_port]);
                                Condion_[i] = Final_DMM.Properties.Settings.Default.NoGo_Condi_[counting_port];
                                NoGo_Fun[i] = Final_DMM.Properties.Settings.Default.NoGo_Func_[counting_port];
                                break;
                            }
                        }
                    }
                    counting_port++;
                }
            }
            catch (Exception ex)
            {}      
        }
        /// <summary>
        /// Starts a session for the chosen meters. Each stage has its own try/catch, so one stage
        /// failing does not stop the next. A failure in the grid layout, however, skips the meter
        /// reads that follow, because they share the outer try.
        /// </summary>
        protected void connect()
        {
            try
            {
                first_function_name = new string[Port_count];
                try
                {
                    // With no meters the while condition 0 != 0 is false at once, so only the
                    // message is shown and the method goes on.
                    if (Port_count == 0)
                    {
                        int cc_com = 0;
                        while (cc_com != Port_count)
                        {
                            File_details.Enabled = true;
                        }
                        MessageBox.Show("No Meter Found!");
                    }
                }
                catch (Exception ef) { }
                String GetPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                // Saved readings live under the user's roaming application data folder, in
                // DMM\TempData_M1.
                folderPath = GetPath + "\\DMM\\TempData_M1";
                if (Directory.Exists(folderPath))
                {
                    try
                    {
                        file_names = Directory.GetFiles(folderPath);
                        for (int ic = 0; ic < file_names.Length; ic++)
                        {
                            // The name follows the last '\' or '/' (Mono gives '/' here). File
                            // names are read as space-separated fields. The third field is
                            // split on '_' and shown as "a:b:c d", for example "10_20_30_AM"
                            // becomes "10:20:30 AM", or "10_20_30" (24-hour clock) "10:20:30". A
                            // name with fewer fields throws, and the files after it are not listed.
                            string[] file_name = file_names[ic].Split('\\', '/');
                            string file = file_name[file_name.Length - 1].ToString();
                            string[] subitems = file.Split('.');
                            string[] subitems1 = subitems[0].Split(' ');
                            // Six slots are made, but only indices 0 to 3 are set; the last two
                            // stay null and show as empty columns in File_details.
                            string[] sub_final = new string[6];
                            sub_final[0] = subitems1[0].ToString();
                            sub_final[1] = subitems1[1].ToString();
                            sub_final[3] = subitems1[3].ToString();
                            string[] subitems11 = subitems1[2].Split('_');
                            sub_final[2] = subitems11[0].ToString() + ":" + subitems11[1].ToString() + ":" + subitems11[2].ToString() + (subitems11.Length > 3 ? " " + subitems11[3].ToString() : "");
                            ListViewItem pitem = new ListViewItem(sub_final);
                            File_details.Items.Add(pitem);
                        }
                    }
                    catch (Exception ex) { }
                }
                else
                {
                    // A missing folder is created, which leaves the file list empty on the first
                    // run.
                    Directory.CreateDirectory(folderPath);
                }
                try
                {
                    int countt = 0;
                    // Sends the start frame to every answering meter, not only the two chosen
                    // ones. The first port that fails to open or write ends the loop, and the
                    // ports after it get no frame.
                    while (countt != Port_count)
                    {
                        if (!myPort2[countt].IsOpen)
                            myPort2[countt].Open();
                        start_frame = new byte[18];
                        start_frame[0] = 0x5E;
                        start_frame[1] = 0x01;
                        for (int x = 2; x < 18; x++)
                            start_frame[x] = 00;
                        long sum_cal = start_frame[0] + start_frame[1] + start_frame[2];
                        sum_cal = sum_cal % 256;
                        sum_cal = 256 - sum_cal;
                        start_frame[17] = Convert.ToByte(sum_cal);
                        myPort2[countt].Write(start_frame, 0, 18);
                        countt++;
                    }
                }
                catch (Exception hg) { MessageBox.Show("Two Meters Not Connected!"); }
                // Binds dt1 to the grid; dt1 must already have at least 15 columns, since columns
                // 0 to 14 are addressed directly. Columns 0 to 9 get sorting turned off so row
                // order stays as received, and columns 6, 7 and 11 to 14 are hidden.
                Table_Data.DataSource = dt1;
                Table_Data.Columns[0].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[1].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[2].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[3].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[4].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[5].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[6].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[7].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[8].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[9].SortMode = DataGridViewColumnSortMode.NotSortable;
                Table_Data.Columns[0].Width = 50;
                Table_Data.Columns[1].Width = 75;
                Table_Data.Columns[2].Width = 75;
                Table_Data.Columns[3].Width = 80;
                Table_Data.Columns[4].Width = 75;
                Table_Data.Columns[5].Width = 75;
                Table_Data.Columns[6].Width = 75;
                Table_Data.Columns[8].Width = 80;
                Table_Data.Columns[9].Width = 75;
                Table_Data.Columns[10].Width = 75;
                Table_Data.Columns[6].Visible = false;
                Table_Data.Columns[11].Visible = false;
                Table_Data.Columns[7].Visible = false;
                Table_Data.Columns[12].Visible = false;
                Table_Data.Columns[13].Visible = false;
                Table_Data.Columns[14].Visible = false;
                for (int ic = 0; ic < Table_Data.ColumnCount; ic++)
                {
                    iColumns[ic] = 1;
                }
                int count12 = 0;
                while (count12 != Port_count)
                {
                    // Entries are named "DMM 1", "DMM 2" and so on, in connected_port order, so
                    // their indices line up with meter1 and meter2.
                    Port_name.Items.Add("DMM " + (count12 + 1).ToString());
                    Port_name1.Items.Add("DMM " + (count12 + 1).ToString());
                    count12++;
                }
                // Reading needs at least two meters: timer1 is started only then, and with fewer
                // the selected indices are left unset.
                if (Port_count >= 2)
                {
                    Port_name.SelectedIndex = meter1;
                    Port_name1.SelectedIndex = meter2;
                    timer1.Enabled = true;
                    timer1.Start();
                }
                else
                {
                    MessageBox.Show("Please Connect Two or More DMM Meters !");
                }
                try
                {
                    // Clears all shared decode strings before each read, so a value decoded from
                    // one meter cannot carry over into the other's results. This is why the reset
                    // is repeated before the second rec_data call.
                    main_display = sub_main_display = AC_DC2 = Main_unit_display2 = sub_unit_display2 = LPF2 = db_u2 = Manual_Auto = MIN_MAX_ = final_time = final_date = clamp_ratio = flag_sub_data = mma_dis_flag = auto_man = rel_key = hold = min_max_avg = fun_coun = fun_code = sub_ten_uni = sub_thu_hun = sub_ten_thu = year = month = dat = sec = min = hr = sub_dp_disp =scale_factor = sub_pre_rng = pre_rng = ten_uni = thu_hun = ten_thu = "";
                    // A meter whose port3_flag_stop entry is true is not opened or read here.
                    // Meter1 is read first, then meter2.
                    if (!port3_flag_stop[meter1])
                    {
                        if (!myPort2[meter1].IsOpen)
                            myPort2[meter1].Open();
                        this.rec_data(myPort2[meter1], meter1);
                    }
                    main_display = sub_main_display = AC_DC2 = Main_unit_display2 = sub_unit_display2 = LPF2 = db_u2 = Manual_Auto = MIN_MAX_ = final_time = final_date = clamp_ratio = flag_sub_data = mma_dis_flag = auto_man = rel_key = hold = min_max_avg = fun_coun = fun_code = sub_ten_uni = sub_thu_hun = sub_ten_thu= year = month = dat = sec = min = hr = sub_dp_disp = scale_factor = sub_pre_rng = pre_rng = ten_uni = thu_hun = ten_thu = "";
                    if (!port3_flag_stop[meter2])
                    {
                        if (!myPort2[meter2].IsOpen)
                            myPort2[meter2].Open();
                        this.rec_data(myPort2[meter2], meter2);
                    }
                    // Resets id to 1 and empties both chosen meters' dt2 tables after the first
                    // reads, so collection starts from an empty table.
                    id = 1;
                    dt2[meter1].Rows.Clear();
                    dt2[meter2].Rows.Clear();
                }
                catch (Exception kl) { }
            }
            catch (Exception ex) { }
        }
    }
}
