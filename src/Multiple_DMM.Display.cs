/*
 * Turns a pair of raw meter counts into display text for meter slot k. Both counts become
 * five-digit strings, then fun_code1, fun_coun1, pre_rang and sub_pre_rang choose the decimal
 * point, the unit and range labels, the overload substitute and the chart ceiling
 * Max_Axial_Value[k]. Mode fields such as hold, rel_key, min_max_avg, batt and clamp_ratio are
 * only read here, so they must hold the current reading before the call. max_range[k], DC_Rel[k]
 * and flag_sub_data carry over between calls, while min_max[k], buzzer[k], diode[k] and
 * fuse_flag[k] are reset each time. The steps run in order: flags and padding, function branch,
 * sign, sub blanking, REL override.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {
         /// <summary>
        /// processes the data received from the meter
        /// into the form that can be displayed on the computer
        /// </summary>
        /// <param name="primary_count">main data</param>
        /// <param name="secondary_count">Sub data</param>
        /// <param name="k">k denotes meter 1 or Meter 2 Meter 3,  to serial port tab number</param>
        protected void display_fun_c(Int64 primary_count, Int64 secondary_count, int k)
        {
            // The catch at the end of this try is empty. A Substring on a value shorter than a
            // branch expects, or a double.Parse on an empty or non-numeric string, stops the call
            // at that point with no log. Fields assigned earlier in the call keep their new
            // values, and everything after the failure keeps what the previous call left. The
            // display can then mix two readings.
            try
            {
                Boolean missing_bit = false;
                // This inner try keeps a failure writing the NoGo_Fun_Range setting, such as an
                // index k past the stored entries, from reaching the outer catch. The failure is
                // logged, and the display formatting below still runs.
                try
                {
                    // Slot k of NoGo_Fun_Range receives pre_rng as text on every call, battery
                    // readings included, before any of the function branches run.
                    Properties.Settings.Default.NoGo_Fun_Range[k] = pre_rng.ToString();
                }
                catch (Exception x)
                {
                    // Logging is the only handling here; nothing is retried, and the setting slot
                    // keeps its old text.
                    ExceptionClass.LogException(x, "Property setting error");
                    MDIParent1 M1 = new MDIParent1();
                }
                // Scratch strings shared by every branch: the digits before and after the decimal
                // point that each branch inserts. They are overwritten at each use, so no value
                // carries from one branch's slicing into another's.
                String String_integer_part = "";
                String String_fractional_part = "";
                String remaining_part = "";
                // ol[k] starts each call false. The generic 63000 test after the flag handling may
                // raise it, and most function branches then set it again from their own limits.
                // The REL check at the very end can overrule all of them.
                ol[k] = false;

                if (high_v.CompareTo("1") == 0)
                {
                    // While high_v stays '1', each call flips high_voltage[k], so consecutive
                    // readings give true, false, true and so on. Any other high_v value forces
                    // false, so the next '1' starts at true again.
                    if (high_voltage[k] == false)
                        high_voltage[k] = true;
                    else
                        high_voltage[k] = false;
                }
                else
                {
                    high_voltage[k] = false;
                }


                if (low_bat.CompareTo("1") == 0)
                {
                    // low_batt[k] mirrors low_bat on each call: '1' sets it, and any other text,
                    // including an empty string, clears it.
                    low_batt[k] = true;
                }
                else
                {
                    low_batt[k] = false;
                }
               // Both flags start false on every call. Only the two Continuity paths set buzzer[k]
               // again, and only the Diode path sets diode[k], so every other function leaves both
               // cleared.
               buzzer[k] = diode[k] = false;

                // formatting the main display value in to the required structure for display
                if(ten_thu.CompareTo("0") == 0 && primary_count.ToString().Length!=5 )
                {
                    // Example: ten_thu "0" and primary_count = 123 give "00123". A value already five digits
                    // long, or any value when ten_thu is not "0", is used as is. With ten_thu not
                    // "0", a short value such as "123" stays unpadded, and the five-digit slicing
                    // below throws on it. A value longer than five digits with ten_thu "0" matches
                    // no case and leaves main_display holding what it had before this call.
                    switch(primary_count.ToString().Length){
                        case 1: main_display = "0000"+primary_count.ToString();
                        break;

                        case 2: main_display=  "000"+primary_count.ToString();
                        break;

                        case 3: main_display = "00"+primary_count.ToString();
                        break;

                        case 4: main_display = "0"+primary_count.ToString();
                        break;
                    }
                }
                else
                {
                    main_display = primary_count.ToString();
                }

                // formatting the sub display value in to the required structure for display

                if (sub_ten_thu.CompareTo("0") == 0 && secondary_count.ToString().Length!=5)
                {
                    // Same padding as the main value, driven by sub_ten_thu. Example: secondary_count = 7 gives
                    // "00007". A value longer than five digits with sub_ten_thu "0" leaves
                    // sub_main_display unchanged.
                    switch (secondary_count.ToString().Length)
                    {
                        case 1: sub_main_display = "0000" + secondary_count.ToString();
                            break;

                        case 2: sub_main_display = "000" + secondary_count.ToString();
                            break;

                        case 3: sub_main_display = "00" + secondary_count.ToString();
                            break;

                        case 4: sub_main_display = "0" + secondary_count.ToString();
                            break;
                    }
                }
                else
                {
                    sub_main_display = secondary_count.ToString();
                }

               // setting the manual/Auto flag of the meter
                if (auto_man.CompareTo("0") == 0)
                {
                        // auto_man values other than '0' and '1' match neither test, so
                        // Manual_Auto keeps whatever text a previous call left.
                        Manual_Auto = "MAN";
                }
                else if (auto_man.CompareTo("1") == 0)
                {
                        // Manual_Auto is only a label; nothing else in this method reads it, and
                        // it has no effect on range or decimal formatting.
                        Manual_Auto = "AUTO";
                }

                // setting the MIN MAX flag of the meter
                if (min_max_avg.CompareTo("01") == 0)
                {
                    // min_max_avg is compared as a two-character code: '01' gives MIN, '10' MAX
                    // and '11' AVG, while '00' or anything else clears both labels. Sec_Fun set
                    // here is only a starting value. Function branches that show a secondary
                    // measurement, such as Frequency or dB, overwrite it when none of these modes
                    // is active.
                    MIN_MAX_ = "MIN";
                    Sec_Fun = "MIN";
                }
                else if (min_max_avg.CompareTo("10") == 0)
                {
                    MIN_MAX_ = "MAX";
                    Sec_Fun = "MAX";
                }
                else if (min_max_avg.CompareTo("11") == 0)
                {
                    MIN_MAX_ = "AVG";
                    Sec_Fun = "AVG";
                }
                else
                {
                    // No MIN/MAX/AVG code leaves both labels empty; the HOLD and REL tests that
                    // follow may still fill them.
                    MIN_MAX_ = "";
                    Sec_Fun = "";
                }

                // setting the hold flag of the meter
                if (hold.CompareTo("1") == 0)
                {
                    // HOLD is tested after the MIN/MAX/AVG choice and REL after HOLD, so the last
                    // active one wins. Example: min_max_avg '10', hold '1' and rel_key '0' leave
                    // MIN_MAX_ as 'HOLD'. With rel_key '1' as well, it ends as 'REL'.
                    MIN_MAX_ = "HOLD";
                    Sec_Fun = "HOLD";
                }

              // setting the REL flag of the meter
                if (rel_key.CompareTo("1") == 0)
                {
                   // rel_key '1' also changes the function branches. Most of them skip their
                   // overload substitution while it is set. When mma_dis_flag is '1', they replace
                   // the reading with a fixed ceiling value instead.
                   MIN_MAX_ = "REL";
                   Sec_Fun = "REL";
               }

                //checking if overload has been received from the meter or not
                if (double.Parse(main_display) > 63000)
                    ol[k] = true;
                else
                    ol[k] = false;

                //clearing the min max mode flag and the clamp ratio flag
                min_max[k] = false;
                // min_max[k], cleared just above, is raised by any branch that formats the sub
                // value as a MIN/MAX/AVG/HOLD/REL reading; later tests in that branch and the
                // final sign step read it. clamp_ratio_data[k] is raised only by the clamp paths
                // of the mA and A AC DC functions. The overload test before these resets uses
                // strictly greater than 63000 on the padded string, so '00123' reads as 123 and
                // '63000' is not yet an overload.
                clamp_ratio_data[k] = false;
                // batt '0' records '0' for slot k in NoGo_batt, and batt '1' records '1' in the
                // branch that follows. Any other batt value writes nothing here and still goes on
                // to the function switch.
                if (batt == "0")
                {
                    Properties.Settings.Default.NoGo_batt[k] = "0";
            }
            
                    // for battery mode
                    if (batt == "1")
                {
                    // fun_code is a separate field from fun_code1, which drives the switch below.
                    // In battery mode fun_code becomes '13', and the function switch is skipped
                    // entirely.
                    fun_code = "13";
                    // The per-slot values first_The, Second_The and Condion_ are zeroed or
                    // blanked, together with the matching NoGo settings that follow, so slot k
                    // holds none of them while a battery reading is shown.
                    first_The[k] = Second_The[k]= 0;
                    Condion_[k] = "";
                    // NoGo_batt slot k is '1' only while batt is '1'; the test before this branch
                    // writes '0' when batt is '0'.
                    Properties.Settings.Default.NoGo_batt[k] = "1";
                    Properties.Settings.Default.NoGo_1st_[k] = "";
                    Properties.Settings.Default.NoGo_2nd_[k] = "";
                    Properties.Settings.Default.NoGo_Condi_[k] = "";

                        // The battery reading uses the last three digits of the padded count, with
                        // one digit before the point. Example: count 123 with ten_thu '0' gives
                        // '00123', then '123', then '1' and '23', and finally '  1.23' with two
                        // leading spaces. main_display needs at least five characters here, or
                        // Substring throws.
                        main_display = main_display.Substring(2, 3);
                        String_integer_part = main_display.Substring(0, 1);
                        String_fractional_part = main_display.Substring(1, 2);
                        main_display = "  " + String_integer_part + "." + String_fractional_part;
                        Main_unit_display2 = "V";

                        // These two writes go straight to form labels rather than to the string
                        // fields. As with any WinForms control, this method therefore has to run
                        // on the thread that owns the form.
                        AC_DC[k].Text = "DC";
                        sub_digit_lbl[k].Text = "bAtt";
                        // Both the sub value and Prim_Fun read 'bAtt'. Because batt is '1', the
                        // blanking step near the end still clears sub_main_display, Sec_Fun and
                        // Sec_Range whenever sub_ol1 is not '1'.
                        sub_main_display = "bAtt";
                        Prim_Fun = "bAtt";
                        Sec_Range = "";
                        // sub_unit_display2 is blanked so no unit follows the 'bAtt' text.
                        sub_unit_display2 = "";

                        // Zeroing both sign flags keeps the minus-prefix steps near the end from
                        // marking the battery reading or its sub text as negative. The zeros stay
                        // in the fields until something else sets them again.
                        sign = 0;
                        sub_sign = 0;

                }
                else
                {
                        // fun_code1 selects the measuring function: 1 V AC 10M, 2 V AC 1M, 3 V DC
                        // or V AC DC, 4 mV and frequency group, 5 resistance, 6 diode, 7
                        // temperature, 8 capacitance, 9 mA and scale, 10 A, and 15 blank. Any
                        // other value matches no case. main_display then stays as the raw padded
                        // digits with no point, and every label keeps its previous text.
                        switch (fun_code1)
                        {
                            //V AC 10 m
                            case 1: //Special Mode 1: V AC-10 M
                                // Case 1 works in four steps. It raises the chart ceiling if the
                                // range went up, substitutes an overload value, and inserts the
                                // decimal point for pre_rang. Finally it formats the sub value,
                                // either as the MIN/MAX/HOLD/REL reading or as the secondary
                                // measurement chosen by fun_coun1.
                                Prim_Fun = "V AC 10M";
                                // AC_DC2 is fixed to 'AC' for both AC volt functions. LPF2 is set
                                // only in the fun_coun1 handling further down.
                                AC_DC2 = "AC";
                                // max_range[k] only moves up: it is rewritten when the current
                                // pre_rang is equal to or higher than the stored one. Example:
                                // stored 2 with pre_rang 1 keeps 2 and '650.00', while pre_rang 3
                                // raises it to 3 and '1150.0'. Any range above 3 also maps to
                                // '1150.0'.
                                if (max_range[k] <= pre_rang)
                                {
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0)
                                        Max_Axial_Value[k] = "6.5000";
                                    else if (max_range[k] == 1)
                                        Max_Axial_Value[k] = "65.000";
                                    else if (max_range[k] == 2)
                                        Max_Axial_Value[k] = "650.00";
                                    else
                                        Max_Axial_Value[k] = "1150.0";
                                }
                                sub_unit_display2 = "";

                                // Range 3 has a lower overload limit than the others. Example: a
                                // count of 11200 in range 3 becomes '11005', shown after slicing
                                // as '1100.5'. In range 1 a count of 64000 becomes '63005', shown
                                // as '63.005'. Either way ol[k] is set.
                                if (pre_rang == 3)
                                {
                                    if (double.Parse(main_display) >= 11000)
                                    {
                                        ol[k] = true;
                                        main_display = "11005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                    }
                                }
                                else
                                {
                                    if (double.Parse(main_display) >= 63000)
                                    {
                                        ol[k] = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                    }
                                }
                                // The unit is volts for every range; the range only moves the
                                // decimal point.
                                Main_unit_display2 = "V";

                                // The range code sets how many of the five digits sit before the
                                // point: 0 gives one, 1 two, 2 three and 3 four. Example: '12345'
                                // becomes 1.2345, 12.345, 123.45 or 1234.5. A pre_rang outside 0
                                // to 3 leaves the digits without a point and Prim_Range unchanged.
                                switch (pre_rang)
                                {
                                    case 0:
                                        // Example: '05000' in range 0 reads '0.5000' V, and after
                                        // an overload '63005' reads '6.3005'.
                                        Prim_Range = "6V";
                                        String_integer_part = main_display.Substring(0, 1);
                                        String_fractional_part = main_display.Substring(1, 4);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 1:
                                        Prim_Range = "60V";
                                        String_integer_part = main_display.Substring(0, 2);
                                        String_fractional_part = main_display.Substring(2, 3);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 2:
                                        Prim_Range = "600V";
                                        String_integer_part = main_display.Substring(0, 3);
                                        String_fractional_part = main_display.Substring(3, 2);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 3:
                                        // The range labelled '1000V' keeps one decimal: '10999'
                                        // reads '1099.9'.
                                        Prim_Range = "1000V";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                }

                                //MIN MAX HOLD
                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                {
                                    // While MIN/MAX/HOLD/REL is on, the sub range labels are
                                    // blanked. The sub value is sliced with the primary range
                                    // pre_rang rather than sub_pre_rang, so both values get the
                                    // same decimal position.
                                    Sec_Range = "";
                                    Sec_Resuln = "";
                                    // fun_coun1 1 marks the low-pass variant in the labels even in
                                    // these modes. fun_coun1 0 keeps the plain 'V AC 10M' set
                                    // earlier.
                                    switch (fun_coun1)
                                    {
                                        case 0:
                                            break;
                                        case 1:
                                            // In this mode only Prim_Fun and LPF2 change for the
                                            // LPF variant; no frequency is formatted.
                                            Prim_Fun = "V AC 10M LPF";
                                            LPF2 = "LPF";
                                            break;

                                    }
                                    // Example with pre_rang 2: a sub value '01234' becomes
                                    // '012.34', the same format as the main value, shown with no
                                    // unit because sub_unit_display2 is blanked.
                                    switch (pre_rang)
                                    {
                                        case 0:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 1);
                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;

                                        case 1:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 2:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 3);
                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 3:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 4);
                                            String_fractional_part = sub_main_display.Substring(4, 1);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                    }
                                    // Setting min_max[k] skips the secondary-measurement block
                                    // that follows. It also lets the final sign step put a minus
                                    // on the sub value when sub_sign is 1.
                                    min_max[k] = true;
                                }
                                // With no MIN/MAX/HOLD/REL mode, fun_coun1 picks the secondary
                                // reading: 0 frequency, 1 frequency with the low-pass label, 2 dB,
                                // 3 dBm and 4 dBµ. Other values leave the sub value unsliced and
                                // its labels as set earlier.
                                if (min_max[k] == false)
                                {
                                    switch (fun_coun1)
                                    {
                                        case 0:
                                            Sec_Fun = "Frequency";
                                            LPF2 = "";
                                            db_u2 = "";
                                            // sub_pre_rang picks the frequency range and the point
                                            // position for the sub value. Range 0 gives three
                                            // digits in Hz, 1 one digit in kHz, 2 two in kHz, 3
                                            // three in kHz, 4 one in MHz and 5 two in MHz.
                                            // Example: '05000' reads '0.5000' kHz in range 1 and
                                            // '050.00' Hz in range 0.
                                            switch (sub_pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "600 Hz";
                                                    sub_unit_display2 = "Hz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 1:
                                                    Sec_Range = "6 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 2:
                                                    Sec_Range = "60 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 3:
                                                    Sec_Range = "600 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 4:
                                                    Sec_Range = "6 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 5:
                                                    Sec_Range = "60 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            break;
                                        // Same frequency table as fun_coun1 0; the only
                                        // differences are the LPF labels on Prim_Fun and LPF2.
                                        case 1: Prim_Fun = "V AC 10M LPF";
                                            Sec_Fun = "Frequency";
                                            LPF2 = "LPF";
                                            db_u2 = "";
                                            switch (sub_pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "600 Hz";
                                                    sub_unit_display2 = "Hz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 1:
                                                    Sec_Range = "6 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 2:
                                                    Sec_Range = "60 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 3:
                                                    Sec_Range = "600 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 4:
                                                    Sec_Range = "6 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 5:
                                                    Sec_Range = "60 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            break;
                                        case 2:
                                            // The dB family copies the main overload state into
                                            // sub_ol[k] before slicing the sub value.
                                            if (ol[k] == true)
                                                sub_ol[k] = true;
                                            else
                                                sub_ol[k] = false;
                                            // dB values always take two digits before the point.
                                            // Example: '01234' becomes '01.234' with unit 'dB' and
                                            // an empty db_u2 suffix.
                                            Sec_Fun = "dB";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 3:
                                            if (ol[k] == true)
                                                sub_ol[k] = true;
                                            else
                                                sub_ol[k] = false;
                                            // Same two-digit layout as dB; db_u2 carries 'm', so
                                            // the unit reads as dBm.
                                            Sec_Fun = "dB m";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "m";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            LPF2 = "";
                                            break;
                                        case 4:
                                            if (ol[k] == true)
                                                sub_ol[k] = true;
                                            else
                                                sub_ol[k] = false;
                                            // Same layout again, with db_u2 set to 'µ' for a dBµ
                                            // reading.
                                            Sec_Fun = "dB u";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "µ";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                    }
                                }
                                break;

                            //V AC 1 m
                            case 2: //Special Mode 2: V AC-1 M
                                // Case 2 follows case 1 step for step: the same ceilings, overload
                                // limits, decimal positions and secondary readings. Only the
                                // Prim_Fun label differs, and, unlike case 1, its MIN/MAX path
                                // does not apply the LPF label.
                                Prim_Fun = "V AC 1M";
                                AC_DC2 = "AC";
                                // Example: a first reading in range 0 stores 0 and '6.5000'. A
                                // later reading in range 2 raises it to 2 and '650.00', and going
                                // back to range 0 keeps '650.00'.
                                if (max_range[k] <= pre_rang)
                                {
                                    max_range[k] = pre_rang;
                                    // Ceiling table as in case 1: '6.5000', '65.000' and '650.00'
                                    // for ranges 0 to 2, then '1150.0' for range 3 and above.
                                    if (max_range[k] == 0)
                                        Max_Axial_Value[k] = "6.5000";
                                    else if (max_range[k] == 1)
                                        Max_Axial_Value[k] = "65.000";
                                    else if (max_range[k] == 2)
                                        Max_Axial_Value[k] = "650.00";
                                    else
                                        Max_Axial_Value[k] = "1150.0";
                                }
                                sub_unit_display2 = "";

                                // Example: a count of 10999 in range 3 is below the 11000 limit
                                // and shows '1099.9'. 11000 itself counts as an overload and is
                                // replaced by '11005'.
                                if (pre_rang == 3)
                                {
                                    if (double.Parse(main_display) >= 11000)
                                    {
                                        ol[k] = true;
                                        main_display = "11005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                    }
                                }
                                else
                                {
                                    // Ranges 0 to 2 use the 63000 limit. A count of 62999 in range
                                    // 2 shows '629.99', while 63000 becomes '63005' and then
                                    // '630.05'.
                                    if (double.Parse(main_display) >= 63000)
                                    {
                                        ol[k] = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                    }
                                }
                                Main_unit_display2 = "V";

                                // Each slicing case needs main_display to be at least five
                                // characters, which the padding step or the overload substitution
                                // provides. Anything past the fifth character is not shown.
                                switch (pre_rang)
                                {
                                    case 0:
                                        Prim_Range = "6V";
                                        String_integer_part = main_display.Substring(0, 1);
                                        String_fractional_part = main_display.Substring(1, 4);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 1:
                                        Prim_Range = "60V";
                                        String_integer_part = main_display.Substring(0, 2);
                                        String_fractional_part = main_display.Substring(2, 3);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 2:
                                        Prim_Range = "600V";
                                        String_integer_part = main_display.Substring(0, 3);
                                        String_fractional_part = main_display.Substring(3, 2);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 3:
                                        // The 1000V range takes four digits before the point, so
                                        // the overload value '11005' reads '1100.5'.
                                        Prim_Range = "1000V";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                }

                                //MIN MAX HOLD
                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                {
                                    // In MIN/MAX/HOLD/REL mode the sub range and resolution labels
                                    // are blanked, and the sub value is sliced with pre_rang to
                                    // match the main value.
                                    Sec_Resuln = "";
                                    Sec_Range = "";
                                    // Example with pre_rang 3: the sub value '02500' becomes
                                    // '0250.0'.
                                    switch (pre_rang)
                                    {
                                        case 0:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 1);
                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;

                                        case 1:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 2:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 3);
                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 3:
                                            sub_unit_display2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 4);
                                            String_fractional_part = sub_main_display.Substring(4, 1);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                    }
                                    // Raising min_max[k] keeps the frequency and dB formatting
                                    // that follows from slicing the already dotted sub value a
                                    // second time.
                                    min_max[k] = true;
                                }
                                if (min_max[k] == false)
                                {
                                    // fun_coun1 values for the secondary reading match case 1: 0
                                    // and 1 give frequency, and 2 to 4 the dB family.
                                    switch (fun_coun1)
                                    {
                                        case 0:
                                            Sec_Fun = "Frequency";
                                            LPF2 = "";
                                            db_u2 = "";
                                            // Example with sub_pre_rang 4: '04567' splits into '0'
                                            // and '4567' and reads '0.4567' MHz. With sub_pre_rang
                                            // 5 the same digits read '04.567' MHz.
                                            switch (sub_pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "600 Hz";
                                                    sub_unit_display2 = "Hz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 1:
                                                    Sec_Range = "6 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 2:
                                                    Sec_Range = "60 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 3:
                                                    Sec_Range = "600 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 4:
                                                    Sec_Range = "6 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 5:
                                                    Sec_Range = "60 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            break;
                                        // Prim_Fun gains the LPF suffix only here, outside MIN/MAX
                                        // mode; the frequency slicing is the same as for fun_coun1
                                        // 0.
                                        case 1: Prim_Fun = "V AC 1M LPF";
                                            Sec_Fun = "Frequency";
                                            LPF2 = "LPF";
                                            db_u2 = "";
                                            switch (sub_pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "600 Hz";
                                                    sub_unit_display2 = "Hz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 1:
                                                    Sec_Range = "6 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 2:
                                                    Sec_Range = "60 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 3:
                                                    Sec_Range = "600 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 4:
                                                    Sec_Range = "6 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 5:
                                                    Sec_Range = "60 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            break;
                                        // The dB family copies ol[k] into sub_ol[k] and slices two
                                        // digits before the point: '12345' becomes '12.345' dB.
                                        case 2:
                                            if (ol[k] == true)
                                                sub_ol[k] = true;
                                            else
                                                sub_ol[k] = false;
                                            Sec_Fun = "dB";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 3:
                                            if (ol[k] == true)
                                                sub_ol[k] = true;
                                            else
                                                sub_ol[k] = false;
                                            // dBm keeps the same two-digit slicing; the 'm' in
                                            // db_u2 is the only difference from plain dB.
                                            Sec_Fun = "dB m";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "m";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            LPF2 = "";
                                            break;
                                        case 4:
                                            if (ol[k] == true)
                                                sub_ol[k] = true;
                                            else
                                                sub_ol[k] = false;
                                            // dBµ likewise, with 'µ' in db_u2.
                                            Sec_Fun = "dB u";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "µ";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                    }
                                }
                                break;

                            //V AC DC
                            case 3: //Special Mode 3: V AC-DC

                                // Case 3 checks overload before touching the ceiling. With rel_key
                                // '1' the overload substitution is skipped, and with mma_dis_flag
                                // '1' the reading is replaced by '30000' in range 3 or '99999' in
                                // other ranges. After slicing these give '3000.0', or '9.9999',
                                // '99.999' or '999.99', the same texts as the REL ceiling table
                                // used for V DC.
                                if (pre_rang == 3)
                                {
                                    // The range-3 test also requires rel_key '0', so a REL reading
                                    // is never replaced by '11005' and ol[k] stays false at this
                                    // point.
                                    if (double.Parse(main_display) >= 11000 && rel_key == "0")
                                    {
                                        ol[k] = true;
                                        main_display = "11005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                        // The REL replacement applies only when mma_dis_flag is
                                        // '1'. With '0' the count passes through unchanged, and
                                        // this test does not set ol[k].
                                        if (rel_key == "1" && mma_dis_flag == "1")
                                        {
                                            // '30000' sliced with four digits before the point
                                            // gives '3000.0'.
                                            main_display = "30000";
                                        }
                                    }
                                }
                                else
                                {
                                    if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                    {
                                        ol[k] = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                        // In ranges 0 to 2, REL uses '99999', which reads
                                        // '9.9999', '99.999' or '999.99' depending on the range.
                                        if (rel_key == "1" && mma_dis_flag == "1")
                                        {
                                            main_display = "99999";
                                        }
                                    }
                                }

                                //setting the maximum range for each range selected
                                if (fun_coun1 == 1)
                                {
                                    // V AC DC (fun_coun1 1) ignores REL for the ceiling and uses
                                    // the plain table: 6.5000, 65.000, 650.00, then 1150.0 for
                                    // range 3 or above.
                                    if (max_range[k] <= pre_rang)
                                    {
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "6.5000";
                                        else if (max_range[k] == 1)
                                            Max_Axial_Value[k] = "65.000";
                                        else if (max_range[k] == 2)
                                            Max_Axial_Value[k] = "650.00";
                                        else
                                            Max_Axial_Value[k] = "1150.0";
                                    }
                                }
                                else
                                {
                                    // V DC, like any fun_coun1 other than 1, keeps two ceiling
                                    // tables. With rel_key '0' and DC_Rel[k] false the plain table
                                    // applies; with rel_key '1' the REL table applies and
                                    // DC_Rel[k] is latched true. While the latch holds and rel_key
                                    // is back at '0', neither branch runs at the same or a lower
                                    // range, so the REL ceiling stays.
                                    if (max_range[k] <= pre_rang && rel_key == "0" && DC_Rel[k] == false)
                                    {
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "6.5000";
                                        else if (max_range[k] == 1)
                                            Max_Axial_Value[k] = "65.000";
                                        else if (max_range[k] == 2)
                                            Max_Axial_Value[k] = "650.00";
                                        else
                                            Max_Axial_Value[k] = "1150.0";
                                    }
                                    else if (max_range[k] <= pre_rang && rel_key == "1")
                                    {
                                        // Example: max_range[k] 1 with rel_key '1' sets DC_Rel[k]
                                        // and the ceiling '99.999'. Later readings with rel_key
                                        // '0' at range 1 or 0 leave both unchanged.
                                        DC_Rel[k] = true;
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "9.9999";
                                        else if (max_range[k] == 1)
                                            Max_Axial_Value[k] = "99.999";
                                        else if (max_range[k] == 2)
                                            Max_Axial_Value[k] = "999.99";
                                        else
                                            Max_Axial_Value[k] = "3000.0";
                                    }

                                    // The latch clears only when the range climbs above
                                    // max_range[k]. Example: stored 1 with DC_Rel[k] true, rel_key
                                    // '0' and pre_rang 2. Neither table branch runs, DC_Rel[k]
                                    // becomes false here, and the next reading at range 2 sets
                                    // max_range[k] to 2 and the ceiling to '650.00'.
                                    if (pre_rang > max_range[k])
                                        DC_Rel[k] = false;
                                }
                                // Case 3 has no secondary measurement. The sub labels therefore
                                // start blank, and only the MIN/MAX/HOLD/REL path fills the sub
                                // value.
                                LPF2 = "";
                                sub_unit_display2 = "";
                                Sec_Resuln = "";
                                Sec_Range = "";

                                // fun_coun1 0 is V DC and 1 is V AC DC. Other values leave AC_DC2,
                                // Prim_Fun and the unit as an earlier call set them.
                                switch (fun_coun1)
                                {
                                    case 0:
                                        // V DC sets AC_DC2 to 'DC' and V AC DC sets 'AC DC'; both
                                        // show volts.
                                        AC_DC2 = "DC";
                                        Main_unit_display2 = "V";
                                        Prim_Fun = "V DC";
                                        break;
                                    case 1:
                                        Prim_Fun = "V AC DC";
                                        AC_DC2 = "AC DC";
                                        Main_unit_display2 = "V";
                                        break;
                                }

                                // The same four volt ranges as cases 1 and 2. Example: REL with
                                // mma_dis_flag '1' in range 0 gives '99999', shown as '9.9999'.
                                switch (pre_rang)
                                {
                                    case 0:
                                        Prim_Range = "6V";
                                        String_integer_part = main_display.Substring(0, 1);
                                        String_fractional_part = main_display.Substring(1, 4);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 1:
                                        Prim_Range = "60V";
                                        String_integer_part = main_display.Substring(0, 2);
                                        String_fractional_part = main_display.Substring(2, 3);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 2:
                                        Prim_Range = "600V";
                                        String_integer_part = main_display.Substring(0, 3);
                                        String_fractional_part = main_display.Substring(3, 2);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 3:
                                        Prim_Range = "1000V";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                }

                                //MIN MAX HOLD

                                if (min_max[k] == false)
                                {
                                    // min_max[k] is still false here from the reset near the
                                    // start. This test alone therefore decides between the
                                    // MIN/MAX/HOLD/REL sub value and a blank sub pane.
                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {

                                        // The sub value is sliced like the main value for the same
                                        // range; a pre_rang above 3 leaves it unsliced.
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                sub_unit_display2 = "";
                                                String_integer_part = sub_main_display.Substring(0, 1);
                                                String_fractional_part = sub_main_display.Substring(1, 4);
                                                sub_main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:
                                                sub_unit_display2 = "";
                                                String_integer_part = sub_main_display.Substring(0, 2);
                                                String_fractional_part = sub_main_display.Substring(2, 3);
                                                sub_main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                            case 2:
                                                sub_unit_display2 = "";
                                                String_integer_part = sub_main_display.Substring(0, 3);
                                                String_fractional_part = sub_main_display.Substring(3, 2);
                                                sub_main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                            case 3:
                                                sub_unit_display2 = "";
                                                String_integer_part = sub_main_display.Substring(0, 4);
                                                String_fractional_part = sub_main_display.Substring(4, 1);
                                                sub_main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }
                                        // min_max[k] marks the sub value as data, so the final
                                        // sign step can prefix a minus when sub_sign is 1.
                                        min_max[k] = true;
                                    }

                                    else
                                    {

                                        // Outside those modes every sub label and the sub value
                                        // are cleared, so V DC and V AC DC show only the main
                                        // reading.
                                        Sec_Fun = "";
                                        Sec_Range = "";
                                        sub_unit_display2 = "";
                                        sub_main_display = "";
                                    }
                                }

                                break;

                            //mV DC, mV AC DC, Frequency, Duty
                            case 4://Special Mode 4: mV DC
                                // Case 4 covers four functions chosen by fun_coun1: 0 mV DC, 1 mV
                                // AC DC, 2 Frequency and 3 Duty. Prim_Fun starts as 'mV DC' and
                                // each sub-case overwrites it. A fun_coun1 above 3 keeps that
                                // label with no other formatting.
                                LPF2 = "";
                                Prim_Fun = "mV DC";
                                sub_unit_display2 = "";
                                switch (fun_coun1)
                                {
                                    case 0:
                                        // mV DC has only two ranges, 60 mV and 600 mV, so its
                                        // ceiling and decimal-point tables have two rows.
                                        Main_unit_display2 = "mV";
                                        Sec_Range = "";
                                        Prim_Fun = "mV DC";
                                        AC_DC2 = "DC";

                                        // Plain ceiling: range 0 gives '65.000' and any higher
                                        // range '650.00'. REL ceiling: range 0 gives '99.999' and
                                        // range 1 '999.99'. Any other range keeps the ceiling
                                        // unchanged while still latching DC_Rel[k].
                                        if (max_range[k] <= pre_rang && rel_key == "0" && DC_Rel[k] == false)
                                        {
                                            max_range[k] = pre_rang;
                                            if (max_range[k] == 0)
                                                Max_Axial_Value[k] = "65.000";
                                            else
                                                Max_Axial_Value[k] = "650.00";
                                        }
                                        else if (max_range[k] <= pre_rang && rel_key == "1")
                                        {
                                            // DC_Rel[k] latches here. The plain branch is then
                                            // blocked until the range climbs past max_range[k].
                                            DC_Rel[k] = true;
                                            max_range[k] = pre_rang;
                                            if (max_range[k] == 0)
                                                Max_Axial_Value[k] = "99.999";
                                            else if (max_range[k] == 1)
                                                Max_Axial_Value[k] = "999.99";
                                        }

                                        // As in case 3, DC_Rel[k] clears only when the range rises
                                        // above the stored max_range[k]. After that the plain
                                        // table can apply again on the next reading.
                                        if (pre_rang > max_range[k])
                                            DC_Rel[k] = false;


                                        // Example: REL with mma_dis_flag '1' in range 0 replaces
                                        // the count by '99999', shown as '99.999' mV, the same
                                        // text as the REL ceiling for that range.
                                        if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                        {
                                            ol[k] = true;
                                            main_display = "63005";
                                        }
                                        else
                                        {
                                            ol[k] = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "99999";
                                            }
                                        }

                                        // Range 0 puts two digits before the point ('12345'
                                        // becomes '12.345' mV) and range 1 three ('123.45' mV).
                                        // Other ranges leave the digits unsliced.
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "60 mV";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                            case 1:
                                                Prim_Range = "600 mV";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }

                                        //MIN MAX HOLD
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // The MIN/MAX/HOLD/REL sub value takes the same
                                            // two-row slicing as the main value, and its unit
                                            // stays empty.
                                            Sec_Range = "";
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    sub_unit_display2 = "";
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    sub_unit_display2 = "";
                                                    break;
                                            }
                                            min_max[k] = true;
                                        }
                                        // With no MIN/MAX/HOLD/REL mode, mV DC has no secondary
                                        // reading, so every sub label and the sub value are
                                        // blanked.
                                        if (min_max[k] == false)
                                        {
                                            sub_unit_display2 = "";
                                            sub_main_display = "";
                                            sub_main_display = "";

                                            Sec_Fun = "";
                                            Sec_Range = "";
                                            Sec_Resuln = "";
                                        }
                                        break;
                                    case 1:
                                        // mV AC DC uses only the plain ceiling table and the plain
                                        // 63000 overload limit; REL changes neither here.
                                        Main_unit_display2 = "mV";
                                        AC_DC2 = "AC DC";
                                        Prim_Fun = "mV AC DC";

                                        // Example: range 0 stores '65.000', and a later range 1
                                        // raises it to '650.00'.
                                        if (max_range[k] <= pre_rang)
                                        {
                                            max_range[k] = pre_rang;
                                            if (max_range[k] == 0)
                                                Max_Axial_Value[k] = "65.000";
                                            else
                                                Max_Axial_Value[k] = "650.00";
                                        }

                                        // A count of 63000 or more becomes '63005', shown as
                                        // '63.005' in range 0 or '630.05' in range 1.
                                        if (double.Parse(main_display) >= 63000)
                                        {
                                            ol[k] = true;
                                            main_display = "63005";
                                        }
                                        else
                                            ol[k] = false;

                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "60 mV";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                            case 1:
                                                Prim_Range = "600 mV";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }

                                        //MIN MAX HOLD
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // The MIN/MAX/HOLD/REL sub value gets the same two-row
                                            // slicing as the main value, with no unit.
                                            Sec_Range = "";
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    sub_unit_display2 = "";
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    sub_unit_display2 = "";
                                                    break;
                                            }
                                            min_max[k] = true;
                                        }

                                        // Otherwise the sub pane shows frequency, using the same
                                        // six-row sub_pre_rang table as the AC volt functions.
                                        // Example: sub_pre_rang 2 with '45678' gives '45.678' kHz.
                                        if (min_max[k] == false)
                                        {
                                            Sec_Fun = "Frequency";
                                            switch (sub_pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "600 Hz";
                                                    sub_unit_display2 = "Hz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 1:
                                                    Sec_Range = "6 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 2:
                                                    Sec_Range = "60 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 3:
                                                    Sec_Range = "600 kHz";
                                                    sub_unit_display2 = "kHz";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 4:
                                                    Sec_Range = "6 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 5:
                                                    Sec_Range = "60 MHz";
                                                    sub_unit_display2 = "MHz";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                        }
                                        break;

                                    //Frequency
                                    case 2:
                                        // Frequency as the main reading spans six ranges from 600
                                        // Hz to 60 MHz, with an overload limit of 15000 in range 4
                                        // and 63000 elsewhere. The sub pane shows the time period
                                        // unless a MIN/MAX/HOLD/REL mode is on.
                                        Prim_Fun = "Frequency";
                                        AC_DC2 = "";
                                        // Example: in range 4 a count of 15000 becomes '15005',
                                        // which the range-4 slicing turns into '1.5005' MHz; 14999
                                        // shows as '1.4999'.
                                        if (pre_rang == 4)
                                        {
                                            if (double.Parse(main_display) >= 15000)
                                            {
                                                ol[k] = true;
                                                main_display = "15005";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                            }
                                        }
                                        else
                                        {
                                            // Ranges other than 4 use 63000. A count of 63000
                                            // becomes '63005', for example '630.05' Hz in range 0.
                                            if (double.Parse(main_display) >= 63000)
                                            {
                                                ol[k] = true;
                                                main_display = "63005";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                            }
                                        }

                                        // Ranges 0 to 3 each have their own ceiling. Range 4 and
                                        // above share the last one, so moving to range 5 does not
                                        // raise it further.
                                        if (max_range[k] <= pre_rang) // max 0.6500, 6.5000, 65.000, 650.00, 1550.0
                                        {
                                            max_range[k] = pre_rang;
                                            if (max_range[k] == 0)
                                                Max_Axial_Value[k] = "0.6500";
                                            else if (max_range[k] == 1)
                                                Max_Axial_Value[k] = "6.5000";
                                            else if (max_range[k] == 2)
                                                Max_Axial_Value[k] = "65.000";
                                            else if (max_range[k] == 3)
                                                Max_Axial_Value[k] = "650.00";
                                            else
                                                Max_Axial_Value[k] = "1550.0";
                                        }
                                        // Point position per range: ranges 0 and 3 put three
                                        // digits before the point, 1 and 4 one digit, 2 and 5 two
                                        // digits. Example: '12345' reads '123.45' Hz in range 0,
                                        // '1.2345' kHz in range 1 and '12.345' MHz in range 5.
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "600 Hz";
                                                Main_unit_display2 = "Hz";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:
                                                Prim_Range = "6 kHz";
                                                Main_unit_display2 = "kHz";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 2:
                                                Prim_Range = "60 kHz";
                                                Main_unit_display2 = "kHz";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 3:
                                                Prim_Range = "600 kHz";
                                                Main_unit_display2 = "kHz";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 4:
                                                // Range 4 carries the '1 MHz' label and puts one
                                                // digit before the point, like range 1.
                                                Prim_Range = "1 MHz";
                                                Main_unit_display2 = "MHz";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 5:
                                                Prim_Range = "60 MHz";
                                                Main_unit_display2 = "MHz";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                        }

                                        //MIN MAX & HOLD 
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // In MIN/MAX/HOLD/REL mode the sub value is sliced
                                            // with the main range pre_rang, so it gets the same
                                            // point position as the main frequency, with no unit.
                                            min_max[k] = true;
                                            sub_unit_display2 = "";
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 4:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 5:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // Otherwise the sub pane shows the period.
                                            // sub_pre_rang 0, 1 and 2 select S, mS and uS, and all
                                            // three put three digits before the point, so '01234'
                                            // reads '012.34'. Any other sub_pre_rang leaves the
                                            // sub value unsliced with the previous range labels.
                                            Sec_Fun = "Time Period";
                                            switch (sub_pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "S";
                                                    sub_unit_display2 = "S";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 1:
                                                    Sec_Range = "mS";
                                                    sub_unit_display2 = "mS";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                                case 2:
                                                    Sec_Range = "uS";
                                                    sub_unit_display2 = "uS";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                        }
                                        break;

                                    //Duty
                                    case 3:
                                        // Duty uses a fixed 100 % range and ceiling and has no
                                        // overload test of its own; ol[k] comes from the generic
                                        // test near the start.
                                        Prim_Fun = "Duty";
                                        Prim_Range = "100 %";
                                        Max_Axial_Value[k] = "100.00";
                                        Sec_Range = "";
                                        AC_DC2 = "";
                                        // The first of the five digits is dropped before slicing.
                                        // Example: '04567' becomes '4567', then '45' and '67',
                                        // shown as '45.67' %.
                                        main_display = main_display.Substring(1, 4);
                                        // In MIN/MAX/HOLD/REL mode the sub value is cut and sliced
                                        // the same way and duty is false. Otherwise duty is true
                                        // and the sub value is the literal 'DUTY', which the
                                        // blanking step near the end exempts from clearing.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // Drops the first digit and slices two digits and two
                                            // decimals, matching the main duty value.
                                            sub_main_display = sub_main_display.Substring(1, 4);
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 2);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            min_max[k] = true;
                                            duty = false;
                                        }
                                        else
                                        {
                                            // duty is a shared field set only in this sub-case, so
                                            // other functions leave it as this branch last set it.
                                            duty = true;
                                            sub_main_display = "DUTY";
                                            sub_unit_display2 = "";
                                            Sec_Fun = "";
                                        }
                                        Main_unit_display2 = "%";
                                        String_integer_part = main_display.Substring(0, 2);
                                        String_fractional_part = main_display.Substring(2, 2);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                }
                                break;

                            //Resistance
                            case 5://Special Mode 5: Resistance
                                // Case 5 is resistance (fun_coun1 0), with conductance as the
                                // secondary reading, or continuity (fun_coun1 1). The sub digit
                                // label on the form is cleared directly on each call.
                                AC_DC2 = "";
                                LPF2 = "";
                                Prim_Fun = "Resistance";
                                sub_unit_display2 = "";
                                sub_digit_lbl[k].Text = "";

                                // Range 5 has a low overload limit. Example: a count of 4100
                                // becomes '04105', which the range-5 slicing shortens to '4105'
                                // and shows as '41.05' MΩ; 4099 shows '40.99'.
                                if (pre_rang == 5)
                                {
                                    if (double.Parse(main_display) >= 4100)
                                    {
                                        ol[k] = true;
                                        main_display = "04105";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                    }
                                }
                                else
                                {
                                    // Every other range uses 63000. Example: in range 1 a count of
                                    // 70000 becomes '63005', shown as '6.3005' KΩ.
                                    if (double.Parse(main_display) >= 63000)
                                    {
                                        ol[k] = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                    }
                                }

                                //setting the max range
                                //ranges are 0.6500, 6.500, 65.000, 650.00, 6500.0, 42000
                                if (max_range[k] <= pre_rang)
                                {
                                    // The stored range only rises. Range 5 and any higher range,
                                    // including range 6, map to '42000'.
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0)
                                        Max_Axial_Value[k] = "0.6500";
                                    else if (max_range[k] == 1)
                                        Max_Axial_Value[k] = "6.5000";
                                    else if (max_range[k] == 2)
                                        Max_Axial_Value[k] = "65.000";
                                    else if (max_range[k] == 3)
                                        Max_Axial_Value[k] = "650.00";
                                    else if (max_range[k] == 4)
                                        Max_Axial_Value[k] = "6500.0";
                                    else
                                        Max_Axial_Value[k] = "42000";
                                }
                                // fun_coun1 0 is resistance and 1 is continuity. Other values
                                // format nothing more, leaving the padded digits without a point.
                                switch (fun_coun1)
                                {
                                    case 0:
                                        // Point position per range, with unit scaling: range 0
                                        // three digits in Ω ('123.45'), 1 one digit in KΩ, 2 two,
                                        // 3 three, and 4 one digit in MΩ. Ranges 5 and 6 first
                                        // drop the leading digit and then show two digits and two
                                        // decimals.
                                        switch (pre_rang)      // constructing the primary pane label
                                        {
                                            case 0:
                                                Prim_Range = "600 Ohm";
                                                Main_unit_display2 = "Ω";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:
                                                Prim_Range = "6 KOhm";
                                                Main_unit_display2 = "KΩ";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 2:
                                                Prim_Range = "60 KOhm";
                                                Main_unit_display2 = "KΩ";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 3:
                                                Prim_Range = "600 KOhm";
                                                Main_unit_display2 = "KΩ";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 4:
                                                Prim_Range = "6 MOhm";
                                                Main_unit_display2 = "MΩ";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 5:
                                                Prim_Range = "40 MOhm";
                                                // Example: '03999' becomes '3999' and then '39.99'
                                                // MΩ.
                                                main_display = main_display.Substring(1, 4);
                                                Main_unit_display2 = "MΩ";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 6:
                                                // Range 6 repeats the range-5 drop-and-slice under a
                                                // 60 MOhm label: '05678' shows '56.78' MΩ.
                                                Prim_Range = "60 MOhm";
                                                main_display = main_display.Substring(1, 4);
                                                Main_unit_display2 = "MΩ";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }
                                        //MIN MAX & HOLD 
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // The MIN/MAX/HOLD/REL sub value is sliced with the
                                            // main range, including the leading-digit drop for
                                            // ranges 5 and 6.
                                            switch (pre_rang)          // constructing the sub page label
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 4:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 5:
                                                    sub_main_display = sub_main_display.Substring(1, 4);
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 6:
                                                    sub_main_display = sub_main_display.Substring(1, 4);
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            // Raising min_max[k] skips the conductance formatting
                                            // that follows, so the sub value is sliced only once.
                                            min_max[k] = true;
                                        }

                                        if (min_max[k] == false)
                                        {
                                            Prim_Fun = "Resistance";
                                            if (min_max[k] == false)
                                            {
                                                // Conductance sub value by sub_pre_rang: 0 gives one
                                                // digit in S, 1 three digits in mS, 2 three digits
                                                // in uS and 3 one digit in uS. Example: sub_pre_rang
                                                // 1 with '01250' gives '012.50' mS.
                                                Sec_Fun = "Conductance";

                                                switch (sub_pre_rang)     // constructing the sub pane label
                                                {
                                                    case 0:
                                                        // Example: '01234' reads '0.1234' S in sub range 0,
                                                        // and '0.1234' uS in sub range 3, which shares its
                                                        // slicing.
                                                        Sec_Range = "S";
                                                        sub_unit_display2 = "S";
                                                        String_integer_part = sub_main_display.Substring(0, 1);
                                                        String_fractional_part = sub_main_display.Substring(1, 4);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                    case 1:
                                                        Sec_Range = "mS";
                                                        sub_unit_display2 = "mS";
                                                        String_integer_part = sub_main_display.Substring(0, 3);
                                                        String_fractional_part = sub_main_display.Substring(3, 2);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                    case 2:
                                                        Sec_Range = "uS";
                                                        sub_unit_display2 = "uS";
                                                        String_integer_part = sub_main_display.Substring(0, 3);
                                                        String_fractional_part = sub_main_display.Substring(3, 2);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                    case 3:
                                                        Sec_Range = "uS";
                                                        sub_unit_display2 = "uS";
                                                        String_integer_part = sub_main_display.Substring(0, 1);
                                                        String_fractional_part = sub_main_display.Substring(1, 4);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                }
                                            }
                                        }
                                        break;

                                    case 1:
                                        // Continuity turns the buzzer flag on and shows ohms with
                                        // one decimal, dropping the first digit. Example: '01234'
                                        // becomes '123' and '4', shown as '123.4' Ω. Sec_Fun and
                                        // Sec_Range are blanked, and Prim_Range keeps its earlier
                                        // text.
                                        buzzer[k] = true;
                                        Prim_Fun = "Continuity";
                                        Sec_Range = "";
                                        Sec_Fun = "";
                                        Main_unit_display2 = "Ω";
                                        String_integer_part = main_display.Substring(1, 3);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        sub_unit_display2 = "";
                                        sub_main_display = "";

                                        break;
                                }

                                break;
                            // Diode
                            case 6:
                                // Case 6 is diode test (fun_coun1 0) or continuity (fun_coun1 1);
                                // both use fixed ceilings instead of max_range[k].
                                Sec_Range = "";

                                LPF2 = "";
                                sub_unit_display2 = "";
                                switch (fun_coun1)
                                {
                                    case 0:
                                        Prim_Range = "6 V";
                                        Main_unit_display2 = "V";
                                        Max_Axial_Value[k] = "6.5000";
                                        AC_DC2 = "DC";
                                        // Example: a count of 60000 or more becomes '60005' and
                                        // shows '6.0005' V, while '05432' shows '0.5432' V.
                                        if (double.Parse(main_display) >= 60000)
                                        { ol[k] = true; main_display = "60005"; }
                                        else
                                            ol[k] = false;
                                        // Only this branch raises diode[k], and it clears
                                        // buzzer[k], so exactly one of the two indicators is set
                                        // for a diode reading.
                                        diode[k] = true;
                                        buzzer[k] = false;
                                        Prim_Fun = "Diode";
                                        String_integer_part = main_display.Substring(0, 1);
                                        String_fractional_part = main_display.Substring(1, 4);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 1:
                                        // Continuity overload starts at 6000. The count becomes
                                        // '06050', which drops its first digit and shows '605.0'
                                        // Ω. Example: '00345' shows '034.5' Ω.
                                        if (double.Parse(main_display) >= 6000)
                                        { ol[k] = true; main_display = "06050"; }
                                        else
                                            ol[k] = false;
                                        diode[k] = false;
                                        buzzer[k] = true;
                                        // Continuity in the diode function uses the fixed ceiling
                                        // '650.0', whatever max_range[k] holds.
                                        Max_Axial_Value[k] = "650.0";
                                        Prim_Fun = "Continuity";
                                        String_integer_part = main_display.Substring(1, 3);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        Prim_Range = "600 Ω";
                                        Main_unit_display2 = "Ω";
                                        break;

                                }
                                // In MIN/MAX/HOLD/REL mode the sub value gets one digit before the
                                // point for range 0 or 1, and other ranges leave it unsliced.
                                // Outside those modes the sub value is cleared.
                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                {
                                    switch (pre_rang)
                                    {
                                        case 0:
                                            String_integer_part = sub_main_display.Substring(0, 1);
                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;

                                        case 1:
                                            String_integer_part = sub_main_display.Substring(0, 1);
                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                    }
                                    min_max[k] = true;
                                }
                                else
                                    sub_main_display = "";
                                break;

                            //TC K
                            case 7://Special Mode 7: temperature
                                // Case 7 is temperature: fun_coun1 0 is thermocouple K, 1
                                // thermocouple J, 2 Pt 100 and 3 Pt 1000, while pre_rang 0, 1 and
                                // 2 pick Deg C, Deg F and k. Each sub-case sets overload limits
                                // per range and sign and a two-level ceiling. It then shows four
                                // digits and one decimal.
                                LPF2 = "";
                                switch (fun_coun1)
                                {
                                    case 0:
                                        // Overload limits differ by sign. In Deg C a negative
                                        // count of 2050 or more becomes '02055', shown after
                                        // slicing and the minus step as '-0205.5'. A positive
                                        // count of 13750 or more becomes '13755', shown as
                                        // '1375.5'.
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2050 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "02055";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    // REL with mma_dis_flag '1' replaces the count by
                                                    // '15800', shown as '1580.0', whatever the sign.
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "15800";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 13750 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "13755";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "15800";
                                                    }
                                                }
                                            }

                                            // max_range[k] acts as a two-state latch here. It
                                            // stays 0 only while rel_key is '0' and it was already
                                            // 0. REL, or any earlier value other than 0, sets it
                                            // to 1, and from then on it stays 1 even after REL
                                            // ends. Example: 0 followed by a REL reading gives 1,
                                            // and the next non-REL reading keeps 1.
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                             
                                            // State 0 gives the plain Deg C ceiling '1380.0', and
                                            // state 1 gives '1600.0'.
                                            if (max_range[k] < 1)
                                                Max_Axial_Value[k] = "1380.0";
                                            else
                                                Max_Axial_Value[k] = "1600.0";

                                        }

                                        // Deg F limits: a negative count of 3370 or more becomes
                                        // '03375' ('-0337.5'), and a positive count of 25070 or
                                        // more becomes '25075' ('2507.5'). REL with mma_dis_flag
                                        // '1' gives '30000' ('3000.0'). The same latch picks the
                                        // ceiling '2510.0' or '3010.0'.
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 3370 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "03375";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "30000";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 25070 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "25075";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "30000";
                                                    }
                                                }
                                            }
                                            // The same latch as range 0; once REL has been seen,
                                            // the Deg F ceiling stays '3010.0'.
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if (max_range[k] < 1)
                                                Max_Axial_Value[k] = "2510.0";
                                            else
                                                Max_Axial_Value[k] = "3010.0";

                                        }
                                        // The k range has one limit with no sign test: 16481 or
                                        // more becomes '16500', shown as '1650.0'. REL with
                                        // mma_dis_flag '1' gives '2500.0'. The ceiling is '1660.0'
                                        // or '2510.0'.
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 16481 && rel_key == "0")
                                            {
                                                ol[k] = true;
                                                main_display = "16500";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "25000";
                                                }
                                            }

                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            
                                            if (max_range[k] < 1)
                                                Max_Axial_Value[k] = "1660.0";
                                            else
                                                Max_Axial_Value[k] = "2510.0";
                                        }
                                        // LPF2 carries the sensor name 'TC K', and Sec_Range and
                                        // AC_DC2 are blanked.
                                        Prim_Fun = "TC K";
                                        LPF2 = "TC K";
                                        Sec_Range = "";
                                        AC_DC2 = "";
                                        // Every temperature reading shows four digits and one
                                        // decimal, so '01234' becomes '0123.4'. The sub value gets
                                        // the same slicing unconditionally, so it must also hold
                                        // at least five characters here, even outside MIN/MAX
                                        // mode.
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        String_integer_part = sub_main_display.Substring(0, 4);
                                        String_fractional_part = sub_main_display.Substring(4, 1);
                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                        // The empty branch keeps the MIN/MAX/HOLD/REL label set at
                                        // the start of the call in Sec_Fun; otherwise Sec_Fun
                                        // becomes 'Ref. Temp'. TC K and TC J never raise
                                        // min_max[k]. Whether the sub value gets its minus sign
                                        // and survives the final blanking therefore depends on
                                        // flag_sub_data and sub_ol1.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                        }
                                        else
                                        {
                                            Sec_Fun = "Ref. Temp";
                                        }
                                        // Range labels: 0 gives Deg C, 1 Deg F and 2 k. Any other
                                        // pre_rang leaves both labels from an earlier call.
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "Deg C";
                                                Main_unit_display2 = "Deg C";
                                                break;

                                            case 1:
                                                Prim_Range = "Deg F";
                                                Main_unit_display2 = "Deg F";
                                                break;

                                            case 2:
                                                Prim_Range = "k";
                                                Main_unit_display2 = "k";
                                                break;
                                        }
                                        break;

                                    // TC J
                                    case 1:
                                        // TC J follows TC K with its own numbers. In Deg C the
                                        // negative limit is 2150 ('02155', '-0215.5') and the
                                        // positive 12050 ('12055', '1205.5'). The REL replacement
                                        // is '15000' ('1500.0').
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2150 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "02155";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "15000";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 12050 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "12055";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "15000";
                                                    }
                                                }

                                            }

                                            // The same latch as TC K: the ceiling is '1210.0'
                                            // until REL or a non-zero max_range[k] is seen, then
                                            // '1510.0'.
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "1210.0";
                                            else
                                                Max_Axial_Value[k] = "1510.0";
                                           
                                        }

                                        // TC J in Deg F: negative limit 3550 ('03555'), positive
                                        // 22010 ('22015', '2201.5'), REL replacement '26000'
                                        // ('2600.0'), and ceiling '2210.0' or '2610.0'.
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 3550 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "03555";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "26000";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 22010 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "22015";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "26000";
                                                    }
                                                }
                                            }
                                             
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "2210.0";
                                            else
                                                Max_Axial_Value[k] = "2610.0";

                                        }

                                        // TC J in the k range: 14781 or more becomes '14800'
                                        // ('1480.0'), the REL replacement is '19900' ('1990.0'),
                                        // and the ceiling is '1500.0' or '2000.0'.
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 14781 && rel_key == "0")
                                            {
                                                ol[k] = true;
                                                main_display = "14800";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "19900";
                                                }
                                            }
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;

                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "1500.0";
                                            else
                                                Max_Axial_Value[k] = "2000.0";         

                                        }

                                        // The labels and the four-plus-one slicing match TC K, and
                                        // the sub value is again sliced regardless of mode.
                                        Prim_Fun = "TC J";
                                        LPF2 = "TC J";
                                        Sec_Range = "";
                                        AC_DC2 = "";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        String_integer_part = sub_main_display.Substring(0, 4);
                                        String_fractional_part = sub_main_display.Substring(4, 1);
                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                        }
                                        else
                                        {
                                            Sec_Fun = "Ref. Temp";
                                        }
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "Deg C";
                                                Main_unit_display2 = "Deg C";
                                                break;

                                            case 1:
                                                Prim_Range = "Deg F";
                                                Main_unit_display2 = "Deg F";
                                                break;

                                            case 2:
                                                Prim_Range = "k";
                                                Main_unit_display2 = "k";
                                                break;
                                        }
                                        break;

                                    //Pt 100
                                    case 2:
                                        // Pt 100 in Deg C: negative limit 2050 ('02055',
                                        // '-0205.5'), positive 8550 ('08555', '0855.5'), and REL
                                        // replacement '10900' ('1090.0').
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2050 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "02055";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "10900";
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 8550 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "08555";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "10900";
                                                    }
                                                }

                                            }

                                            // The ceiling is '860.0' in state 0 and '1100.0' after
                                            // REL or a non-zero max_range[k].
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "860.0";
                                            else
                                                Max_Axial_Value[k] = "1100.0";                                            

                                        }

                                        // Pt 100 in Deg F: negative limit 3370 ('03375'), positive
                                        // 15710 replaced by '15750' ('1575.0'), REL '20000'
                                        // ('2000.0'), and ceiling '1580.0' or '2010.0'.
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 3370 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "03375";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "20000";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 15710 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "15750";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "20000";
                                                    }
                                                }

                                            }
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "1580.0";
                                            else
                                                Max_Axial_Value[k] = "2010.0";  

                                        }

                                        // Pt 100 in the k range: 11281 or more becomes '11300'
                                        // ('1130.0'), REL gives '11400' ('1140.0'), and the
                                        // ceiling is '1150.0' or '1200.0'.
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 11281 && rel_key == "0")
                                            {
                                                ol[k] = true;
                                                main_display = "11300";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "11400";
                                                }
                                            }
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "1150.0";
                                            else
                                                Max_Axial_Value[k] = "1200.0";

                                        }

                                        // Unlike the thermocouples, the Pt sensors slice the sub
                                        // value only when a MIN/MAX/HOLD/REL mode is on, and they
                                        // raise min_max[k] when they do.
                                        Prim_Fun = "Pt 100";
                                        AC_DC2 = Sec_Range = "";
                                        LPF2 = "Pt 100";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        // Outside those modes the sub value, its unit, the sub
                                        // digit label on the form and Sec_Fun are all cleared, so
                                        // Pt 100 shows no sub reading.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // The Pt sub value in MIN/MAX mode gets four digits
                                            // and one decimal, like the main value.
                                            String_integer_part = sub_main_display.Substring(0, 4);
                                            String_fractional_part = sub_main_display.Substring(4, 1);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            min_max[k] = true;
                                        }
                                        else
                                        {
                                            sub_main_display = "";
                                            sub_unit_display2 = "";
                                            sub_digit_lbl[k].Text = "";
                                            Sec_Fun = "";
                                        }
                                        // Range labels are the same as for the thermocouples; a
                                        // pre_rang outside 0 to 2 keeps the earlier labels.
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "Deg C";
                                                Main_unit_display2 = "Deg C";
                                                break;

                                            case 1:
                                                Prim_Range = "Deg F";
                                                Main_unit_display2 = "Deg F";
                                                break;

                                            case 2:
                                                Prim_Range = "k";
                                                Main_unit_display2 = "k";
                                                break;
                                        }
                                        break;
                                    //Pt 1000
                                    case 3:
                                        // Pt 1000 in Deg C: negative limit 1550 ('01555',
                                        // '-0155.5'), positive 8550 ('0855.5'), REL '10900', and
                                        // ceiling '860.0' or '1100.0'.
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 1550 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "01555";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "10900";
                                                    }
                                                }

                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 8550 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "08555";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "10900";
                                                    }
                                                }

                                            }

                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "860.0";
                                            else
                                                Max_Axial_Value[k] = "1100.0";  

                                        }

                                        // Pt 1000 in Deg F: negative limit 2470 ('02475'),
                                        // positive 15710 ('15750'), REL '20010' ('2001.0'), and
                                        // ceiling '1600.0' or '2020.0'.
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2470 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "02475";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "20010";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 15710 && rel_key == "0")
                                                {
                                                    ol[k] = true;
                                                    main_display = "15750";
                                                }
                                                else
                                                {
                                                    ol[k] = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "20010";
                                                    }
                                                }

                                            }
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "1600.0";
                                            else
                                                Max_Axial_Value[k] = "2020.0";  

                                        }

                                        // Pt 1000 in the k range: the same limit and substitution
                                        // as Pt 100, REL '11500' ('1150.0'), and ceiling '1150.0'
                                        // or '1200.0'.
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 11281 && rel_key == "0")
                                            {
                                                ol[k] = true;
                                                main_display = "11300";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "11500";
                                                }
                                            }
                                            if (rel_key == "0" && max_range[k] == 0)
                                                max_range[k] = 0;
                                            else
                                                max_range[k] = 1;
                                            if(max_range[k] < 1)
                                                Max_Axial_Value[k] = "1150.0";
                                            else
                                                Max_Axial_Value[k] = "1200.0";

                                        }

                                        // The rest of Pt 1000 mirrors Pt 100: four digits and one
                                        // decimal for the main value, and a sub value only in
                                        // MIN/MAX/HOLD/REL mode.
                                        Prim_Fun = "Pt 1000";
                                        AC_DC2 = Sec_Range = "";
                                        LPF2 = "Pt 1000";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            String_integer_part = sub_main_display.Substring(0, 4);
                                            String_fractional_part = sub_main_display.Substring(4, 1);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            min_max[k] = true;
                                        }
                                        else
                                        {
                                            sub_main_display = "";
                                            sub_unit_display2 = "";
                                            sub_digit_lbl[k].Text = "";
                                            Sec_Fun = "";
                                        }

                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "Deg C";
                                                Main_unit_display2 = "Deg C";
                                                break;

                                            case 1:
                                                Prim_Range = "Deg F";
                                                Main_unit_display2 = "Deg F";
                                                break;

                                            case 2:
                                                Prim_Range = "k";
                                                Main_unit_display2 = "k";
                                                break;
                                        }
                                        break;
                                }
                                break;

                            //capacitance
                            case 8://Special Mode 8: capacitance
                                // Case 8 is capacitance (fun_coun1 0) or duty cycle with frequency
                                // (fun_coun1 1). It works on four digits: the leading digit of the
                                // padded count is dropped before the overload test.
                                LPF2 = "";
                                sub_unit_display2 = "";
                                Prim_Fun = "Capacitance";
                                AC_DC2 = "";
                                // Example: '00987' becomes '0987', which double.Parse then reads
                                // as 987, below the 1100 limit.
                                String_integer_part = main_display.Substring(1, 4);
                                main_display = String_integer_part;
                                Sec_Range = "";
                                // 1100 or more is replaced by the four-character '1105', which
                                // fits the four-digit slicing; in range 0 it shows '11.05' nF.
                                if (double.Parse(main_display) >= 1100)
                                {
                                    ol[k] = true;
                                    main_display = "1105";
                                }
                                else
                                {
                                    ol[k] = false;
                                }
                                //setting the maximum range of the meter
                                //ranges are 0.012, 0.120, 1.200, 12.00, 120.0, 1200
                                if (max_range[k] <= pre_rang)
                                {
                                    // The ceiling rises with the range, and range 5 and above
                                    // share '1200'.
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0)
                                        Max_Axial_Value[k] = "0.012";
                                    else if (max_range[k] == 1)
                                        Max_Axial_Value[k] = "0.120";
                                    else if (max_range[k] == 2)
                                        Max_Axial_Value[k] = "1.200";
                                    else if (max_range[k] == 3)
                                        Max_Axial_Value[k] = "12.00";
                                    else if (max_range[k] == 4)
                                        Max_Axial_Value[k] = "120.0";
                                    else
                                        Max_Axial_Value[k] = "1200";
                                }

                                switch (fun_coun1)
                                {
                                    case 0:
                                        // Point position per range on the four digits: range 0 two
                                        // digits in nF ('09.87'), 1 three in nF ('098.7'), 2 one
                                        // in µF ('0.987'), 3 two in µF and 4 three in µF.
                                        switch (pre_rang)      // constructing the primary pane label
                                        {
                                            case 0:
                                                Prim_Range = "10 nF";
                                                Main_unit_display2 = "nF";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:
                                                Prim_Range = "100 nF";
                                                Main_unit_display2 = "nF";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 1);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 2:
                                                Prim_Range = "1 uF";
                                                Main_unit_display2 = "µF";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 3:
                                                Prim_Range = "10 uF";
                                                Main_unit_display2 = "µF";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 4:
                                                Prim_Range = "100 uF";
                                                Main_unit_display2 = "µF";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 1);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 5:
                                                // Range 5 leaves the four digits without a point, so
                                                // '0987' reads '0987' µF.
                                                Prim_Range = "1000 uF";
                                                Main_unit_display2 = "µF";
                                                break;
                                        }

                                        //MIN MAX HOLD
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // The sub value gets the same leading-digit drop and
                                            // per-range slicing, and range 5 and above leave it as
                                            // four digits.
                                            min_max[k] = true;
                                            String_integer_part = sub_main_display.Substring(1, 4);
                                            sub_main_display = String_integer_part;
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 1);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 4:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 1);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                        }
                                        else
                                        {
                                            // Outside MIN/MAX/HOLD/REL mode capacitance has no sub
                                            // reading, so the sub value is cleared.
                                            sub_main_display = "";
                                        }
                                        break;

                                    case 1:
                                        // Duty cycle keeps only the last three of the four digits
                                        // and inserts no point, so '0987' gives '987' %. The sub
                                        // value shows frequency in kHz with three digits before
                                        // the point, so '01234' gives '012.34'. MIN/MAX mode
                                        // changes neither value here.
                                        Main_unit_display2 = "%";
                                        Prim_Fun = "Duty Cycle";
                                        Prim_Range = "%";
                                        Sec_Fun = "Frequency";
                                        // The sub range label is fixed to kHz; sub_pre_rang plays
                                        // no part in this sub-case.
                                        Sec_Range = "kHz";
                                        String_integer_part = main_display.Substring(0, 1);
                                        String_fractional_part = main_display.Substring(1, 3);
                                        main_display = String_fractional_part;
                                        sub_unit_display2 = "kHz";
                                        String_integer_part = sub_main_display.Substring(0, 3);
                                        String_fractional_part = sub_main_display.Substring(3, 2);
                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                }
                                break;

                            //Scale
                            case 9://Special Mode 9: mA / Scale
                                // Case 9 covers current in mA: fun_coun1 0 is DC or, with a
                                // non-zero scale_factor, a percent scale; 1 is AC; and 2 is AC DC,
                                // which becomes a clamp reading when clamp_ratio is not '000'.
                                LPF2 = "";
                                sub_unit_display2 = "";

                                // A first pass at overload with the 63000 limit; the scale check
                                // that follows overrides it for scale readings. With REL and
                                // mma_dis_flag '1' the count is replaced by '99999'.
                                if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                {
                                    ol[k] = true;
                                    main_display = "63005";
                                }
                                else
                                {
                                    ol[k] = false;
                                    if (rel_key == "1" && mma_dis_flag == "1")
                                    {
                                        main_display = "99999";
                                    }
                                }

                                // Scale readings use a 13000 limit. The count becomes '13500',
                                // shown after slicing as '135.00' %, and REL with mma_dis_flag '1'
                                // gives '40000' ('400.00'). A scale_factor other than '00' has
                                // this effect only for fun_coun1 0.
                                if (scale_factor.CompareTo("00") != 0 && fun_coun1 == 0)
                                {
                                    ol[k] = false;
                                    // ol[k] is recomputed for scale readings, so the 63000 result
                                    // just before is discarded.
                                    if (double.Parse(main_display) >= 13000 && rel_key == "0")
                                    {
                                        ol[k] = true;
                                        main_display = "13500";
                                    }
                                    else
                                    {
                                        ol[k] = false;
                                        if (rel_key == "1" && mma_dis_flag == "1")
                                        {
                                            main_display = "40000";
                                        }
                                    }
                                }

                                // AC and AC DC use the plain ceiling table. DC uses the plain or
                                // REL table with the DC_Rel[k] latch, as in the volt and mV DC
                                // functions.
                                if(fun_coun1 != 0)
                                {
                                    if (max_range[k] <= pre_rang)
                                    {
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "0.6500";
                                        else if (max_range[k] == 1)
                                            Max_Axial_Value[k] = "6.5000";
                                        else if (max_range[k] == 2)
                                        {
                                            Max_Axial_Value[k] = "65.000";

                                            // Clamp ratios scale the ceiling for AC DC at range 2
                                            // and above. Example: clamp_ratio '010' gives '0.6500'
                                            // at range 2 and '6.5000' at range 3 or above, while
                                            // '011' gives '6.5000' and '65.000'. Any other
                                            // non-'000' ratio keeps the plain value.
                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                if (clamp_ratio == "010")
                                                    Max_Axial_Value[k] = "0.6500";
                                                else if (clamp_ratio == "011")
                                                    Max_Axial_Value[k] = "6.5000";
                                                else
                                                    Max_Axial_Value[k] = "65.000";
                                            }
                                        }
                                        else
                                        {
                                            Max_Axial_Value[k] = "650.00";

                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                if (clamp_ratio == "010")
                                                    Max_Axial_Value[k] = "6.5000";
                                                else if (clamp_ratio == "011")
                                                    Max_Axial_Value[k] = "65.000";
                                                else
                                                    Max_Axial_Value[k] = "650.00";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // DC ceiling tables: the plain one runs from 0.6500 to 650.00
                                    // and the REL one from 0.9999 to 999.99, for ranges 0 to 3 and
                                    // above. DC_Rel[k] latches on REL and clears only when the
                                    // range rises above max_range[k].
                                    if ((max_range[k] <= pre_rang) && rel_key == "0" && DC_Rel[k] == false)
                                    {
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "0.6500";
                                        else if (max_range[k] == 1)
                                            Max_Axial_Value[k] = "6.5000";
                                        else if (max_range[k] == 2)
                                            Max_Axial_Value[k] = "65.000";
                                        else
                                            Max_Axial_Value[k] = "650.00";
                                    }
                                    else if ((max_range[k] <= pre_rang) && rel_key == "1")
                                    {
                                        DC_Rel[k] = true;
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "0.9999";
                                        else if (max_range[k] == 1)
                                            Max_Axial_Value[k] = "9.9999";
                                        else if (max_range[k] == 2)
                                            Max_Axial_Value[k] = "99.999";
                                        else
                                            Max_Axial_Value[k] = "999.99";
                                    }
                                     
                                    if (pre_rang > max_range[k])
                                        DC_Rel[k] = false;
                                }
                                switch (fun_coun1)
                                {
                                    case 0://DC
                                        // scale_factor '00' gives plain mA DC. Any other value
                                        // shows the reading as a percent scale, with the current
                                        // in the sub pane.
                                        if (scale_factor.CompareTo("00") == 0)
                                        {
                                            Prim_Fun = "mA DC";
                                            AC_DC2 = "DC";
                                            // Range rows for current: 0 three digits in µA
                                            // ('123.45'), 1 one digit in mA ('1.2345'), 2 two in
                                            // mA, 3 three in mA. Other ranges leave the digits
                                            // unsliced.
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    Prim_Range = "600 uA";
                                                    Main_unit_display2 = "µA";
                                                    String_integer_part = main_display.Substring(0, 3);
                                                    String_fractional_part = main_display.Substring(3, 2);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    Prim_Range = "6 mA";
                                                    Main_unit_display2 = "mA";
                                                    String_integer_part = main_display.Substring(0, 1);
                                                    String_fractional_part = main_display.Substring(1, 4);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    Prim_Range = "60 mA";
                                                    Main_unit_display2 = "mA";
                                                    String_integer_part = main_display.Substring(0, 2);
                                                    String_fractional_part = main_display.Substring(2, 3);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    Prim_Range = "600 mA";
                                                    Main_unit_display2 = "mA";
                                                    String_integer_part = main_display.Substring(0, 3);
                                                    String_fractional_part = main_display.Substring(3, 2);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                            }

                                            // The MIN/MAX/HOLD/REL sub value uses the same
                                            // four-row slicing. Otherwise mA DC has no sub reading
                                            // and the sub pane is cleared.
                                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                            {
                                                switch (pre_rang)
                                                {
                                                    case 0:
                                                        String_integer_part = sub_main_display.Substring(0, 3);
                                                        String_fractional_part = sub_main_display.Substring(3, 2);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                    case 1:
                                                        String_integer_part = sub_main_display.Substring(0, 1);
                                                        String_fractional_part = sub_main_display.Substring(1, 4);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                    case 2:
                                                        String_integer_part = sub_main_display.Substring(0, 2);
                                                        String_fractional_part = sub_main_display.Substring(2, 3);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;

                                                    case 3:
                                                        String_integer_part = sub_main_display.Substring(0, 3);
                                                        String_fractional_part = sub_main_display.Substring(3, 2);
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                }
                                                min_max[k] = true;
                                            }
                                            else
                                            {
                                                Sec_Fun = "";
                                                Sec_Range = "";
                                                sub_unit_display2 = "";
                                                sub_main_display = "";
                                            }
                                        }
                                        else
                                        {
                                            // Scale shows the main value as a percent with three
                                            // digits and two decimals ('05000' gives '050.00' %),
                                            // against a fixed '140.00' ceiling. Sec_Fun names the
                                            // underlying measurement, and the sub value is the
                                            // current, sliced with the main range.
                                            Prim_Fun = "Scale";
                                            Sec_Fun = "mA DC";
                                            Max_Axial_Value[k] = "140.00";
                                            Main_unit_display2 = "%";
                                            String_integer_part = main_display.Substring(0, 3);
                                            String_fractional_part = main_display.Substring(3, 2);
                                            main_display = String_integer_part + "." + String_fractional_part;

                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    Sec_Range = "600 uA";
                                                    // Sub value slicing per range: 0 gives '123.45' µA,
                                                    // 1 '1.2345' mA, 2 '12.345' mA and 3 '123.45' mA.
                                                    sub_unit_display2 = "µA";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    Sec_Range = "6 mA";
                                                    sub_unit_display2 = "mA";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    Sec_Range = "60 mA";
                                                    sub_unit_display2 = "mA";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    Sec_Range = "600 mA";
                                                    sub_unit_display2 = "mA";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                            }

                                            // scale_factor '01' labels the scale '0-20' and '10'
                                            // labels it '4-20'. Any other non-'00' value blanks
                                            // LPF2 and leaves Prim_Range as an earlier call set
                                            // it.
                                            if (scale_factor.CompareTo("01") == 0)
                                            {
                                                LPF2 = "0-20";
                                                Prim_Range = "0-20";
                                            }
                                            else if (scale_factor.CompareTo("10") == 0)
                                            {
                                                LPF2 = "4-20";
                                                Prim_Range = "4-20";
                                            }
                                            else
                                            {
                                                LPF2 = "";
                                            }

                                        }

                                        break;

                                    case 1://AC
                                        // mA AC uses the same four-row slicing as mA DC and the
                                        // plain ceiling table.
                                        AC_DC2 = "AC";
                                        Prim_Fun = "mA AC";
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "600 uA";
                                                Main_unit_display2 = "µA";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:
                                                Prim_Range = "6 mA";
                                                Main_unit_display2 = "mA";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 2:
                                                Prim_Range = "60 mA";
                                                Main_unit_display2 = "mA";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 3:
                                                Prim_Range = "600 mA";
                                                Main_unit_display2 = "mA";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                        }

                                        //MIN MAX & HOLD 
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // In MIN/MAX/HOLD/REL mode the sub value is sliced
                                            // like the main value. Otherwise it is cleared,
                                            // leaving Sec_Fun as set at the start of the call.
                                            min_max[k] = true;
                                            sub_unit_display2 = "";
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }

                                        }
                                        else
                                        {
                                            sub_main_display = "";
                                        }
                                        break;
                                    case 2://AC DC
                                        // mA AC DC without a clamp ratio behaves like mA AC. With
                                        // clamp_ratio '001', '010', '011' or '100' it becomes a
                                        // clamp reading: the labels change, clamp_ratio_data[k] is
                                        // raised, and the range and unit come from the ratio and
                                        // pre_rang together.
                                        AC_DC2 = "AC DC";
                                        Prim_Fun = "mA AC DC";
                                        if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                        {
                                            // 'Clamp mA ACDC' and 'DC AC' replace the plain AC DC
                                            // labels set just before.
                                            Prim_Fun = "Clamp mA ACDC";
                                            AC_DC2 = "DC AC";
                                            clamp_ratio_data[k] = true;
                                            // Clamp readings are sliced only for ranges 2 and 3.
                                            // Ratio '001' keeps milliamps, giving '12.345' mA in
                                            // range 2 and '123.45' mA in range 3. Ranges 0 and 1
                                            // leave the digits unsliced.
                                            if (clamp_ratio.CompareTo("001") == 0)
                                            {
                                                switch (pre_rang)
                                                {
                                                    case 2:
                                                        Main_unit_display2 = "mA";
                                                        Prim_Range = "60 mA";
                                                        String_integer_part = main_display.Substring(0, 2);
                                                        String_fractional_part = main_display.Substring(2, 3);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                    case 3:
                                                        Main_unit_display2 = "mA";
                                                        Prim_Range = "600 mA";
                                                        String_integer_part = main_display.Substring(0, 3);
                                                        String_fractional_part = main_display.Substring(3, 2);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                }
                                            }
                                            else if (clamp_ratio.CompareTo("010") == 0)
                                            {
                                                // Ratio '010' shifts up one decade: range 2 reads
                                                // '123.45' mA on a 600 mA label, and range 3 reads
                                                // '1.2345' A on a 6 A label.
                                                switch (pre_rang)
                                                {
                                                    case 2:
                                                        Main_unit_display2 = "mA";
                                                        Prim_Range = "600 mA";
                                                        String_integer_part = main_display.Substring(0, 3);
                                                        String_fractional_part = main_display.Substring(3, 2);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                    case 3:
                                                        Main_unit_display2 = "A";
                                                        Prim_Range = "6 A";
                                                        String_integer_part = main_display.Substring(0, 1);
                                                        String_fractional_part = main_display.Substring(1, 4);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                }

                                            }
                                            else if (clamp_ratio.CompareTo("011") == 0)
                                            {
                                                // Ratio '011' shifts two decades: range 2 reads
                                                // '1.2345' A and range 3 reads '12.345' A.
                                                switch (pre_rang)
                                                {
                                                    case 2:
                                                        Main_unit_display2 = "A";
                                                        Prim_Range = "6 A";
                                                        String_integer_part = main_display.Substring(0, 1);
                                                        String_fractional_part = main_display.Substring(1, 4);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                    case 3:
                                                        Main_unit_display2 = "A";
                                                        Prim_Range = "60 A";
                                                        String_integer_part = main_display.Substring(0, 2);
                                                        String_fractional_part = main_display.Substring(2, 3);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                }
                                            }
                                            else if (clamp_ratio.CompareTo("100") == 0)
                                            {
                                                // Ratio '100' shifts three decades: range 2 reads
                                                // '12.345' A and range 3 reads '123.45' A on a 600 A
                                                // label.
                                                switch (pre_rang)
                                                {
                                                    case 2:
                                                        Main_unit_display2 = "A";
                                                        Prim_Range = "60 A";
                                                        String_integer_part = main_display.Substring(0, 2);
                                                        String_fractional_part = main_display.Substring(2, 3);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                    case 3:
                                                        Main_unit_display2 = "A";
                                                        Prim_Range = "600 A";
                                                        String_integer_part = main_display.Substring(0, 3);
                                                        String_fractional_part = main_display.Substring(3, 2);
                                                        main_display = String_integer_part + "." + String_fractional_part;
                                                        break;
                                                }
                                            }

                                            //MIN MAX & HOLD 
                                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                            {
                                                // In MIN/MAX/HOLD/REL mode the sub value follows the
                                                // same ratio table, and the main unit and range
                                                // labels are written again with the same values.
                                                min_max[k] = true;
                                                sub_unit_display2 = "";
                                                if (clamp_ratio.CompareTo("001") == 0)
                                                {
                                                    switch (pre_rang)
                                                    {
                                                        case 2:
                                                            Main_unit_display2 = "mA";
                                                            Prim_Range = "60 mA";
                                                            String_integer_part = sub_main_display.Substring(0, 2);
                                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part ;
                                                            break;
                                                        case 3:
                                                            Main_unit_display2 = "mA";
                                                            Prim_Range = "600 mA";
                                                            String_integer_part = sub_main_display.Substring(0, 3);
                                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                    }

                                                }
                                                else if (clamp_ratio.CompareTo("010") == 0)
                                                {
                                                    switch (pre_rang)
                                                    {
                                                        case 2:
                                                            Main_unit_display2 = "mA";
                                                            Prim_Range = "600 mA";
                                                            String_integer_part = sub_main_display.Substring(0, 3);
                                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                        case 3:
                                                            Main_unit_display2 = "A";
                                                            Prim_Range = "6 A";
                                                            String_integer_part = sub_main_display.Substring(0, 1);
                                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                    }

                                                }
                                                else if (clamp_ratio.CompareTo("011") == 0)
                                                {
                                                    switch (pre_rang)
                                                    {
                                                        case 2:
                                                            Main_unit_display2 = "A";
                                                            Prim_Range = "6 A";
                                                            String_integer_part = sub_main_display.Substring(0, 1);
                                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                        case 3:
                                                            Main_unit_display2 = "A";
                                                            Prim_Range = "60 A";
                                                            String_integer_part = sub_main_display.Substring(0, 2);
                                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                    }
                                                }
                                                else if (clamp_ratio.CompareTo("100") == 0)
                                                {
                                                    switch (pre_rang)
                                                    {
                                                        case 2:
                                                            Main_unit_display2 = "A";
                                                            Prim_Range = "60 A";
                                                            String_integer_part = sub_main_display.Substring(0, 2);
                                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                        case 3:
                                                            Main_unit_display2 = "A";
                                                            Prim_Range = "600 A";
                                                            String_integer_part = sub_main_display.Substring(0, 3);
                                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Without a clamp ratio the main value uses the plain
                                            // four-row current table.
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    Prim_Range = "600 uA";
                                                    Main_unit_display2 = "µA";
                                                    String_integer_part = main_display.Substring(0, 3);
                                                    String_fractional_part = main_display.Substring(3, 2);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    Prim_Range = "6 mA";
                                                    Main_unit_display2 = "mA";
                                                    String_integer_part = main_display.Substring(0, 1);
                                                    String_fractional_part = main_display.Substring(1, 4);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 2:
                                                    Prim_Range = "60 mA";
                                                    Main_unit_display2 = "mA";
                                                    String_integer_part = main_display.Substring(0, 2);
                                                    String_fractional_part = main_display.Substring(2, 3);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 3:
                                                    Prim_Range = "600 mA";
                                                    Main_unit_display2 = "mA";
                                                    String_integer_part = main_display.Substring(0, 3);
                                                    String_fractional_part = main_display.Substring(3, 2);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                            }

                                        }

                                        if (min_max[k] == false)
                                        {
                                            // With a clamp ratio and no MIN/MAX mode, the sub pane
                                            // shows the ratio itself, such as '1:10', instead of a
                                            // reading, and MIN_MAX_ is cleared.
                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                LPF2 = "";
                                                db_u2 = "";
                                                Sec_Fun = "Ratio";
                                                MIN_MAX_ = "";
                                                // flag_sub_data becomes '1' so the final steps keep
                                                // the ratio text. This method never sets it back, so
                                                // the value carries into later calls for any
                                                // function.
                                                flag_sub_data = "1";
                                                sub_unit_display2 = "";
                                                if (clamp_ratio.CompareTo("001") == 0)
                                                    sub_main_display = "1:1";
                                                else if (clamp_ratio.CompareTo("010") == 0)
                                                    sub_main_display = "1:10";
                                                else if (clamp_ratio.CompareTo("011") == 0)
                                                    sub_main_display = "1:100";
                                                else if (clamp_ratio.CompareTo("100") == 0)
                                                    sub_main_display = "1:1000";
                                            }
                                            else
                                            {
                                                // With no clamp ratio, the MIN/MAX/HOLD/REL sub
                                                // value is sliced with the four-row current table
                                                // and min_max[k] is raised; otherwise the sub pane
                                                // is cleared.
                                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                                {
                                                    switch (pre_rang)
                                                    {
                                                        case 0:
                                                            String_integer_part = sub_main_display.Substring(0, 3);
                                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;

                                                        case 1:
                                                            String_integer_part = sub_main_display.Substring(0, 1);
                                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;

                                                        case 2:
                                                            String_integer_part = sub_main_display.Substring(0, 2);
                                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;

                                                        case 3:
                                                            String_integer_part = sub_main_display.Substring(0, 3);
                                                            String_fractional_part = sub_main_display.Substring(3, 2);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                    }

                                                    min_max[k] = true;
                                                }
                                                else
                                                {
                                                    // mA AC DC has no sub reading outside MIN/MAX mode,
                                                    // so every sub label and the sub value are cleared.
                                                    Sec_Range = "";
                                                    Sec_Fun = "";
                                                    sub_unit_display2 = "";
                                                    sub_main_display = "";
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;

                            //A DC AC
                            case 10://Special Mode 10: A_DC AC
                                // Case 10 covers current in A: fun_coun1 0 is DC, 1 AC, and 2 AC
                                // DC or clamp. MDIParent1.Model_Version[k] equal to 13 selects a
                                // 16 A second range with its own overload limits and ceilings;
                                // other versions use 10 A.
                                sub_unit_display2 = "";
                                LPF2 = "";

                                if(MDIParent1.Model_Version[ k] == 13)
                                {
                                    // Range 0 is the same for every model: 63000 or more becomes
                                    // '63005' ('6.3005' A), and REL with mma_dis_flag '1' gives
                                    // '99999'.
                                    if (pre_rang == 0)
                                    {
                                        if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                        {
                                            ol[k] = true;
                                            main_display = "63005";
                                        }
                                        else
                                        {
                                            ol[k] = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "99999";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For model 13 in range 1, only a count strictly above
                                        // 20010 is an overload; it becomes '20020' ('20.020' A).
                                        // The REL replacement '45000' ('45.000') matches that
                                        // model's REL ceiling.
                                        if (double.Parse(main_display) > 20010 && rel_key == "0")
                                        {
                                            ol[k] = true;
                                            main_display = "20020";
                                        }
                                        else
                                        {
                                            ol[k] = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "45000";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (pre_rang == 0)
                                    {
                                        if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                        {
                                            ol[k] = true;
                                            main_display = "63005";
                                        }
                                        else
                                        {
                                            ol[k] = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "99999";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // For other models in range 1, a count strictly above
                                        // 10500 becomes '10505' ('10.505' A), and the REL
                                        // replacement is '21000' ('21.000').
                                        if (double.Parse(main_display) > 10500 && rel_key == "0")
                                        {
                                            ol[k] = true;
                                            main_display = "10505";
                                        }
                                        else
                                        {
                                            ol[k] = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "21000";
                                            }
                                        }
                                    }
                                }

                                // AC and AC DC use the plain ceiling: '6.5000' at range 0, and for
                                // range 1 or above '22.000' for model 13 or '11.000' otherwise.
                                if (fun_coun1 != 0)
                                {
                                    if (max_range[k] <= pre_rang)
                                    {
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                        {
                                            Max_Axial_Value[k] = "6.5000";

                                            // Clamp ratios change the range-0 ceiling for AC DC:
                                            // '001' gives '6.5000', '010' '65.000', '011'
                                            // '650.00', and any other non-'000' code '6500.0'.
                                            // Range 1 and above ignore the ratio.
                                            if (clamp_ratio != "000" && fun_coun1 == 2)
                                            {
                                                if (clamp_ratio == "001")
                                                    Max_Axial_Value[k] = "6.5000";
                                                else if (clamp_ratio == "010")
                                                    Max_Axial_Value[k] = "65.000";
                                                else if (clamp_ratio == "011")
                                                    Max_Axial_Value[k] = "650.00";
                                                else
                                                    Max_Axial_Value[k] = "6500.0";
                                            }
                                        }
                                        else
                                        {
                                            // Range 1 and above: '11.000' for models other than
                                            // 13, and '22.000' for model 13.
                                            if (!(MDIParent1.Model_Version[k] == 13))
                                                Max_Axial_Value[k] = "11.000";
                                            else
                                                Max_Axial_Value[k] = "22.000";
                                        }
                                    }
                                }
                                else
                                {
                                    // DC keeps the plain and REL ceilings with the DC_Rel[k]
                                    // latch, as in the other DC functions.
                                    if ((max_range[k] <= pre_rang) && rel_key == "0" && DC_Rel[k] == false)
                                    {
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0)
                                        {
                                            Max_Axial_Value[k] = "6.5000";
                                        }
                                        else
                                        {
                                            if (!(MDIParent1.Model_Version[k] == 13))
                                                Max_Axial_Value[k] = "11.000";
                                            else
                                                Max_Axial_Value[k] = "22.000";
                                        }
                                    }
                                    else if ((max_range[k] <= pre_rang) && rel_key == "1")
                                    {
                                        DC_Rel[k] = true;
                                        max_range[k] = pre_rang;
                                        // REL ceilings: '9.9999' for range 0; for range 1 or
                                        // above, '22.000' for models other than 13 and '45.000'
                                        // for model 13.
                                        if (max_range[k] == 0)
                                            Max_Axial_Value[k] = "9.9999";
                                        else
                                        {
                                            if (!(MDIParent1.Model_Version[k] == 13))
                                                Max_Axial_Value[k] = "22.000";
                                            else
                                                Max_Axial_Value[k] = "45.000";
                                        }
                                    }

                                    // DC_Rel[k] clears only when the range rises above the stored
                                    // max_range[k], which lets the plain table apply again on the
                                    // next reading.
                                    if (pre_rang > max_range[k])
                                        DC_Rel[k] = false;
                                }

                                switch (fun_coun1)
                                {
                                    case 0://DC
                                        // A DC slicing: range 0 puts one digit before the point
                                        // ('1.2345' A) and range 1 two digits ('12.345' A).
                                        AC_DC2 = "DC";
                                        Prim_Fun = "A DC";
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "6 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:

                                                // The second range is labelled by model: '16 A' when
                                                // Model_Version[k] is 13 and '10 A' otherwise; the
                                                // slicing is the same.
                                                if (!(MDIParent1.Model_Version[k] == 13))
                                                    Prim_Range = "10 A";
                                                else
                                                    Prim_Range = "16 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }
                                        // The MIN/MAX/HOLD/REL sub value uses the same two-row
                                        // slicing; otherwise the sub pane is cleared.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            min_max[k] = true;
                                        }
                                        else
                                        {
                                            Sec_Fun = "";
                                            Sec_Range = "";
                                            sub_unit_display2 = "";
                                            sub_main_display = "";
                                        }
                                        break;
                                    case 1://AC
                                        // A AC uses the same two ranges, labels and slicing as A
                                        // DC.
                                        AC_DC2 = "AC";
                                        Prim_Fun = "A AC";
                                        switch (pre_rang)
                                        {
                                            case 0:
                                                Prim_Range = "6 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                            case 1:
                                                if (!(MDIParent1.Model_Version[k] == 13))
                                                    Prim_Range = "10 A";
                                                else
                                                    Prim_Range = "16 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }

                                        //MIN MAX & HOLD 
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            // In MIN/MAX/HOLD/REL mode the sub range and unit are
                                            // blanked and the sub value is sliced like the main
                                            // one. Otherwise only Sec_Fun and the sub value are
                                            // cleared.
                                            Sec_Range = "";
                                            sub_unit_display2 = "";
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                            min_max[k] = true;
                                        }
                                        else
                                        {
                                            Sec_Fun = "";
                                            sub_main_display = "";
                                        }
                                        break;
                                    case 2://AC DC
                                        // A AC DC without a clamp ratio uses the A DC slicing.
                                        // With a ratio, the range comes from the ratio alone,
                                        // whatever pre_rang is.
                                        AC_DC2 = "AC DC";
                                        Prim_Fun = "A AC DC";

                                        if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                        {
                                            // The clamp labels replace the plain AC DC ones.
                                            // clamp_ratio_data[k] stays true only until the next
                                            // call, because it is reset near the start.
                                            Prim_Fun = "Clamp A ACDC";
                                            AC_DC2 = "DC AC";
                                            clamp_ratio_data[k] = true;
                                            // Clamp A slicing by ratio: '001' gives one digit on 6
                                            // A ('1.2345'), '010' two digits on 60 A ('12.345'),
                                            // '011' three on 600 A ('123.45') and '100' four on
                                            // 6000 A ('1234.5'). Any other non-'000' ratio leaves
                                            // the digits unsliced.
                                            if (clamp_ratio.CompareTo("001") == 0)
                                            {
                                                Main_unit_display2 = "A";
                                                Prim_Range = "6 A";
                                                String_integer_part = main_display.Substring(0, 1);
                                                String_fractional_part = main_display.Substring(1, 4);
                                                main_display = String_integer_part + "." + String_fractional_part;

                                            }
                                            else if (clamp_ratio.CompareTo("010") == 0)
                                            {
                                                Main_unit_display2 = "A";
                                                Prim_Range = "60 A";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;

                                            }
                                            else if (clamp_ratio.CompareTo("011") == 0)
                                            {
                                                Main_unit_display2 = "A";
                                                Prim_Range = "600 A";
                                                String_integer_part = main_display.Substring(0, 3);
                                                String_fractional_part = main_display.Substring(3, 2);
                                                main_display = String_integer_part + "." + String_fractional_part;

                                            }
                                            else if (clamp_ratio.CompareTo("100") == 0)
                                            {
                                                Main_unit_display2 = "A";
                                                Prim_Range = "6000 A";
                                                String_integer_part = main_display.Substring(0, 4);
                                                String_fractional_part = main_display.Substring(4, 1);
                                                main_display = String_integer_part + "." + String_fractional_part;

                                            }

                                            //MIN MAX & HOLD 
                                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                            {
                                                // The MIN/MAX/HOLD/REL sub value follows the same
                                                // ratio table as the main value.
                                                min_max[k] = true;
                                                if (clamp_ratio.CompareTo("001") == 0)
                                                {
                                                    Main_unit_display2 = "A";
                                                    Prim_Range = "6 A";
                                                    String_integer_part = sub_main_display.Substring(0, 1);
                                                    String_fractional_part = sub_main_display.Substring(1, 4);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;

                                                }
                                                else if (clamp_ratio.CompareTo("010") == 0)
                                                {
                                                    Main_unit_display2 = "A";
                                                    Prim_Range = "60 A";
                                                    String_integer_part = sub_main_display.Substring(0, 2);
                                                    String_fractional_part = sub_main_display.Substring(2, 3);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;

                                                }
                                                else if (clamp_ratio.CompareTo("011") == 0)
                                                {
                                                    Main_unit_display2 = "A";
                                                    Prim_Range = "600 A";
                                                    String_integer_part = sub_main_display.Substring(0, 3);
                                                    String_fractional_part = sub_main_display.Substring(3, 2);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;

                                                }
                                                else if (clamp_ratio.CompareTo("100") == 0)
                                                {
                                                    Main_unit_display2 = "A";
                                                    Prim_Range = "6000 A";
                                                    String_integer_part = sub_main_display.Substring(0, 4);
                                                    String_fractional_part = sub_main_display.Substring(4, 1);
                                                    sub_main_display = String_integer_part + "." + String_fractional_part;

                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Plain A AC DC uses the same two-row slicing and
                                            // model-dependent label as A DC.
                                            switch (pre_rang)
                                            {
                                                case 0:
                                                    Prim_Range = "6 A";
                                                    Main_unit_display2 = "A";
                                                    String_integer_part = main_display.Substring(0, 1);
                                                    String_fractional_part = main_display.Substring(1, 4);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;

                                                case 1:
                                                    if (!(MDIParent1.Model_Version[k] == 13))
                                                        Prim_Range = "10 A";
                                                    else
                                                        Prim_Range = "16 A";
                                                    Main_unit_display2 = "A";
                                                    String_integer_part = main_display.Substring(0, 2);
                                                    String_fractional_part = main_display.Substring(2, 3);
                                                    main_display = String_integer_part + "." + String_fractional_part;
                                                    break;
                                            }
                                        }

                                        // Same tail as the mA clamp. The sub pane shows the ratio
                                        // text with flag_sub_data set to '1', or, without a ratio,
                                        // either the MIN/MAX sub value or nothing.
                                        if (min_max[k] == false)
                                        {
                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                LPF2 = "";
                                                db_u2 = "";
                                                Sec_Fun = "Ratio";
                                                MIN_MAX_ = "";
                                                // As in the mA clamp, flag_sub_data is set to '1'
                                                // here and this method never resets it.
                                                flag_sub_data = "1";
                                                sub_unit_display2 = "";
                                                if (clamp_ratio.CompareTo("001") == 0)
                                                    sub_main_display = "1:1";
                                                else if (clamp_ratio.CompareTo("010") == 0)
                                                    sub_main_display = "1:10";
                                                else if (clamp_ratio.CompareTo("011") == 0)
                                                    sub_main_display = "1:100";
                                                else if (clamp_ratio.CompareTo("100") == 0)
                                                    sub_main_display = "1:1000";
                                            }
                                            else
                                            {
                                                // With no clamp ratio, the sub value uses the
                                                // two-row A slicing when a MIN/MAX/HOLD/REL mode is
                                                // on.
                                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                                {
                                                    switch (pre_rang)
                                                    {
                                                        case 0:
                                                            String_integer_part = sub_main_display.Substring(0, 1);
                                                            String_fractional_part = sub_main_display.Substring(1, 4);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;

                                                        case 1:
                                                            String_integer_part = sub_main_display.Substring(0, 2);
                                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                                            break;
                                                    }

                                                    min_max[k] = true;
                                                }
                                                else
                                                {
                                                    Sec_Range = "";
                                                    Sec_Fun = "";
                                                    sub_unit_display2 = "";
                                                    sub_main_display = "";
                                                }
                                            }
                                        }
                                        break;
                                }
                                break;

                            // Case 15 blanks every label and writes '0' straight to the main digit
                            // label on the form. main_display itself keeps the padded digits, so
                            // the sign step can still prefix a minus to them.
                            case 15:
                                Sec_Range = "";
                                Sec_Fun = "";
                                sub_unit_display2 = "";
                                sub_main_display = "";
                                AC_DC2 = "";
                                Prim_Fun = "";
                                Prim_Range = "";
                                Main_unit_display2 = "";
                                // The form label is set directly, while the string fields that
                                // usually feed the display are blank at this point.
                                main_digit_lbl[k].Text = "0";
                                break;
                        }
                    }

                // fuse_flag[k] is cleared on every call that gets this far; nothing in this method
                // sets it true.
                fuse_flag[k] = false;

                // The minus is added after the branch has inserted the point, so it goes before
                // any leading zeros. Example: sign 1 with '0205.5' gives '-0205.5'. Battery
                // readings reach here with sign already zeroed.
                if (sign == 1)
                {
                    main_display = "-" + main_display;
                }

                // formatting for sub display data

                if (flag_sub_data.CompareTo("1") == 0 || min_max[k] == true)
                {
                    // A minus goes on the sub value only when it counts as data: flag_sub_data is
                    // '1', or a branch raised min_max[k]. Example: sub_sign 1 with '12.345' gives
                    // '-12.345'.
                    if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 0)
                    {
                        if (sub_sign == 1)
                        {
                            sub_main_display = "-" + sub_main_display;
                        }
                    }
                    else
                    {
                        if (sub_sign == 1)
                        {
                            sub_main_display = "-" + sub_main_display;
                        }
                    }
                }

                // sub_ol1 '1' marks the sub value as overloaded. Otherwise the sub label, value,
                // unit, function and range are all cleared when flag_sub_data is '0' and the sub
                // value is not 'DUTY', or in battery mode. This overrides whatever the branch put
                // there.
                if (sub_ol1 == "1")
                {
                    sub_ol[k] = true;
                }
                else
                {
                    sub_ol[k] = false;
                    if ((flag_sub_data == "0" && sub_main_display != "DUTY") || batt == "1")
                    {
                        // The form's sub digit label is written directly here, as well as the
                        // string fields.
                        sub_digit_lbl[k].Text = "";
                        sub_unit_display2 = "";
                        sub_main_display = "";
                        Sec_Fun = "";
                        Sec_Range = "";
                    }
                }
                   
                // Runs last, so it overrides every branch: REL with mma_dis_flag '1' always ends
                // with ol[k] true, even where the branch skipped its overload test.
                if (rel_key == "1" && mma_dis_flag == "1")
                {
                    ol[k] = true; //to start the blinking for MMA mode when ovld data received.
                }
                else if (rel_key == "1" && mma_dis_flag == "0")
                {
                    // REL with mma_dis_flag '0' always ends with no overload flag, whatever limit
                    // a branch applied.
                    ol[k] = false;
                }
            }
            catch (Exception g)
            {
            }
        }
    }
}
