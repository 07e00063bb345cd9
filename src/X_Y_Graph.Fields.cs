using System.Windows.Forms;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;


namespace Final_DMM
{
    public partial class X_Y_Graph : Form
    {
        /// <summary>
        /// Sized once from the ports present when the class is first used; ports attached later do
        /// not grow this array, so writes past its length throw IndexOutOfRangeException.
        /// </summary>
        public static string[] connected_port = new string[SerialPort.GetPortNames().Length];     //This list is to get the connected port names.
        /// <summary>
        /// Counts the filled entries in connected_port and must stay no larger than its length.
        /// </summary>
        public static int Port_count = 0;       //This count tells you how many ports are connected to the system
        static bool datagrid_flag = false;
        /// <summary>
        /// Kept as long, so a running value set here is not cut short at 32 bits.
        /// </summary>
        static long sign = 0;
        static long sub_sign = 0;
        //strings for the decoded packet values
        static string hr = "";
        /// <summary>
        /// These start empty and keep the last decoded value until the next packet overwrites them.
        /// </summary>
        static string min = "";
        static string sec = "";
        static string dat = "";
        static string month = "";
        static string year = "";
        static string batt = "";
        static string ten_thu = "";
        static string thu_hun = "";
        static string ten_uni = "";
        static string pre_rng = "";
        static string sub_pre_rng = "";
        static string scale_factor = "";
        static string sub_dp_disp = "";
        static string low_bat = "";
        static string high_v = "";
        static string fuse = "";
        static string sub_ten_thu = "";
        static string sub_thu_hun = "";
        static string sub_ten_uni = "";
        static string fun_code = "";
        static string fun_coun = "";
        static string min_max_avg = "";
        static string hold = "";
        static string rel_key = "";
        static string auto_man = "";
        static string mma_dis_flag = "";
        static string flag_sub_data = "";
        static string clamp_ratio = "";
        /// <summary>
        /// Static, so the value outlives any one form instance; it has to be set back to false
        /// before another graph run starts.
        /// </summary>
        public static bool x_y_cancel = false; //This flags becomes true when the user cancels the running graph process
        //strings for the trend graph values
        //Primary strings 
        static string Prim_Fun = "", Prim_Range = "", Prim_Resuln = "", Prim_Reading = "";
        //Seconday strings
        static string Sec_Fun = "", Sec_Range = "", Sec_Resuln = "", Sec_Reading = "";
        //Primary strings 1
        static string Prim_Fun1 = "", Prim_Range1 = "", Prim_Resuln1 = "", Prim_Reading1 = "";
        //Seconday strings 1
        static string Sec_Fun1 = "", Sec_Range1 = "", Sec_Resuln1 = "", Sec_Reading1 = "";
    }
}
