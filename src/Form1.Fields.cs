/*
 * Declares the shared state of Form1: integer counters, bool flags, doubles, a byte array and many
 * strings, each with a starting value. All the fields are static, so each has one copy for the
 * whole process. Every Form1 instance sees the same value, and values outlive a closed form, so a
 * new form does not start over from these initializers. Fields marked public can be read and
 * written from outside the class as Form1 members.
 */
using System.Data.SqlClient;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using static Final_DMM.Form1;

namespace Final_DMM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// A static initializer runs once, when the class is first used, not each time a Form1 is
        /// constructed.
        /// </summary>
        static int Date_Time_Counter = 0;
        public static double maxrange = 0.0;
        public static string ymax = "";
        /// <summary>
        /// Starts as DialogResult.No, so any read before the first assignment sees No.
        /// </summary>
        public static DialogResult res = System.Windows.Forms.DialogResult.No;
        static int id = 1;
        static int old_fun_code = 0;
        static int new_fun_code = 0;
        /// <summary>
        /// avg_count, like id, starts at 1, while the other int counters here start at 0.
        /// </summary>
        static int avg_count = 1;
        static int new_fun_coun = 0;
        static int old_fun_coun = 0;
        static int ol_count = 0;
        public static bool first_time = false;
        public static bool ol_first_time = false;
        public static bool nogo_first_time = false;
        public static bool sub_ol_flag = false;
        public static bool prime_range_change = false;
        static double min_value = 0;
        static double max_value = 0;
        static double avg_value = 0;
        static double avg_valu1 = 0.0;
        static string old_prim_fun = "";
        static string new_prim_fun = "";
        static string old_prim_range = "";
        static string new_prim_range = "";
        static string old_scale_factor = "";
        static string sec_clamp_reading = "";
        static long old_pre_rang = 0;
        /// <summary>
        /// Error_Flag is the only bool in this class that starts true; every other flag starts
        /// false.
        /// </summary>
        public static bool Error_Flag = true;
        static int time_chart = 0;
        public static bool schedule_off = false;
        static bool duty = false;
        static bool temp_sync = false;
        public static bool old_data_present = false;
        /// <summary>
        /// One zero-filled 18-byte array, created once and shared by all instances, so a write to
        /// any element is visible everywhere.
        /// </summary>
        static byte[] online = new byte[18];
        public static double temp_length = 0.0;
        public static bool low_batt = false;
        public static bool high_vol = false;
        public static bool buzzer = false;
        public static bool diode = false;
        public static bool clamp_ratio_data_s = false;
        static bool first = false;
        static bool min_max = false;
        static bool ol = false;
        static bool sub_ol = false;
        static bool min_ol = false;
        static bool max_ol = false;
        static long sign = 0;
        static long sub_sign = 0;
        /// <summary>
        /// The time and date parts start as "00" and the digit-group strings below start as "0",
        /// while most other strings start empty.
        /// </summary>
        static string hr = "00";
        static string min = "00";
        static string sec = "00";
        static string dat = "00";
        static string month = "00";
        static string year = "00";
        static string batt = "0";
        static string ten_thu = "0";
        static string thu_hun = "0";
        static string ten_uni = "0";
        static string pre_rng = "0";
        static string sub_pre_rng = "0";
        static string scale_factor = "";
        static string sub_dp_disp = "";
        static string low_bat = "";
        static string sub_ol1 = "";
        static string high_v = "";
        static string fuse = "";
        static string sub_ten_thu = "0";
        static string sub_thu_hun = "0";
        static string sub_ten_uni = "0";
        /// <summary>
        /// These start as the text "0" and are separate from the int fields old_fun_code and
        /// new_fun_code, so comparing the two kinds needs a conversion.
        /// </summary>
        static string fun_code = "0";
        static string fun_coun = "0";
        static string min_max_avg = "";
        static string hold = "";
        static string rel_key = "";
        static string auto_man = "";
        static string mma_dis_flag = "";
        static string flag_sub_data = "";
        public static string clamp_ratio = "";
        static string Prim_Fun = "";
        static string Prim_Range = "";
        static string Prim_Resuln = "";
        static string Sec_Fun = "";
        static string Sec_Range = "";
        static string Sec_Resuln = "";
        public static string main_display = "";
        public static string sub_main_display = "";
        public static bool form_cancel = false;
        static bool NoGo_Flag = false;
        static bool NoGo_flag1 = false;

        /// <summary>
        /// Private but static, so only Form1 code can change it, and every instance shares the
        /// value.
        /// </summary>
        static bool datagrid_flag = false;
    }
}
