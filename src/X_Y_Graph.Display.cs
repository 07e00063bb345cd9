/*
 * Turns one reading's raw digit counts into decimal strings, unit and range labels, axis limits
 * and per-slot flags. display_fun_c pads both counts to five characters and sets the mode text. It
 * then branches on fun_code1 and, within each function, on fun_coun1, pre_rang and sub_pre_rang to
 * place the decimal point and pick labels. Afterwards it applies the sign flags, the fuse,
 * secondary and REL states, and clears secondary text where required. The temperature branch hands
 * its limit test, axis choice and unit labels to check_temp_ol, set_temp_axis and set_temp_unit,
 * which share the same form fields with the main method.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.IO.Ports;

using System.Drawing.Printing;
using System.Data.SqlClient;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    public partial class X_Y_Graph : Form
    {

        /// <summary>
        /// Turns the raw digits of one reading into the strings and flags that the screen and the
        /// graph use for meter slot k. primary_count feeds main_display and secondary_count feeds sub_main_display. Every
        /// other input is a field filled before the call, such as fun_code, fun_coun, pre_rang,
        /// sub_pre_rang, rel_key, hold, min_max_avg, clamp_ratio and scale_factor. Per-slot results
        /// are written at index k, so k must be valid for every one of those arrays. Nothing is
        /// returned; the results stay in fields.
        /// </summary>
        protected void display_fun_c(long primary_count, long secondary_count, int k)
        {
            // Every statement sits inside this try, and the catch below is empty, so an exception
            // ends the work for this reading without reaching the caller. A Substring past the end
            // of a short string, or a double.Parse on non-digit text, stops processing at that
            // point. Fields written before it hold new values, and later ones keep what the
            // previous reading left. For example, a Convert.ToInt64 failure on fun_code leaves
            // every per-slot flag and every display string untouched for this call.
            try
            {


                // These two locals hold the pieces for every decimal split below. Each split
                // writes both of them before joining them, so their empty starting values do not
                // reach a display string. Because they are locals, nothing carries over from one
                // call to the next through them.
                string String_integer_part = "";

                string String_fractional_part = "";

                // fun_code1 and fun_coun1 are not locals, so the converted codes outlive the call.
                // The text fun_code is converted once, here. The battery branch later overwrites
                // fun_code with "13", but fun_code1 keeps the number converted here, and the
                // switch that reads it is skipped on a battery reading anyway.
                fun_code1 = Convert.ToInt64(fun_code);
                fun_coun1 = Convert.ToInt64(fun_coun);




                // high_v "1" flips high_voltage[k] on every call rather than setting it. A run of
                // readings with high_v "1" therefore gives true, false, true and so on. The run
                // starts from false whenever the reading before it had any other high_v value,
                // because that value sets the flag false and restarts the cycle.
                if (high_v.CompareTo("1") == 0)
                {
                    if (high_voltage[k] == false) high_voltage[k] = true;
                    else high_voltage[k] = false;
                }
                else
                {
                    high_voltage[k] = false;
                }

                // low_batt[k] simply follows low_bat on every call. Unlike high_voltage[k], it
                // does not toggle, so two readings in a row with low_bat "1" both leave it true.
                if (low_bat.CompareTo("1") == 0)
                {
                    low_batt[k] = true;
                }
                else
                {
                    low_batt[k] = false;
                }


                // This step fires at most once per slot, because kap_freq[k] is set here and this
                // method never clears it. It also needs wait_counter to be exactly 16. It must run
                // before the padding below, since main_display is built from primary_count. primary_count is a by-value
                // copy, so the one-count change affects only this reading. A zero is raised to 1
                // rather than lowered, so primary_count never goes negative here.
                if ((((fun_code1 == 4) && (fun_coun1 == 2)) || (fun_code1 == 8)) && kap_freq[k] == false && wait_counter == 16)
                {
                    if (primary_count == 0)
                        primary_count++;
                    else
                        primary_count--;
                    kap_freq[k] = true;
                }

                // Both flags start false on every reading. Only the continuity paths set buzzer[k]
                // true again: the resistance branch with fun_coun1 1 and the diode branch with
                // fun_coun1 1. Only the diode branch with fun_coun1 0 sets diode[k] true. Every
                // other function, and a battery reading, ends with both false.
                buzzer[k] = diode[k] = false;


                // clamp_ratio_data[k] is cleared here and set true only in the clamp paths of the
                // milliampere and ampere branches. Those paths need fun_coun1 2 and a clamp_ratio
                // other than "000". Any other reading ends with the flag false.
                clamp_ratio_data[k] = false;

                // Left-pads primary_count to five characters when ten_thu is "0". Example: primary_count = 123 gives
                // "00123". Every later Substring that places the decimal point assumes this
                // five-character form. When ten_thu is not "0", the digits of primary_count are used
                // unpadded, so they must already be five long. With ten_thu "0" and six or more
                // digits, no case matches and main_display keeps what the previous reading left.
                if (ten_thu.CompareTo("0") == 0 && primary_count.ToString().Length != 5)
                {
                    switch (primary_count.ToString().Length)
                    {

                        case 1:
                            main_display = "0000" + primary_count.ToString();
                            break;
                        case 2:
                            main_display = "000" + primary_count.ToString();
                            break;
                        case 3:
                            main_display = "00" + primary_count.ToString();
                            break;
                        case 4:
                            main_display = "0" + primary_count.ToString();
                            break;
                    }

                }
                else
                {
                    main_display = primary_count.ToString();
                }


                // Same padding for the secondary digits, driven by sub_ten_thu. Example: secondary_count = 7
                // gives "00007". The same five-character precondition applies to every
                // sub_main_display split below.
                if (sub_ten_thu.CompareTo("0") == 0 && secondary_count.ToString().Length != 5)
                {
                    switch (secondary_count.ToString().Length)
                    {

                        case 1:
                            sub_main_display = "0000" + secondary_count.ToString();
                            break;
                        case 2:
                            sub_main_display = "000" + secondary_count.ToString();
                            break;
                        case 3:
                            sub_main_display = "00" + secondary_count.ToString();
                            break;
                        case 4:
                            sub_main_display = "0" + secondary_count.ToString();
                            break;
                    }

                }
                else
                {
                    sub_main_display = secondary_count.ToString();
                }


                // Only "0" and "1" are mapped. Any other auto_man text leaves Manual_Auto as the
                // previous reading set it.
                if (auto_man.CompareTo("0") == 0)
                {
                    Manual_Auto = "MAN";
                }
                else if (auto_man.CompareTo("1") == 0)
                {
                    Manual_Auto = "AUTO";
                }


                // The mode text is decided in three steps, and each later step overrides the one
                // before: min_max_avg first, then hold, then rel_key. For example, min_max_avg
                // "10" with hold "1" and rel_key "1" ends with "REL" in both MIN_MAX_ and Sec_Fun.
                // Many function branches overwrite Sec_Fun again, so it keeps this text mainly on
                // the paths that put a mode value into the secondary digits.
                if (min_max_avg.CompareTo("01") == 0)
                {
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
                    // Any min_max_avg other than "01", "10" or "11", "00" included, clears both
                    // texts, so a MIN, MAX or AVG label from the previous reading does not carry
                    // over.
                    MIN_MAX_ = "";
                    Sec_Fun = "";
                }


                if (hold.CompareTo("1") == 0)
                {
                    MIN_MAX_ = "HOLD";
                    Sec_Fun = "HOLD";
                }

                if (rel_key.CompareTo("1") == 0)
                {
                    MIN_MAX_ = "REL";
                    Sec_Fun = "REL";
                }
                // min_max[k] is cleared before the function branch, so it ends true only when the
                // current branch splits the secondary digits as a mode value. The sign step after
                // the branch reads it to decide whether sub_main_display may get a minus sign. The
                // resistance, milliampere and ampere branches also test it to choose between a
                // mode value and their own secondary text.
                min_max[k] = false;
                // A battery reading bypasses the whole function switch. It rewrites fun_code to
                // "13", zeroes first_The and Second_The, empties Condion_, and forces both sign
                // flags to 0, so no minus sign is added afterwards. The later fuse test compares
                // fun_code as text, so it sees "13" and leaves fuse_flag[k] false.
                if (batt == "1")
                {
                    fun_code = "13";
                    first_The[k] = Second_The[k] = 0;
                    Condion_[k] = "";

                    // These lines change the in-memory Properties.Settings.Default values at index
                    // k. An index past the end of those collections throws, and the empty catch
                    // then swallows it, leaving the rest of the battery display unset.
                    Properties.Settings.Default.NoGo_1st_[k] = "";
                    Properties.Settings.Default.NoGo_2nd_[k] = "";
                    Properties.Settings.Default.NoGo_Condi_[k] = "";

                    // Keeps the last three of the five padded characters and puts the point after
                    // the first of them, then left-pads with two spaces. Example: main_display
                    // "00372" gives "372", then "3" and "72", and finally "  3.72" in volts. A
                    // main_display shorter than five characters throws here.
                    main_display = main_display.Substring(2, 3);
                    String_integer_part = main_display.Substring(0, 1);
                    String_fractional_part = main_display.Substring(1, 2);
                    main_display = "  " + String_integer_part + "." + String_fractional_part;
                    Main_unit_display2 = "V";
                    // Most of the method only fills string fields, but these two lines write the
                    // slot's controls directly. The AC_DC and sub_digit_lbl arrays therefore need
                    // a control at index k.
                    AC_DC[k].Text = "DC";
                    sub_digit_lbl[k].Text = "bAtt";
                    sub_main_display = "bAtt";
                    Prim_Fun = "bAtt";
                    sign = 0;
                    sub_sign = 0;
                    Sec_Range = "";
                    Sec_Resuln = "";
                    // Both axis bounds are reset to zero. Min_Axial_Value holds a number, and
                    // Max_Axial_Value holds text. Wherever this method derives a lower bound from
                    // the text, it parses it with InvariantCulture.
                    Min_Axial_Value[k] = 0;
                    
                    Max_Axial_Value[k] = "0";

                }

                else
                {
                    // The function code picks one branch. A code with no case here, such as 11,
                    // skips all formatting. main_display then stays as padded digits without a
                    // point, and the function and range labels keep the previous reading's text.
                    // The fuse, sign, secondary-overload and REL steps after the switch still run.
                    switch (fun_code1)
                    {

                        // Both AC voltage cases follow the same order: labels, axis-limit update,
                        // limit test on the raw count, primary split by pre_rang, then either a
                        // mode value or a fun_coun1 secondary. The limit test must come before the
                        // split, because double.Parse reads the five padded digits and the
                        // replacement text is itself split afterwards.
                        case 1: //ac voltage

                            Prim_Fun = "V AC 10M";

                            // The LPF suffix is set here, outside the secondary switch, so it
                            // stays on the primary label even when a mode is active and that
                            // switch is skipped.
                            if (fun_coun1 == 1) Prim_Fun = "V AC 10M LPF";
                            
                            AC_DC2 = "AC";
                            sub_unit_display2 = "";

                            // max_range[k] only moves up. It takes pre_rang when pre_rang is at
                            // least its current value, and the axis text follows it. Example: a
                            // reading in range 2 followed by one in range 0 leaves max_range[k] at
                            // 2 and Max_Axial_Value at "650.00", so the axis keeps the widest
                            // range seen. Any max_range above 2 gives "1150.0".
                            if (max_range[k] <= pre_rang)
                            {
                                max_range[k] = pre_rang;
                                if (max_range[k] == 0) Max_Axial_Value[k] = "6.5000";
                                else if (max_range[k] == 1) Max_Axial_Value[k] = "65.000";
                                else if (max_range[k] == 2) Max_Axial_Value[k] = "650.00";
                                else Max_Axial_Value[k] = "1150.0";
                            }

                            // The lower bound stays 0 only while rel_key is "0" and the bound is
                            // already 0. Otherwise it mirrors the upper limit: "65.000" gives -65.
                            // Once a REL reading has made it negative, later readings with rel_key
                            // "0" keep it mirrored, because the zero test no longer passes.
                            // InvariantCulture makes the "." parse the same way in every locale.
                            if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                            else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);



                            // Range 3 has a lower cut-off than the others. At or above the
                            // cut-off, ol[k] is set and the digits are replaced with fixed text,
                            // which then goes through the range split. "11005" in range 3 becomes
                            // "1100.5", and "63005" in range 0 becomes "6.3005". double.Parse
                            // reads plain digits here, so the current culture does not change the
                            // result.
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

                            Main_unit_display2 = "V";
                            // pre_rang decides how many of the five digits sit before the point:
                            // 1, 2, 3 or 4 for ranges 0 to 3. Example: "01234" gives "0.1234",
                            // "01.234", "012.34" or "0123.4". Leading zeros are kept. A pre_rang
                            // outside 0 to 3 leaves main_display as padded digits and Prim_Range
                            // unchanged.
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

                            // A mode is active when min_max_avg is not "00", or hold or rel_key is
                            // "1". While it is, the secondary digits are split by the primary's
                            // pre_rang, using the same table as the primary, and min_max[k] is
                            // set. Sec_Fun is not touched on this path, so it keeps the MIN, MAX,
                            // AVG, HOLD or REL text set earlier.
                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                            {
                                Sec_Range = "";
                                Sec_Resuln = "";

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

                                min_max[k] = true;
                            }
                            else
                            {
                                // Without a mode, fun_coun1 chooses the secondary reading. 0 and 1
                                // give a frequency split by sub_pre_rang, and 1 also sets LPF2 to
                                // "LPF". 2, 3 and 4 give dB text with a fixed two-plus-three split
                                // and a db_u2 of "", "m" or "µ". Any other fun_coun1 leaves
                                // sub_main_display as padded digits.
                                switch (fun_coun1)
                                {

                                    case 0:

                                        Sec_Fun = "Frequency";

                                        LPF2 = "";
                                        db_u2 = "";

                                        // sub_pre_rang picks both the unit and the split. 0 is Hz
                                        // with three digits before the point. 1 and 4 put one
                                        // digit first (kHz, MHz), 2 and 5 put two (kHz, MHz), and
                                        // 3 puts three, in kHz. Example: "12345" with sub_pre_rang
                                        // 1 shows "1.2345" kHz. A value above 5 leaves the padded
                                        // digits and the previous Sec_Range.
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
                                    case 1:

                                        // Only this path sets LPF2 to "LPF". The mode path above
                                        // leaves LPF2 untouched, so while a mode is active it
                                        // keeps whatever the previous reading wrote.
                                        Prim_Fun = "V AC 10M LPF";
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

                                        if (ol[k]) sub_ol[k] = true;
                                        else sub_ol[k] = false;
                                        // The three dB variants differ only in Sec_Fun and db_u2.
                                        // Each uses the two-plus-three split, so "12345" shows as
                                        // "12.345" dB, "12.345" dB m or "12.345" dB µ.
                                        Sec_Fun = "dB";
                                        LPF2 = "";
                                        sub_unit_display2 = "dB";
                                        db_u2 = "";

                                        String_integer_part = sub_main_display.Substring(0, 2);
                                        String_fractional_part = sub_main_display.Substring(2, 3);
                                        sub_main_display = String_integer_part + "." + String_fractional_part;

                                        break;

                                    case 3:

                                        if (ol[k]) sub_ol[k] = true;
                                        else sub_ol[k] = false;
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

                                        if (ol[k]) sub_ol[k] = true;
                                        else sub_ol[k] = false;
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

                        // Mirrors the AC voltage case above step for step. Only the Prim_Fun text
                        // differs, "V AC 1M" and "V AC 1M LPF", so a change to limits, splits or
                        // secondary handling has to be made in both cases to keep them matching.
                        case 2: //ac voltage 1M

                            Prim_Fun = "V AC 1M";

                            if (fun_coun1 == 1) Prim_Fun = "V AC 1M LPF";
                            
                            AC_DC2 = "AC";
                            sub_unit_display2 = "";

                            if (max_range[k] <= pre_rang)
                            {
                                max_range[k] = pre_rang;
                                if (max_range[k] == 0) Max_Axial_Value[k] = "6.5000";
                                else if (max_range[k] == 1) Max_Axial_Value[k] = "65.000";
                                else if (max_range[k] == 2) Max_Axial_Value[k] = "650.00";
                                else Max_Axial_Value[k] = "1150.0";
                            }

                            // The lower bound follows the same rule as the other AC case: 0 until
                            // a REL reading, then the negated upper limit. The limit is parsed
                            // with InvariantCulture, so "650.00" gives -650 under any locale.
                            if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                            else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);


                            // The limit test comes before the split here as well. The replacement
                            // text "11005" or "63005" is itself split by pre_rang, giving "1100.5"
                            // in range 3 or "63.005" in range 1.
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


                            Main_unit_display2 = "V";
                            // Example in range 2: "01234" becomes "012.34" V. A pre_rang above 3
                            // matches no case and gives no split.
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


                            // With a mode active, the lower digits reuse the primary split.
                            // Sec_Resuln and Sec_Range are cleared first, so no frequency or dB
                            // label from an earlier reading stays beside the mode value.
                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                            {

                                Sec_Resuln = "";
                                Sec_Range = "";

                                // The mode split below uses the primary's table, so a mode value
                                // of "00500" in range 0 shows "0.0500".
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

                                min_max[k] = true;
                            }
                            else
                            {

                                switch (fun_coun1)
                                {

                                    case 0:

                                        Sec_Fun = "Frequency";

                                        LPF2 = "";
                                        db_u2 = "";

                                        // This is the frequency secondary for the 1M input. For
                                        // example, sub_pre_rang 3 shows three digits before the
                                        // point in kHz, so "12345" shows "123.45".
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
                                    case 1:

                                        Prim_Fun = "V AC 1M LPF";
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

                                        if (ol[k]) sub_ol[k] = true;
                                        else sub_ol[k] = false;
                                        Sec_Fun = "dB";
                                        LPF2 = "";
                                        sub_unit_display2 = "dB";
                                        db_u2 = "";

                                        String_integer_part = sub_main_display.Substring(0, 2);
                                        String_fractional_part = sub_main_display.Substring(2, 3);
                                        sub_main_display = String_integer_part + "." + String_fractional_part;

                                        break;

                                    case 3:

                                        if (ol[k]) sub_ol[k] = true;
                                        else sub_ol[k] = false;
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

                                        if (ol[k]) sub_ol[k] = true;
                                        else sub_ol[k] = false;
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







                        // Unlike the AC branches, the DC voltage branch runs its limit test only
                        // with rel_key "0". With rel_key "1" and mma_dis_flag "1" the digits are
                        // replaced instead: "30000" in range 3 and "99999" otherwise. The REL step
                        // at the end of the method sets ol[k] true for that same pair of flags. In
                        // range 1, "99999" shows "99.999".
                        case 3: //dc voltage



                            if (pre_rang == 3)
                            {
                                if (double.Parse(main_display) >= 11000 && rel_key == "0")
                                {
                                    ol[k] = true;
                                    main_display = "11005";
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




                            // For plain DC (fun_coun1 0), the axis has two sets of limits tied to
                            // DC_Rel[k]. While rel_key is "0" and DC_Rel[k] is false, the usual
                            // widening applies. A rel_key "1" reading sets DC_Rel[k] and switches
                            // to the wider REL limits. Once DC_Rel[k] is set, rel_key "0" readings
                            // cannot take the first branch, so the REL limits stay until the step
                            // below clears the flag.
                            if (fun_coun1 == 0)
                            {


                                if (max_range[k] <= pre_rang && rel_key == "0" && DC_Rel[k] == false)
                                {
                                    max_range[k] = pre_rang;

                                    if (max_range[k] == 0) Max_Axial_Value[k] = "6.5000";
                                    else if (max_range[k] == 1) Max_Axial_Value[k] = "65.000";
                                    else if (max_range[k] == 2) Max_Axial_Value[k] = "650.00";
                                    else Max_Axial_Value[k] = "1150.0";

                                }
                                else if (max_range[k] <= pre_rang && rel_key == "1")
                                {
                                    // The REL limits per range are "9.9999", "99.999" and
                                    // "999.99", then "3000.0" for range 3 or above. They are
                                    // written whenever max_range is at most pre_rang, so they
                                    // replace the usual limits even when the range stays the same.
                                    DC_Rel[k] = true;
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0) Max_Axial_Value[k] = "9.9999";
                                    else if (max_range[k] == 1) Max_Axial_Value[k] = "99.999";
                                    else if (max_range[k] == 2) Max_Axial_Value[k] = "999.99";
                                    else Max_Axial_Value[k] = "3000.0";
                                }
                               
                                // DC_Rel[k] is cleared only when the range rises above the
                                // recorded maximum, and only after both branches above have been
                                // tried. Example: max_range 1, DC_Rel true, rel_key "0", pre_rang
                                // 2. Neither branch runs, Max stays "99.999" and DC_Rel clears.
                                // The next reading in range 2 takes the first branch and sets
                                // max_range to 2 and the limit to "650.00".
                                if (pre_rang > max_range[k]) DC_Rel[k] = false;
                                // Here the lower bound always mirrors the upper one, whatever
                                // rel_key is, so the DC axis is symmetric: "6.5000" gives -6.5.
                                Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                            }

                            else
                            {
                                // Any fun_coun1 other than 0 uses the AC rules. The axis widens
                                // with no REL limits, and the lower bound stays 0 until a REL
                                // reading makes it mirror the upper one.
                                if (max_range[k] <= pre_rang)
                                {
                                    max_range[k] = pre_rang;

                                    if (max_range[k] == 0) Max_Axial_Value[k] = "6.5000";
                                    else if (max_range[k] == 1) Max_Axial_Value[k] = "65.000";
                                    else if (max_range[k] == 2) Max_Axial_Value[k] = "650.00";
                                    else Max_Axial_Value[k] = "1150.0";
                                }
                                if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                                else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);
                            }




                            // These secondary labels are cleared before the fun_coun1 switch, so
                            // the mode path below only has to fill the digits. A fun_coun1 other
                            // than 0 or 1 leaves Prim_Fun, AC_DC2 and Main_unit_display2 as the
                            // previous reading set them.
                            LPF2 = "";
                            sub_unit_display2 = "";
                            Sec_Resuln = "";
                            Sec_Range = "";

                            switch (fun_coun1)
                            {

                                case 0:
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


                            // This is the same four-way split as in the AC branches, applied after
                            // any replacement. Example: "04321" in range 2 gives "043.21" V.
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


                            if (min_max[k] == false)
                            {
                                // A mode splits the lower digits by the primary range and sets
                                // min_max[k]. Without a mode, all secondary text is emptied, so
                                // this branch shows nothing in the secondary area.
                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                {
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
                            break;

                        // Prim_Fun is preset to "mV DC", so a fun_coun1 outside 0 to 3 still shows
                        // that label. Each sub-case below then sets its own labels, limit test and
                        // axis.
                        case 4: //dc millivolt, frequency and duty


                            sub_unit_display2 = "";
                            LPF2 = "";
                            Prim_Fun = "mV DC";

                            switch (fun_coun1)
                            {

                                case 0:

                                    Main_unit_display2 = "mV";
                                    Sec_Range = "";
                                    Prim_Fun = "mV DC";
                                    AC_DC2 = "DC";

                                    // This is the same REL-aware limit test as DC voltage, with a
                                    // single cut-off for both millivolt ranges. At or above 63000
                                    // with rel_key "0", "63005" is shown, which range 0 splits to
                                    // "63.005".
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

                                    // Millivolt DC uses the DC_Rel[k] scheme with only two ranges.
                                    // Range 0 gives "65.000" normally or "99.999" under REL, and
                                    // any higher range gives "650.00" or "999.99". The lower bound
                                    // always mirrors the upper one, for example -650.
                                    if (max_range[k] <= pre_rang && rel_key == "0" && DC_Rel[k] == false)
                                    {
                                        max_range[k] = pre_rang;

                                        if (max_range[k] == 0) Max_Axial_Value[k] = "65.000";
                                        else Max_Axial_Value[k] = "650.00";

                                    }
                                    else if (max_range[k] <= pre_rang && rel_key == "1")
                                    {
                                        DC_Rel[k] = true;
                                        max_range[k] = pre_rang;
                                        if (max_range[k] == 0) Max_Axial_Value[k] = "99.999";
                                        else Max_Axial_Value[k] = "999.99";
                                    }
                                   
                                    if (pre_rang > max_range[k]) DC_Rel[k] = false;

                                    Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                                    // Range 0 puts two digits before the point and range 1 puts
                                    // three, so "01234" gives "01.234" or "012.34" mV. Any other
                                    // pre_rang leaves the padded digits and the previous
                                    // Prim_Range.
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

                                    // A mode value in the lower digits uses the same two ranges as
                                    // the primary and sets min_max[k]. With no mode, the whole
                                    // secondary area is cleared.
                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {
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
                                    else
                                    {
                                        sub_unit_display2 = "";
                                        sub_main_display = "";
                                        sub_main_display = "";
                                        Sec_Fun = "";
                                        Sec_Range = "";
                                        Sec_Resuln = "";
                                    }

                                    break;

                                // For AC+DC millivolts, the limit test is the same REL-aware one
                                // as in the DC sub-case. The axis, however, uses the plain
                                // widening rule without DC_Rel[k]. Without a mode, the lower
                                // digits show a frequency chosen by sub_pre_rang.
                                case 1:
                                    Main_unit_display2 = "mV";
                                    AC_DC2 = "AC DC";
                                    Prim_Fun = "mV AC DC";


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
                                    // Two-range widening: max_range 0 gives "65.000", and any
                                    // higher value gives "650.00". The lower bound stays 0 until a
                                    // REL reading makes it mirror the upper limit.
                                    if (max_range[k] <= pre_rang)
                                    {
                                        max_range[k] = pre_rang;

                                        if (max_range[k] == 0) Max_Axial_Value[k] = "65.000";
                                        else Max_Axial_Value[k] = "650.00";
                                    }
                                    if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                                    else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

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


                                    // Under a mode, Sec_Range is cleared, the lower digits follow
                                    // the two millivolt splits, and min_max[k] is set.
                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {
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
                                    else
                                    {
                                        // The frequency secondary uses the same six sub_pre_rang
                                        // splits as the AC voltage branches; for example, "60000"
                                        // with sub_pre_rang 5 shows "60.000" MHz. Nothing in this
                                        // sub-case clears Sec_Range before this switch, so a
                                        // sub_pre_rang above 5 keeps the previous Sec_Range.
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

                                // The frequency sub-case clears AC_DC2 and chooses its limit test
                                // by pre_rang. Range 4 has a lower cut-off than every other range.
                                case 2: //frequency

                                    Prim_Fun = "Frequency";
                                    AC_DC2 = "";

                                    switch (pre_rang)
                                    {
                                        // Range 4 cut-off: a count at or above 15000 with rel_key
                                        // "0" shows "15005", which the range 4 split turns into
                                        // "1.5005" MHz. Under REL with mma_dis_flag "1", the text
                                        // "40000" becomes "4.0000".
                                        case 4:
                                            if (double.Parse(main_display) >= 15000 && rel_key == "0")
                                            {
                                                ol[k] = true;
                                                main_display = "15005";
                                            }
                                            else
                                            {
                                                ol[k] = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "40000";

                                                }
                                            }
                                            break;

                                        // Every other range uses 63000, with "63005" or, under
                                        // REL, "99999". In range 5 these show as "63.005" and
                                        // "99.999" MHz.
                                        default:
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
                                            break;
                                    }


                                    // Frequency axis limits run "0.6500", "6.5000", "65.000" and
                                    // "650.00" for ranges 0 to 3, and "1550.0" for any range of 4
                                    // or above. They follow the usual widen-only rule.
                                    if (max_range[k] <= pre_rang)
                                    {
                                        max_range[k] = pre_rang;

                                        if (max_range[k] == 0) Max_Axial_Value[k] = "0.6500";
                                        else if (max_range[k] == 1) Max_Axial_Value[k] = "6.5000";
                                        else if (max_range[k] == 2) Max_Axial_Value[k] = "65.000";
                                        else if (max_range[k] == 3) Max_Axial_Value[k] = "650.00";
                                        else Max_Axial_Value[k] = "1550.0";
                                    }
                                    if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                                    else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                                    // Primary split by range: 0 has three digits before the point
                                    // (Hz), 1 has one (kHz), 2 has two and 3 has three (kHz), 4
                                    // has one (MHz, labelled "1 MHz") and 5 has two (MHz).
                                    // Example: "12345" in range 3 shows "123.45" kHz.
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



                                    // Under a mode, min_max[k] is set before the split, and the
                                    // lower digits use the same range table as the primary without
                                    // any unit label changing. Sec_Range is not cleared on this
                                    // path, so it keeps the previous reading's text.
                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {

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
                                        // Without a mode, the lower digits are a time period. All
                                        // three sub_pre_rang values put three digits before the
                                        // point and differ only in the unit text "S", "mS" or
                                        // "uS". Example: "00123" shows "001.23". Any other
                                        // sub_pre_rang leaves the padded digits.
                                        Sec_Fun = "Time Period";
                                        switch (sub_pre_rang)
                                        {
                                            case 0:
                                                Sec_Range = "0S";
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

                                // Duty uses a fixed axis. Max_Axial_Value is set to "100.00" on
                                // every duty reading. The lower bound becomes -100, written
                                // directly as a number, once a REL reading has happened.
                                case 3: //duty



                                    Prim_Fun = "Duty";
                                    Prim_Range = "100 %";
                                    Max_Axial_Value[k] = "100.00";
                                    if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                                    else Min_Axial_Value[k] = -100;
                                    Sec_Range = "";
                                    AC_DC2 = "";

                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {
                                        // The mode value drops the first of its five characters
                                        // and splits the remaining four as two plus two: "05000"
                                        // gives "5000" and then "50.00". duty is false on this
                                        // path and true on the other, matching whether
                                        // sub_main_display holds "DUTY".
                                        sub_main_display = sub_main_display.Substring(1, 4);
                                        String_integer_part = sub_main_display.Substring(0, 2);
                                        String_fractional_part = sub_main_display.Substring(2, 2);
                                        sub_main_display = String_integer_part + "." + String_fractional_part;
                                        min_max[k] = true;
                                        duty=false;
                                    }
                                    else
                                    {
                                        // The secondary clear at the end of the method makes an
                                        // exception for exactly this text. "DUTY" therefore stays
                                        // in sub_main_display while flag_sub_data is "0".
                                        duty = true;
                                        sub_main_display = "DUTY";
                                        sub_unit_display2 = "";
                                        Sec_Fun = "";
                                    }



                                    Main_unit_display2 = "%";

                                    // The primary uses the same slicing as the mode value. "09950"
                                    // becomes "9950" and then "99.50" %.
                                    main_display = main_display.Substring(1, 4);
                                    String_integer_part = main_display.Substring(0, 2);
                                    String_fractional_part = main_display.Substring(2, 2);
                                    main_display = String_integer_part + "." + String_fractional_part;

                                    break;


                            }

                            break;

                        // In the resistance limit test, range 5 uses a lower cut-off and a
                        // zero-prefixed replacement of five characters, which the range 5 slice
                        // expects. Unlike the DC branches, neither test checks rel_key, so the
                        // cut-off also applies under REL.
                        case 5: //resistance



                            AC_DC2 = "";
                            LPF2 = "";
                            Prim_Fun = "Resistance";
                            sub_unit_display2 = "";

                            // Example in range 5: a count of 04200 is at least 4100, so "04105" is
                            // shown. The range 5 split drops the first character and gives "41.05"
                            // MΩ.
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
                                // Every other range shows "63005" at or above 63000; in range 1
                                // that reads "6.3005" KΩ.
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





                            // Resistance axis limits run from "0.6500" to "6500.0" for ranges 0 to
                            // 4, and "42000" for range 5 or above, so range 6 shares the range 5
                            // limit.
                            if (max_range[k] <= pre_rang)
                            {
                                max_range[k] = pre_rang;

                                if (max_range[k] == 0) Max_Axial_Value[k] = "0.6500";
                                else if (max_range[k] == 1) Max_Axial_Value[k] = "6.5000";
                                else if (max_range[k] == 2) Max_Axial_Value[k] = "65.000";
                                else if (max_range[k] == 3) Max_Axial_Value[k] = "650.00";
                                else if (max_range[k] == 4) Max_Axial_Value[k] = "6500.0";
                                else Max_Axial_Value[k] = "42000";
                            }



                            if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                            else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                            // fun_coun1 0 is resistance with a conductance or mode secondary, and
                            // 1 is continuity with no secondary. Any other fun_coun1 leaves the
                            // padded digits and the previous labels.
                            switch (fun_coun1)
                            {
                                case 0:

                                    // Ranges 0 to 4 use the five-digit splits; for example,
                                    // "12345" in range 4 gives "1.2345" MΩ. Ranges 5 and 6 keep
                                    // only characters 1 to 4 and split them two plus two, so
                                    // "04105" gives "4105" and then "41.05".
                                    switch (pre_rang)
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
                                            main_display = main_display.Substring(1, 4);
                                            Main_unit_display2 = "MΩ";
                                            String_integer_part = main_display.Substring(0, 2);
                                            String_fractional_part = main_display.Substring(2, 2);
                                            main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 6:
                                            Prim_Range = "60 MOhm";
                                            main_display = main_display.Substring(1, 4);
                                            Main_unit_display2 = "MΩ";
                                            String_integer_part = main_display.Substring(0, 2);
                                            String_fractional_part = main_display.Substring(2, 2);
                                            main_display = String_integer_part + "." + String_fractional_part;
                                            break;

                                    }

                                    // Under a mode, the lower digits follow the same per-range
                                    // splits as the primary, including the four-character slice
                                    // for ranges 5 and 6. min_max[k] is then set, which skips the
                                    // conductance step below.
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



                                        min_max[k] = true;


                                    }


                                    // Conductance is shown only when no mode value took the lower
                                    // digits. sub_pre_rang 0 and 3 put one digit before the point,
                                    // and 1 and 2 put three. The units are "S", "mS", "uS" and
                                    // "uS". Example: "01234" with sub_pre_rang 1 shows "012.34"
                                    // mS.
                                    if (min_max[k] == false)
                                    {

                                        Prim_Fun = "Resistance";

                                        if (min_max[k] == false)
                                        {
                                            Sec_Fun = "Conductance";

                                            switch (sub_pre_rang)
                                            {
                                                case 0:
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

                                // Continuity sets buzzer[k] and shows the primary as characters 1
                                // to 3, a point, then character 4, so "01234" shows "123.4" Ω. The
                                // first character is not shown. All secondary text and the slot's
                                // sub_digit_lbl control are cleared.
                                case 1:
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
                                    sub_digit_lbl[k].Text = "";
                                    break;


                            }

                            break;

                        // The lower axis bound is 0 on every diode-code reading. fun_coun1 then
                        // picks between a one-plus-four volt display and the three-plus-one
                        // continuity display.
                        case 6: //diode



                            Sec_Range = "";
                            LPF2 = "";
                            sub_unit_display2 = "";
                            Min_Axial_Value[k] = 0;

                            switch (fun_coun1)
                            {
                                case 0:


                                    Prim_Range = "6 V";
                                    Main_unit_display2 = "V";
                                    AC_DC2 = "DC";
                                    Max_Axial_Value[k] = "6.5000";

                                    // The cut-off is 60000, with fixed text "60005" that the split
                                    // shows as "6.0005" V. This test does not check rel_key.
                                    if (double.Parse(main_display) >= 60000)
                                    {
                                        ol[k] = true;
                                        main_display = "60005";
                                    }
                                    else ol[k] = false;

                                    buzzer[k] = false;
                                    diode[k] = true;
                                    Prim_Fun = "Diode";

                                    String_integer_part = main_display.Substring(0, 1);
                                    String_fractional_part = main_display.Substring(1, 4);
                                    main_display = String_integer_part + "." + String_fractional_part;
                                    break;

                                case 1:

                                    // This continuity cut-off is 6000 on the five-digit count. The
                                    // replacement "06050" loses its first character in the split
                                    // and shows "605.0" Ω.
                                    if (double.Parse(main_display) >= 6000)
                                    {
                                        ol[k] = true;
                                        main_display = "06050";
                                    }
                                    else ol[k] = false;

                                    Max_Axial_Value[k] = "650.00";
                                    buzzer[k] = true;
                                    diode[k] = false;
                                    Prim_Fun = "Continuity";

                                    String_integer_part = main_display.Substring(1, 3);
                                    String_fractional_part = main_display.Substring(4, 1);
                                    main_display = String_integer_part + "." + String_fractional_part;
                                    Prim_Range = "600 Ω";
                                    Main_unit_display2 = "Ω";
                                    break;


                            }

                            // A mode value puts one digit before the point for both pre_rang 0 and
                            // 1. Without a mode, only sub_main_display is emptied; Sec_Fun keeps
                            // the mode-step text, which is already empty when no mode is active.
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
                            else sub_main_display = "";

                            break;

                        // The temperature branches share one pattern per sensor. check_temp_ol
                        // runs the limit test on the raw five digits, set_temp_axis fixes the
                        // axis, both strings get a four-plus-one split, and set_temp_unit sets the
                        // unit label from pre_rang. check_temp_ol must run before the split,
                        // because it parses main_display as a plain count.
                        case 7: //temperature

                            LPF2 = "";
                            sub_unit_display2 = "";

                            switch (fun_coun1)
                            {
                                case 0: //thermocouple K

                                    // pre_rang selects both the thresholds and, through
                                    // set_temp_unit, the unit label. For ranges 0 and 1, the sign
                                    // flag picks a separate cut-off for negative readings.
                                    // Example: TC K range 0 with sign 1 and a count of 02100 is
                                    // over 2050, so "02055" is shown. It splits to "0205.5", and
                                    // the sign step adds the minus, giving "-0205.5".
                                    if (pre_rang == 0)
                                    {
                                        if (sign == 1) check_temp_ol(k, 2050, "02055", "1580");
                                        else check_temp_ol(k, 13750, "13755", "1580");
                                        // The narrow limits apply until the first REL reading or
                                        // an earlier non-zero max_range[k]; after that the wide
                                        // pair is used. Here that means -210 to 1380.0 before and
                                        // -1600 to 1600.0 after.
                                        set_temp_axis(k, -210, "1380.0", -1600, "1600.0");
                                    }
                                    if (pre_rang == 1)
                                    {
                                        if (sign == 1) check_temp_ol(k, 3370, "03375", "30000");
                                        else check_temp_ol(k, 25070, "25075", "30000");
                                        set_temp_axis(k, -350, "2600.0", -3010, "3010.0");
                                    }
                                    if (pre_rang == 2)
                                    {
                                        // Range 2 has a single cut-off for both signs, 16481. Its
                                        // replacement "16500" shows as "1650.0" after the split.
                                        check_temp_ol(k, 16481, "16500", "25000");
                                        set_temp_axis(k, 0, "1660.0", -2510, "2510.0");
                                    }

                                    Prim_Fun = "TC K";
                                    LPF2 = "TC K";
                                    Sec_Range = "";
                                    AC_DC2 = "";

                                    // The thermocouple branches give both strings the
                                    // four-plus-one split on every reading, so sub_main_display
                                    // must hold five characters even without a mode. For example,
                                    // "00253" shows "0025.3".
                                    String_integer_part = main_display.Substring(0, 4);
                                    String_fractional_part = main_display.Substring(4, 1);
                                    main_display = String_integer_part + "." + String_fractional_part;
                                    String_integer_part = sub_main_display.Substring(0, 4);
                                    String_fractional_part = sub_main_display.Substring(4, 1);
                                    sub_main_display = String_integer_part + "." + String_fractional_part;

                                    // Without a mode, the lower digits get the "Room Temp" label;
                                    // with one, Sec_Fun keeps the mode text. min_max[k] is not set
                                    // in the thermocouple branches.
                                    if (min_max_avg == "00" && hold != "1" && rel_key != "1")
                                    {
                                        Sec_Fun = "Room Temp";
                                    }

                                    set_temp_unit();
                                    break;

                                case 1: //thermocouple J

                                    if (pre_rang == 0)
                                    {
                                        if (sign == 1) check_temp_ol(k, 2150, "02155", "15000");
                                        else check_temp_ol(k, 12050, "12055", "15000");
                                        set_temp_axis(k, -220, "1210.0", -1510, "1510.0");
                                    }
                                    if (pre_rang == 1)
                                    {
                                        // Thermocouple J follows K with its own numbers. For
                                        // example, range 1 with sign 0 and a count of 22100 passes
                                        // 22010, so "22015" is shown as "2201.5".
                                        if (sign == 1) check_temp_ol(k, 3550, "03555", "26000");
                                        else check_temp_ol(k, 22010, "22015", "26000");
                                        set_temp_axis(k, -360, "2210.0", -2610, "2610.0");
                                    }
                                    if (pre_rang == 2)
                                    {
                                        check_temp_ol(k, 14781, "14800", "16000");
                                        set_temp_axis(k, 0, "1500.0", -2000, "2000.0");
                                    }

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

                                    if (min_max_avg == "00" && hold != "1" && rel_key != "1")
                                    {
                                        Sec_Fun = "Room Temp";
                                    }

                                    set_temp_unit();
                                    break;

                                // Pt 100 differs from the thermocouples after the limit test.
                                // Sec_Fun is cleared outright. The lower digits are split, and
                                // min_max[k] set, only under a mode; otherwise the secondary is
                                // blanked, including the slot's sub_digit_lbl control.
                                case 2: //Pt 100

                                    if (pre_rang == 0)
                                    {
                                        if (sign == 1) check_temp_ol(k, 2050, "02055", "10900");
                                        else check_temp_ol(k, 8550, "08555", "10900");
                                        set_temp_axis(k, -210, "860.0", -1100, "1100.0");
                                    }
                                    if (pre_rang == 1)
                                    {
                                        // For range 1 with sign 0, the cut-off is 15710 and the
                                        // replacement "15750" splits to "1575.0".
                                        if (sign == 1) check_temp_ol(k, 3370, "03375", "20000");
                                        else check_temp_ol(k, 15710, "15750", "20000");
                                        set_temp_axis(k, -340, "1580.0", -2010, "2010.0");
                                    }
                                    if (pre_rang == 2)
                                    {
                                        check_temp_ol(k, 11281, "11300", "11400");
                                        set_temp_axis(k, 0, "1140.0", -1200, "1200.0");
                                    }

                                    Prim_Fun = "Pt 100";
                                    // The chained assignment clears Sec_Range, AC_DC2 and Sec_Fun
                                    // together, so Sec_Fun is empty here even while a mode is
                                    // active. MIN_MAX_ still holds the mode text.
                                    Sec_Range = AC_DC2 = Sec_Fun = "";
                                    LPF2 = "Pt 100";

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
                                        // Without a mode, the slot's sub_digit_lbl control is
                                        // emptied directly, together with the secondary strings.
                                        sub_digit_lbl[k].Text = "";
                                        sub_main_display = "";
                                        sub_unit_display2 = "";
                                    }

                                    set_temp_unit();
                                    break;

                                // Pt 1000 follows Pt 100 step for step. Its negative cut-offs are
                                // 1550 and 2470, and its axis pairs are slightly different.
                                case 3: //Pt 1000

                                    if (pre_rang == 0)
                                    {
                                        if (sign == 1) check_temp_ol(k, 1550, "01555", "10900");
                                        else check_temp_ol(k, 8550, "08555", "10900");
                                        set_temp_axis(k, -200, "860.0", -1100, "1100.0");
                                    }
                                    if (pre_rang == 1)
                                    {
                                        if (sign == 1) check_temp_ol(k, 2470, "02475", "20000");
                                        else check_temp_ol(k, 15710, "15750", "20000");
                                        set_temp_axis(k, -250, "1600.0", -2020, "2020.0");
                                    }
                                    if (pre_rang == 2)
                                    {
                                        check_temp_ol(k, 11281, "11300", "11400");
                                        set_temp_axis(k, 0, "1150.0", -1200, "1200.0");
                                    }

                                    Prim_Fun = "Pt 1000";
                                    Sec_Range = AC_DC2 = Sec_Fun = "";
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
                                        sub_digit_lbl[k].Text = "";
                                        sub_main_display = "";
                                        sub_unit_display2 = "";
                                    }

                                    set_temp_unit();
                                    break;
                            }

                            break;




                        // Capacitance works on four digits rather than five. The first padded
                        // character is dropped at once, so every split and cut-off below works in
                        // a four-digit frame.
                        case 8: //capacitance




                            LPF2 = "";

                            Prim_Fun = "Capacitance";
                            AC_DC2 = "";
                            // Example: "01234" becomes "1234".
                            main_display = main_display.Substring(1, 4);
                            sub_unit_display2 = "";

                            // The overload test compares the four-digit count against 1100. With
                            // REL and mma_dis_flag, "04000" is five characters, and the range splits
                            // below read only its first four: "04.00" in range 0.
                            if (double.Parse(main_display) >= 1100 && rel_key == "0")
                            {
                                ol[k] = true;
                                main_display = "1105";
                            }
                            else
                            {
                                ol[k] = false;
                                if (rel_key == "1" && mma_dis_flag == "1")
                                {
                                    main_display = "04000";

                                }
                            }



                            // The axis widens only while rel_key is "0"; a REL reading leaves
                            // max_range[k] and Max_Axial_Value as they were. The limits run
                            // "0.012", "0.120", "1.200", "12.00" and "120.0" for ranges 0 to 4,
                            // and "1200" for higher ranges.
                            if (max_range[k] <= pre_rang && rel_key == "0")
                            {
                                max_range[k] = pre_rang;

                                if (max_range[k] == 0) Max_Axial_Value[k] = "0.012";
                                else if (max_range[k] == 1) Max_Axial_Value[k] = "0.120";
                                else if (max_range[k] == 2) Max_Axial_Value[k] = "1.200";
                                else if (max_range[k] == 3) Max_Axial_Value[k] = "12.00";
                                else if (max_range[k] == 4) Max_Axial_Value[k] = "120.0";
                                else Max_Axial_Value[k] = "1200";
                            }

                            // After any REL reading the lower bound mirrors the upper one, so
                            // "12.00" gives -12.
                            if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                            else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);
                            switch (fun_coun1)
                            {

                                case 0:

                                    // These are the range splits in the four-digit frame. Range 0
                                    // is two plus two ("12.34" nF), 1 is three plus one, 2 is one
                                    // plus three in µF, 3 is two plus two and 4 is three plus one.
                                    // Range 5 sets only the labels, so "1234" is shown without a
                                    // point.
                                    switch (pre_rang)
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
                                            Prim_Range = "1000 uF";
                                            Main_unit_display2 = "µF";
                                            break;

                                    }
                                    // A mode value uses the same splits for ranges 0 to 4, and
                                    // range 5 again gets no split. Without a mode, the lower
                                    // digits are emptied.
                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {
                                        min_max[k] = true;
                                        // The mode value drops its first character as the primary
                                        // did, so it is split in the same four-digit frame.
                                        sub_main_display = sub_main_display.Substring(1, 4);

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
                                        sub_main_display = "";
                                    }
                                    break;

                                // fun_coun1 1 under this code sets fixed duty-cycle and kHz
                                // labels. The primary keeps only characters 1 to 3 of its
                                // four-digit text, so "0567" shows "567" %. The secondary is not
                                // trimmed and uses the five-digit frame with three digits before
                                // the point, so "01234" shows "012.34" kHz.
                                case 1:



                                    Main_unit_display2 = "%";
                                    Prim_Fun = "Duty Cycle";
                                    Prim_Range = "%";
                                    Sec_Fun = "Frequency";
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




                        // Milliamperes run two limit tests in order: first the general 63000 test,
                        // then, in scale mode, a second one. Scale mode means scale_factor is not
                        // "00" and fun_coun1 is 0. The second test resets ol[k] and applies a
                        // 13000 cut-off to main_display, which the first test may already have
                        // replaced.
                        case 9: //milliamperes

                            LPF2 = "";
                            sub_unit_display2 = "";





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




                            // Example in scale mode with rel_key "0": a count of 64000 becomes
                            // "63005" in the first test and "13500" in this one, shown as "135.00"
                            // %. Under REL with mma_dis_flag "1", the first test writes "99999",
                            // this one finds rel_key "1" and writes "40000".
                            if (scale_factor.CompareTo("00") != 0 && fun_coun1 == 0)
                            {
                                ol[k] = false;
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




                            // When fun_coun1 is not 0, the axis widens as usual, and both limits
                            // are recomputed only inside the widening block. A reading in a range
                            // below max_range[k] leaves them as they are.
                            if (fun_coun1 != 0)
                            {
                                if (max_range[k] <= pre_rang)
                                {
                                    max_range[k] = pre_rang;

                                    if (max_range[k] == 0) Max_Axial_Value[k] = "0.6500";
                                    else if (max_range[k] == 1) Max_Axial_Value[k] = "6.5000";
                                    else if (max_range[k] == 2)
                                    {

                                        Max_Axial_Value[k] = "65.000";
                                        // With a clamp ratio and fun_coun1 2, the range 2 limit
                                        // depends on the ratio. "010" gives "0.6500", "011" gives
                                        // "6.5000", and any other non-"000" ratio gives "65.000".
                                        // For range 3 and above, the same ratios give "6.5000",
                                        // "65.000" and "650.00".
                                        if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                        {
                                            if (clamp_ratio.CompareTo("010") == 0) Max_Axial_Value[k] = "0.6500";
                                            else if (clamp_ratio.CompareTo("011") == 0) Max_Axial_Value[k] = "6.5000";
                                            else Max_Axial_Value[k] = "65.000";
                                        }

                                    }
                                    else
                                    {
                                        Max_Axial_Value[k] = "650.00";
                                        if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                        {
                                            if (clamp_ratio.CompareTo("010") == 0) Max_Axial_Value[k] = "6.5000";
                                            else if (clamp_ratio.CompareTo("011") == 0) Max_Axial_Value[k] = "65.000";
                                            else Max_Axial_Value[k] = "650.00";
                                        }
                                    }
                                    if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                                    else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                                }

                            }
                            else
                            {
                                // fun_coun1 0 uses the DC_Rel[k] scheme. Normal limits run from
                                // "0.6500" to "650.00" and REL limits from "0.9999" to "999.99".
                                // The flag clears once the range rises above max_range[k], and the
                                // lower bound always mirrors the upper.
                                if (max_range[k] <= pre_rang && rel_key == "0" && DC_Rel[k] == false)
                                {
                                    max_range[k] = pre_rang;

                                    if (max_range[k] == 0) Max_Axial_Value[k] = "0.6500";
                                    else if (max_range[k] == 1) Max_Axial_Value[k] = "6.5000";

                                    else if (max_range[k] == 2) Max_Axial_Value[k] = "65.000";
                                    else Max_Axial_Value[k] = "650.00";


                                }
                                else if (max_range[k] <= pre_rang && rel_key == "1")
                                {
                                    DC_Rel[k] = true;
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0) Max_Axial_Value[k] = "0.9999";
                                    else if (max_range[k] == 1) Max_Axial_Value[k] = "9.9999";
                                    else if (max_range[k] == 2) Max_Axial_Value[k] = "99.999";
                                    else Max_Axial_Value[k] = "999.99";
                                }
                                if (pre_rang > max_range[k]) DC_Rel[k] = false;
                                Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                            }

                            // Scale mode overrides the axis just computed, giving 0 to "140.00"
                            // regardless of range and REL state. The scale_factor step further
                            // down may then lower the minimum to -30.
                            if (scale_factor.CompareTo("00") != 0 && fun_coun1 == 0)
                            {
                                Min_Axial_Value[k] = 0;
                                Max_Axial_Value[k] = "140.00";
                            }

                            switch (fun_coun1)
                            {

                                case 0:

                                    // Plain mA DC uses the usual four range splits, with three,
                                    // one, two and three digits before the point. Range 0 is in µA
                                    // and the others in mA; for example, "12345" in range 1 shows
                                    // "1.2345" mA.
                                    if (scale_factor.CompareTo("00") == 0)
                                    {

                                        Prim_Fun = "mA DC";
                                        AC_DC2 = "DC";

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



                                        // A mode value in the lower digits takes the primary's
                                        // range split and sets min_max[k]. Otherwise every
                                        // secondary field is emptied.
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
                                        // Scale mode shows the primary as a percentage with a
                                        // fixed three-plus-two split, whatever the range: "05000"
                                        // shows "050.00" %. The secondary digits are labelled "mA
                                        // DC" and split by pre_rang with the matching unit.
                                        Prim_Fun = "Scale";
                                        Sec_Fun = "mA DC";

                                        Main_unit_display2 = "%";
                                        String_integer_part = main_display.Substring(0, 3);
                                        String_fractional_part = main_display.Substring(3, 2);
                                        main_display = String_integer_part + "." + String_fractional_part;

                                        switch (pre_rang)
                                        {

                                            case 0:
                                                Sec_Range = "600 uA";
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







                                        // scale_factor "01" and "10" set the range and LPF2 text.
                                        // "10" also sets the lower axis bound to -30, overriding
                                        // the 0 set above, so the axis runs from -30 to "140.00".
                                        // Any other non-"00" value clears LPF2 and leaves
                                        // Prim_Range from the previous reading.
                                        if (scale_factor.CompareTo("01") == 0)
                                        {
                                            LPF2 = "0-20";
                                            Prim_Range = "0-20";
                                            Min_Axial_Value[k] = 0;
                                        }
                                        else if (scale_factor.CompareTo("10") == 0)
                                        {
                                            LPF2 = "4-20";
                                            Prim_Range = "4-20";
                                            Min_Axial_Value[k] = -30;
                                        }
                                        else
                                        {
                                            LPF2 = "";
                                        }


                                    }
                                    break;

                                // mA AC uses the same four range splits as DC. Without a mode, the
                                // lower digits show a frequency with the six sub_pre_rang splits
                                // used elsewhere.
                                case 1:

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

                                    // Under a mode, min_max[k] is set first and the lower digits
                                    // follow the primary's split. Sec_Range keeps its previous
                                    // text on this path.
                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {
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

                                // For AC+DC milliamperes with a clamp ratio set, the range label
                                // and unit depend on both the ratio and the range, and
                                // clamp_ratio_data[k] is set. Without a ratio, the standard four
                                // range splits apply.
                                case 2:

                                    AC_DC2 = "AC DC";
                                    Prim_Fun = "mA AC DC";
                                    if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                    {
                                        AC_DC2 = "DC AC";
                                        Prim_Fun = "Clamp mA ACDC";
                                        clamp_ratio_data[k] = true;
                                        if (clamp_ratio.CompareTo("001") == 0)
                                        {

                                            // For ratio "001", range 2 puts two digits before the
                                            // point and range 3 puts three, both in mA, so "12345"
                                            // gives "12.345" or "123.45". pre_rang 0 or 1 has no
                                            // case under any ratio, so the padded digits are shown
                                            // without a point.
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


                                            // Ratio "010" shifts the label one step. Range 2 shows
                                            // "600 mA" with three digits first, and range 3 shows
                                            // "6 A" with one, so "12345" gives "1.2345" A.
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


                                            // Ratio "011": range 2 is "6 A" with one digit before
                                            // the point, and range 3 is "60 A" with two.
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

                                            // Ratio "100": range 2 is "60 A" with two digits
                                            // first, and range 3 is "600 A" with three. A
                                            // clamp_ratio other than these four leaves
                                            // main_display unsplit and the previous labels in
                                            // place.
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





                                        // Under a mode, the lower digits get the same
                                        // ratio-and-range split as the primary. The unit and range
                                        // labels are written again with the same values, and
                                        // min_max[k] is set, which skips the ratio text below.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {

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
                                                        sub_main_display = String_integer_part + "." + String_fractional_part;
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

                                        // Without a clamp ratio, AC+DC milliamperes use the same
                                        // four range splits as the DC and AC sub-cases.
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

                                    // With no mode value, a clamp reading shows its ratio as text
                                    // in the lower display, while a non-clamp reading either
                                    // splits a mode value or clears the secondary. The clamp path
                                    // sets flag_sub_data to "1". Nothing in this method sets it
                                    // back to "0", so the end-of-method clear stays off for later
                                    // readings.
                                    if (min_max[k] == false)
                                    {
                                        if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                        {

                                            LPF2 = "";
                                            db_u2 = "";
                                            Sec_Fun = "Ratio";
                                            MIN_MAX_ = "";
                                            flag_sub_data = "1";
                                            sub_unit_display2 = "";

                                            // The ratio texts are "1:1" for "001", "1:10" for
                                            // "010", "1:100" for "011" and "1:1000" for "100". Any
                                            // other non-"000" ratio leaves the previous
                                            // sub_main_display.
                                            if (clamp_ratio.CompareTo("001") == 0)
                                            {
                                                sub_main_display = "1:1";
                                            }
                                            else if (clamp_ratio.CompareTo("010") == 0)
                                            {
                                                sub_main_display = "1:10";
                                            }
                                            else if (clamp_ratio.CompareTo("011") == 0)
                                            {
                                                sub_main_display = "1:100";
                                            }
                                            else if (clamp_ratio.CompareTo("100") == 0)
                                            {
                                                sub_main_display = "1:1000";
                                            }

                                        }
                                        else
                                        {
                                            // For non-clamp AC+DC, a mode value is split by the
                                            // primary range and sets min_max[k]; otherwise every
                                            // secondary field is emptied.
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



                        // Ampere limits depend on MDIParent1.Model_Version[k]. Range 0 uses 63000
                        // for every version. Higher ranges use a strict greater-than test: 10500,
                        // with "10505" and REL "21000", or for version 13, 20010, with "20020" and
                        // REL "45000". Example: range 1, version 13, count 20015 is above 20010,
                        // so "20020" shows as "20.020" A.
                        case 10: //amperes



                            sub_unit_display2 = "";
                            LPF2 = "";
                            if (MDIParent1.Model_Version[k] != 13)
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



                            // When fun_coun1 is not 0, range 0 gives "6.5000". With a clamp ratio
                            // and fun_coun1 2, "001" keeps "6.5000", "010" gives "65.000", "011"
                            // "650.00" and any other ratio "6500.0". Higher ranges give "11.000",
                            // or "21.000" for version 13, with no clamp adjustment.
                            if (fun_coun1 != 0)
                            {
                                if (max_range[k] <= pre_rang)
                                {
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0)
                                    {
                                        Max_Axial_Value[k] = "6.5000";
                                        if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                        {
                                            if (clamp_ratio.CompareTo("001") == 0) Max_Axial_Value[k] = "6.5000";
                                            else if (clamp_ratio.CompareTo("010") == 0) Max_Axial_Value[k] = "65.000";
                                            else if (clamp_ratio.CompareTo("011") == 0) Max_Axial_Value[k] = "650.00";
                                            else Max_Axial_Value[k] = "6500.0";
                                        }

                                    }
                                    else
                                    {
                                        if (MDIParent1.Model_Version[k] != 13)Max_Axial_Value[k] = "11.000";
                                        else  Max_Axial_Value[k] = "21.000";

                                    }

                                    // As in the milliampere branch, both limits change only when
                                    // the widening block runs.
                                    if (rel_key == "0" && Min_Axial_Value[k] == 0) Min_Axial_Value[k] = 0;
                                    else Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);
                                }
                            }
                            else
                            {
                                // fun_coun1 0 uses DC_Rel[k]. The normal limits are "6.5000" and
                                // "11.000" (version 13: "21.000"), and the REL limits are "9.9999"
                                // and "22.000" (version 13: "42.000"). The lower bound always
                                // mirrors the upper.
                                if (max_range[k] <= pre_rang && rel_key == "0" && DC_Rel[k] == false)
                                {
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0)
                                    { Max_Axial_Value[k] = "6.5000"; }
                                    else
                                    {
                                        if (MDIParent1.Model_Version[k] != 13) Max_Axial_Value[k] = "11.000";
                                        else Max_Axial_Value[k] = "21.000";

                                    }
                                }
                                else if (max_range[k] <= pre_rang && rel_key == "1")
                                {
                                    DC_Rel[k] = true;
                                    max_range[k] = pre_rang;
                                    if (max_range[k] == 0) Max_Axial_Value[k] = "9.9999";
                                    else
                                    {
                                        if (MDIParent1.Model_Version[k] != 13) Max_Axial_Value[k] = "22.000";
                                        else Max_Axial_Value[k] = "42.000";

                                    }

                                }
                                if (pre_rang > max_range[k]) DC_Rel[k] = false;
                                Min_Axial_Value[k] = -double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                            }


                            // fun_coun1 0 and 1 share two range splits: range 0 puts one digit
                            // first ("6 A"), and range 1 puts two ("10 A", or "16 A" for version
                            // 13). Example: "01234" in range 1 shows "01.234" A.
                            switch (fun_coun1)
                            {
                                case 0:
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

                                            if (MDIParent1.Model_Version[k] != 13) Prim_Range = "10 A";
                                            else Prim_Range = "16 A";
                                            Main_unit_display2 = "A";
                                            String_integer_part = main_display.Substring(0, 2);
                                            String_fractional_part = main_display.Substring(2, 3);
                                            main_display = String_integer_part + "." + String_fractional_part;
                                            break;

                                    }


                                    // A mode value uses the same two splits and sets min_max[k].
                                    // Without a mode, the DC secondary is emptied.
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

                                // AC amperes use the same two range splits as DC amperes, and the
                                // range 1 label again depends on the model version.
                                case 1:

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

                                            if (MDIParent1.Model_Version[k] != 13) Prim_Range = "10 A";
                                            else Prim_Range = "16 A";
                                            Main_unit_display2 = "A";
                                            String_integer_part = main_display.Substring(0, 2);
                                            String_fractional_part = main_display.Substring(2, 3);
                                            main_display = String_integer_part + "." + String_fractional_part;
                                            break;

                                    }

                                    if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                    {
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
                                        // Without a mode, AC amperes show a frequency secondary
                                        // labelled "Freq", using the same six sub_pre_rang splits
                                        // as the other frequency secondaries.
                                        Sec_Fun = "Freq";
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

                                // For AC+DC amperes with a clamp ratio, the split depends only on
                                // the ratio, not on pre_rang. "001" to "100" put one to four
                                // digits before the point, labelled "6 A" to "6000 A". Example:
                                // "12345" with "011" shows "123.45" A. Without a ratio, the usual
                                // two range splits apply.
                                case 2:

                                    AC_DC2 = "AC DC";
                                    Prim_Fun = "A AC DC";

                                    if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                    {
                                        Prim_Fun = "Clamp A ACDC";
                                        AC_DC2 = "DC AC";
                                        clamp_ratio_data[k] = true;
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




                                        // Under a mode, the lower digits get the same ratio split
                                        // as the primary and min_max[k] is set, so the ratio text
                                        // below does not replace them.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {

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

                                        // Without a clamp ratio, the two ampere range splits
                                        // apply, as in the DC and AC sub-cases.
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

                                                if (MDIParent1.Model_Version[k] != 13) Prim_Range = "10 A";
                                                else Prim_Range = "16 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;

                                        }

                                    }

                                    // The ratio text and non-clamp handling match the milliampere
                                    // branch. The non-clamp mode split uses the two ampere ranges.
                                    if (min_max[k] == false)
                                    {
                                        if ((clamp_ratio.CompareTo("000") != 0) && (fun_coun1 == 2))
                                        {
                                            LPF2 = "";
                                            db_u2 = "";
                                            Sec_Fun = "Ratio";
                                            MIN_MAX_ = "";
                                            flag_sub_data = "1";
                                            sub_unit_display2 = "";


                                            if (clamp_ratio.CompareTo("001") == 0)
                                            {
                                                sub_main_display = "1:1";
                                            }
                                            else if (clamp_ratio.CompareTo("010") == 0)
                                            {
                                                sub_main_display = "1:10";
                                            }
                                            else if (clamp_ratio.CompareTo("011") == 0)
                                            {
                                                sub_main_display = "1:100";
                                            }
                                            else if (clamp_ratio.CompareTo("100") == 0)
                                            {
                                                sub_main_display = "1:1000";
                                            }

                                        }
                                        else
                                        {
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


                        // Code 15 blanks every label and secondary field and writes "0" into the
                        // slot's main_digit_lbl control directly. main_display itself stays as the
                        // padded digits, so the sign step can still put a minus in front of them.
                        case 15:
                            Sec_Range = "";
                            Sec_Fun = "";
                            sub_unit_display2 = "";
                            sub_main_display = "";
                            AC_DC2 = "";

                            Prim_Fun = "";

                            Prim_Range = "";


                            Main_unit_display2 = "";
                            main_digit_lbl[k].Text = "0";


                            break;




                    }

                }





                // fuse_flag[k] is set only for the milliampere and ampere codes, and only when
                // fuse is "1". The test compares the text of fun_code rather than fun_code1. On a
                // battery reading, where fun_code was rewritten to "13", the result is therefore
                // false.
                if (fuse.CompareTo("1") == 0 && (fun_code.CompareTo("9") == 0 || fun_code.CompareTo("10") == 0))
                {
                    fuse_flag[k] = true;
                }
                else
                    fuse_flag[k] = false;

                // sign 1 puts a minus in front of whatever text the branch produced, replacement
                // texts included: "6.3005" becomes "-6.3005". The battery branch sets sign to 0
                // before this point, so its text is never signed.
                if (sign == 1)
                {
                    
                    main_display = "-" + main_display;
                }




                // The lower display is signed only when flag_sub_data is "1" or min_max[k] is set.
                // A frequency, conductance or time-period value on a non-mode path stays unsigned
                // unless flag_sub_data is "1". Both arms of the clamp test add the minus when
                // sub_sign is 1, so "12.345" becomes "-12.345".
                if (flag_sub_data.CompareTo("1") == 0 || min_max[k])
                {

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

                // This runs after every branch, so on each reading that gets this far sub_ol[k]
                // ends true exactly when sub_ol1 is "1". When sub_ol1 is "1", the secondary text
                // is kept even if flag_sub_data is "0".
                if (sub_ol1 == "1")
                {
                    sub_ol[k] = true;
                }
                else
                {
                    sub_ol[k] = false;
                    // The secondary label, unit, text, function and range are cleared on a battery
                    // reading, and where flag_sub_data is "0" and the secondary text is not "DUTY".
                    if ((flag_sub_data == "0" && sub_main_display != "DUTY") || batt == "1")
                    {
                        sub_digit_lbl[k].Text = "";
                        sub_unit_display2 = "";
                        sub_main_display = "";
                        Sec_Fun = "";
                        Sec_Range = "";
                    }
                }


                // REL overrides the ol[k] value the branch set. With mma_dis_flag "1" it is forced
                // true, matching replacement texts such as "99999" written under the same flags;
                // with "0" it is forced false. With rel_key "0", the branch's value stands.
                if (rel_key == "1" && mma_dis_flag == "1")
                {
                    ol[k] = true;
                }
                else if (rel_key == "1" && mma_dis_flag == "0")
                {
                    ol[k] = false;
                }

            }

            catch (Exception ec)
            {
            }
            finally
            {

            }


        }

        /// <summary>
        /// This is the shared limit test for the temperature branch. At or above limit with rel_key
        /// "0", it sets ol[k] and writes ol_text. Otherwise it clears ol[k] and, under REL with
        /// mma_dis_flag "1", writes rel_text. Example: limit 13750 with a count of "13760" writes
        /// "13755", which the caller shows as "1375.5".
        /// </summary>
        private void check_temp_ol(int k, double limit, string ol_text, string rel_text)
        {
            // double.Parse uses the current culture, but at this point main_display holds only the
            // padded digits, so the result is the plain count.
            if (double.Parse(main_display) >= limit && rel_key == "0")
            {
                ol[k] = true;
                main_display = ol_text;
            }
            else
            {
                ol[k] = false;
                if (rel_key == "1" && mma_dis_flag == "1")
                {
                    main_display = rel_text;
                }
            }
        }

        /// <summary>
        /// Chooses the temperature axis, using max_range[k] as a 0-or-1 latch. It stays 0 only
        /// while rel_key is "0" and it is already 0. After any REL reading, or an earlier function
        /// that left a non-zero max_range[k], the wide limits apply, and nothing here sets it back
        /// to 0. A later non-temperature reading starts its widening from the value left here.
        /// </summary>
        private void set_temp_axis(int k, double narrow_min, string narrow_max, double wide_min, string wide_max)
        {
            // Example: rel_key "0" with max_range[k] 0 keeps 0. rel_key "1" sets 1. A later
            // rel_key "0" reading finds 1 and sets 1 again.
            if (rel_key == "0" && max_range[k] == 0) max_range[k] = 0;
            else max_range[k] = 1;

            // Example for Pt 100 range 0: before any REL reading the axis runs from -210 to
            // "860.0"; afterwards it runs from -1100 to "1100.0".
            if (max_range[k] < 1)
            {
                Min_Axial_Value[k] = narrow_min;
                Max_Axial_Value[k] = narrow_max;
            }
            else
            {
                Min_Axial_Value[k] = wide_min;
                Max_Axial_Value[k] = wide_max;
            }
        }

        /// <summary>
        /// Sets the unit and range text from pre_rang, the same index that picked the caller's
        /// thresholds: 0 gives "Deg C", 1 "Deg F" and 2 "k". Any other pre_rang leaves both labels
        /// as the previous reading set them.
        /// </summary>
        private void set_temp_unit()
        {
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
        }




    }
}
