/*
 * Holds the state of a two-meter X-Y recorder form: serial port slots, two-element arrays with one
 * slot per meter for ranges, flags and statistics, a table of readings, and the grid, chart and
 * label controls that show them. The constructor calls InitializeComponent, resets the shared port
 * counter and sets up two tables, after which dt1 refers to the table passed in by the caller.
 * connect then binds the grid to dt1 and configures its columns by position. It must therefore run
 * after construction, and only after iColumns has been allocated. Many flags are static, so their
 * values are shared by every instance of the form.
 */
using iTextSharp.text;
using iTextSharp.text.pdf;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing.Printing;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
#pragma warning disable 108

namespace Final_DMM
{
    public partial class X_Y_Graph_copy : Form
    {
        /// <summary>
        /// Each two-element array like this one holds one slot per meter, indexed 0 and 1, the
        /// values connect assigns to meter1 and meter2.
        /// </summary>
        private double[] max_range = new double[2];
        private double[] pre_rang = new double[2];
        private double[] min_value_c = new double[2];
        private string[] max_value_c = new string[2];
        /// <summary>
        /// Snapshot of the port names present when the form is created; ports plugged in later are
        /// not listed here.
        /// </summary>
        private string[] ports = SerialPort.GetPortNames();
        /// <summary>
        /// Sized by a separate GetPortNames call, giving one slot per port found at construction.
        /// The elements start as null, so each must be assigned a SerialPort before it is opened or
        /// read.
        /// </summary>
        private SerialPort[] myPort1 = new SerialPort[SerialPort.GetPortNames().Length];
        public SerialPort[] myPort2 = new SerialPort[SerialPort.GetPortNames().Length];
        /// <summary>
        /// Folder that contains the running executable.
        /// </summary>
        private string path = Application.StartupPath;

        public bool[] dc_high = new bool[2];
        public bool[] DC_Rel = new bool[2];

        private int i = 0;

        private string final_date = "";
        private string final_time = "";
        private DateTime startt_date = new DateTime();
        private DateTime startt_time = new DateTime();
        private DateTime stoop_date = new DateTime();
        private DateTime stoop_time = new DateTime();
        private bool Func_change = false;

        private bool schedule_flag = false;


        double main_d = 0;

        bool duty = false;

        private string AC_DC2 = "";
        private string Main_unit_display2 = "";
        private string sub_unit_display2 = "";
        private string LPF2 = "";
        private string db_u2 = "";
        private string Manual_Auto = "";
        private string MIN_MAX_ = "";
        private string main_display = "";
        private string sub_main_display = "";
        private string sub_ol1 = "";

        private IContainer components = null;

        /// <summary>
        /// dt1 is first built with fifteen columns and then set to dt12 itself rather than a copy.
        /// Rows added through dt1 therefore appear in the caller's table, and the caller's column
        /// layout is what connect indexes.
        /// </summary>
        public X_Y_Graph_copy(DataTable dt12)
        {
            InitializeComponent();
            // Port_count is static, so constructing any instance resets the count to zero for
            // every open instance.
            Port_count = 0;

            // Two string columns, Reading1 and Reading, for a simple list of readings separate
            // from the recorder table.
            dt = new DataTable();
            dt.Columns.Add("Reading1", typeof(string));
            dt.Columns.Add("Reading", typeof(string));

            dt1 = new DataTable();
            dt1.TableName = "X_Y_Recorder";
            dt1.Columns.Add("SrNo", typeof(long));
            dt1.Columns.Add("Date", typeof(string));
            dt1.Columns.Add("Time", typeof(string));
            dt1.Columns.Add("X Axis Function", typeof(string));
            dt1.Columns.Add("X Axis Readings", typeof(string));
            dt1.Columns.Add("X Axis Range", typeof(string));
            dt1.Columns.Add("Primary Readings2", typeof(string));
            dt1.Columns.Add("Primary Resolution", typeof(string));
            dt1.Columns.Add("Y Axis Range Function", typeof(string));
            dt1.Columns.Add("Y Axis Range Readings", typeof(string));
            dt1.Columns.Add("Y Axis Range", typeof(string));
            dt1.Columns.Add("Secondary Readings1", typeof(string));
            dt1.Columns.Add("Secondary Resolution", typeof(string));
            dt1.Columns.Add("X Seconday Func", typeof(string));
            dt1.Columns.Add("Y Seconday Func", typeof(string));

            dt1 = dt12;
        }

