using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Data.SqlClient;
using iTextSharp.text;
using iTextSharp.text.pdf;
using Final_DMM;
using System.Windows.Forms.VisualStyles;
using System.IO.Ports;

namespace Final_DMM
{
    public partial class Two_DMM : Form
    {

        /// <summary>
        /// Every field here is static, so its value is shared by all Two_DMM instances and survives
        /// closing and reopening the form within the same process. Anything that must start fresh
        /// has to be reset explicitly.
        /// </summary>
        static long id = 1;                 //making id to 1 to delete existed data or table
        static long id1 = 1;                //making id to 1 to delete existed data or table
        /// <summary>
        /// The old/new code pairs start equal at 0, so they compare equal until one of them is
        /// assigned.
        /// </summary>
        static long old_fun_code = 0;       //checking whether old code is equal to new one
        static long new_fun_code = 0;       //	"	"	"	      "	      "	 "	"	"	"
        static long avg_count = 1;          //counting the average
        static long old_fun_code1 = 0;      //filtering length function code error
        static long new_fun_code1 = 0;      //filtering co ordinance function code error
        static long old_fun_code3 = 0;      //checking whether old code is equal to new one
        static long new_fun_code3 = 0;      //	"	"	"	      "	      "	 "	"	"	"
        static long id3 = 1;                //making id to 1 to delete existed data or table
        /// <summary>
        /// These flags are public and static, so other classes can read or change them without
        /// holding a reference to this form.
        /// </summary>
        public static bool first_time = false;          //initiallly becomes true at first to indicate 
        public static bool first_time1 = false;         //the graph will be empty
        public static bool first_time3 = false;         //Power Port
        public static bool port3_flag_stop = false;
        static bool first = false;          //Also for Min Max Avg
        static bool min_max = false;        //Also for Min Max Avg
        static long sign = 0;               //checking the secondary data value is negative or not 
        static long sub_sign = 0;           //	"	  "	   "	       "		"	"  "	   "	       "
        /// <summary>
        /// The time and date parts start as two-character "00" text, not as numbers.
        /// </summary>
        static string hr = "00";            //hour
        static string min = "00";           //minute
        static string sec = "00";           //second
        static string dat = "00";           //date
        static string month = "00";         //month
        static string year = "00";          //year
        /// <summary>
        /// The digit groups are kept as text and start as "0", not empty, so they read as zero
        /// before any data is stored.
        /// </summary>
        static string ten_thu = "0";        //ten thousand place value
        static string thu_hun = "0";        //thousand and hundred place values
        static string ten_uni = "0";        //ten and unit place values
        static string pre_rng = "0";        //primary range
        static string sub_pre_rng = "0";    //secondary range
        /// <summary>
        /// Unlike the range and digit fields, these start empty, so any code reading them has to
        /// handle an empty string.
        /// </summary>
        static string scale_factor = "";    //scale factor
        static string sub_dp_disp = "";     //secondary dp_disp
        static string sub_ten_thu = "0";    //secondary ten thousand place value
        static string sub_thu_hun = "0";    //secondary thousand and hundred place values
        static string sub_ten_uni = "0";    //secondary ten and unit place values
        static string fun_code = "0";       //function code
        static string fun_coun = "0";       //function code counting
        static string min_max_avg = "";     //for min max avg
        static string hold = "";            //for hold
        static string rel_key = "";         //for relative key
        static string auto_man = "";        //for auto and manual
        static string mma_dis_flag = "";
        static string flag_sub_data = "";   //flag bit of secondary data
        static string clamp_ratio = "";     //clamp ratio
        static string Prim_Fun = "";        //primary function
        static string Prim_Range = "";      //primary range
        static string Prim_Resuln = "";     //primary resolution
        static string Prim_Reading = "";    //primary reading value
        static string Prim_Fun0 = "";       //primary function of meter 1
        static string Prim_Fun1 = "";       //primary function
        static string Prim_Range1 = "";     //primary range
        static string Prim_Resuln1 = "";    //primary resolution
        static string Prim_Reading1 = "";   //primary reading value
        static string Sec_Fun = "";         //secondary function
        static string Sec_Range = "";       //secondary range
        static string Sec_Resuln = "";      //secondary resolution
        static string Sec_Reading = "";     //secondary reading value
        static string Sec_Fun1 = "";        //secondary function
        static string Sec_Range1 = "";      //secondary range
        static string Sec_Resuln1 = "";     //secondary resolution
        static string Sec_Reading1 = "";    //secondary reading value
        /// <summary>
        /// These flags start cleared.
        /// </summary>
        static bool flag_20 = false;
        static bool flag_10 = false;
        static bool flag_all = false;
    }
}
