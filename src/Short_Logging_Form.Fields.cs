/*
 * Declares the static state of a partial Windows Forms class: a counter, several flags, two longs
 * and many string fields, most starting as "0", "00" or empty. Because every field is static, all
 * instances of the form share one copy of each value.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using iTextSharp.text;             // for itextsharp (add reference  itextsharp.dll)
using iTextSharp.text.pdf;

namespace Final_DMM
{
    public partial class Short_Logging_Form : System.Windows.Forms.Form
    {
        static int Date_Time_Counter = 0;
        /// <summary>
        /// Only first_time and first_time1 are public, so code outside the class can read or set
        /// them; every other field here is private.
        /// </summary>
        static public bool first_time = false;
        static public bool first_time1 = false;
        static bool first=false;
        static bool min_max=false;
        static long sign= 0;
        static long sub_sign= 0;
        static String hr="00", min="00", sec="00", dat="00", month="00", year="00";
        static String ten_thu="0", thu_hun="0", ten_uni="0", pre_rng="0", sub_pre_rng="0"; 
        static String scale_factor="", sub_dp_disp="", sub_ten_thu="0", sub_thu_hun="0", sub_ten_uni="0"; 
        static String fun_code="0", fun_coun="0", min_max_avg=""; 
        static String hold="", rel_key="", auto_man=""; 
        static String mma_dis_flag="", flag_sub_data="", clamp_ratio=""; 
        static String Prim_Fun="", Prim_Range="", Prim_Resuln=""; 
        static String Sec_Fun="", Sec_Range="", Sec_Resuln="";
    }
}