        /// <summary>
        /// Binds the grid to dt1 and fixes sort mode, width and visibility by column index, then
        /// sets iColumns and the meter indexes. The bound table needs at least fifteen columns. Any
        /// exception, such as one from a shorter table or an unallocated iColumns, is caught and
        /// ignored. Every step after the failing one is then skipped, so meter1 and meter2 may stay
        /// at zero.
        /// </summary>
        protected void connect()
        {
            try
            {
                // The grid generates its columns in the table's column order, which is why the
                // settings below can address columns by number.
                Table_Data.DataSource = dt1;
                // Turning off sorting on the first ten columns stops a header click from
                // reordering the displayed rows.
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

                // Widths are given to columns 0 to 6 and 8 to 10; column 7 gets none and keeps its
                // default width.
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

                // With the constructor's column order, these hide Primary Readings2, Primary
                // Resolution, Secondary Readings1, Secondary Resolution and both secondary
                // function columns. That leaves SrNo, Date, Time and the X and Y function, reading
                // and range columns visible.
                Table_Data.Columns[6].Visible = false;
                Table_Data.Columns[11].Visible = false;
                Table_Data.Columns[7].Visible = false;
                Table_Data.Columns[12].Visible = false;
                Table_Data.Columns[13].Visible = false;
                Table_Data.Columns[14].Visible = false;


                // Marks every grid column with 1; iColumns must already hold at least ColumnCount
                // entries.
                for (int c = 0; c < Table_Data.ColumnCount; c++)
                {
                    iColumns[c] = 1;
                }
                // Meter indexes into the two-element per-meter arrays: 0 for the first meter, 1
                // for the second.
                meter1 = 0;
                meter2 = 1;

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Static fields from here on belong to the class, not to a form instance, so they are
        /// shared by all instances and keep their values after a form closes.
        /// </summary>
        private static int id;
        private static long[] old_fun_code = new long[2];

        private static long[] new_fun_code = new long[2];
        /// <summary>
        /// Public and static, so other classes can set or read these per-meter flags without
        /// holding a form reference.
        /// </summary>
        public static bool[] first_time = new bool[2];
        private static long[] avg_count = new long[2];

        private static long[] old_fun_coun = new long[2];
        private static long[] new_fun_coun = new long[2];


        private static long[] ol_count1 = new long[2];

        /// <summary>
        /// Per-meter stop flags, public and static like first_time.
        /// </summary>
        public static bool[] port3_flag_stop = new bool[2];
        /// <summary>
        /// Declared without an array, so this and the following array fields stay null until
        /// assigned. Indexing one before then throws.
        /// </summary>
        private string[] file_names;
        public static bool[] sub_ol = new bool[2];
        private int[] nogo_fun_counter;
        private double[] min_value;
        private double[] max_value;
        private double[] avg_value;
        private double[] avg_value1;
        private long l2;
        private int meter1;
        private int meter2;
        private int[] iColumns;
        private DataTable[] dt2;
        private DataTable[] dt3;
        private string[] first_function_name;
        double[] first_The;
        double[] Second_The;
        private string[] Condion_;
        private string[] NoGo_Fun;
        int[] time_inter;
        private bool[] fun_change1;
        private DateTime s;
        private double sub_d = 0;
        private int[] Date_Time_Counter;
        private bool ol_first_time;
        private string folderPath;
        private string selected_file;
        /// <summary>
        /// Per-meter state flags shared by all instances; each starts false.
        /// </summary>
        private static bool[] first = new bool[2];
        private static bool[] first1 = new bool[2];
        private static bool[] min_max = new bool[2];
        private static bool[] ol = new bool[2];
        /// <summary>
        /// Per-meter flags for high voltage and low battery, public so other classes can read or
        /// set them.
        /// </summary>
        public static bool[] high_voltage = new bool[2];
        public static bool[] low_batt = new bool[2];

        private static bool[] fuse_flag = new bool[2];



        private DataGridView Table_Data;
        private Button X_Y_save;
        private CheckBox table_ch;
        private CheckBox graph_ch;
        private Button Print;
        private Label label14;
        private Panel panel6;
        private CheckBox checkBox1;
        private CheckBox Tabel_Ch;
        /// <summary>
        /// Shared counter reset by every constructor call.
        /// </summary>
        public static int Port_count;
        private ToolStripMenuItem Delete_Selected_toolStripMenuItem1;
        private ToolStripMenuItem Delete_All_toolStripMenuItem2;
        private ContextMenuStrip contextMenuStrip4;
        private ContextMenuStrip contextMenuStrip5;
        private ContextMenuStrip Context_menu;
        private ContextMenuStrip datagrid_Context;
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

        private static EventHandler bh;

        private static EventHandler bi;

        private static EventHandler bj;

        private static EventHandler<ToolTipEventArgs> bk;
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
        /// <summary>
        /// One label per meter, like the other Label arrays below. The array must be created and
        /// filled before any element is used.
        /// </summary>
        private Label[] NoGo_Label;
        /// <summary>
        /// A Windows Forms timer, so its Tick handler runs on the UI thread and can update the
        /// labels directly.
        /// </summary>
        public Timer timer1;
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
        Chart chart;
        ChartArea chartarea;
        Legend legend;
        Series series;
        /// <summary>
        /// dt keeps the two reading columns built in the constructor. dt1 refers to the caller's
        /// table and is the grid's data source after connect.
        /// </summary>
        DataTable dt;
        DataTable dt1;
        ToolStripMenuItem allToolStripMenuItem1;
        ToolStripMenuItem srNoToolStripMenuItem1;
        ToolStripMenuItem dateToolStripMenuItem1;
        ToolStripMenuItem timeToolStripMenuItem1;
        ToolStripMenuItem primaryFunctionToolStripMenuItem;
        ToolStripMenuItem primaryReadingsToolStripMenuItem;
        ToolStripMenuItem primaryResolutionToolStripMenuItem;
        ToolStripMenuItem primaryRangeToolStripMenuItem;
        ToolStripMenuItem secFunctionToolStripMenuItem;
        ToolStripMenuItem secReadingsToolStripMenuItem;
        ToolStripMenuItem secRangeToolStripMenuItem;
        ToolStripMenuItem secResolutionToolStripMenuItem;
        ToolStripMenuItem saveToolStripMenuItem1;
        ToolStripMenuItem printToolStripMenuItem2;
        ToolStripMenuItem saveToolStripMenuItem11;
        ToolStripMenuItem printToolStripMenuItem21;
        ToolStripMenuItem columnsShowsToolStripMenuItem;
        ToolStripMenuItem excelToolStripMenuItem;
        ToolStripMenuItem pDFToolStripMenuItem;
        ToolStripMenuItem excelToolStripMenuItem1;
        ToolStripMenuItem pDFToolStripMenuItem1;
        ToolStripMenuItem gridLineToolStripMenuItem;
        ToolStripMenuItem MaximizeToolStripMenuItem;
        ToolStripMenuItem SaveToolStripMenuItem;
        ToolStripMenuItem copyToolStripMenuItem;
        ToolStripMenuItem printToolStripMenuItem;
        ToolStripMenuItem noOfRecordsToolStripMenuItem;
        ToolStripMenuItem none1ToolStripMenuItem1;
        ToolStripMenuItem horizontal1ToolStripMenuItem1;
        ToolStripMenuItem vertical1ToolStripMenuItem1;
        ToolStripMenuItem both1ToolStripMenuItem1;
        CheckBox Label_Checkbox;
        CheckBox Marker_Checkbox;
        CheckBox Min_Max_Checkbox;
    }
}
