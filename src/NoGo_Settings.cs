/*
 * Lets the user set alarm limits for each meter: a condition (Off, Both, OverFlow, UnderFlow,
 * In-Between) with lower and upper values. The values are range-checked against the meter's
 * current function and written into parallel string lists in Properties.Settings.Default, one
 * entry per port. A timer polls the function stored in settings and, when it changes, wipes the
 * stored limits and resets the inputs, units and Set button. Meter_Name_SelectedIndexChanged must
 * run before the first tick, because it seeds first_flag and the old codes the tick compares.
 * Separately, rec_data decodes serial frames into static fields, and Store_Date beeps when a
 * reading meets the active condition.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Media;

namespace Final_DMM
{
    /// <summary>
    /// There are two entry points. One constructor locks the dialog to a given meter index. The
    /// other lets the user choose among meters when there are at least two. Every instance shares
    /// the static decoding fields and the four public static code arrays.
    /// </summary>
    public class NoGo_Settings : System.Windows.Forms.Form
    {
        #region Variable Declaration

        /// <summary>
        /// Variable used to calculate first threshold value
        /// </summary>
        private double first_The;

        /// <summary>
        /// Variable used to calculate second threshold value
        /// </summary>
        private double Second_The;

        /// <summary>
        /// Serial Port Variable
        /// </summary>
        private SerialPort myPort;

        /// <summary>
        /// Primary reading as text. Store_Date parses it with double.Parse and compares it with the
        /// thresholds, so an empty or non-numeric value throws there. display_fun_c puts a leading
        /// '-' on it when the decoded sign bit is 1. It is static, so every open instance sees the
        /// same text.
        /// </summary>
        private static string main_display = "";
        /// <summary>
        /// Function code as decimal text. The frame decoders write it, and each timer tick
        /// overwrites it with the current meter's old_fun_code. Check_Value runs int.Parse on it,
        /// and non-numeric text sends Check_Value into its catch, which rejects the input.
        /// </summary>
        private static string fun_code = "0";
        /// <summary>
        /// Function counter as decimal text, split from the same frame byte as fun_code by its
        /// decimal digits.
        /// </summary>
        private static string fun_coun = "0";
        /// <summary>
        /// Secondary reading as text. display_fun_c blanks it for function 6 and sets it to 'DUTY'
        /// for function 8 counter 2. It also puts a leading '-' on it when sub_sign is 1 and the
        /// sub-data flag is '1'.
        /// </summary>
        private static string sub_main_display = "";
        /// <summary>
        /// Three hex fragments of the primary reading, taken from frame bytes 2, 3 and 4. Joined in
        /// that order they form one hex number that rec_data converts with Convert.ToInt64(…, 16).
        /// </summary>
        private static string ten_thu = "0";
        private static string thu_hun = "0";
        private static string ten_uni = "0";
        /// <summary>
        /// Range digits from frame byte 9, read in decimal. A two-digit value puts its tens digit
        /// here and its units digit in sub_pre_rng. Any other length puts the whole text in
        /// sub_pre_rng and '0' here.
        /// </summary>
        private static string pre_rng = "0";
        private static string sub_pre_rng = "0";
        /// <summary>
        /// Taken from frame byte 15 as '0'/'1' text. scale_factor holds binary-string positions 3-4
        /// and sub_dp_disp positions 5-6, where position 0 is the most significant bit.
        /// </summary>
        private static string scale_factor = "";
        private static string sub_dp_disp = "";
        /// <summary>
        /// Secondary-reading counterparts of ten_thu, thu_hun and ten_uni, taken from frame bytes
        /// 5, 6 and 7 in the same way.
        /// </summary>
        private static string sub_ten_thu = "0";
        private static string sub_thu_hun = "0";
        private static string sub_ten_uni = "0";
        /// <summary>
        /// Fields from frame byte 8, as binary text. min_max_avg is the two lowest bits, rel_key,
        /// hold and flag_sub_data are the next three single bits upward, and clamp_ratio is the top
        /// three bits. display_fun_c reads min_max_avg, hold and rel_key for thermocouple J, and
        /// flag_sub_data for the secondary sign.
        /// </summary>
        private static string min_max_avg = "";
        private static string hold = "";
        private static string rel_key = "";
        /// <summary>
        /// Single bits from frame byte 15: auto_man is string position 2 and mma_dis_flag is
        /// position 1 of the 8-character binary form.
        /// </summary>
        private static string auto_man = "";
        private static string mma_dis_flag = "";
        private static string flag_sub_data = "";
        private static string clamp_ratio = "";

        /// <summary>
        /// Clock and date parts from frame bytes 10 to 14, stored as unpadded hex text: byte 0x09
        /// gives '9' and 0x45 gives '45'. rec_data joins them into Date1 and Time1. The frame
        /// carries no year; it comes from the system clock.
        /// </summary>
        private static string hr = "00";
        private static string min = "00";
        private static string sec = "00";
        private static string dat = "00";
        private static string month = "00";
        private static string year = "00";

        /// <summary>
        /// Date of the last frame with a non-zero time, as dd/MM/yyyy text. Store_Date splits it at
        /// '/' and rebuilds it month first before parsing.
        /// </summary>
        private string Date1 ;
        /// <summary>
        /// Time of the last frame as produced by ToLongTimeString. Store_Date compares it with
        /// '0:0:0' before doing any alarm work.
        /// </summary>
        private string Time1;

        /// <summary>
        /// rec_data sets this to false when the port has no bytes waiting.
        /// </summary>
        private static bool first = false;
        /// <summary>
        /// When true, display_fun_c skips the counter-dependent secondary names for several codes.
        /// It also applies the secondary sign regardless of the sub-data flag.
        /// </summary>
        private static bool min_max = false;
        /// <summary>
        /// Store_Date sets this true after each alarm pass and false after clearing limits. A
        /// function change is acted on only while it is true, so the first frame after start always
        /// takes the alarm branch.
        /// </summary>
        private static bool first_time = false;

        /// <summary>
        /// Primary function name, set by display_fun_c from the code and counter. NoGo_Set_Click
        /// saves it as the meter's function name, and Store_Date compares the saved name with it.
        /// Codes without a case in display_fun_c, such as 0 and 11, leave the previous name in
        /// place.
        /// </summary>
        private static string Prim_Fun = "";
        private static string Prim_Range = "";
        private static string Prim_Resuln = "";

        /// <summary>
        /// Secondary function, range and resolution texts, set by display_fun_c alongside Prim_Fun.
        /// </summary>
        private static string Sec_Fun = "";
        private static string Sec_Range = "";
        private static string Sec_Resuln = "";
        /// <summary>
        /// Function code and counter per meter, indexed by meter position. The 'new' pair holds the
        /// latest value read from settings; the 'old' pair holds the value from the previous tick.
        /// timer1_Tick treats any difference as a function change and clears the stored limits.
        /// Each constructor replaces all four arrays, so every instance uses the latest allocation.
        /// </summary>
        public static int[] new_fun_code;
        public static int[] old_fun_code;
        public static int[] new_fun_coun;
        public static int[] old_fun_coun;

        /// <summary>
        /// Sign of the primary reading: the most significant bit of frame byte 2. When it is 1,
        /// display_fun_c prefixes '-' to main_display.
        /// </summary>
        private long sign = 0;
        /// <summary>
        /// Sign of the secondary reading: the most significant bit of frame byte 5.
        /// </summary>
        private long sub_sign = 0;

        private long l2 = 0;

        /// <summary>
        /// Port names from the constructor, indexed by meter position. Handlers find a meter's
        /// settings slot by matching ports_names[Meter_Name.SelectedIndex] against Port_Name_.
        /// </summary>
        private string[] ports_names;
        /// <summary>
        /// Index of the meter being edited, kept equal to Meter_Name.SelectedIndex. It indexes the
        /// static code arrays, and timer1_Tick also uses it directly as the position in the
        /// settings lists.
        /// </summary>
        private int nogo_counter = 0;
        private string[] file_names;

        private System.Windows.Forms.Button NoGo_Set;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button NoGo_Cancel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox Meter_Name;
        /// <summary>
        /// Condition choice. Its item order (Off, Both, OverFlow, UnderFlow, In-Between) gives the
        /// indices 0 to 4 that every switch in this class relies on. Reordering the items in
        /// InitializeComponent therefore changes behaviour everywhere.
        /// </summary>
        public System.Windows.Forms.ComboBox Condition;
        public System.Windows.Forms.Label Unit;
        public System.Windows.Forms.Label unit1;
        /// <summary>
        /// Upper-limit box, next to the 'Upper Limit' label; Value1 below is the lower-limit box.
        /// Error messages for Value2 go to label3 and those for Value1 to label2.
        /// </summary>
        public System.Windows.Forms.TextBox Value2;
        public System.Windows.Forms.TextBox Value1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        /// <summary>
        /// Shows the meter's function name read from settings. Its text is also tested for 'Scale'
        /// and 'Clamp' to choose units, value ranges and whether Set is allowed.
        /// </summary>
        private System.Windows.Forms.Label Func_Code_Counter;
        /// <summary>
        /// WinForms timer, so its ticks run on the UI thread. InitializeComponent sets no Interval,
        /// so it ticks at the default 100 ms once a constructor starts it.
        /// </summary>
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ComboBox First_The_Unit;
        private System.Windows.Forms.ComboBox Sec_The_Unit;
        /// <summary>
        /// Its state is saved per meter as the text 'True' or 'False' by NoGo_Set_Click. It is
        /// restored when a meter with a saved function is selected.
        /// </summary>
        private System.Windows.Forms.CheckBox only_NoGo_Readings;

        /// <summary>
        /// Name of the active condition. Store_Date matches it against the item texts 'Both',
        /// 'OverFlow', 'UnderFlow' and 'In-Between'; an empty value matches none, so no alarm
        /// sounds.
        /// </summary>
        private string Condion_ = "";
        
        /// <summary>
        /// False until a meter's saved values have been loaded or the function display has been set
        /// up once. timer1_Tick treats false like a function change and wipes the stored limits.
        /// Meter_Name_SelectedIndexChanged sets it true when the selected meter has saved values,
        /// so those values survive the first tick.
        /// </summary>
        private bool first_flag = false;

        /// <summary>
        /// Container that owns timer1; Dispose releases it together with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Constructor
        /// <summary>
        /// Opens the dialog fixed on one meter, selected_port. port_count1 sizes the code arrays
        /// and the meter list, and ports_Names supplies the names matched against settings, so both
        /// must describe the same meters. Everything runs inside one try. An exception, such as
        /// selected_port past the end of the list, skips the remaining steps, including the timer
        /// start.
        /// </summary>
        public NoGo_Settings(string[] ports_Names,int port_count1,int selected_port)
        {
            //
            // Required for Windows Form Designer support
            //
            try
            {
                // Must come first: every control used below is created here.
                InitializeComponent();

                // New zero-filled arrays. A meter whose saved codes are never loaded keeps code 0
                // and counter 0 in both pairs until the first tick reads settings.
                old_fun_code = new int[port_count1];
                old_fun_coun = new int[port_count1];
                new_fun_code = new int[port_count1];
                new_fun_coun = new int[port_count1];

                ports_names = ports_Names;

                int i = 0;

                // Items are numbered from 1, so item i stands for ports_Names[i]. With three ports
                // the list reads DMM 1, DMM 2, DMM 3.
                for (i = 0; i < port_count1; i++)
                    Meter_Name.Items.Add("DMM " + (i + 1).ToString());

                // Seeds one blank entry per port in five parallel settings lists, but only when
                // Port_Name_ is empty. A non-empty list of a different length is left as it is.
                // The other per-meter lists read later (function code and counter, set flag,
                // reading-only flag, batt, range) must already hold an entry at each index.
                // Otherwise those reads throw into the surrounding catch blocks.
                if (!(ports_Names.Length == Properties.Settings.Default.Port_Name_.Count))
                {
                    if (Properties.Settings.Default.Port_Name_.Count == 0)
                    {
                        for (int k = 0; k < ports_Names.Length; k++)
                        {
                            Properties.Settings.Default.NoGo_1st_.Add("");
                            Properties.Settings.Default.NoGo_2nd_.Add("");
                            Properties.Settings.Default.NoGo_Condi_.Add("");
                            Properties.Settings.Default.NoGo_Func_.Add("");
                            Properties.Settings.Default.Port_Name_.Add(ports_Names[k]);
                        }
                    }
                }
           
                // nogo_counter is set before the selection, so the change handler and the timer
                // work on the same meter from the start.
                nogo_counter = selected_port;
                // Raises Meter_Name_SelectedIndexChanged at once (the index moves from -1). That
                // handler loads this meter's saved limits, condition, first_flag and old codes
                // before the timer starts, and the first tick depends on them to avoid treating
                // the function as changed.
                Meter_Name.SelectedIndex = selected_port;

                // Locked so the dialog stays on the meter it was opened for.
                Meter_Name.Enabled = false;


                // The saved condition may already be selected by the handler above. Only an unset
                // combo is forced to Off, which raises Condition_SelectedIndexChanged and disables
                // both value boxes.
                if (Condition.SelectedIndex == -1)
                {
                    Condition.SelectedIndex = 0;
                }

                // The first tick follows after the default 100 ms interval, after the constructor
                // has returned.
                timer1.Enabled = true;

                timer1.Start();

            }
            catch (Exception exs) { }
        }


        /// <summary>
        /// Opens the dialog with a selectable meter list when there are two or more meters. This
        /// constructor has no overall try, so an exception from seeding or selection reaches the
        /// caller. Only the per-meter code loop has its own catch.
        /// </summary>
        public NoGo_Settings(string[] ports_Names, int port_count1)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();


            old_fun_code = new int[port_count1];
            old_fun_coun = new int[port_count1];
            new_fun_code = new int[port_count1];
            new_fun_coun = new int[port_count1];

            ports_names = ports_Names;

            int i = 0;

            for (i = 0; i < port_count1; i++)
                Meter_Name.Items.Add("DMM " + (i + 1).ToString());

            int nogo_count = Properties.Settings.Default.Port_Name_.Count;

            // Same seeding as the other constructor, but driven by port_count1 rather than the
            // name array's length. ports_Names must hold at least port_count1 names, or the loop
            // throws.
            if (!(port_count1 == Properties.Settings.Default.Port_Name_.Count))
            {
                if (Properties.Settings.Default.Port_Name_.Count == 0)
                {
                    for (int k = 0; k < port_count1; k++)
                    {
                        Properties.Settings.Default.NoGo_1st_.Add("");
                        Properties.Settings.Default.NoGo_2nd_.Add("");
                        Properties.Settings.Default.NoGo_Condi_.Add("");
                        Properties.Settings.Default.NoGo_Func_.Add("");
                        Properties.Settings.Default.Port_Name_.Add(ports_Names[k]);
                    }
                }
            }

            // Setting Off first raises Condition_SelectedIndexChanged, which disables both value
            // boxes until a meter with saved values enables them again.
            Condition.SelectedIndex = 0;

            // for function code , function counter
            for (int m = 0; m < Properties.Settings.Default.Port_Name_.Count; m++)
            {
                try
                {
                    string io = Properties.Settings.Default.NoGo_Func_Code_[m];

                    // An empty saved code leaves the meter at 0 in both pairs. A non-numeric code
                    // makes int.Parse throw, and that entry is skipped.
                    if (io != "")
                    {
                        new_fun_code[m] = int.Parse(Properties.Settings.Default.NoGo_Func_Code_[m]);
                        new_fun_coun[m] = int.Parse(Properties.Settings.Default.NoGo_Func_Counter_[m]);
                    
                        old_fun_coun[m] = new_fun_coun[m];
                        old_fun_code[m] = new_fun_code[m];

                    }

                }
                catch (Exception exs) { }
            }

            // With one meter the list is locked. In both branches, selecting index 0 raises
            // Meter_Name_SelectedIndexChanged for the first meter. With port_count1 of 0 the list
            // is empty and this assignment throws.
            if (port_count1 < 2)
            {
                Meter_Name.SelectedIndex = 0;
                Meter_Name.Enabled = false;
            }
            else
            {
                Meter_Name.Enabled = true;
                Meter_Name.SelectedIndex = 0;
            }

            // Started only after the first meter has been loaded, so the first tick compares
            // against codes that are already seeded.
            timer1.Enabled = true;

            timer1.Start();
          
        }

        #endregion

        #region Cancel buttons
        /// <summary>
        /// Closes without writing the box contents to settings. Changes timer1_Tick has already
        /// made to this meter's settings stay as they are.
        /// </summary>
        private void NoGo_Cancel_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }
        #endregion

        #region combo box changed event

        /// <summary>
        /// Reloads the selected meter's saved limits. It scans Port_Name_ for the entry named like
        /// the selected meter. If that entry has a saved function name, it fills the boxes,
        /// condition, function label, reading-only box and units, copies the saved codes into both
        /// the new and old arrays, and sets the thresholds. The scan stops there. An exception in
        /// one entry is caught and the scan goes on.
        /// </summary>
        private void Meter_Name_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool second_flag = false;
            // Both boxes start enabled and empty. The condition handler and the condition switch
            // further down disable them again where the saved condition uses only one.
            Value1.Enabled = true;
            Value2.Enabled = true;
            Value2.Text = "";
            Value1.Text = "";
            Condition.Refresh();

         
            // Kept in step with the selection before any array or settings access uses it.
            nogo_counter = Meter_Name.SelectedIndex;
    
            // Matches by name rather than position, so here the stored order of Port_Name_ does
            // not have to follow the meter list. timer1_Tick, in contrast, reads by position.
            for (int l = 0; l < Properties.Settings.Default.Port_Name_.Count; l++)
            {

                try
                {
                    string io = Properties.Settings.Default.NoGo_Func_[l];

                    if (ports_names[Meter_Name.SelectedIndex] == Properties.Settings.Default.Port_Name_[l])
                    {
                        // An empty saved function name means no limits were stored for this meter;
                        // the else branch further down handles that case.
                        if (Properties.Settings.Default.NoGo_Func_[l].CompareTo("") != 0)
                        {
                            // The texts are filled before the condition is set. Assigning
                            // Condition.SelectedItem raises Condition_SelectedIndexChanged, which
                            // empties Value1 for OverFlow and Value2 for UnderFlow.
                            Value1.Text = Properties.Settings.Default.NoGo_1st_[l];
                            Value2.Text = Properties.Settings.Default.NoGo_2nd_[l];
                            Condition.SelectedItem = Properties.Settings.Default.NoGo_Condi_[l];
                            Func_Code_Counter.Text = Properties.Settings.Default.NoGo_Func_[l];

                            // Any value still present after the condition handler ran marks the
                            // meter as loaded, so the next tick keeps these values instead of
                            // clearing them.
                            if (Value1.Text != "" || Value2.Text != "")
                                first_flag = true;
                            
                            // The saved code and counter go into both arrays, so the tick's
                            // comparison starts equal. A blank or non-numeric saved code throws
                            // here, and the catch moves on with the boxes partly filled.
                            new_fun_code[nogo_counter] = int.Parse(Properties.Settings.Default.NoGo_Func_Code_[l]);
                            new_fun_coun[nogo_counter] = int.Parse(Properties.Settings.Default.NoGo_Func_Counter_[l]);

                            old_fun_coun[nogo_counter] = new_fun_coun[nogo_counter];
                            old_fun_code[nogo_counter] = new_fun_code[nogo_counter];

                            // Reloaded because the Condition assignment above can blank Value2.
                            Value2.Text = Properties.Settings.Default.NoGo_2nd_[l];
                           

                            // The reading-only flag is stored as text. Anything other than exactly
                            // 'True' unchecks the box.
                            if ( Properties.Settings.Default.Only_NoGo_Readings[l]=="True") {

                                only_NoGo_Readings.Checked = true;

                            }else
                            {
                                only_NoGo_Readings.Checked = false;
                            }
                          
                            // Unit labels for both boxes by function code: 0 to 3 volts, 4 depends
                            // on the counter, 5 kilo-ohms, 7 degrees C, 8 microfarads, 9 percent
                            // or milliamps, 10 amps. Code 6 and codes without a case keep the
                            // labels' previous text.
                            switch(new_fun_code[nogo_counter])
                            {
                                case 0:

                                    Unit.Text = "V";
                                    unit1.Text = "V";
                                    break;

                                case 1:
                                    Unit.Text = "V";
                                    unit1.Text = "V";

                                    break;
                                
                                case 2:

                                    Unit.Text = "V";
                                    unit1.Text = "V";
                                    break;                     

                                case 3:

                                    Unit.Text = "V";
                                    unit1.Text = "V";

                                    break;
                                case 4:


                                    // For function 4, counters 0 and 1 are millivolts, counter 2
                                    // kilohertz and counter 3 percent. Any other counter leaves
                                    // the labels unchanged.
                                    switch (new_fun_coun[nogo_counter])
                                    {
                                        case 0:
                                            Unit.Text = "mV";
                                            unit1.Text = "mV";

                                            break;
                                        case 1:
                                            Unit.Text = "mV";
                                            unit1.Text = "mV";

                                            break;
                                        case 2:
                                            Unit.Text = "kHz";
                                            unit1.Text = "kHz";

                                            break;

                                        case 3:
                                            Unit.Text = "%";
                                            unit1.Text = "%";
                                            break;
                                    }


                                    break;
                                case 5:
                                    Unit.Text = "KOhm";
                                    unit1.Text = "KOhm";
                                    break;
                                case 6:
                                    break;
                                case 7:

                                    Unit.Text = "Deg C";
                                    unit1.Text = "Deg C";

                                    break;
                                case 8:

                                    Unit.Text = "µF";
                                    unit1.Text = "µF";
                                    break;
                                case 9:
                                    // Function 9 uses percent when the function label reads
                                    // exactly 'Scale' and milliamps otherwise. The label was
                                    // filled from settings just above.
                                    if (Func_Code_Counter.Text == "Scale")
                                    {
                                        Unit.Text = "%";
                                        unit1.Text = "%";
                                    }
                                    else
                                    {
                                        Unit.Text = "mA";
                                        unit1.Text = "mA";
                                    }
                                    break;
                                case 10:
                                    Unit.Text = "A";
                                    unit1.Text = "A";
                                    break;
                                // Code 11 hides the two unit combos and allows four characters per
                                // box.
                                case 11:
                                    First_The_Unit.Visible = false;
                                    Sec_The_Unit.Visible = false;

                                    Value1.MaxLength = 4;
                                    Value2.MaxLength = 4;

                                    break;
                            }
                        
                            
                            // Thresholds come from whichever boxes still hold text after the
                            // condition handler ran. double.Parse throws on text such as a lone
                            // '-', which ends this entry in the catch.
                            if (Value2.Text != "" || Value1.Text != "")
                            {
                                if ( Value1.Text!="")
                                    first_The = double.Parse(Value1.Text);
                                if ( Value2.Text!="")
                                    Second_The = double.Parse(Value2.Text);

                                // Condion_ is the text Store_Date matches when deciding whether to
                                // sound the alarm.
                                Condion_ = Condition.SelectedItem.ToString();
                                second_flag = true;

                                // Re-applies box enablement for the saved condition. Off disables
                                // and blanks both boxes, OverFlow keeps only the upper box, and
                                // UnderFlow keeps only the lower box.
                                switch (Condition.SelectedIndex)
                                {
                                    // off
                                    case 0:
                                        Value1.Enabled = false;
                                        Value2.Enabled = false;
                                        Value1.Text = "";
                                        Value2.Text = "";

                                        break;
                                    // both
                                    case 1:
                                        Value1.Enabled = true;
                                        Value2.Enabled = true;

                                        break;
                                    // over
                                    case 2:
                                        Value1.Enabled = false;
                                        Value1.Text = "";
                                        Value2.Enabled = true;

                                        break;
                                    // Under
                                    case 3:
                                        Value1.Enabled = true;
                                        Value2.Enabled = false;
                                        Value2.Text = "";

                                        break;
                                    //In Between    
                                    case 4:
                                        Value1.Enabled = true;
                                        Value2.Enabled = true;

                                        break;

                                }

                                 // Leaves the scan loop because the matching entry has been
                                 // applied.
                                 break;  
                            
                            }  
                      
                    // Also leaves the loop when the saved function exists but both boxes ended up
                    // empty.
                    break;
                    }
                        else
                        {

                            // With neither a saved function nor a saved condition, the entry is
                            // reset to blanks and the combo to Off. A saved condition without a
                            // function, such as the 'Off' written by the Set handler, is left as
                            // stored.
                            if (Properties.Settings.Default.NoGo_Condi_[l] == "")
                            {
                                Condition.SelectedIndex = 0;
                                Value1.Text = "";
                                Value2.Text = "";

                                Properties.Settings.Default.NoGo_1st_[l] = "";
                                Properties.Settings.Default.NoGo_2nd_[l] = "";
                                Properties.Settings.Default.NoGo_Condi_[l] = "";
                                Properties.Settings.Default.NoGo_Func_[l] = "";

                            }

                        }


                    }
                 
                }
                catch (Exception exs)
                {
                   
                }

            }

            // Enabled regardless of the meter. The next tick may disable it again for functions
            // that do not take limits.
            Condition.Enabled = true;
        

        }

         #endregion

        #region NoGo Apply Buttons
        /// <summary>
        /// Validates and stores the limits for the selected meter, then closes. Off clears the
        /// values without validation. Other conditions pass three checks in order: required boxes
        /// filled for Both and In-Between, lower not above upper, and Check_Value's range test.
        /// Only then are the texts written to the meter's settings entry and the form closed. Any
        /// exception also closes the form.
        /// </summary>
        private void NoGo_Set_Click(object sender, System.EventArgs e)
        {

            int k = 0;
            try
            {
                // Nothing happens while no condition is selected.
                if (Condition.SelectedIndex != -1)
                {
                    // for off

                    if (Condition.SelectedIndex == 0)
                    {
                        // Off is written to every entry whose name matches the selected meter,
                        // without stopping at the first match. A failure in one entry is caught
                        // and the scan continues.
                        for (k = 0; k < Properties.Settings.Default.Port_Name_.Count; k++)
                        {

                            try
                            {
                                if (ports_names[Meter_Name.SelectedIndex] == Properties.Settings.Default.Port_Name_[k])
                                {
                                    // The set flag is marked even for Off. The condition becomes
                                    // the text 'Off' while the saved function name is kept, which
                                    // Meter_Name_SelectedIndexChanged relies on to leave the entry
                                    // alone.
                                    Properties.Settings.Default.NoGo_Set_Flag[k] = "True";

                                    Properties.Settings.Default.NoGo_1st_[k] = "";
                                    Properties.Settings.Default.NoGo_2nd_[k] = "";

                                    Properties.Settings.Default.NoGo_Condi_[k] = "Off";

                                    // Zero thresholds together with an empty Condion_ make
                                    // Store_Date match no condition, so no alarm sounds.
                                    first_The = 0.0;
                                    Second_The = 0.0;
                                    Condion_ = "";
                              }
                          
                            }
                            catch (Exception exs)
                            {
                            }

                        }

                        // Closes after Off even when no entry matched the meter.
                        this.Close();
                    }

                    else
                    {
                        // for both over flow or under flow
                        double f1 = 0;
                        double f2 = 0;
                        // Both (1) and In-Between (4) need two values. && binds tighter than ||,
                        // so this reads: (two-value condition and lower empty) or (two-value
                        // condition and upper empty). For example, In-Between with lower '2' and
                        // upper empty enters here and shows the message under the upper box only.
                        if ((Condition.SelectedIndex == 1 || Condition.SelectedIndex == 4) && Value1.Text == "" || (Condition.SelectedIndex == 1 || Condition.SelectedIndex == 4) && Value2.Text == "")
                        {
                            
                            // The two per-box checks that follow overwrite this combined result,
                            // so each label ends up reflecting only its own box.
                            if (Value2.Text == "" && Value1.Text == "")
                            {

                                label2.Visible = true;
                                label2.Text = "Please Enter Some Value!!";

                                label3.Visible = true;
                                label3.Text = "Please Enter Some Value!!";
                            }
                            else
                            {
                                label2.Visible = false;
                                label3.Visible = false;
                            }

                            if (Value1.Text == "")
                            {
                                label2.Visible = true;
                                label2.Text = "Please Enter Some Value!!";

                            }
                            else
                            {
                                label2.Visible = false;

                                label2.Text = "";
                            }
                            if (Value2.Text == "")
                            {
                                label3.Visible = true;
                                label3.Text = "Please Enter Some Value!!";
                            }
                            else
                            {
                                label3.Visible = false;

                                label3.Text = "";

                            }
                       

                        }
        
                        else if (Value1.Text != "" && Value2.Text != "" && double.Parse(Value1.Text) > double.Parse(Value2.Text))
                        {

                            label2.Visible = true;
                            label2.Text = "1st Threshold can not be Greater than 2nd Threshold!!";

                        
                        }
                        else
                        {
                      
                              // Check_Value returns true when a value is out of range or cannot be
                              // parsed, and it writes the messages itself. For OverFlow or
                              // UnderFlow with its one box empty, the empty-box message comes from
                              // Check_Value's catch, not from the check above.
                              bool flag =   Check_Value();

                            if (!flag)
                            {
                                // Writes to the first entry whose name matches the selected meter
                                // and stops there.
                                for (k = 0; k < Properties.Settings.Default.Port_Name_.Count; k++)
                                {
                                    if (ports_names[Meter_Name.SelectedIndex] == Properties.Settings.Default.Port_Name_[k])
                                    {

                                        Properties.Settings.Default.NoGo_1st_[k] = "";
                                        Properties.Settings.Default.NoGo_2nd_[k] = "";

                                        Properties.Settings.Default.NoGo_Condi_[k] = "";


                                        // The condition is stored as its item text, which is what
                                        // Meter_Name_SelectedIndexChanged later puts back into the
                                        // combo.
                                        if (Condition.SelectedItem != null)
                                            Properties.Settings.Default.NoGo_Condi_[k] = (string)Condition.SelectedItem;
                                        else
                                            Properties.Settings.Default.NoGo_Condi_[k] = "";

                                        // The function name comes from Prim_Fun, last set by
                                        // display_fun_c during a timer tick. Store_Date later
                                        // compares the live function with this saved name to
                                        // decide whether the limits still apply.
                                        Properties.Settings.Default.NoGo_Func_[k] = Prim_Fun;

                                        // Single-sided conditions store their one value in both
                                        // slots. OverFlow copies the upper box into lower and
                                        // upper; UnderFlow copies the lower box. For example,
                                        // OverFlow with upper '12.5' stores '12.5' twice and sets
                                        // both thresholds to 12.5, which Store_Date's OverFlow
                                        // test then reads from Second_The.
                                        switch (Condition.SelectedIndex)
                                        {
                                            case 0:

                                                Properties.Settings.Default.NoGo_2nd_[k] = "";
                                                Properties.Settings.Default.NoGo_1st_[k] = "";

                                                Properties.Settings.Default.NoGo_Condi_[k] = "";
                                                Properties.Settings.Default.NoGo_Func_[k] = "";

                                                first_The = 0.0;
                                                Second_The = 0.0;
                                                break;

                                            // Both keeps the two values as entered, lower in the
                                            // first slot and upper in the second. The ordering was
                                            // already checked above.
                                            case 1:

                                                Properties.Settings.Default.NoGo_2nd_[k] = Value2.Text;
                                                Properties.Settings.Default.NoGo_1st_[k] = Value1.Text;


                                                first_The = double.Parse(Value1.Text);
                                                Second_The = double.Parse(Value2.Text);
                                                break;

                                            case 2:

                                                Properties.Settings.Default.NoGo_2nd_[k] = Value2.Text;
                                                Properties.Settings.Default.NoGo_1st_[k] = Value2.Text;

                                                first_The = double.Parse(Value2.Text);
                                                Second_The = double.Parse(Value2.Text);
                                                break;

                                            case 3:
                                                Properties.Settings.Default.NoGo_2nd_[k] = Value1.Text;
                                                Properties.Settings.Default.NoGo_1st_[k] = Value1.Text;

                                                first_The = double.Parse(Value1.Text);
                                                Second_The = double.Parse(Value1.Text);
                                                break;

                                            // In-Between stores the values the same way as Both;
                                            // only the condition text differs.
                                            case 4:
                                                Properties.Settings.Default.NoGo_2nd_[k] = Value2.Text;
                                                Properties.Settings.Default.NoGo_1st_[k] = Value1.Text;

                                                first_The = double.Parse(Value1.Text);
                                                Second_The = double.Parse(Value2.Text);
                                                break;


                                        }

                                        // Stored as the text 'True', like the other flags in these
                                        // lists.
                                        Properties.Settings.Default.NoGo_Set_Flag[k] = "True";

                                        // The reading-only choice is saved only when Set succeeds;
                                        // toggling the box alone changes nothing.
                                        if (only_NoGo_Readings.Checked)
                                        {
                                            Properties.Settings.Default.Only_NoGo_Readings[k] = "True";

                                        }
                                        else
                                        {
                                            Properties.Settings.Default.Only_NoGo_Readings[k] = "False";

                                        }

                                        // Condion_ switches to the new condition only on this
                                        // successful path, together with the new thresholds.
                                        if (Condition.SelectedItem != null)
                                            Condion_ = (string)Condition.SelectedItem;
                                        else
                                            Condion_ = "";

                                        break;
                                    }

                                }
                              // Closes whether or not a matching entry was found.
                              this.Close();
                            }
                        }
                   

                    }
                }
         
            }
            catch(Exception ase)
            {
    
                // Any exception closes the dialog, such as a parse failure or an index past the
                // end of a settings list. Values already written to settings stay.
                this.Close();
            }
       

        }

        #endregion 

        #region Value Key Press

        /// <summary>
        /// Filters keys typed into the lower box. Control keys such as Backspace, digits, '.', '-'
        /// and '+' pass; anything else is swallowed by setting Handled. A second '.' is refused,
        /// '-' is refused once the text holds '+', and '+' is refused once it holds '-'. Signs can
        /// still repeat or sit anywhere, and pasted text bypasses KeyPress, so later double.Parse
        /// calls can still meet non-numeric text.
        /// </summary>
        private void Value1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
            && !char.IsDigit(e.KeyChar)
            && (e.KeyChar != '.')
            && (e.KeyChar != '-')
            && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }

            // For example, with '1.5' in the box a further '.' is rejected.
            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            // For example, '+5' followed by a '-' keystroke is rejected.
            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('+') > -1)
            {
                if ((sender as TextBox).Text.IndexOf('+') > -1)
                    e.Handled = true;
            }
            // Net effect: '+' is rejected whenever the text already contains '-'.
            if (e.KeyChar == '+' && (sender as TextBox).Text.IndexOf('-') > -1)
            {
                if (!((sender as TextBox).Text.IndexOf('-') < -1))
                    e.Handled = true;
            }



        }

        /// <summary>
        /// Same filter for the upper box, with identical rules, so both boxes accept the same
        /// characters.
        /// </summary>
        private void Value2_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (!char.IsControl(e.KeyChar)
              && !char.IsDigit(e.KeyChar)
              && (e.KeyChar != '.')
              && (e.KeyChar != '-')
              && (e.KeyChar != '+'))
            {
                e.Handled = true;
            }

            if (e.KeyChar == '.' && (sender as TextBox).Text.IndexOf('.') > -1)
            {
                e.Handled = true;
            }

            if (e.KeyChar == '-' && (sender as TextBox).Text.IndexOf('+') > -1)
            {
                if ((sender as TextBox).Text.IndexOf('+') > -1)
                    e.Handled = true;
            }
            if (e.KeyChar == '+' && (sender as TextBox).Text.IndexOf('-') > -1)
            {
                if (!((sender as TextBox).Text.IndexOf('-') < -1))
                    e.Handled = true;
            }

        }

        #endregion

        #region Find Fuction Code

        /// <summary>
        /// Decodes one frame into the static fields byte by byte, using the same rules as the loop
        /// in rec_data, which calls it on the frame it has just decoded. Each byte becomes hex text
        /// and an 8-character binary string, and the position switch picks which form feeds which
        /// field. The array needs at least 16 bytes or indexing throws. There is no catch here, so
        /// exceptions reach the caller.
        /// </summary>
        private void Find_Function( byte[] first_byte)
        {

            for (int i = 0; i < 16; i++)
            {

                // Hex text without padding and in lower case: 0x07 gives '7' and 0xA5 gives 'a5'.
                string byte_text = Convert.ToString(first_byte[i], 16);

                // Binary text has no leading zeros, so the switch pads it to exactly 8 characters:
                // 5 gives '101' and then '00000101'. A byte of 128 or more already has 8 digits
                // and passes through unchanged.
                string binary = Convert.ToString(first_byte[i], 2);

                switch (binary.Length)
                {
                    case 1:

                        binary = "0000000" + binary;
                        break;

                    case 2:

                        binary = "000000" + binary;
                        break;
                    case 3:
                        binary = "00000" + binary;
                        break;
                    case 4:
                        binary = "0000" + binary;
                        break;
                    case 5:
                        binary = "000" + binary;
                        break;
                    case 6:
                        binary = "00" + binary;
                        break;
                    case 7:
                        binary = "0" + binary;
                        break;



                }
                long l = 0;

                switch (i)
                {
                    // Position 0 is the frame's start byte and carries no field.
                    case 0:

                        break;
                    case 1:


                        // The function byte is read as decimal text, and its digits are split into
                        // code and counter.
                        byte_text = Convert.ToString(first_byte[i]);

                        if ( byte_text.Length == 0)
                        {


                            fun_code = "0";
                            fun_coun = "0";
                        }
                        else if (byte_text.Length == 2)
                        {

                            // Two digits: the tens digit is the code and the units digit the
                            // counter, so 52 gives code '5' and counter '2'.
                            fun_code = byte_text.Substring(0, 1);
                            fun_coun = byte_text.Substring(1,1);

                        }
                        else if (byte_text.Length == 3)
                        {

                            // Three digits: the first two form the code and the last is the
                            // counter. Code '11' then becomes '4' and '10' stays '10'. So 113
                            // gives code '4', counter '3', and 102 gives code '10', counter '2'.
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
                            // A single digit gives code '0' with the digit as the counter, so 7
                            // gives code '0', counter '7'. A byte of 0 gives code '0', counter
                            // '0'.
                            fun_coun = byte_text;
                            fun_code = "0";
                        
                        }

                        break;

              

                    case 2:

                        if (binary.CompareTo("0") == 0)
                        {
                            sign = 0;
                            ten_thu = "0";


                        }
                        else if (binary.Length == 8)
                        {
                            // From the 8-character string, the first character (bit 7) becomes the
                            // sign and bits 0-6 become the top hex part of the reading. 0x85
                            // ('10000101') gives sign 1 and ten_thu '5'; 0x12 gives sign 0 and
                            // ten_thu '12'.
                            sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                            l = Convert.ToInt64(binary.Substring(1, 7), 2);
                            ten_thu = Convert.ToString(l, 16);

                        }
                        else
                        {

                            l = Convert.ToInt64(binary, 2);
                            ten_thu = Convert.ToString(l, 16);
                        }

                        break;

                    case 3:
                        // The middle and low parts keep two hex digits each, padded so 0x07 gives
                        // '07', which keeps the parts aligned when joined. For example, ten_thu
                        // '1', thu_hun '23' and ten_uni '45' join to '12345', which read as hex is
                        // 74565.
                        thu_hun = byte_text.PadLeft(2, '0');
                        break;

                    case 4:
                        ten_uni = byte_text.PadLeft(2, '0');
                        break;
                    case 5:
                        if (binary.CompareTo("0") == 0)
                        {
                            sub_sign = 0;
                            sub_ten_thu = "0";
                           

                        }
                        else if (binary.Length == 8)
                        {
                            // Same split as byte 2, for the secondary reading: 0x83 gives sub_sign
                            // 1 and sub_ten_thu '3'.
                            sub_sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                            l = Convert.ToInt64(binary.Substring(1, 7), 2);
                            sub_ten_thu = Convert.ToString(l, 16);
                           
                        }
                        else
                        {

                            l = Convert.ToInt64(binary, 2);
                            sub_ten_thu = Convert.ToString(l, 16);
                        }

                        break;

                    case 6:

                        // Secondary middle and low parts, padded to two hex digits like thu_hun
                        // and ten_uni.
                        sub_thu_hun = byte_text.PadLeft(2, '0');
                        break;

                    case 7:

                        sub_ten_uni = byte_text.PadLeft(2, '0');
                        break;

                    case 8:

                        // Flag byte as 8 binary characters, most significant first: clamp_ratio
                        // takes bits 7-5, flag_sub_data bit 4, hold bit 3, rel_key bit 2 and
                        // min_max_avg bits 1-0. For example, 0x2D ('00101101') gives '001', '0',
                        // '1', '1', '01'.
                        if (binary.Length == 1)
                        {
                            clamp_ratio = "0";
                            flag_sub_data = "0";
                            hold = "0";
                            rel_key = "0";
                            min_max_avg = "0";


                        }
                        else
                        {
                            clamp_ratio = binary.Substring(0, 3);
                            flag_sub_data = binary.Substring(3, 1);
                            hold = binary.Substring(4, 1);
                            rel_key = binary.Substring(5, 1);
                            min_max_avg = binary.Substring(6, 2);

                        }

                        break;
                    case 9:

                        // The range byte is read as decimal text. Two digits split into pre_rng
                        // and sub_pre_rng, so 23 gives '2' and '3'. One digit such as 5 gives '0'
                        // and '5'. Three digits such as 123 put '123' in sub_pre_rng and '0' in
                        // pre_rng.
                        byte_text = Convert.ToString(first_byte[i]);

                        
                        if (byte_text.Length == 0)
                        {

                            pre_rng = "0";
                            sub_pre_rng = "0";
                         
                        }
                        else if (byte_text.Length == 2)
                        {

                            pre_rng = byte_text.Substring(0, 1);
                            sub_pre_rng = byte_text.Substring(1, 1);
                            
                        }
                        else if (byte_text.Length > 1)
                        {
                            sub_pre_rng = byte_text;
                            pre_rng = "0";
                        }
                        else
                        {
                            sub_pre_rng = byte_text;
                            pre_rng = "0";
                         
                        }

                        break;

                    case 10:

                        // Clock and date bytes keep the bare hex text from above: 0x09 gives '9'
                        // and 0x45 gives '45'. rec_data later parses these texts as time and date
                        // parts.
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

                        // Settings byte, by string position 1, 2, 3-4 and 5-6, which are bits 6,
                        // 5, 4-3 and 2-1; positions 0 and 7 are not read. For example, 0x5A
                        // ('01011010') gives mma_dis_flag '1', auto_man '0', scale_factor '11',
                        // sub_dp_disp '01'.
                        mma_dis_flag = binary.Substring(1, 1);
                        auto_man = binary.Substring(2, 1);
                        scale_factor = binary.Substring(3, 2);
                        sub_dp_disp = binary.Substring(5, 2);
                        break;



                }

            }


        }

        #endregion

        #region Check Values

        /// <summary>
        /// Range check for the entered limits. It returns true when a value is rejected and false
        /// when it passes, updating label2 (lower) and label3 (upper) on the way. It parses the
        /// boxes the condition uses into d (lower side) and d1 (upper side), picks the allowed
        /// range from new_fun_code and new_fun_coun for this meter, and tests only the sides the
        /// condition uses. Any parse failure lands in the catch, which rejects.
        /// </summary>
        private bool Check_Value()
        {

            // flag records a failure on the lower side and sun_flag one on the upper side; the
            // result is their OR.
            bool flag = false;
            bool sun_flag = false;
            try
            {
                // Throws for non-numeric fun_code, which sends control to the catch and rejects
                // the input.
                int fun_conter = int.Parse(fun_code);


                double d = 0;
                double d1 = 0;

                // OverFlow parses the upper box into both d and d1, and UnderFlow parses the lower
                // box into both, so later tests can use either variable. A required box left empty
                // makes double.Parse throw.
                switch (Condition.SelectedIndex)
                {
                    // Off parses nothing, so d and d1 stay 0. The range tests only exist for
                    // conditions 1 to 4 (plus one extra case under code 8), so Off passes.
                    case 0:

                        fun_conter = 0;
            
                        break;
                    // both

                    case 1:


                        d = double.Parse(Value1.Text);
                        d1 = double.Parse(Value2.Text);

                        break;

                    // over
                    case 2:

                        d = double.Parse(Value2.Text);
                        d1 = double.Parse(Value2.Text);

                        break;

                    // under
                    case 3:

                        d1 = double.Parse(Value1.Text);
                        d = double.Parse(Value1.Text);


                        break;
                    case 4:

                        d = double.Parse(Value1.Text);
                        d1 = double.Parse(Value2.Text);

                        break;

                }

                // Ranges by function code. Codes 0, 1 and 2 allow 0 to 1099.9. For example, code 0
                // with Both, lower 5 and upper 1200: the lower test passes and hides label2, the
                // upper test fails and shows its message, and the method returns true.
                switch (new_fun_code[nogo_counter])
                {
                    case 0:

                        switch (Condition.SelectedIndex)
                        {

                            // Both tests each side on its own, so a good value clears its own
                            // message while the other side's message stays visible.
                            case 1: // two thresholds


                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                // Bounds are inclusive: 1099.9 passes, while 1100 or -0.1 fails.
                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;
                            // OverFlow tests only the upper value, and any old message on the
                            // lower side is left as it was.
                            case 2: // upper threshold

                                // d1 holds the upper box here, parsed above for OverFlow.
                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }
                                break;
                            // UnderFlow tests only the lower value, which was parsed into d above.
                            case 3: // lower threshold

                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                break;

                            // In-Between tests both sides like Both. The Set handler has already
                            // made sure lower is not above upper.
                            case 4:
                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;


                        }


                        break;

                    // Code 1 uses the same 0 to 1099.9 range and messages as code 0; for example,
                    // OverFlow at 500 passes.
                    case 1:

                        switch (Condition.SelectedIndex)
                        {

                            case 1: // two thresholds


                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;
                            case 2: // upper threshold

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }
                                break;
                            case 3: // lower threshold

                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                break;

                            case 4:
                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;


                        }


                        break;
                    // Code 2 also allows 0 to 1099.9; for example, UnderFlow at -1 fails with the
                    // message under the lower box.
                    case 2:

                        switch (Condition.SelectedIndex)
                        {

                            case 1: // two thresholds


                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;
                            case 2: // upper threshold

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }
                                break;
                            case 3: // lower threshold

                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                break;

                            case 4:
                                if (d < 0 || d > 1099.9)
                                {

                                    label2.Text = "Enter Value In Between 0V to 1099.9V";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 1099.9)
                                {
                                    label3.Text = "Enter Value In Between 0V to 1099.9V";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;


                        }


                        break;
                    // Code 3 depends on the counter. Counter 0 allows values down to -1099.9, and
                    // counter 1 allows 0 to 1099.9. Other counters match no case and pass
                    // unchecked. For example, UnderFlow at -50 passes on counter 0 and fails on
                    // counter 1.
                    case 3:

                        switch (new_fun_coun[nogo_counter])
                        {
                            case 0:
                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        // Only values strictly beyond the bounds fail, so exactly
                                        // -1099.9 or 1099.9 is accepted.
                                        if (d < -1099.9 || d > 1099.9)
                                        {

                                            label2.Text = "Enter Value In Between -1099.9V to 1099.9V";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -1099.9 || d1 > 1099.9)
                                        {
                                            label3.Text = "Enter Value In Between -1099.9V to 1099.9V";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -1099.9 || d > 1099.9)
                                        {

                                            label2.Text = "Enter Value In Between -1099.9V to 1099.9V";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -1099.9 || d1 > 1099.9)
                                        {
                                            label3.Text = "Enter Value In Between -1099.9V to 1099.9V";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -1099.9 || d > 1099.9)
                                        {

                                            label2.Text = "Enter Value In Between -1099.9V to 1099.9V";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -1099.9 || d1 > 1099.9)
                                        {
                                            label3.Text = "Enter Value In Between -1099.9V to 1099.9V";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;


                                }
                                break;

                            // Counter 1 of code 3 uses the non-negative range, so any negative
                            // entry fails.
                            case 1:

                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        if (d < 0 || d > 1099.9)
                                        {

                                            label2.Text = "Enter Value In Between 0V to 1099.9V";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1099.9)
                                        {
                                            label3.Text = "Enter Value In Between 0V to 1099.9V";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 1099.9)
                                        {
                                            label3.Text = "Enter Value In Between 0V to 1099.9V";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;
                                    case 3: // lower threshold

                                        if (d < 0 || d > 1099.9)
                                        {

                                            label2.Text = "Enter Value In Between 0V to 1099.9V";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;

                                    case 4:
                                        if (d < 0 || d > 1099.9)
                                        {

                                            label2.Text = "Enter Value In Between 0V to 1099.9V";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1099.9)
                                        {
                                            label3.Text = "Enter Value In Between 0V to 1099.9V";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;


                                }


                                break;

                        }



                        break;

                    // Code 4 by counter: 0 allows -629.99 to 629.99 mV, 1 allows 0 to 629.99 mV, 2
                    // allows 0 to 1499.9 kHz, and 3 allows 0 to 99.98 percent. For example,
                    // counter 3 with Both at 50 and 100 fails only the upper side.
                    case 4:

                        switch (new_fun_coun[nogo_counter])
                        {
                            case 0: // mv dc.

                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        // For example, -629.99 passes and -630 fails.
                                        if (d < -629.99 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between -629.99 mV to 629.99 mV";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -629.99 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between -629.99 mV to 629.99 mV";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -629.99 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between -629.99 mV to 629.99 mV";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -629.99 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between -629.99 mV to 629.99 mV";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -629.99 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between -629.99 mV to 629.99 mV";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -629.99 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between -629.99 mV to 629.99 mV";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;


                                }
                                break;

                            case 1: // mv ac dc

                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        // Counter 1 starts at 0, so -1 is rejected here although
                                        // counter 0 would accept it.
                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 mV to 629.99 mV";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 mV to 629.99 mV";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 mV to 629.99 mV";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 mV to 629.99 mV";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 mV to 629.99 mV";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 mV to 629.99 mV";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;


                                }


                                break;

                            case 2: // frequency

                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        // For example, 1499.9 passes and 1500 fails.
                                        if (d < 0 || d > 1499.9)
                                        {

                                            label2.Text = "Enter Value In Between 0 kHz to 1499.9 kHz";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1499.9)
                                        {
                                            label3.Text = "Enter Value In Between 0 kHz to 1499.9 kHz";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 1499.9)
                                        {

                                            label2.Text = "Enter Value In Between 0 kHz to 1499.9 kHz";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 1499.9)
                                        {
                                            label3.Text = "Enter Value In Between 0 kHz to 1499.9 kHz";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 1499.9)
                                        {

                                            label2.Text = "Enter Value In Between 0 kHz to 1499.9 kHz";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1499.9)
                                        {
                                            label3.Text = "Enter Value In Between 0 kHz to 1499.9 kHz";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;


                                }
                                break;
                            case 3:

                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        // For example, 50 passes and 99.99 fails.
                                        if (d < 0 || d > 99.98)
                                        {

                                            label2.Text = "Enter Value In Between 0 % to 99.98 %";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 99.98)
                                        {
                                            label3.Text = "Enter Value In Between 0 % to 99.98 %";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 99.98)
                                        {

                                            label2.Text = "Enter Value In Between 0 % to 99.98 %";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 99.98)
                                        {
                                            label3.Text = "Enter Value In Between 0 % to 99.98 %";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 99.98)
                                        {

                                            label2.Text = "Enter Value In Between 0 % to 99.98 %";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 99.98)
                                        {
                                            label3.Text = "Enter Value In Between 0 % to 99.98 %";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;


                                }

                                break;

                        }



                        break;
                    // Code 5 allows 0 to 40990 for every counter, with no inner counter switch.
                    // The buzzer counter 1 is already blocked from Set by timer1_Tick.
                    case 5:

                        switch (Condition.SelectedIndex)
                        {

                            case 1: // two thresholds


                                // For example, 40990 passes and 40990.5 fails.
                                if (d < 0 || d > 40990)
                                {

                                    label2.Text = "Enter Value In Between 0 to 40990 kOhm";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 40990)
                                {
                                    label3.Text = "Enter Value In Between 0 to 40990 kOhm";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;

                            case 3: // lower threshold

                                if (d < 0 || d > 40990)
                                {

                                    label2.Text = "Enter Value In Between 0 to 40990 kOhm";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                break;
                            case 2: // upper threshold

                                if (d1 < 0 || d1 > 40990)
                                {
                                    label3.Text = "Enter Value In Between 0 to 40990 kOhm";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }
                                break;

                            case 4:
                                if (d < 0 || d > 40990)
                                {

                                    label2.Text = "Enter Value In Between 0 to 40990 kOhm";
                                    label2.Visible = true;
                                    flag = true;
                                }
                                else
                                {
                                    label2.Text = "";
                                    label2.Visible = false;
                                    flag = false;
                                }

                                if (d1 < 0 || d1 > 40990)
                                {
                                    label3.Text = "Enter Value In Between 0 to 40990 kOhm";
                                    label3.Visible = true;
                                    sun_flag = true;
                                }
                                else
                                {
                                    label3.Text = "";
                                    label3.Visible = false;

                                    sun_flag = false;
                                }

                                break;


                        }

                        break;
                    // timer1_Tick keeps Set disabled for code 6, so this pass-through is the only
                    // handling it gets here.
                    case 6:
                        // nothing to do because no condition in diode mode.
                        flag = false;
                        break;
                    // Code 7 ranges by counter, in degrees C: 0 allows -204.9 to 1374.9, 1 allows
                    // -214.9 to 1204.9, 2 allows -204.9 to 854.9, and 3 allows -154.9 to 854.9.
                    // For example, counter 2 with OverFlow at 900 fails.
                    case 7:

                        switch (new_fun_coun[nogo_counter])
                        {

                            case 0: // k type

                                switch (Condition.SelectedIndex)
                                {


                                    case 1: // two thresholds


                                        // For example, -204.9 passes and -205 fails.
                                        if (d < -204.9 || d > 1374.9)
                                        {

                                            label2.Text = "Enter Value In Between -204.9 C to 1374.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -204.9 || d1 > 1374.9)
                                        {
                                            label3.Text = "Enter Value In Between -204.9 C to 1374.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -204.9 || d > 1374.9)
                                        {

                                            label2.Text = "Enter Value In Between -204.9 C to 1374.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -204.9 || d1 > 1374.9)
                                        {
                                            label3.Text = "Enter Value In Between -204.9 C to 1374.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -204.9 || d > 1374.9)
                                        {

                                            label2.Text = "Enter Value In Between -204.9 C to 1374.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -204.9 || d1 > 1374.9)
                                        {
                                            label3.Text = "Enter Value In Between -204.9 C to 1374.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }

                                break;

                            case 1: // j type

                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // For example, -214.9 passes and 1205 fails.
                                        if (d < -214.9 || d > 1204.9)
                                        {

                                            label2.Text = "Enter Value In Between -214.9 C to 1204.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -214.9 || d1 > 1204.9)
                                        {
                                            label3.Text = "Enter Value In Between -214.9 C to 1204.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -214.9 || d > 1204.9)
                                        {

                                            label2.Text = "Enter Value In Between -214.9 C to 1204.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -214.9 || d1 > 1204.9)
                                        {
                                            label3.Text = "Enter Value In Between -214.9 C to 1204.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -214.9 || d > 1204.9)
                                        {

                                            label2.Text = "Enter Value In Between -214.9 C to 1204.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -214.9 || d1 > 1204.9)
                                        {
                                            label3.Text = "Enter Value In Between -214.9 C to 1204.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }

                                break;

                            case 2: // pt 100

                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // For example, 854.9 passes and 855 fails.
                                        if (d < -204.9 || d > 854.9)
                                        {

                                            label2.Text = "Enter Value In Between -204.9 C to 854.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -204.9 || d1 > 854.9)
                                        {
                                            label3.Text = "Enter Value In Between -204.9 C to 854.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -204.9 || d > 854.9)
                                        {

                                            label2.Text = "Enter Value In Between -204.9 C to 854.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -204.9 || d1 > 854.9)
                                        {
                                            label3.Text = "Enter Value In Between -204.9 C to 854.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -204.9 || d > 854.9)
                                        {

                                            label2.Text = "Enter Value In Between -204.9 C to 854.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -204.9 || d1 > 854.9)
                                        {
                                            label3.Text = "Enter Value In Between -204.9 C to 854.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }

                                break;

                            case 3: // pt 1000

                                switch (Condition.SelectedIndex)
                                {

                                    case 1: // two thresholds


                                        // For example, -150 passes and -160 fails.
                                        if (d < -154.9 || d > 854.9)
                                        {

                                            label2.Text = "Enter Value In Between -154.9 C to 854.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -154.9 || d1 > 854.9)
                                        {
                                            label3.Text = "Enter Value In Between -154.9 C to 854.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -154.9 || d > 854.9)
                                        {

                                            label2.Text = "Enter Value In Between -154.9 C to 854.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -154.9 || d1 > 854.9)
                                        {
                                            label3.Text = "Enter Value In Between -154.9 C to 854.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -154.9 || d > 854.9)
                                        {

                                            label2.Text = "Enter Value In Between -154.9 C to 854.9 C";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -154.9 || d1 > 854.9)
                                        {
                                            label3.Text = "Enter Value In Between -154.9 C to 854.9 C";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                }



                                break;

                        }

                        break;
                    // Code 8: counter 0 allows 0 to 1099 and counter 1 allows 0 to 100; other
                    // counters pass unchecked. timer1_Tick disables Set for counter 1.
                    case 8:


                        switch (new_fun_coun[nogo_counter])
                        {
                            case 0: // capacitance

                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // For example, 1099 passes and 1099.5 fails.
                                        if (d < 0 || d > 1099)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 1099";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1099)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 1099";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 1099)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 1099";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 1099)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 1099";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 1099)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 1099";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1099)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 1099";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                    case 5:
                                        if (d < 0 || d > 1099)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 1099";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 1099)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 1099";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }



                                break;

                            case 1: // Frequency

                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // For example, 100 passes and 100.01 fails.
                                        if (d < 0 || d > 100)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 100";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 100)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 100";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 100)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 100";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 100)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 100";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 100)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 100";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 100)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 100";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }

                                break;

                        }


                        break;
                    // Code 9 splits on the function label. Any label other than 'Scale' uses the
                    // counter ranges: 0 allows -629.99 to 629.99, and 1 and 2 allow 0 to 629.99.
                    // 'Scale' uses -129.99 to 129.99 for every counter. For example, Scale with
                    // UnderFlow at -130 fails.
                    case 9:
                       if ( Func_Code_Counter.Text != "Scale" )
                       {

                        switch (new_fun_coun[nogo_counter])
                        {

                            case 0:

                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // For example, -629.99 passes and 630 fails.
                                        if (d < -629.99 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between -629.99 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -629.99 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between -629.99 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < -629.99 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between -629.99 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < -629.99 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between -629.99 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < -629.99 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between -629.99 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < -629.99 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between -629.99 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }
                                break;

                            case 1: // dc mode
                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // Counter 1 starts at 0: 629.99 passes and -0.5 fails.
                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }
                                break;

                            case 2: // ac mode

                                switch (Condition.SelectedIndex)
                                {
                                    case 1: // two thresholds


                                        // Counter 2 uses the same 0 to 629.99 range as counter 1.
                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;

                                    case 3: // lower threshold

                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        break;
                                    case 2: // upper threshold

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }
                                        break;

                                    case 4:
                                        if (d < 0 || d > 629.99)
                                        {

                                            label2.Text = "Enter Value In Between 0 to 629.99";
                                            label2.Visible = true;
                                            flag = true;
                                        }
                                        else
                                        {
                                            label2.Text = "";
                                            label2.Visible = false;
                                            flag = false;
                                        }

                                        if (d1 < 0 || d1 > 629.99)
                                        {
                                            label3.Text = "Enter Value In Between 0 to 629.99";
                                            label3.Visible = true;
                                            sun_flag = true;
                                        }
                                        else
                                        {
                                            label3.Text = "";
                                            label3.Visible = false;

                                            sun_flag = false;
                                        }

                                        break;
                                }
                                break;
                        }
                          }
                     else
                        {
                            switch (Condition.SelectedIndex)
                            {
                                case 1: // two thresholds


                                    // For example, 129.99 passes and 130 fails.
                                    if (d < -129.99 || d > 129.99)
                                    {

                                        label2.Text = "Enter Value In Between -129.99 to 129.99";
                                        label2.Visible = true;
                                        flag = true;
                                    }
                                    else
                                    {
                                        label2.Text = "";
                                        label2.Visible = false;
                                        flag = false;
                                    }

                                    if (d1 < -129.99 || d1 > 129.99)
                                    {
                                        label3.Text = "Enter Value In Between -129.99 to 129.99";
                                        label3.Visible = true;
                                        sun_flag = true;
                                    }
                                    else
                                    {
                                        label3.Text = "";
                                        label3.Visible = false;

                                        sun_flag = false;
                                    }

                                    break;

                                case 3: // lower threshold

                                    if (d < -129.99 || d > 129.99)
                                    {

                                        label2.Text = "Enter Value In Between -129.99 to 129.99";
                                        label2.Visible = true;
                                        flag = true;
                                    }
                                    else
                                    {
                                        label2.Text = "";
                                        label2.Visible = false;
                                        flag = false;
                                    }

                                    break;
                                case 2: // upper threshold

                                    if (d1 < -129.99 || d1 > 129.99)
                                    {
                                        label3.Text = "Enter Value In Between -129.99 to 129.99";
                                        label3.Visible = true;
                                        sun_flag = true;
                                    }
                                    else
                                    {
                                        label3.Text = "";
                                        label3.Visible = false;

                                        sun_flag = false;
                                    }
                                    break;

                                case 4:
                                    if (d < -129.99 || d > 129.99)
                                    {

                                        label2.Text = "Enter Value In Between -129.99 to 129.99";
                                        label2.Visible = true;
                                        flag = true;
                                    }
                                    else
                                    {
                                        label2.Text = "";
                                        label2.Visible = false;
                                        flag = false;
                                    }

                                    if (d1 < -129.99 || d1 > 129.99)
                                    {
                                        label3.Text = "Enter Value In Between -129.99 to 129.99";
                                        label3.Visible = true;
                                        sun_flag = true;
                                    }
                                    else
                                    {
                                        label3.Text = "";
                                        label3.Visible = false;

                                        sun_flag = false;
                                    }

                                    break;
                            }
                        }

                        break;
                    // Code 10 depends on the counter and on MDIParent1.Model_Version for this
                    // meter: version value 13 widens the limit from 10.499 to 20.009. Counter 0
                    // allows negative values; counters 1 and 2 start at 0. The version array must
                    // have an entry at nogo_counter, or the index throws into the catch and the
                    // input is rejected.
                    case 10:

                        switch (new_fun_coun[nogo_counter])
                        {
                            case 0:

                                if (MDIParent1.Model_Version[nogo_counter] != 13)
                                {
                                    switch (Condition.SelectedIndex)
                                    {
                                        case 1: // two thresholds


                                            // For example, -10.499 passes and 10.5 fails.
                                            if (d < -10.499 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between -10.499 A to 10.499A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < -10.499 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between -10.499 A to 10.499A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;

                                        case 3: // lower threshold

                                            if (d < -10.499 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between -10.499 A to 10.499A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            break;
                                        case 2: // upper threshold

                                            if (d1 < -10.499 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between -10.499 A to 10.499A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }
                                            break;

                                        case 4:
                                            if (d < -10.499 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between -10.499 A to 10.499A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < -10.499 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between -10.499 A to 10.499A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;


                                    }
                                }
                                else
                                {

                                    switch (Condition.SelectedIndex)
                                    {
                                        case 1: // two thresholds


                                            // For example, 20 passes here but would fail on the
                                            // narrower range in the branch above.
                                            if (d < -20.009 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between -20.009 A to 20.009A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < -20.009 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between -20.009 A to 20.009";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;

                                        case 3: // lower threshold

                                            if (d < -20.009 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between -20.009 A to 20.009A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            break;
                                        case 2: // upper threshold

                                            if (d1 < -20.009 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between -20.009 A to 20.009A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }
                                            break;

                                        case 4:
                                            if (d < -20.009 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between -20.009 A to 20.009A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < -20.009 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between -20.009 A to 20.009";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;


                                    }

                                }

                                break;

                            case 1:

                                if (MDIParent1.Model_Version[nogo_counter] != 13)
                                {

                                    switch (Condition.SelectedIndex)
                                    {
                                        case 1: // two thresholds


                                            // For example, 0 passes and -1 fails.
                                            if (d < 0 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;

                                        case 3: // lower threshold

                                            if (d < 0 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            break;
                                        case 2: // upper threshold

                                            if (d1 < 0 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }
                                            break;

                                        case 4:
                                            if (d < 0 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;


                                    }


                                }
                                else
                                {
                                    switch (Condition.SelectedIndex)
                                    {
                                        case 1: // two thresholds


                                            // For example, 20.009 passes and 20.01 fails.
                                            if (d < 0 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;

                                        case 3: // lower threshold

                                            if (d < 0 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            break;
                                        case 2: // upper threshold

                                            if (d1 < 0 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }
                                            break;

                                        case 4:
                                            if (d < 0 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;


                                    }

                                }

                                break;

                            case 2:

                                if (MDIParent1.Model_Version[nogo_counter] != 13)
                                {

                                    switch (Condition.SelectedIndex)
                                    {
                                        case 1: // two thresholds


                                            // Counter 2 matches counter 1: 0 to 10.499.
                                            if (d < 0 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;

                                        case 3: // lower threshold

                                            if (d < 0 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            break;
                                        case 2: // upper threshold

                                            if (d1 < 0 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }
                                            break;

                                        case 4:
                                            if (d < 0 || d > 10.499)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 10.499)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 10.499 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;


                                    }

                                }
                                else
                                {
                                    switch (Condition.SelectedIndex)
                                    {
                                        case 1: // two thresholds


                                            // Counter 2 with version value 13 allows 0 to 20.009.
                                            if (d < 0 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;

                                        case 3: // lower threshold

                                            if (d < 0 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            break;
                                        case 2: // upper threshold

                                            if (d1 < 0 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }
                                            break;

                                        case 4:
                                            if (d < 0 || d > 20.009)
                                            {

                                                label2.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label2.Visible = true;
                                                flag = true;
                                            }
                                            else
                                            {
                                                label2.Text = "";
                                                label2.Visible = false;
                                                flag = false;
                                            }

                                            if (d1 < 0 || d1 > 20.009)
                                            {
                                                label3.Text = "Enter Value In Between 0 A to 20.009 A";
                                                label3.Visible = true;
                                                sun_flag = true;
                                            }
                                            else
                                            {
                                                label3.Text = "";
                                                label3.Visible = false;

                                                sun_flag = false;
                                            }

                                            break;


                                    }

                                }
                         
                                break;
                        }
                        break;

                    // Code 11 always fails, so Set can never store limits for it.
                    case 11:
                        sun_flag = true;
                        break;


                }

                // True when either side failed: flag false and sun_flag true gives true.
                if (sun_flag)
                    flag = true;
                else
                {
                    if (flag)
                        flag = true;
                    else
                        flag = false;
                }
                return flag;
            }
            catch (Exception exs)
            {
                // Reached on a parse failure or any other exception, and it changes only
                // visibility. Each label keeps whatever text it last held, such as the designer
                // text or an earlier range message, and is shown next to every empty box the
                // condition needs. A box holding unparsable text such as '-' counts as filled
                // here, so its label is hidden even though the input is rejected.
                switch (Condition.SelectedIndex)
                {
                    case 0:

                        break;

                    // both

                    case 1:

                        if (Value1.Text.CompareTo("") == 0)
                        {
                            label2.Visible = true;

                        }
                        else
                        {
                            label2.Visible = false;
                        }

                        if (Value2.Text.CompareTo("") == 0)
                        {
                            label3.Visible = true;
                        }
                        else
                        {
                            label3.Visible = false;
                        }

                        break;

                    // over
                    case 2:

                        label2.Visible = false;
                        if (Value2.Text.CompareTo("") == 0)
                        {
                            label3.Visible = true;

                        }
                        else
                        {
                            label3.Visible = false;

                        }

                        break;

                    // under
                    case 3:

                        if (Value1.Text.CompareTo("") == 0)
                        {
                            label2.Visible = true;

                        }
                        else
                        {
                            label2.Visible = false;

                        }
                        label3.Visible = false;
                        break;
                    //In Between    
                    case 4:

                        if (Value1.Text.CompareTo("") == 0)
                        {
                            label2.Visible = true;

                        }
                        else
                        {
                            label2.Visible = false;
                        }

                        if (Value2.Text.CompareTo("") == 0)
                        {
                            label3.Visible = true;
                        }
                        else
                        {
                            label3.Visible = false;
                        }

                        break;

                }    
    
            // Any exception counts as a rejection.
            return true;

            }


        }

        #endregion

        #region Condication Selected Index Changed
        /// <summary>
        /// Runs on every condition change, including those set from code in the constructors and in
        /// Meter_Name_SelectedIndexChanged. It hides both messages and enables only the boxes the
        /// condition uses. OverFlow empties the lower box and UnderFlow the upper one, while Off
        /// disables both and keeps their text.
        /// </summary>
        private void Condition_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            label3.Visible = false;
            label2.Visible = false;

            switch (Condition.SelectedIndex)
            {
                // off
                case 0:
                    Value1.Enabled = false;
                    Value2.Enabled = false;
                    break;
                // both
                case 1:
                    Value1.Enabled = true;
                    Value2.Enabled = true;

                    break;
                // over
                case 2:
                    Value1.Enabled = false;
                    Value1.Text = "";

                    Value2.Enabled = true;

                    break;
                // under
                case 3:
                    Value1.Enabled = true;
                    Value2.Enabled = false;
                    Value2.Text = "";

                    break;
                //In Between    
                case 4:
                    Value1.Enabled = true;
                    Value2.Enabled = true;

                    break;

            }
        }
        #endregion

        #region Closing Event

        /// <summary>
        /// Nothing is done on close. Limits reach settings only through NoGo_Set_Click, while
        /// timer1_Tick may already have changed this meter's entries.
        /// </summary>
        private void NoGo_Settings_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
        }

        #endregion
        
        #region Data Sotre On Interface
        /// <summary>
        /// Alarm check for a decoded reading. Readings above 63000 are skipped. Otherwise, once a
        /// date, a time and a display text exist, it checks whether the live function has moved
        /// away from the saved one; if so, it clears the form's inputs and thresholds. With no
        /// change, it shows Prim_Fun, compares main_display with the thresholds of the active
        /// condition and plays Beep.wav when met. There is no catch here, so exceptions reach
        /// rec_data's catch.
        /// </summary>
        private void Store_Date()
        {



            // double.Parse throws on an empty or non-numeric main_display, which ends this frame's
            // handling in rec_data's catch.
            if (double.Parse(main_display) > 63000)
            {
            }
            else
            {
                // All three are required: Date1 not empty, Time1 not '0:0:0', and at least one
                // display text not empty. Otherwise nothing happens.
                if (Date1 != "" && Time1.CompareTo("0:0:0") != 0 && (main_display != "" || sub_main_display != ""))
                {

                    DateTime date;

                    // Date1 is day first, so its parts are reordered to month/day/year, followed
                    // by Time1, before parsing. Fewer than three parts throws an index exception.
                    string[] date_split = Date1.Split('/');
                    date = DateTime.Parse(date_split[1] + "/" + date_split[0] + "/" + date_split[2] + " " + Time1);



                    // A change counts only once first_time has been set by an earlier pass, and
                    // only when code or counter differs between the new and old arrays for this
                    // meter.
                    if ((new_fun_code[nogo_counter] != old_fun_code[nogo_counter] && first_time) || new_fun_coun[nogo_counter] != old_fun_coun[nogo_counter] && first_time)
                { // cleaning all the no go values .
                    // Walks every entry carrying the selected meter's name; continue moves on to
                    // the next entry.
                    for (int l = 0; l < Properties.Settings.Default.Port_Name_.Count; l++)
                    {

                            if (ports_names[Meter_Name.SelectedIndex] == Properties.Settings.Default.Port_Name_[l])
                            {

                                // If the saved function name is non-empty and equals the live
                                // Prim_Fun, this entry is not treated as changed and its limits
                                // stay.
                                if (Properties.Settings.Default.NoGo_Func_[l].CompareTo(Prim_Fun) == 0 && Prim_Fun.CompareTo("") != 0)
                                {
                                    continue;
                                }
                                else
                                {

                                    // Clears the inputs and thresholds and returns the selection
                                    // to the first meter, which raises
                                    // Meter_Name_SelectedIndexChanged when the selection was
                                    // elsewhere. It also resets first_time, so the next frame
                                    // takes the alarm branch again.
                                    Value1.Text = "";
                                    Value2.Text = "";
                                    Meter_Name.SelectedIndex = 0;

                                    first_The = 0.0;
                                    Second_The = 0.0;
                                    Condion_ = "";

                                    label2.Visible = false;
                                    label3.Visible = false;
                                    first_time = false;
                                    old_fun_coun[nogo_counter] = new_fun_coun[nogo_counter];

                                }
                            }

                    }

                }
                else
                {

                    // Shows the live function name from display_fun_c in place of the saved one.
                    Func_Code_Counter.Text = Prim_Fun;

                if ( Condion_.CompareTo("In-Between") == 0)
                {
                    if ( double.Parse(main_display) > first_The || double.Parse(main_display) < Second_The)
                    {
                        // A new SoundPlayer for each alarm. Load reads the file synchronously and
                        // throws if it is missing; Play then starts playback without waiting for
                        // it to finish.
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer();

                        player.SoundLocation = Application.StartupPath + @"\Sound\Beep.wav";
                        player.Load();
                        player.Play();

                    }

                }
                else if ( Condion_.CompareTo("Both") == 0)
                {
                    // Both alarms when the reading is below the lower threshold or above the upper
                    // one. With thresholds 2 and 8, a reading of 9.1 beeps and 5 does not.
                    if (double.Parse(main_display) < first_The || double.Parse(main_display) > Second_The)
                    {
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer();

                        player.SoundLocation = Application.StartupPath + @"\Sound\Beep.wav";
                        player.Load();
                        player.Play();


                    }
                    

                }
                else if ( Condion_.CompareTo("OverFlow") == 0)
                {
                    // OverFlow alarms above Second_The, which the Set handler filled from the
                    // upper box.
                    if (double.Parse(main_display) > Second_The)
                    {
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer();

                        player.SoundLocation = Application.StartupPath + @"\Sound\Beep.wav";
                        player.Load();
                        player.Play();

                    }

                }
                else if ( Condion_.CompareTo("UnderFlow") == 0)
                {
                    // UnderFlow alarms below first_The, which the Set handler filled from the
                    // lower box.
                    if ( double.Parse(main_display) < first_The)
                    {
                        System.Media.SoundPlayer player = new System.Media.SoundPlayer();

                        player.SoundLocation = Application.StartupPath + @"\Sound\Beep.wav";
                        player.Load();
                        player.Play();

                    }

                }

                    double d;
                    double d1;
                    if (main_display.CompareTo("") == 0)
                        d = 0;
                    else
                        d = Convert.ToDouble(main_display);

                    if (sub_main_display.CompareTo("") == 0)
                        d1 = 0;
                    else
                        d1 = Convert.ToDouble(sub_main_display);

                    // Marks that one alarm pass has run, which enables function-change handling on
                    // later frames.
                    first_time = true;
                }
               
                }
        }
        }



        #endregion
        
        #region Communication Setting Timer ticked
        /// <summary>
        /// Polls this meter's function from settings on every tick and rebuilds the form when it
        /// changes. It reads code, counter and name at position nogo_counter and compares code and
        /// counter with the previous tick. On a change, or before first_flag is set, it clears this
        /// meter's stored limits and inputs, calls display_fun_c and sets units and input lengths.
        /// Later checks then decide whether Set and Condition are enabled.
        /// </summary>
        private void timer1_Tick(object sender, System.EventArgs e)
        {

            // An exception after the new values are read skips the update of the old ones at the
            // end, so the next tick sees a change again and clears the stored limits.
            try
            {
                // Reads by position, not by name, so nogo_counter must point at the same meter in
                // these lists as in ports_names. Convert.ToInt32 returns 0 for a null string and
                // throws for non-numeric text.
                new_fun_code[nogo_counter] = Convert.ToInt32(Properties.Settings.Default.NoGo_Func_Code_[nogo_counter]);
                new_fun_coun[nogo_counter] = Convert.ToInt32(Properties.Settings.Default.NoGo_Func_Counter_[nogo_counter]);
                
                // The function label is refreshed on every tick, so its 'Scale' and 'Clamp' tests
                // below always use the latest saved name.
                Func_Code_Counter.Text = Properties.Settings.Default.NoGo_Func_[nogo_counter];

                // This only sets an intermediate state; the gate near the end of the method
                // decides the final state of Set.
                if (Properties.Settings.Default.NoGo_batt[nogo_counter] == "1")
                    // some time batt comes 1 in buzzer mode. 
                    NoGo_Set.Enabled = false;

                // Function 7 blocks Set when its range value is not '0' and allows it when the
                // range is '0'.
                if (Properties.Settings.Default.NoGo_Fun_Range[nogo_counter] != "0" && new_fun_code[nogo_counter] == 7)
                {
                    NoGo_Set.Enabled = false;

                }
                else if (Properties.Settings.Default.NoGo_Fun_Range[nogo_counter] == "0" && new_fun_code[nogo_counter] == 7)
                {
                    NoGo_Set.Enabled = true;
                }

                // Compares with the previous tick. The first tick after opening also lands here
                // unless Meter_Name_SelectedIndexChanged has set first_flag. For example, old code
                // 0 and new code 4 wipe the stored limits even if the user never pressed Set.
                if (new_fun_code[nogo_counter] != old_fun_code[nogo_counter] || new_fun_coun[nogo_counter] != old_fun_coun[nogo_counter] || first_flag == false)
                {
                    this.first_flag = true;

                    // The saved limits and condition are wiped in settings, not only on screen;
                    // the saved function name is kept.
                    Properties.Settings.Default.NoGo_1st_[nogo_counter] = "";
                    Properties.Settings.Default.NoGo_2nd_[nogo_counter] = "";
                    Properties.Settings.Default.NoGo_Condi_[nogo_counter] = "";

                    // Refreshes Prim_Fun for the new code and counter. NoGo_Set_Click saves that
                    // text as the meter's function name.
                    display_fun_c(new_fun_code[nogo_counter], new_fun_coun[nogo_counter]);

                    this.Value1.Text = "";
                    this.Value2.Text = "";

                    this.label2.Text = "";
                    this.label3.Text = "";

                    this.Value1.ResetText();
                    this.Value2.ResetText();
                    this.label2.ResetText();
                    this.label3.ResetText();

                    // Re-enabled here; the cases below and the final gate can disable it again.
                    NoGo_Set.Enabled = true;


                    // MaxLength by function: 6 characters for most ranges, and 7 where the range
                    // allows a sign or more digits (code 3 counter 0, code 4 counter 0, code 7
                    // counters 0 and 1, codes 9 and 10 counter 0). Code 4 counter 3 and code 11
                    // get 4. For example, '-1099.9' has 7 characters and fits code 3 counter 0.
                    switch (new_fun_code[nogo_counter])
                    {
                        case 0:

                            Unit.Text = "V";
                            unit1.Text = "V";

                            Value1.MaxLength = 6;
                            Value2.MaxLength = 6;

                            break;

                        case 1:
                            Unit.Text = "V";
                            unit1.Text = "V";

                            Value1.MaxLength = 6;
                            Value2.MaxLength = 6;
                            break;

                        case 2:

                            Unit.Text = "V";
                            unit1.Text = "V";

                            Value1.MaxLength = 6;
                            Value2.MaxLength = 6;

                            break;

                        case 3:

                            Unit.Text = "V";
                            unit1.Text = "V";

                            switch (new_fun_coun[nogo_counter])
                            {
                                case 0:

                                    Value1.MaxLength = 7;
                                    Value2.MaxLength = 7;
                                    break;

                                case 1:
                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;
                                    break;
                            }
                            break;

                        case 4:

                            switch (new_fun_coun[nogo_counter])
                            {
                                case 0:

                                    Value1.MaxLength = 7;
                                    Value2.MaxLength = 7;

                                    Unit.Text = "mV";
                                    unit1.Text = "mV";


                                    break;

                                case 1:

                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;

                                    Unit.Text = "mV";
                                    unit1.Text = "mV";


                                    break;
                                case 2:
                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;

                                    Unit.Text = "kHz";
                                    unit1.Text = "kHz";

                                
                                    break;

                                case 3:
                                    Value1.MaxLength = 4;
                                    Value2.MaxLength = 4;

                                    Unit.Text = "%";
                                    unit1.Text = "%";
                                 
                                    break;
                            }


                            break;
                        case 5:
                            Value1.MaxLength = 6;
                            Value2.MaxLength = 6;

                            Unit.Text = "KOhm";
                            unit1.Text = "KOhm";

                            switch (new_fun_coun[nogo_counter])
                            {
                                // The buzzer counter of code 5 blanks the units and disables Set.
                                case 1:
                                    // buzzer range

                                    Unit.Text = "";
                                    unit1.Text = "";


                                    NoGo_Set.Enabled = false;
                         
                                    break;
                            }
                            break;

                        case 6:
                            // nogo settings not applicable for diode.
                            Unit.Text = "";
                            unit1.Text = "";
                            NoGo_Set.Enabled = false;
                            break;

                        case 7:

                            Unit.Text = "Deg C";
                            unit1.Text = "Deg C";
                            switch (new_fun_coun[nogo_counter])
                            {
                                case 0:
                                    // k type

                                    Value1.MaxLength = 7;
                                    Value2.MaxLength = 7;


                                    break;

                                case 1:
                                    // j type

                                    Value1.MaxLength = 7;
                                    Value2.MaxLength = 7;


                                    break;

                                case 2: // pt 100
                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;


                                    break;

                                case 3:
                                    
                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;


                                    break;
                            }
                            break;

                        case 8:


                            switch (new_fun_coun[nogo_counter])
                            {
                                case 0: // capacitance

                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;

                                
                                    Unit.Text = "uF";
                                    unit1.Text = "uF";

                                    break;

                                // Function 8 counter 1 takes no limits: Set is disabled and the
                                // units are blanked. The final gate excludes it as well.
                                case 1: // Frequency

                                    NoGo_Set.Enabled = false;
                                    Unit.Text = "";
                                    unit1.Text = "";
                                    break;
                            }

                            break;

                        // Code 9 units depend on the function label read from settings at the
                        // start of this tick.
                        case 9:
                        
                            if ( Func_Code_Counter.Text == "Scale")
                            {
                                Unit.Text = "%";
                                unit1.Text = "%";

                            }
                            else
                                {
                                    Unit.Text = "mA";
                                    unit1.Text = "mA";
                                }

                            switch (new_fun_coun[nogo_counter])
                            {
                                case 0:

                                    Value1.MaxLength = 7;
                                    Value2.MaxLength = 7;

                                    break;

                                case 1:

                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;

                                    break;
                                case 2:

                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;


                                    break;
                                
                            }

                        break;
                        case 10:

                            Unit.Text = "A";
                            unit1.Text = "A";
                            switch (new_fun_coun[nogo_counter])
                            {
                                case 0:

                                    Value1.MaxLength = 7;
                                    Value2.MaxLength = 7;

                                    break;

                                case 1:

                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;

                                    break;
                                case 2:

                                    Value1.MaxLength = 6;
                                    Value2.MaxLength = 6;


                                    break;

                            }

                        break;
                        case 11:

                        Value1.MaxLength = 4;
                        Value2.MaxLength = 4;

                        break;
                    }


                }

                // Refresh forces an immediate repaint of each control, so the new texts show
                // before the tick returns.
                Value1.Refresh();
                Value2.Refresh();
                unit1.Refresh();
                Unit.Refresh();

                Value1.Update();
                Value2.Update();
                unit1.Update();
                Unit.Update();

                // Runs on every tick, not only after a change. For code 9 whose label is neither
                // 'Scale' nor contains 'Clamp', the units return to mA and Set is enabled.
                if ( new_fun_code[nogo_counter] == 9 && Func_Code_Counter.Text != "Scale" && !Func_Code_Counter.Text.Contains("Clamp") )
                {
                    if ( Func_Code_Counter.Text == "Scale")
                    {
                        Unit.Text = "%";
                        unit1.Text = "%";
                        NoGo_Set.Enabled = false;
                    }
                    else
                    {
                        Unit.Text = "mA";
                        unit1.Text = "mA";
                        NoGo_Set.Enabled = true; 
                    }
                    


                    unit1.Refresh();
                    Unit.Refresh();

                    unit1.Update();
                    Unit.Update();


                }


                // Re-applied on every tick, so function 7 at range '0' shows degree units even
                // when no change was detected.
                if (new_fun_code[nogo_counter] == 7 && Properties.Settings.Default.NoGo_Fun_Range[nogo_counter] == "0")
                {
                    Unit.Text = "Deg C";
                    unit1.Text = "Deg C";
                }

                // Code 10 without 'Clamp' in its label always shows amps and enables Set here; the
                // gate below has the final say.
                if (new_fun_code[nogo_counter] == 10 && !Func_Code_Counter.Text.Contains("Clamp"))
                {
                    Unit.Text = "A";
                    unit1.Text = "A";
                    NoGo_Set.Enabled = true;


                    unit1.Refresh();
                    Unit.Refresh();

                    unit1.Update();
                    Unit.Update();
                }


                // Final gate, evaluated every tick. Set and Condition are enabled only when the
                // function is not 6 or 15, is not code 8 counter 1, batt is not '1', the label
                // contains neither 'Clamp' nor 'Scale', and function 7 is at range '0'. Otherwise
                // both are disabled and the units and messages are blanked, so a 'Clamp' label
                // ends disabled even after the block above enabled Set.
                if (new_fun_code[nogo_counter] != 6 && new_fun_code[nogo_counter] != 15  && !(new_fun_code[nogo_counter] == 8 && new_fun_coun[nogo_counter] == 1) && !(Properties.Settings.Default.NoGo_batt[nogo_counter] == "1") && !Func_Code_Counter.Text.Contains("Clamp") && !Func_Code_Counter.Text.Contains("Scale") && !(Properties.Settings.Default.NoGo_Fun_Range[nogo_counter] != "0" && new_fun_code[nogo_counter] == 7))
                {
                    NoGo_Set.Enabled = true;

                    Condition.Enabled = true;
                }
                else
                {
                    NoGo_Set.Enabled = false;


                    Condition.Enabled = false;

                    Unit.Text = "";
                    unit1.Text = "";
                    label3.Text = "";
                    label2.Text = "";
                }

                // Stores this tick's values for the next comparison. fun_code then mirrors the
                // code, so Check_Value's int.Parse sees numeric text.
                old_fun_code[nogo_counter] = new_fun_code[nogo_counter];
                old_fun_coun[nogo_counter] = new_fun_coun[nogo_counter];

                fun_code = old_fun_code[nogo_counter].ToString();
            }
            catch (Exception exs)
            {
            }


        }

        #endregion
        
        #region Receiving function and all the characteristics of the instrument

        /// <summary>
        /// This function is used to read the reading from serial port.
        /// </summary>
        /// <param name="myPort"></param>
        private void rec_data(SerialPort myPort)
        {

            // Drains the bytes waiting on myPort and walks the buffer frame by frame. A frame
            // starts at a byte of value 36 and is copied 15 bytes long into a 16-byte array. Each
            // frame is decoded into the static fields, decoded again by Find_Function, and, when
            // its time is not all zero, turned into Date1 and Time1 before Store_Date runs. Every
            // exception is caught, which drops the rest of the buffer.
            int i;
            i = 0;

            try
            {
                
                if (myPort.BytesToRead > 0)
                {

                    i = 0;
                    // The buffer is sized from BytesToRead. Read may return fewer bytes, and the
                    // loop still walks the whole array, whose unfilled tail stays 0.
                    byte[] data1 = new byte[myPort.BytesToRead];

                    myPort.Read(data1, 0, data1.Length);



                    if (data1.Length > 0)
                    {

                        i = 0;

                        // Finds the first start byte. When there is none, i ends equal to the
                        // length and the while loop never runs.
                        for (i = 0; i < data1.Length; i++)
                        {

                            if (data1[i] == 36)
                                break;

                        }

                        while (i != data1.Length)
                        {



                            if (i > data1.Length)
                                break;

                            // A fresh 16-byte frame for each iteration. The copy below fills
                            // indices 0 to 14, so index 15 stays 0 and decodes to all-zero
                            // settings bits.
                            byte[] first = new byte[16];

                            // Bytes between frames are skipped one at a time until the next start
                            // byte.
                            if (data1[i] != 36)
                            {
                                i++;

                                continue;

                            }
                            else
                            {

                                // Copies the start byte and the next 14 bytes, moving i past them.
                                // If fewer than 15 bytes remain, the indexer throws, the catch
                                // ends the method and the partial frame is lost.
                                for (int j = 0; j < 15; j++)
                                    first[j] = data1[i++];



                            }


                            int k = 0;

                            // The reading parts are reset before decoding, so values from the
                            // previous frame cannot leak into this one. The flag, range and clock
                            // fields are not reset and keep their last values until overwritten.
                            sign = 0;
                            ten_thu = "0";
                            thu_hun = "0";
                            ten_uni = "0";
                            sub_sign = 0;
                            sub_ten_thu = "0";
                            sub_thu_hun = "0";
                            sub_ten_uni = "0";
                          

                            // Same per-position decoding as Find_Function.
                            for (k = 0; k < first.Length; k++)
                            {

                                string byte_text = Convert.ToString(first[k], 16);

                                string binary = Convert.ToString(first[k], 2);

                                switch (binary.Length)
                                {
                                    case 1:

                                        binary = "0000000" + binary;
                                        break;

                                    case 2:

                                        binary = "000000" + binary;
                                        break;
                                    case 3:
                                        binary = "00000" + binary;
                                        break;
                                    case 4:
                                        binary = "0000" + binary;
                                        break;
                                    case 5:
                                        binary = "000" + binary;
                                        break;
                                    case 6:
                                        binary = "00" + binary;
                                        break;
                                    case 7:
                                        binary = "0" + binary;
                                        break;



                                }
                                long l = 0;

                                switch (k)
                                {
                                    case 0:

                                        break;
                                    case 1:


                                        // Decimal digits again, as in Find_Function: 104 gives
                                        // code '10', counter '4'.
                                        byte_text = Convert.ToString(first[k]);

                                        if (byte_text.Length == 0)
                                        {


                                            fun_code = "0";
                                            fun_coun = "0";
                                        }
                                        else if (byte_text.Length == 2)
                                        {

                                            fun_code = byte_text.Substring(0, 1);
                                            fun_coun = byte_text.Substring(1, 1);

                                        }
                                        else if (byte_text.Length == 3)
                                        {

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
                                            fun_coun = byte_text;
                                            fun_code = "0";
                                        }

                                        break;



                                    case 2:

                                        if (binary.CompareTo("0") == 0)
                                        {
                                            sign = 0;
                                            ten_thu = "0";


                                        }
                                        else if (binary.Length == 8)
                                        {
                                            // For example, 0xFF gives sign 1 and ten_thu '7f'.
                                            sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                            l = Convert.ToInt64(binary.Substring(1, 7), 2);
                                            ten_thu = Convert.ToString(l, 16);

                                        }
                                        else
                                        {

                                            l = Convert.ToInt64(binary, 2);
                                            ten_thu = Convert.ToString(l, 16);
                                        }

                                        break;

                                    case 3:
                                        thu_hun = byte_text.PadLeft(2, '0');
                                        break;

                                    case 4:
                                        ten_uni = byte_text.PadLeft(2, '0');
                                        break;
                                    case 5:
                                        if (binary.CompareTo("0") == 0)
                                        {
                                            sub_sign = 0;
                                            sub_ten_thu = "0";


                                        }
                                        else if (binary.Length == 8)
                                        {
                                            sub_sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                            l = Convert.ToInt64(binary.Substring(1, 7), 2);
                                            sub_ten_thu = Convert.ToString(l, 16);

                                        }
                                        else
                                        {

                                            l = Convert.ToInt64(binary, 2);
                                            sub_ten_thu = Convert.ToString(l, 16);
                                        }

                                        break;

                                    case 6:

                                        sub_thu_hun = byte_text.PadLeft(2, '0');
                                        break;

                                    case 7:

                                        sub_ten_uni = byte_text.PadLeft(2, '0');
                                        break;

                                    case 8:

                                        if (binary.Length == 1)
                                        {
                                            clamp_ratio = "0";
                                            flag_sub_data = "0";
                                            hold = "0";
                                            rel_key = "0";
                                            min_max_avg = "0";


                                        }
                                        else
                                        {
                                            // For example, 0xE3 ('11100011') gives clamp_ratio
                                            // '111', flag_sub_data '0', hold '0', rel_key '0' and
                                            // min_max_avg '11'.
                                            clamp_ratio = binary.Substring(0, 3);
                                            flag_sub_data = binary.Substring(3, 1);
                                            hold = binary.Substring(4, 1);
                                            rel_key = binary.Substring(5, 1);
                                            min_max_avg = binary.Substring(6, 2);

                                        }

                                        break;
                                    case 9:

                                        byte_text = Convert.ToString(first[k]);

                                        if (byte_text.Length == 0)
                                        {

                                            pre_rng = "0";
                                            sub_pre_rng = "0";
                                        }
                                        else if (byte_text.Length == 2)
                                        {

                                            // For example, 40 gives pre_rng '4' and sub_pre_rng
                                            // '0'.
                                            pre_rng = byte_text.Substring(0, 1);
                                            sub_pre_rng = byte_text.Substring(1, 1);
                                        }
                                        else if (byte_text.Length > 1)
                                        {
                                            sub_pre_rng = byte_text;
                                            pre_rng = "0";
                                        }
                                        else
                                        {
                                            sub_pre_rng = byte_text;
                                            pre_rng = "0";
                                        }

                                        break;

                                    case 10:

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

                                        // For example, 0x7E ('01111110') gives mma_dis_flag '1',
                                        // auto_man '1', scale_factor '11' and sub_dp_disp '11'.
                                        mma_dis_flag = binary.Substring(1, 1);
                                        auto_man = binary.Substring(2, 1);
                                        scale_factor = binary.Substring(3, 2);
                                        sub_dp_disp = binary.Substring(5, 2);
                                        break;



                                } // switch ends

                            }// for ends of byte different splitup

                            // The for loop always exits with k at 16, so this block runs once for
                            // each copied frame.
                            if (k == 16)
                            {
                                Find_Function(first);
                                // The three hex parts form the primary value: '3', '0f' and 'a0'
                                // give '30fa0', which is 200608.
                                string s1 = ten_thu + thu_hun + ten_uni;
                                long l1 = Convert.ToInt64(s1, 16);

                                string s2 = sub_ten_thu + sub_thu_hun + sub_ten_uni;
                                long l2 = Convert.ToInt64(s2, 16);

                                if (pre_rng.CompareTo("0") == 0)
                                {
                                }
                                else
                                {
                                }

                                // A frame whose hour, minute and second texts are all '0' is
                                // treated as carrying no time and skips the alarm check.
                                if (sec.ToString().CompareTo("0") == 0 && hr.ToString().CompareTo("0") == 0 && min.ToString().CompareTo("0") == 0)
                                {

                                }
                                else
                                {
                                    // Day and month come from the frame and the year from the
                                    // system clock. The parse follows the current culture, and an
                                    // impossible combination throws into the catch.
                                    Date1 = DateTime.Parse(month + "/" + dat + "/" + DateTime.Now.Year).Date.ToString("dd/MM/yyyy");

                                    // The clock parts are the hex texts, so '9', '5' and '30' give
                                    // '9:5:30' before formatting.
                                    Time1 = DateTime.Parse(hr + ":" + min + ":" + sec).ToLongTimeString();




                                    Store_Date();
                                }

                                k = 0;




                            }
                        }// end of while



                    }// end of if data1.Length;



                }
                else
                    first = false;


            }
            catch (Exception exs)
            {
            }
            finally
            {
            }



        }

        #endregion

       #region Function used to change the function code and fucntion counter to the actual value for the particular instrument

        /// <summary>
        /// Turns a numeric function code and counter into the names held in Prim_Fun, Sec_Fun and
        /// the range fields, then applies the decoded sign bits to the display texts. Only codes 1
        /// to 10 have a case; any other code leaves every name as it was. Exceptions are swallowed.
        /// </summary>
        protected void display_fun_c(int fun_code1, int fun_coun1)
        {
            try
            {

                switch (fun_code1)
                {
                    // AC voltage
                    case 1:

                        // Counter 1 switches to the filtered name; the other counters keep this
                        // name and set only the secondary function. With min_max true the counter
                        // switch is skipped.
                        Prim_Fun = "V AC 10M";

                        if (!min_max)
                        {
                            switch (fun_coun1)
                            {
                                case 0:
                                    Sec_Fun = "Frequency";
                                    break;
                                case 1:
                                    Prim_Fun = "V AC 10M LPF";
                                    Sec_Fun = "Frequency";
                                    break;
                                case 2:
                                    Sec_Fun = "dB";
                                    break;
                                case 3:
                                    Sec_Fun = "dB m";
                                    break;
                                case 4:
                                    Sec_Fun = "dB u";
                                    break;
                            }
                        }

                        break;
                    // AC voltage 1megaohm input

                    case 2:


                        Prim_Fun = "V AC 1M";

                        if (!min_max)
                        {
                            switch (fun_coun1)
                            {
                                case 0:
                                    Sec_Fun = "Frequency";
                                    break;
                                case 1:
                                    Prim_Fun = "V AC 1M LPF";
                                    Sec_Fun = "Frequency";
                                    break;
                                case 2:
                                    Sec_Fun = "dB";
                                    break;
                                case 3:
                                    Sec_Fun = "dB m";
                                    break;
                                case 4:
                                    Sec_Fun = "dB u";
                                    break;
                            }

                        }

                        break;
                    // DC voltage,AC DC voltage

                    case 3:

                        // Code 3 blanks the secondary range and resolution and leaves Sec_Fun as
                        // it was.
                        Sec_Resuln = "";
                        Sec_Range = "";

                        switch (fun_coun1)
                        {

                            case 0:
                                Prim_Fun = "V DC";
                                break;
                            case 1:
                                Prim_Fun = "V AC DC";

                                break;
                        }

                        break;
                    // mV DC,mV AC

                    case 4:
                        // Default name for code 4. Counter 1 replaces it, while counters 2 and 3
                        // keep 'mV DC'.
                        Prim_Fun = "mV DC";

                        switch (fun_coun1)
                        {
                            case 0:
                                Sec_Range = "";
                                Prim_Fun = "mV DC";
                                break;
                            case 1:
                                Prim_Fun = "mV AC DC";

                                if (!min_max)
                                {

                                    Sec_Fun = "Frequency";


                                }
                                break;

                        }
                        break;

                    case 5:
                        // Counter 0 adds a secondary name, and counter 1 becomes continuity with
                        // no secondary text. With min_max true the switch is skipped and the name
                        // stays 'Resistance'.
                        Prim_Fun = "Resistance";

                        if (!min_max)
                        {

                            switch (fun_coun1)
                            {
                                case 0:

                                    Prim_Fun = "Resistance";
                                    if (!min_max)
                                    {

                                        Sec_Fun = "Siemens";

                                    }

                                    break;
                                case 1:
                                    Prim_Fun = "Continuity";
                                    Sec_Range = "";
                                    Sec_Fun = "";
                                    break;

                            }
                        }

                        break;
                    case 6:

                         // Diode and continuity under code 6 clear all secondary text, including
                         // sub_main_display.
                         Prim_Range = "6 V";
                        Sec_Fun = "";
                        Sec_Range = "";

                        sub_main_display = "";

                        switch (fun_coun1)
                        {
                            case 0:

                                Prim_Fun = "Diode";

                                break;

                            case 1:
                                Prim_Fun = "Continuity";
                                break;
                        }


                        break;

                    case 7:

                        // The four counters of code 7 map to four sensor names. Only counter 1
                        // sets a secondary name, and only when min_max_avg is '00' and neither
                        // hold nor rel_key is '1'.
                        switch (fun_coun1)
                        {
                            case 0:

                                Prim_Fun = "Thermocouple K";
                                Sec_Range = "";

                                break;



                            case 1:

                                Prim_Fun = "Thermocouple J";
                                Sec_Range = "";

                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {



                                }
                                else
                                {
                                    Sec_Fun = "Room Temp";
                                }

                                break;

                            case 2:

                                Prim_Fun = "Pt 100";

                                Sec_Fun = "";
                                Sec_Range = "";
                                break;

                            case 3:
                                Prim_Fun = "Pt 1000";

                                Sec_Fun = "";
                                Sec_Range = "";
                                break;

                        }

                        break;

                    case 8:

                        // Code 8 covers several functions: counter 1 renames to frequency, counter
                        // 2 to duty with sub_main_display set to 'DUTY', and counter 3 blanks
                        // every name.
                        Prim_Fun = "Capacitance";

                        switch (fun_coun1)
                        {
                            case 0:

                                Sec_Fun = "Leakage Current";
                             
                                break;

                            case 1:
                                Prim_Fun = "Frequency";

                                Sec_Fun = "Time Period";
                                break;

                            case 2:
                                Prim_Fun = "Duty";

                                Prim_Range = "100 %";
                                Sec_Range = "";
                                sub_main_display = "DUTY";
                                Sec_Fun = "";

                                break;

                            case 3:
                                Prim_Fun = "";

                                Prim_Range = "";

                                Sec_Fun = "";
                                Sec_Range = "";
                                break;
                        }

                        break;

                    case 9:

                        // Codes 9 and 10 use the same primary names per counter; only the
                        // secondary name for counter 1 differs ('Frequency' versus 'Freq').
                        switch (fun_coun1)
                        {
                            case 0:
                                Prim_Fun = "DC";

                                break;


                            case 1:
                                Prim_Fun = "AC";

                                Sec_Fun = "Frequency";
                                break;


                            case 2:
                                Prim_Fun = "AC DC";

                                break;
                        }


                        break;

                    case 10:

                        switch (fun_coun1)
                        {
                            case 0:
                                Prim_Fun = "DC";

                                break;

                            case 1:
                                Prim_Fun = "AC";
                                
                                Sec_Fun = "Freq";
                                break;

                            case 2:
                                Prim_Fun = "AC DC";

                                break;

                        }


                        break;

                }

                // Applies the primary sign bit by prefixing '-' to main_display.
                if (sign == 1)
                {
                    main_display = "-" + main_display;
                }
                else
                {
                   
                }
                // The secondary sign is applied only when the sub-data flag from frame byte 8 is
                // '1' or min_max is set.
                if (flag_sub_data.CompareTo("1") == 0 || min_max)
                {
                    if (sub_sign == 1)
                    {
                        sub_main_display = "-" + sub_main_display;
                    }
                   
                }
                else
                {
                  
                }
               }
            catch (Exception exs)
            {
            }
            finally
            {
                
            } 
        }

        #endregion

        #region Releasing Resource
        /// <summary>
        /// Disposes components, which owns timer1 because it was created with this.components, so
        /// the timer stops with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion
      
        #region Overrided on Check Changed

        /// <summary>
        /// Nothing happens on toggle; the box is read only when Set is pressed.
        /// </summary>
        private void only_NoGo_Readings_CheckedChanged(object sender, EventArgs e)
        {

        }

        #endregion

        #region Designer Code
        /// <summary>
        /// Designer layout. The rest of the class depends on several settings here. The Condition
        /// items run Off, Both, OverFlow, UnderFlow, In-Between, giving the indices every switch
        /// uses. Condition and both boxes start disabled, and both boxes allow 7 characters until
        /// timer1_Tick changes it. label2 and label3 are hidden red message labels beside the lower
        /// and upper box. timer1 gets no Interval or Enabled setting, so the constructors start it
        /// at the default 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NoGo_Settings));
            this.NoGo_Set = new System.Windows.Forms.Button();
            this.Condition = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.Value2 = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.Value1 = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.NoGo_Cancel = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.Meter_Name = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.Func_Code_Counter = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.First_The_Unit = new System.Windows.Forms.ComboBox();
            this.Sec_The_Unit = new System.Windows.Forms.ComboBox();
            this.Unit = new System.Windows.Forms.Label();
            this.unit1 = new System.Windows.Forms.Label();
            this.only_NoGo_Readings = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // NoGo_Set
            // 
            this.NoGo_Set.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoGo_Set.Location = new System.Drawing.Point(97, 384);
            this.NoGo_Set.Name = "NoGo_Set";
            this.NoGo_Set.Size = new System.Drawing.Size(111, 38);
            this.NoGo_Set.TabIndex = 13;
            this.NoGo_Set.Text = "SET";
            this.NoGo_Set.UseVisualStyleBackColor = true;
            this.NoGo_Set.Click += new System.EventHandler(this.NoGo_Set_Click);
            // 
            // Condition
            // 
            this.Condition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Condition.Enabled = false;
            this.Condition.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Condition.FormattingEnabled = true;
            this.Condition.Items.AddRange(new object[] {
            "Off",
            "Both",
            "OverFlow",
            "UnderFlow",
            "In-Between"});
            this.Condition.Location = new System.Drawing.Point(217, 176);
            this.Condition.Name = "Condition";
            this.Condition.Size = new System.Drawing.Size(121, 27);
            this.Condition.TabIndex = 12;
            this.Condition.SelectedIndexChanged += new System.EventHandler(this.Condition_SelectedIndexChanged);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(127, 179);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(81, 19);
            this.label19.TabIndex = 11;
            this.label19.Text = "Condition :-";
            // 
            // Value2
            // 
            this.Value2.Enabled = false;
            this.Value2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Value2.Location = new System.Drawing.Point(217, 290);
            this.Value2.MaxLength = 7;
            this.Value2.Name = "Value2";
            this.Value2.Size = new System.Drawing.Size(121, 26);
            this.Value2.TabIndex = 10;
            this.Value2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Value2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value2_KeyPress);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(99, 293);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 19);
            this.label18.TabIndex = 9;
            this.label18.Text = "Upper Limit :-";
            // 
            // Value1
            // 
            this.Value1.Enabled = false;
            this.Value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Value1.Location = new System.Drawing.Point(217, 236);
            this.Value1.MaxLength = 7;
            this.Value1.Name = "Value1";
            this.Value1.Size = new System.Drawing.Size(121, 26);
            this.Value1.TabIndex = 8;
            this.Value1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.Value1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.Value1_KeyPress);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(104, 236);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 19);
            this.label17.TabIndex = 7;
            this.label17.Text = "Lower Limit :-";
            // 
            // NoGo_Cancel
            // 
            this.NoGo_Cancel.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NoGo_Cancel.Location = new System.Drawing.Point(250, 384);
            this.NoGo_Cancel.Name = "NoGo_Cancel";
            this.NoGo_Cancel.Size = new System.Drawing.Size(99, 38);
            this.NoGo_Cancel.TabIndex = 14;
            this.NoGo_Cancel.Text = "Cancel";
            this.NoGo_Cancel.UseVisualStyleBackColor = true;
            this.NoGo_Cancel.Click += new System.EventHandler(this.NoGo_Cancel_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(108, 76);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(100, 19);
            this.label1.TabIndex = 15;
            this.label1.Text = "Select Meter :-";
            // 
            // Meter_Name
            // 
            this.Meter_Name.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Meter_Name.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Meter_Name.FormattingEnabled = true;
            this.Meter_Name.Location = new System.Drawing.Point(217, 73);
            this.Meter_Name.Name = "Meter_Name";
            this.Meter_Name.Size = new System.Drawing.Size(121, 27);
            this.Meter_Name.TabIndex = 16;
            this.Meter_Name.SelectedIndexChanged += new System.EventHandler(this.Meter_Name_SelectedIndexChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(398, 236);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(172, 19);
            this.label2.TabIndex = 17;
            this.label2.Text = "Please Enter Correct Value";
            this.label2.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(398, 295);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 19);
            this.label3.TabIndex = 18;
            this.label3.Text = "Please Enter Correct Value";
            this.label3.Visible = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(96, 125);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(112, 19);
            this.label4.TabIndex = 19;
            this.label4.Text = "Function Code :-";
            // 
            // Func_Code_Counter
            // 
            this.Func_Code_Counter.AutoSize = true;
            this.Func_Code_Counter.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Func_Code_Counter.Location = new System.Drawing.Point(221, 125);
            this.Func_Code_Counter.Name = "Func_Code_Counter";
            this.Func_Code_Counter.Size = new System.Drawing.Size(0, 19);
            this.Func_Code_Counter.TabIndex = 20;
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // First_The_Unit
            // 
            this.First_The_Unit.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.First_The_Unit.FormattingEnabled = true;
            this.First_The_Unit.Location = new System.Drawing.Point(632, 140);
            this.First_The_Unit.Name = "First_The_Unit";
            this.First_The_Unit.Size = new System.Drawing.Size(37, 27);
            this.First_The_Unit.TabIndex = 21;
            this.First_The_Unit.Visible = false;
            // 
            // Sec_The_Unit
            // 
            this.Sec_The_Unit.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Sec_The_Unit.FormattingEnabled = true;
            this.Sec_The_Unit.Location = new System.Drawing.Point(632, 194);
            this.Sec_The_Unit.Name = "Sec_The_Unit";
            this.Sec_The_Unit.Size = new System.Drawing.Size(37, 27);
            this.Sec_The_Unit.TabIndex = 22;
            this.Sec_The_Unit.Visible = false;
            // 
            // Unit
            // 
            this.Unit.AutoSize = true;
            this.Unit.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Unit.Location = new System.Drawing.Point(349, 239);
            this.Unit.Name = "Unit";
            this.Unit.Size = new System.Drawing.Size(0, 19);
            this.Unit.TabIndex = 23;
            // 
            // unit1
            // 
            this.unit1.AutoSize = true;
            this.unit1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unit1.Location = new System.Drawing.Point(350, 293);
            this.unit1.Name = "unit1";
            this.unit1.Size = new System.Drawing.Size(0, 19);
            this.unit1.TabIndex = 24;
            // 
            // only_NoGo_Readings
            // 
            this.only_NoGo_Readings.AutoSize = true;
            this.only_NoGo_Readings.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.only_NoGo_Readings.Location = new System.Drawing.Point(217, 343);
            this.only_NoGo_Readings.Name = "only_NoGo_Readings";
            this.only_NoGo_Readings.Size = new System.Drawing.Size(159, 23);
            this.only_NoGo_Readings.TabIndex = 25;
            this.only_NoGo_Readings.Text = "Only NoGo Readings";
            this.only_NoGo_Readings.UseVisualStyleBackColor = true;
            this.only_NoGo_Readings.CheckedChanged += new System.EventHandler(this.only_NoGo_Readings_CheckedChanged);
            // 
            // NoGo_Settings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(774, 526);
            this.Controls.Add(this.only_NoGo_Readings);
            this.Controls.Add(this.unit1);
            this.Controls.Add(this.Unit);
            this.Controls.Add(this.Sec_The_Unit);
            this.Controls.Add(this.First_The_Unit);
            this.Controls.Add(this.Func_Code_Counter);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.Meter_Name);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.NoGo_Cancel);
            this.Controls.Add(this.NoGo_Set);
            this.Controls.Add(this.Condition);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.Value2);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.Value1);
            this.Controls.Add(this.label17);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "NoGo_Settings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "NoGo_Settings";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.NoGo_Settings_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
#endregion
    }
}
