/*
 * Formats one decoded meter frame for display. It pads the primary and secondary counts to
 * five-digit strings and reads the flag strings and range indexes that Form1 holds in shared
 * fields. It then switches on fun_code1 (measuring mode), fun_coun1 (sub-function), pre_rang and
 * sub_pre_rang (range indexes) to insert a decimal point and pick the function, range and unit
 * labels. Along the way it sets overload, keeps maxrange and ymax in step with the highest range
 * index seen, and writes per-meter entries into Properties.Settings.Default arrays indexed by
 * nogo_fun_counter. Signs, secondary overload and the final relative-mode overload state are
 * applied after the mode switch, so the branches work on unsigned digit strings.
 */
using System;
using System.Windows.Forms;

namespace Final_DMM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Turns the two counts of one decoded frame (primary_count, secondary_count) into the display
        /// strings (main_display, sub_main_display, the unit and mode strings) and the function,
        /// range, overload and axis fields Store_Date reads. It is Multiple_DMM.Display.cs's
        /// display_fun_c for one meter: the per-meter arrays there are the single fields of
        /// Form1.Fields.cs here (ol, sub_ol, min_max, maxrange, ymax, DC_rel, ...), and the meter index
        /// is nogo_fun_counter.
        /// </summary>
        protected void display_fun_c(Int64 primary_count, Int64 secondary_count)
        {
            // Everything below runs inside one try. An exception at any step ends the method at
            // the outer catch, which does not rethrow. Examples are a Substring on a string
            // shorter than the positions it asks for, or double.Parse on text that is not a
            // number. Fields keep whatever values they had been given up to that point, so a
            // maintainer adding steps should place anything that must always run before the
            // riskier string work.
            try
            {
                Boolean missing_bit = false;
                // Stores this meter's range index pre_rng as text in the NoGo_Fun_Range settings
                // array at slot nogo_fun_counter. This write has its own catch, so a failure here
                // is logged and the formatting below still runs.
                try
                {
                    Properties.Settings.Default.NoGo_Fun_Range[nogo_fun_counter] = pre_rng.ToString();
                }
                catch (Exception x)
                {
                    // The failure is written through ExceptionClass with a fixed message. Control
                    // then leaves this inner catch and carries on with the display work.
                    ExceptionClass.LogException(x, "Property setting error");
                    MDIParent1 M1 = new MDIParent1();
                }
                // Scratch strings shared by every branch. They hold the digits before and after
                // the decimal point while a five-character count is split. Each call starts them
                // empty, so nothing from the previous frame leaks into the split.
                String String_integer_part = "";
                String String_fractional_part = "";
                String remaining_part = "";
                // Overload is cleared before anything else so a flag from the last frame cannot
                // survive. The test at the first double.Parse below and most mode branches set it
                // again from the current count.
                ol = false;

                // high_vol flips on every call while the frame's high_v flag is "1", so successive
                // frames give true, false, true and so on. Any other flag value forces it false,
                // which also restarts the alternation from true on the next "1".
                if (high_v.CompareTo("1") == 0)
                {
                    if (high_vol == false)
                        high_vol = true;
                    else
                        high_vol = false;
                }
                else
                {
                    high_vol = false;
                }

                // low_batt mirrors the frame's low_bat flag. It is true only for the exact string
                // "1"; any other text, including an empty string, gives false.
                if (low_bat.CompareTo("1") == 0)
                {
                    low_batt = true;
                }
                else
                {
                    low_batt = false;
                }
               // Both flags start each frame false. Only the continuity branches of modes 5 and 6
               // set buzzer, and only the diode branch of mode 6 sets diode, so every other mode
               // leaves them off.
               buzzer = diode = false;

                // Pads the primary count to five digits when ten_thu is "0", because every
                // decimal-point split below takes fixed character positions out of a
                // five-character string. Example: primary_count 123 has length 3, so case 3 yields
                // "00123". A count that already has five digits skips padding. A length outside 1
                // to 4 matches no case and leaves main_display as it was.
                if(ten_thu.CompareTo("0") == 0 && primary_count.ToString().Length!=5 )
                {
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
                    // When ten_thu is not "0", or the count already has five digits, the digits
                    // are used as they are. A count below 10000 then yields fewer than five
                    // characters for the fixed-position splits.
                    main_display = primary_count.ToString();
                }

                // Same padding for the secondary count, gated by sub_ten_thu. Example:
                // secondary_count 45 with sub_ten_thu "0" gives "00045". Padding keeps the
                // secondary splits below aligned with the primary ones.
                if (sub_ten_thu.CompareTo("0") == 0 && secondary_count.ToString().Length!=5)
                {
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
                    // Unpadded path for the secondary count. It has the same length caveat as the
                    // primary string when fewer than five digits arrive.
                    sub_main_display = secondary_count.ToString();
                }

                // Manual_Auto follows auto_man: "0" gives "MAN" and "1" gives "AUTO". Any other
                // value leaves the label from the previous frame in place.
                if (auto_man.CompareTo("0") == 0)
                {
                        Manual_Auto = "MAN";
                }
                else if (auto_man.CompareTo("1") == 0)
                {
                        Manual_Auto = "AUTO";
                }

                // Picks the statistics label from the two-character min_max_avg code: "01" is MIN,
                // "10" is MAX and "11" is AVG. Anything else, normally "00", clears both labels.
                // The same text always goes to MIN_MAX_ and Sec_Fun together.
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
                    MIN_MAX_ = "";
                    Sec_Fun = "";
                }

                // Hold is checked after min/max/avg, and relative after hold, so the later flag
                // wins when several are set. For example, min_max_avg "10" with hold "1" and
                // rel_key "1" ends as "REL". The clamp-ratio branches of modes 9 and 10 can still
                // blank MIN_MAX_ afterwards.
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

                // First overload estimate: any padded primary count above 63000 sets ol. Most mode
                // branches recompute ol with their own limits. This value stands only where a
                // branch leaves ol alone, such as the battery display, mode 15 and the Duty
                // sub-function of mode 4. The relative-mode test at the end can still replace it.
                if (double.Parse(main_display) > 63000)
                    ol = true;
                else
                    ol = false;

                // min_max marks that the secondary pane holds a stored MIN/MAX/AVG, HOLD or REL
                // reading, formatted with the primary range's digit positions. It is reset on
                // every frame and set true only inside the mode branches. clamp_ratio_data_s is
                // reset here too and set only when a clamp ratio is active in the AC DC branches
                // of modes 9 and 10.
                min_max = false;
                clamp_ratio_data_s = false;
                // batt is compared as a string. "0" records in the per-meter settings that this
                // meter is not showing the battery reading.
                if (batt == "0")
                {
                    Properties.Settings.Default.NoGo_batt[nogo_fun_counter] = "0";
            }

                    // Battery display path. fun_code becomes "13", both threshold values are
                    // zeroed, Condion_ is emptied, and this meter's NoGo_1st_, NoGo_2nd_ and
                    // NoGo_Condi_ settings entries are cleared. NoGo_batt is set to "1" in the
                    // same step, so the settings show the battery state alongside the cleared
                    // entries.
                    if (batt == "1")
                {
                    fun_code = "13";
                    first_The = Second_The= 0;
                    Condion_ = "";
                    Properties.Settings.Default.NoGo_batt[nogo_fun_counter] = "1";
                    Properties.Settings.Default.NoGo_1st_[nogo_fun_counter] = "";
                    Properties.Settings.Default.NoGo_2nd_[nogo_fun_counter] = "";
                    Properties.Settings.Default.NoGo_Condi_[nogo_fun_counter] = "";

                        // Keeps the last three of the five digits and puts the point after the
                        // first of them. Example: "00362" becomes "362", then "3" and "62", then "
                        // 3.62" with two leading spaces, shown in volts. This assumes the padded
                        // five-character string, so a shorter unpadded count would not reach the
                        // label.
                        main_display = main_display.Substring(2, 3);
                        String_integer_part = main_display.Substring(0, 1);
                        String_fractional_part = main_display.Substring(1, 2);
                        main_display = "  " + String_integer_part + "." + String_fractional_part;
                        Main_unit_display2 = "V";

                        // This branch writes the AC_DC and sub_digit_lbl controls directly instead
                        // of only setting strings. Both signs are forced to 0, so no minus is
                        // prefixed later. Unless sub_ol1 is "1", the clearing step near the end
                        // also blanks the secondary pane again for batt "1".
                        AC_DC.Text = "DC";
                        sub_digit_lbl.Text = "bAtt";
                        sub_main_display = "bAtt";
                        Prim_Fun = "bAtt";
                        Sec_Range = "";
                        sub_unit_display2 = "";

                        sign = 0;
                        sub_sign = 0;

                }
                else
                {
                        // fun_code1 selects the measuring mode. Each case sets the function, range
                        // and unit labels, clamps overload and formats both strings. Inside a
                        // mode, fun_coun1 chooses the sub-function, pre_rang the primary range and
                        // sub_pre_rang the secondary range. A fun_code1 value with no case leaves
                        // the labels from the previous frame and the padded, unpointed digits.
                        switch (fun_code1)
                        {
                            case 1: //Special Mode 1: V AC-10 M
                                // V AC mode with the "10M" label. Its AC/DC text goes to AC_DC2
                                // rather than the AC_DC control used by the battery path.
                                Prim_Fun = "V AC 10M";
                                AC_DC2 = "AC";
                                // maxrange only moves upward here. When the current range index is
                                // at or above it, maxrange takes that index and ymax is set from a
                                // four-step table. Example: maxrange 1 and pre_rang 2 give
                                // maxrange 2 and ymax "650.00". A later frame on pre_rang 0
                                // changes neither, so ymax keeps the largest range seen.
                                if (maxrange <= pre_rang)
                                {
                                    maxrange = pre_rang;
                                    if (maxrange == 0)
                                        ymax = "6.5000";
                                    else if (maxrange == 1)
                                        ymax = "65.000";
                                    else if (maxrange == 2)
                                        ymax = "650.00";
                                    else
                                        ymax = "1150.0";
                                }
                                // The secondary unit is blanked first. Only the frequency and dB
                                // paths below give it a unit again, while the stored-reading path
                                // leaves it empty.
                                sub_unit_display2 = "";

                                // Range 3 overloads at 11000 counts and the other ranges at 63000.
                                // An overloaded reading is replaced by a fixed count just above
                                // the limit, 11005 or 63005. The range split then turns that into
                                // "1100.5" on range 3 or, for range 0, "6.3005".
                                if (pre_rang == 3)
                                {
                                    if (double.Parse(main_display) >= 11000)
                                    {
                                        ol = true;
                                        main_display = "11005";
                                    }
                                    else
                                    {
                                        ol = false;
                                    }
                                }
                                else
                                {
                                    if (double.Parse(main_display) >= 63000)
                                    {
                                        ol = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol = false;
                                    }
                                }
                                Main_unit_display2 = "V";

                                // Inserts the decimal point for the primary range. Range 0 splits
                                // 1+4 digits, range 1 splits 2+3, range 2 splits 3+2 and range 3
                                // splits 4+1, so full scale moves one decade per step. Example:
                                // "12345" on range 1 (60V) becomes "12.345". Leading zeros stay,
                                // so "00123" on range 2 gives "001.23".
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

                                // With MIN/MAX/AVG, HOLD or REL active, the secondary pane shows a
                                // stored reading in the same units as the primary. It is therefore
                                // split with the primary range's digit positions, and the
                                // secondary range and resolution labels are blanked. Setting
                                // min_max at the end of this block makes the frequency and dB
                                // formatting below skip.
                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                {
                                    Sec_Range = "";
                                    Sec_Resuln = "";
                                    // Only the LPF sub-function, fun_coun1 1, changes a label
                                    // while a stored reading is shown. The frequency and dB
                                    // sub-functions keep the plain "V AC 10M" name.
                                    switch (fun_coun1)
                                    {
                                        case 0:
                                            break;
                                        case 1:
                                            Prim_Fun = "V AC 10M LPF";
                                            LPF2 = "LPF";
                                            break;

                                    }
                                    // Example: a stored "05432" on range 0 becomes "0.5432",
                                    // matching a primary reading shown as "6.3005" or "0.1234" in
                                    // the same range.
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
                                    min_max = true;
                                }
                                // Without a stored reading, the secondary pane shows the
                                // sub-function's own measurement. That is frequency for fun_coun1
                                // 0 or 1, the latter also carrying the LPF labels, or one of three
                                // dB variants for 2 to 4. Any other fun_coun1 leaves the secondary
                                // string in its padded form.
                                if (min_max == false)
                                {
                                    switch (fun_coun1)
                                    {
                                        case 0:
                                            Sec_Fun = "Frequency";
                                            LPF2 = "";
                                            db_u2 = "";
                                            // sub_pre_rang picks the frequency range, and the
                                            // split follows each range's full scale: 600 Hz 3+2, 6
                                            // kHz 1+4, 60 kHz 2+3, 600 kHz 3+2, 6 MHz 1+4, 60 MHz
                                            // 2+3. Example: "01234" reads "012.34" Hz on sub range
                                            // 0 and "0.1234" kHz on sub range 1.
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
                                        // Same frequency formatting as sub-function 0. The only
                                        // differences are the LPF text in both Prim_Fun and LPF2.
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
                                        // The dB sub-functions copy the primary overload into
                                        // sub_ol and split the secondary count 2+3. For example,
                                        // "04512" becomes "04.512" dB. sub_ol is set again from
                                        // sub_ol1 after the mode switch, so this copy lasts only
                                        // until then.
                                        case 2:
                                            if (ol == true)
                                                sub_ol = true;
                                            else
                                                sub_ol = false;
                                            Sec_Fun = "dB";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        // dB m uses the same 2+3 split as plain dB. It differs
                                        // only in the "m" suffix kept in db_u2, e.g. "12345" gives
                                        // "12.345" with "m".
                                        case 3:
                                            if (ol == true)
                                                sub_ol = true;
                                            else
                                                sub_ol = false;
                                            Sec_Fun = "dB m";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "m";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            LPF2 = "";
                                            break;
                                        // dB u uses the same split with the "µ" suffix in db_u2.
                                        // LPF2 is cleared as in the other dB variants.
                                        case 4:
                                            if (ol == true)
                                                sub_ol = true;
                                            else
                                                sub_ol = false;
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

                            // V AC mode with the "1M" label. It follows the 10M branch step for
                            // step, with the same overload limits, axis table, range splits and
                            // secondary formats. The differences are the function names and that
                            // the stored-reading path does not apply the LPF label.
                            case 2: //Special Mode 2: V AC-1 M
                                Prim_Fun = "V AC 1M";
                                AC_DC2 = "AC";
                                // Same upward-only rule for maxrange. Example: starting from
                                // maxrange 0, a frame on pre_rang 3 sets maxrange 3 and ymax
                                // "1150.0"; returning to range 1 keeps both.
                                if (maxrange <= pre_rang)
                                {
                                    maxrange = pre_rang;
                                    if (maxrange == 0)
                                        ymax = "6.5000";
                                    else if (maxrange == 1)
                                        ymax = "65.000";
                                    else if (maxrange == 2)
                                        ymax = "650.00";
                                    else
                                        ymax = "1150.0";
                                }
                                sub_unit_display2 = "";

                                // Example: on range 3 a count of 11200 is at or above 11000, so ol
                                // is set and the string becomes "11005", shown as "1100.5". On
                                // range 2, "62999" stays below 63000 and is shown as "629.99".
                                if (pre_rang == 3)
                                {
                                    if (double.Parse(main_display) >= 11000)
                                    {
                                        ol = true;
                                        main_display = "11005";
                                    }
                                    else
                                    {
                                        ol = false;
                                    }
                                }
                                else
                                {
                                    if (double.Parse(main_display) >= 63000)
                                    {
                                        ol = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol = false;
                                    }
                                }
                                Main_unit_display2 = "V";

                                // Example: "00450" on range 2 (600V) becomes "004.50". On range 3
                                // (1000V) the same digits give "0045.0".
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

                                // A stored reading is split with the primary range's positions
                                // while the secondary range and resolution labels are blanked.
                                // min_max then blocks the frequency and dB formatting.
                                if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                {
                                    Sec_Resuln = "";
                                    Sec_Range = "";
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
                                    min_max = true;
                                }
                                // Frequency or dB in the secondary pane when no stored reading is
                                // shown. The formats match the 10M branch, so "00999" on sub range
                                // 0 gives "009.99" Hz.
                                if (min_max == false)
                                {
                                    switch (fun_coun1)
                                    {
                                        case 0:
                                            Sec_Fun = "Frequency";
                                            LPF2 = "";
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
                                        // LPF variant: the "1M LPF" name and LPF2 "LPF" are set
                                        // only on this path, not while a stored reading is shown.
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
                                        // dB variants copy ol into sub_ol and split 2+3. For
                                        // example, "01000" gives "01.000" with the suffix chosen
                                        // by db_u2.
                                        case 2:
                                            if (ol == true)
                                                sub_ol = true;
                                            else
                                                sub_ol = false;
                                            Sec_Fun = "dB";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "";
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 3);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            break;
                                        case 3:
                                            if (ol == true)
                                                sub_ol = true;
                                            else
                                                sub_ol = false;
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
                                            if (ol == true)
                                                sub_ol = true;
                                            else
                                                sub_ol = false;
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

                            // V DC (fun_coun1 0) and V AC DC (fun_coun1 1). The overload test here
                            // applies only while rel_key is "0". With rel on and mma_dis_flag "1",
                            // the reading is replaced by a fixed count: "30000" on range 3, shown
                            // as "3000.0", or "99999" otherwise, e.g. "99.999" on range 1.
                            case 3: //Special Mode 3: V AC-DC

                                if (pre_rang == 3)
                                {
                                    if (double.Parse(main_display) >= 11000 && rel_key == "0")
                                    {
                                        ol = true;
                                        main_display = "11005";
                                    }
                                    else
                                    {
                                        ol = false;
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
                                        ol = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol = false;
                                        if (rel_key == "1" && mma_dis_flag == "1")
                                        {
                                            main_display = "99999";
                                        }
                                    }
                                }

                                // V AC DC follows the plain rule: maxrange rises to the current
                                // range and ymax follows the four-step table from "6.5000" to
                                // "1150.0".
                                if (fun_coun1 == 1)
                                {
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "6.5000";
                                        else if (maxrange == 1)
                                            ymax = "65.000";
                                        else if (maxrange == 2)
                                            ymax = "650.00";
                                        else
                                            ymax = "1150.0";
                                    }
                                }
                                else
                                {
                                    // V DC keeps two axis tables. With rel off and DC_rel false,
                                    // the normal limits apply. With rel on, DC_rel is set and the
                                    // wider relative limits "9.9999" to "3000.0" are used. While
                                    // DC_rel is true and rel is off, neither branch runs, so the
                                    // relative ymax stays in force.
                                    if (maxrange <= pre_rang && rel_key == "0" && DC_rel == false)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "6.5000";
                                        else if (maxrange == 1)
                                            ymax = "65.000";
                                        else if (maxrange == 2)
                                            ymax = "650.00";
                                        else
                                            ymax = "1150.0";
                                    }
                                    else if (maxrange <= pre_rang && rel_key == "1")
                                    {
                                        DC_rel = true;
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "9.9999";
                                        else if (maxrange == 1)
                                            ymax = "99.999";
                                        else if (maxrange == 2)
                                            ymax = "999.99";
                                        else
                                            ymax = "3000.0";
                                    }

                                    // DC_rel is released only when the range index rises above
                                    // maxrange. Trace: rel on at range 1 sets DC_rel, maxrange 1
                                    // and ymax "99.999". Rel off at range 1 changes nothing. A
                                    // frame at range 2 clears DC_rel, and the next frame at range
                                    // 2 takes the normal branch and sets ymax "650.00".
                                    if (pre_rang > maxrange)
                                        DC_rel = false;
                                }
                                // The secondary labels are blanked before the sub-function switch,
                                // so only the stored-reading path below can put text in the
                                // secondary pane in this mode.
                                LPF2 = "";
                                sub_unit_display2 = "";
                                Sec_Resuln = "";
                                Sec_Range = "";

                                // Only sub-functions 0 and 1 set labels. Any other fun_coun1 keeps
                                // the previous frame's Prim_Fun, AC_DC2 and unit.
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

                                // Same primary split as the AC voltage modes. Example: the
                                // relative replacement "99999" on range 2 reads "999.99", and
                                // "30000" on range 3 reads "3000.0".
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

                                // min_max is still false here, because this mode has not set it
                                // earlier in the frame. A stored reading is split with the primary
                                // range's positions. Otherwise the whole secondary pane, including
                                // Sec_Fun, is emptied.
                                if (min_max == false)
                                {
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
                                        min_max = true;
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

                            // mV mode groups four sub-functions: mV DC (0), mV AC DC (1),
                            // frequency with time period (2) and duty (3). The first two use
                            // ranges 0 and 1, which are 60 mV split 2+3 and 600 mV split 3+2.
                            case 4://Special Mode 4: mV DC
                                LPF2 = "";
                                Prim_Fun = "mV DC";
                                sub_unit_display2 = "";
                                switch (fun_coun1)
                                {
                                    case 0:
                                        Main_unit_display2 = "mV";
                                        Sec_Range = "";
                                        Prim_Fun = "mV DC";
                                        AC_DC2 = "DC";

                                        // Same two-table scheme as V DC. The normal limits are
                                        // "65.000" and "650.00"; with rel on, DC_rel is set and
                                        // the relative limits "99.999" and "999.99" apply. A
                                        // relative frame with maxrange above 1 sets maxrange but
                                        // matches neither relative entry, so ymax keeps its
                                        // earlier value.
                                        if (maxrange <= pre_rang && rel_key == "0" && DC_rel == false)
                                        {
                                            maxrange = pre_rang;
                                            if (maxrange == 0)
                                                ymax = "65.000";
                                            else
                                                ymax = "650.00";
                                        }
                                        else if (maxrange <= pre_rang && rel_key == "1")
                                        {
                                            DC_rel = true;
                                            maxrange = pre_rang;
                                            if (maxrange == 0)
                                                ymax = "99.999";
                                            else if (maxrange == 1)
                                                ymax = "999.99";
                                        }

                                        // As in V DC, a range index above maxrange releases
                                        // DC_rel, so the next frame can take the normal branch.
                                        if (pre_rang > maxrange)
                                            DC_rel = false;

                                        // Overload is tested only while rel is off. Example:
                                        // "63500" becomes "63005", shown on range 0 as "63.005"
                                        // mV. With rel on and mma_dis_flag "1", "99999" replaces
                                        // the digits, giving "99.999" or "999.99".
                                        if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                        {
                                            ol = true;
                                            main_display = "63005";
                                        }
                                        else
                                        {
                                            ol = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "99999";
                                            }
                                        }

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

                                        // A stored reading in mV DC is split 2+3 or 3+2 to match
                                        // the primary range, and min_max is set.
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
                                            min_max = true;
                                        }
                                        // Without a stored reading, mV DC shows nothing in the
                                        // secondary pane and clears all secondary labels.
                                        if (min_max == false)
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
                                        Main_unit_display2 = "mV";
                                        AC_DC2 = "AC DC";
                                        Prim_Fun = "mV AC DC";

                                        // mV AC DC uses only the normal axis table and has no
                                        // relative variant, so DC_rel is untouched here.
                                        if (maxrange <= pre_rang)
                                        {
                                            maxrange = pre_rang;
                                            if (maxrange == 0)
                                                ymax = "65.000";
                                            else
                                                ymax = "650.00";
                                        }

                                        // mV AC DC overloads at 63000 regardless of rel_key.
                                        // Example: "64000" becomes "63005" and reads "630.05" mV
                                        // on range 1.
                                        if (double.Parse(main_display) >= 63000)
                                        {
                                            ol = true;
                                            main_display = "63005";
                                        }
                                        else
                                            ol = false;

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

                                        // Stored readings use the same 2+3 or 3+2 split as the
                                        // primary.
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
                                            min_max = true;
                                        }

                                        // Without a stored reading, mV AC DC shows frequency in
                                        // the secondary pane with the same six frequency ranges as
                                        // the V AC modes. For example, "04567" on sub range 2
                                        // reads "04.567" kHz.
                                        if (min_max == false)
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

                                    // Frequency as the primary reading. Range 4 overloads at 15000
                                    // counts with "15005", and the other ranges at 63000 with
                                    // "63005". The six ranges run from 600 Hz to 60 MHz, each with
                                    // its own point position. AC_DC2 is blanked because no AC/DC
                                    // label applies.
                                    case 2:
                                        Prim_Fun = "Frequency";
                                        AC_DC2 = "";
                                        if (pre_rang == 4)
                                        {
                                            if (double.Parse(main_display) >= 15000)
                                            {
                                                ol = true;
                                                main_display = "15005";
                                            }
                                            else
                                            {
                                                ol = false;
                                            }
                                        }
                                        else
                                        {
                                            if (double.Parse(main_display) >= 63000)
                                            {
                                                ol = true;
                                                main_display = "63005";
                                            }
                                            else
                                            {
                                                ol = false;
                                            }
                                        }

                                        if (maxrange <= pre_rang) // max 0.6500, 6.5000, 65.000, 650.00, 1550.0
                                        {
                                            // Five axis steps cover six ranges, so ranges 4 and 5
                                            // share the last step. The ceiling for range 0 starts
                                            // one decade lower than in the voltage modes.
                                            maxrange = pre_rang;
                                            if (maxrange == 0)
                                                ymax = "0.6500";
                                            else if (maxrange == 1)
                                                ymax = "6.5000";
                                            else if (maxrange == 2)
                                                ymax = "65.000";
                                            else if (maxrange == 3)
                                                ymax = "650.00";
                                            else
                                                ymax = "1550.0";
                                        }
                                        // Example: "01500" on range 1 (6 kHz) becomes "0.1500"
                                        // kHz. On range 4 (1 MHz) the overload count "15005" reads
                                        // "1.5005" MHz. The unit switches between Hz, kHz and MHz
                                        // with the range.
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

                                        // A stored reading in frequency mode uses the primary
                                        // range's digit positions and an empty secondary unit.
                                        // Without one, the secondary pane shows the time period,
                                        // with its own sub range in S, mS or uS, always split 3+2.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            min_max = true;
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
                                            // Example: "00250" on sub range 1 reads "002.50" mS. A
                                            // sub_pre_rang above 2 matches no case and leaves the
                                            // digits unpointed.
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

                                    // Duty drops the first of the five digits and splits the other
                                    // four 2+2. For example, "05025" becomes "5025" and then
                                    // "50.25" %. A stored reading goes through the same steps.
                                    // Otherwise duty is set and the secondary pane shows "DUTY",
                                    // which the final clearing step deliberately leaves in place.
                                    // ol keeps the 63000 result from the start.
                                    case 3:
                                        Prim_Fun = "Duty";
                                        Prim_Range = "100 %";
                                        ymax = "100.00";
                                        Sec_Range = "";
                                        AC_DC2 = "";
                                        main_display = main_display.Substring(1, 4);
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            sub_main_display = sub_main_display.Substring(1, 4);
                                            String_integer_part = sub_main_display.Substring(0, 2);
                                            String_fractional_part = sub_main_display.Substring(2, 2);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            min_max = true;
                                            duty = false;
                                        }
                                        else
                                        {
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

                            // Resistance (fun_coun1 0), with conductance in the secondary pane, or
                            // continuity (1). sub_digit_lbl is cleared directly on the control at
                            // the start of this mode.
                            case 5://Special Mode 5: Resistance
                                AC_DC2 = "";
                                LPF2 = "";
                                Prim_Fun = "Resistance";
                                sub_unit_display2 = "";
                                sub_digit_lbl.Text = "";

                                // Range 5 overloads at 4100 counts and stores "04105". The range 5
                                // path then drops the leading digit to "4105" and shows "41.05"
                                // MΩ. Every other range overloads at 63000 with "63005".
                                if (pre_rang == 5)
                                {
                                    if (double.Parse(main_display) >= 4100)
                                    {
                                        ol = true;
                                        main_display = "04105";
                                    }
                                    else
                                    {
                                        ol = false;
                                    }
                                }
                                else
                                {
                                    if (double.Parse(main_display) >= 63000)
                                    {
                                        ol = true;
                                        main_display = "63005";
                                    }
                                    else
                                    {
                                        ol = false;
                                    }
                                }

                                // Six axis steps. Range 5 and anything above, including range 6,
                                // share "42000", the only entry written without a decimal point.
                                if (maxrange <= pre_rang)
                                {
                                    maxrange = pre_rang;
                                    if (maxrange == 0)
                                        ymax = "0.6500";
                                    else if (maxrange == 1)
                                        ymax = "6.5000";
                                    else if (maxrange == 2)
                                        ymax = "65.000";
                                    else if (maxrange == 3)
                                        ymax = "650.00";
                                    else if (maxrange == 4)
                                        ymax = "6500.0";
                                    else
                                        ymax = "42000";
                                }
                                switch (fun_coun1)
                                {
                                    case 0:
                                        switch (pre_rang)      // constructing the primary pane label
                                        {
                                            case 0:
                                                // Ranges 0 to 4 step by a decade from 600 Ω to 6 MΩ,
                                                // with splits 3+2, 1+4, 2+3, 3+2 and 1+4. Example:
                                                // "12345" on range 2 reads "12.345" KΩ.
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

                                            // Ranges 5 and 6 drop the leading digit and split the
                                            // remaining four 2+2. For example, "04000" becomes
                                            // "4000" and then "40.00" MΩ.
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
                                        // A stored reading mirrors the primary split, including
                                        // dropping the first digit on ranges 5 and 6. min_max is
                                        // then set, so conductance is not shown.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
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
                                            min_max = true;
                                        }

                                        // Conductance sub ranges: 0 splits 1+4 in S, 1 and 2 split
                                        // 3+2 in mS and uS, and 3 splits 1+4 and is also labelled
                                        // uS. Example: "00250" on sub range 1 reads "002.50" mS.
                                        if (min_max == false)
                                        {
                                            Prim_Fun = "Resistance";
                                            if (min_max == false)
                                            {
                                                Sec_Fun = "Conductance";

                                                switch (sub_pre_rang)     // constructing the sub pane label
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

                                    // Continuity keeps the second to fourth digits and uses the
                                    // fifth as the decimal, dropping the first digit. For example,
                                    // "01234" becomes "123.4" Ω. buzzer is set for this frame and
                                    // the secondary pane is emptied. ol keeps the result of the
                                    // range-based test above.
                                    case 1:
                                        buzzer = true;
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
                            // Diode (fun_coun1 0) and continuity (fun_coun1 1) under fun_code1 6.
                            // Each sets exactly one of diode and buzzer. ymax is fixed per
                            // sub-function and maxrange is not touched in this mode.
                            case 6:
                                Sec_Range = "";

                                LPF2 = "";
                                sub_unit_display2 = "";
                                switch (fun_coun1)
                                {
                                    case 0:
                                        Prim_Range = "6 V";
                                        Main_unit_display2 = "V";
                                        ymax = "6.5000";
                                        AC_DC2 = "DC";
                                        // Diode overloads at 60000 with "60005", which the 1+4
                                        // split shows as "6.0005" V. A normal "00652" reads
                                        // "0.0652" V.
                                        if (double.Parse(main_display) >= 60000)
                                        { ol = true; main_display = "60005"; }
                                        else
                                            ol = false;
                                        diode = true;
                                        buzzer = false;
                                        Prim_Fun = "Diode";
                                        String_integer_part = main_display.Substring(0, 1);
                                        String_fractional_part = main_display.Substring(1, 4);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        break;
                                    case 1:
                                        // Continuity here overloads at 6000 counts and stores
                                        // "06050". Taking digits two to four plus the fifth turns
                                        // that into "605.0" Ω, and "00345" into "034.5" Ω.
                                        if (double.Parse(main_display) >= 6000)
                                        { ol = true; main_display = "06050"; }
                                        else
                                            ol = false;
                                        diode = false;
                                        buzzer = true;
                                        ymax = "650.0";
                                        Prim_Fun = "Continuity";
                                        String_integer_part = main_display.Substring(1, 3);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        Prim_Range = "600 Ω";
                                        Main_unit_display2 = "Ω";
                                        break;

                                }
                                // A stored reading is split 1+4 for range index 0 and also for 1.
                                // Without one, the secondary string is emptied, and the final
                                // clearing step can blank the labels.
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
                                    min_max = true;
                                }
                                else
                                    sub_main_display = "";
                                break;

                            // Temperature: thermocouple K (0), J (1), Pt 100 (2) and Pt 1000 (3),
                            // with range index 0 for Deg C, 1 for Deg F and 2 for k. Ranges 0 and
                            // 1 have separate overload limits for negative (sign 1) and positive
                            // readings. Every reading is split 4+1, e.g. "02345" becomes "0234.5".
                            case 7://Special Mode 7: temperature
                                LPF2 = "";
                                switch (fun_coun1)
                                {
                                    case 0:
                                        if (pre_rang == 0)
                                        {
                                            // Example for TC K range 0: with rel off, a negative
                                            // "02100" is at or above 2050, so it is replaced by
                                            // "02055". After the sign is added at the end, it
                                            // shows as "-0205.5". A positive reading overloads
                                            // only from 13750.
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2050 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "02055";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        // Relative replacement for range 0. "15800" reads
                                                        // "1580.0" after the 4+1 split, whichever sign is
                                                        // set.
                                                        main_display = "15800";
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                if (double.Parse(main_display) >= 13750 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "13755";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "15800";
                                                    }
                                                }
                                            }

                                            // maxrange works as a two-state switch here. It stays
                                            // 0 only while rel is off and it is already 0;
                                            // otherwise it becomes 1 and stays 1 on later frames.
                                            // ymax follows with "1380.0" for state 0 and "1600.0"
                                            // for state 1, so the axis stays wide once rel has
                                            // been on.
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;

                                            if (maxrange < 1)
                                                ymax = "1380.0";
                                            else
                                                ymax = "1600.0";

                                        }

                                        // Fahrenheit limits for TC K: negative overload from 3370
                                        // with "03375", positive from 25070 with "25075". The
                                        // relative replacement "30000" reads "3000.0", and ymax is
                                        // "2510.0" or "3010.0" by the maxrange state.
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 3370 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "03375";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "25075";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "30000";
                                                    }
                                                }
                                            }
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if (maxrange < 1)
                                                ymax = "2510.0";
                                            else
                                                ymax = "3010.0";

                                        }
                                        // Range 2 has no sign split. A reading at or above 16481
                                        // with rel off becomes "16500", shown as "1650.0". The
                                        // relative replacement "25000" reads "2500.0".
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 16481 && rel_key == "0")
                                            {
                                                ol = true;
                                                main_display = "16500";
                                            }
                                            else
                                            {
                                                ol = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "25000";
                                                }
                                            }

                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;

                                            if (maxrange < 1)
                                                ymax = "1660.0";
                                            else
                                                ymax = "2510.0";
                                        }
                                        // The secondary string is always split 4+1 here, even when
                                        // the final step empties it. Sec_Fun becomes "Ref. Temp"
                                        // only without a stored reading. TC K does not set
                                        // min_max, so the secondary minus is added only when
                                        // flag_sub_data is "1".
                                        Prim_Fun = "TC K";
                                        LPF2 = "TC K";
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
                                        // The labels depend only on pre_rang. Range index 2 is
                                        // labelled "k" for both range and unit. A pre_rang outside
                                        // 0 to 2 keeps the previous labels and skips every
                                        // overload block above, so ol keeps its 63000 result.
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

                                    // TC J follows the TC K pattern with its own limits. Range 0
                                    // overloads negative from 2150 with "02155" and positive from
                                    // 12050 with "12055". The relative replacement "15000" reads
                                    // "1500.0".
                                    case 1:
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2150 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "02155";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "12055";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "15000";
                                                    }
                                                }

                                            }

                                            // Same two-state maxrange switch. For TC J range 0,
                                            // ymax is "1210.0" in state 0 and "1510.0" in state 1.
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "1210.0";
                                            else
                                                ymax = "1510.0";

                                        }

                                        // TC J Fahrenheit: negative overload from 3550 with
                                        // "03555", positive from 22010 with "22015". The relative
                                        // replacement is "26000", shown as "2600.0", and ymax is
                                        // "2210.0" or "2610.0".
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 3550 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "03555";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "22015";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "26000";
                                                    }
                                                }
                                            }

                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "2210.0";
                                            else
                                                ymax = "2610.0";

                                        }

                                        // TC J range 2 overloads from 14781 with "14800", shown as
                                        // "1480.0". The relative replacement "19900" reads
                                        // "1990.0". ymax is "1500.0" or "2000.0".
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 14781 && rel_key == "0")
                                            {
                                                ol = true;
                                                main_display = "14800";
                                            }
                                            else
                                            {
                                                ol = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "19900";
                                                }
                                            }
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;

                                            if(maxrange < 1)
                                                ymax = "1500.0";
                                            else
                                                ymax = "2000.0";

                                        }

                                        // As for TC K, both strings are split 4+1 and Sec_Fun
                                        // becomes "Ref. Temp" only without a stored reading.
                                        // min_max is not set by TC J.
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

                                    // Pt 100, range 0: negative overload from 2050 with "02055",
                                    // positive from 8550 with "08555". The relative replacement
                                    // "10900" reads "1090.0".
                                    case 2:
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2050 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "02055";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "08555";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "10900";
                                                    }
                                                }

                                            }

                                            // For Pt 100 range 0, ymax is "860.0" in state 0 and
                                            // "1100.0" in state 1, with the same two-state
                                            // maxrange switch as the thermocouples.
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "860.0";
                                            else
                                                ymax = "1100.0";

                                        }

                                        // Pt 100 Fahrenheit: negative overload from 3370 with
                                        // "03375", positive from 15710 with "15750". The relative
                                        // replacement is "20000", and ymax is "1580.0" or
                                        // "2010.0".
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 3370 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "03375";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "15750";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "20000";
                                                    }
                                                }

                                            }
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "1580.0";
                                            else
                                                ymax = "2010.0";

                                        }

                                        // Pt 100 range 2 overloads from 11281 with "11300", shown
                                        // as "1130.0". The relative replacement "11400" reads
                                        // "1140.0". ymax is "1150.0" or "1200.0".
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 11281 && rel_key == "0")
                                            {
                                                ol = true;
                                                main_display = "11300";
                                            }
                                            else
                                            {
                                                ol = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "11400";
                                                }
                                            }
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "1150.0";
                                            else
                                                ymax = "1200.0";

                                        }

                                        // Unlike the thermocouples, Pt 100 splits the secondary
                                        // string and sets min_max only for a stored reading.
                                        // Otherwise it empties the secondary pane and
                                        // sub_digit_lbl directly, and no "Ref. Temp" label is
                                        // shown.
                                        Prim_Fun = "Pt 100";
                                        AC_DC2 = Sec_Range = "";
                                        LPF2 = "Pt 100";
                                        String_integer_part = main_display.Substring(0, 4);
                                        String_fractional_part = main_display.Substring(4, 1);
                                        main_display = String_integer_part + "." + String_fractional_part;
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            String_integer_part = sub_main_display.Substring(0, 4);
                                            String_fractional_part = sub_main_display.Substring(4, 1);
                                            sub_main_display = String_integer_part + "." + String_fractional_part;
                                            min_max = true;
                                        }
                                        else
                                        {
                                            sub_main_display = "";
                                            sub_unit_display2 = "";
                                            sub_digit_lbl.Text = "";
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
                                    // Pt 1000, range 0: negative overload from 1550 with "01555",
                                    // positive from 8550 with "08555". The relative replacement
                                    // "10900" reads "1090.0". ymax is "860.0" or "1100.0".
                                    case 3:
                                        if (pre_rang == 0)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 1550 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "01555";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "08555";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "10900";
                                                    }
                                                }

                                            }

                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "860.0";
                                            else
                                                ymax = "1100.0";

                                        }

                                        // Pt 1000 Fahrenheit: negative overload from 2470 with
                                        // "02475", positive from 15710 with "15750". The relative
                                        // replacement "20010" reads "2001.0". ymax is "1600.0" or
                                        // "2020.0".
                                        if (pre_rang == 1)
                                        {
                                            if (sign == 1)
                                            {
                                                if (double.Parse(main_display) >= 2470 && rel_key == "0")
                                                {
                                                    ol = true;
                                                    main_display = "02475";
                                                }
                                                else
                                                {
                                                    ol = false;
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
                                                    ol = true;
                                                    main_display = "15750";
                                                }
                                                else
                                                {
                                                    ol = false;
                                                    if (rel_key == "1" && mma_dis_flag == "1")
                                                    {
                                                        main_display = "20010";
                                                    }
                                                }

                                            }
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "1600.0";
                                            else
                                                ymax = "2020.0";

                                        }

                                        // Pt 1000 range 2 overloads from 11281 with "11300". The
                                        // relative replacement "11500" reads "1150.0". ymax is
                                        // "1150.0" or "1200.0".
                                        if (pre_rang == 2)
                                        {
                                            if (double.Parse(main_display) >= 11281 && rel_key == "0")
                                            {
                                                ol = true;
                                                main_display = "11300";
                                            }
                                            else
                                            {
                                                ol = false;
                                                if (rel_key == "1" && mma_dis_flag == "1")
                                                {
                                                    main_display = "11500";
                                                }
                                            }
                                            if (rel_key == "0" && maxrange == 0)
                                                maxrange = 0;
                                            else
                                                maxrange = 1;
                                            if(maxrange < 1)
                                                ymax = "1150.0";
                                            else
                                                ymax = "1200.0";

                                        }

                                        // Same secondary handling as Pt 100: a stored reading is
                                        // split 4+1 and marked with min_max; otherwise the pane
                                        // and the sub_digit_lbl control are emptied.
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
                                            min_max = true;
                                        }
                                        else
                                        {
                                            sub_main_display = "";
                                            sub_unit_display2 = "";
                                            sub_digit_lbl.Text = "";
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

                            // Capacitance drops the first digit and keeps four, so "00470" becomes
                            // "0470". Overload is then tested on that four-digit value at 1100 and
                            // replaced by "1105". This happens before the sub-function switch, so
                            // the Duty Cycle path below also works on four digits.
                            case 8://Special Mode 8: capacitance
                                LPF2 = "";
                                sub_unit_display2 = "";
                                Prim_Fun = "Capacitance";
                                AC_DC2 = "";
                                String_integer_part = main_display.Substring(1, 4);
                                main_display = String_integer_part;
                                Sec_Range = "";
                                if (double.Parse(main_display) >= 1100)
                                {
                                    ol = true;
                                    main_display = "1105";
                                }
                                else
                                {
                                    ol = false;
                                }
                                // One ymax per range index: 0 to 5 step by a decade from "0.012"
                                // to "1200". Range 5 and any higher index share "1200".
                                if (maxrange <= pre_rang)
                                {
                                    maxrange = pre_rang;
                                    if (maxrange == 0)
                                        ymax = "0.012";
                                    else if (maxrange == 1)
                                        ymax = "0.120";
                                    else if (maxrange == 2)
                                        ymax = "1.200";
                                    else if (maxrange == 3)
                                        ymax = "12.00";
                                    else if (maxrange == 4)
                                        ymax = "120.0";
                                    else
                                        ymax = "1200";
                                }

                                switch (fun_coun1)
                                {
                                    case 0:
                                        // The splits follow full scale: range 0 (10 nF) 2+2, range
                                        // 1 3+1, range 2 (1 uF) 1+3, range 3 2+2, range 4 3+1.
                                        // Example: "0470" on range 0 reads "04.70" nF. Range 5
                                        // (1000 uF) keeps the four digits with no point, so an
                                        // overload reads "1105".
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
                                                Prim_Range = "1000 uF";
                                                Main_unit_display2 = "µF";
                                                break;
                                        }

                                        // A stored reading also drops its first digit before the
                                        // same split. Range 5 has no case, so a stored reading
                                        // there stays as four digits without a point.
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            min_max = true;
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
                                            sub_main_display = "";
                                        }
                                        break;

                                    // Duty Cycle inside capacitance keeps only the last three of
                                    // the four digits, with no point: "0500" gives "500" %. The
                                    // secondary pane shows frequency in kHz, split 3+2 from the
                                    // five-character secondary string. For example, "01234" reads
                                    // "012.34" kHz.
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

                            // mA mode: DC (fun_coun1 0), AC (1) and AC DC (2). DC turns into a
                            // scaled percentage reading when scale_factor is not "00". The general
                            // test below overloads at 63000 while rel is off. With rel on and
                            // mma_dis_flag "1", it replaces the reading with "99999".
                            case 9://Special Mode 9: mA / Scale
                                LPF2 = "";
                                sub_unit_display2 = "";

                                if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                {
                                    ol = true;
                                    main_display = "63005";
                                }
                                else
                                {
                                    ol = false;
                                    if (rel_key == "1" && mma_dis_flag == "1")
                                    {
                                        main_display = "99999";
                                    }
                                }

                                // For scaled DC the general result is discarded and re-tested at
                                // 13000. Example: "13200" with rel off becomes "13500", shown as
                                // "135.00" %. With rel on and mma_dis_flag "1", it becomes
                                // "40000", shown as "400.00".
                                if (scale_factor.CompareTo("00") != 0 && fun_coun1 == 0)
                                {
                                    ol = false;
                                    if (double.Parse(main_display) >= 13000 && rel_key == "0")
                                    {
                                        ol = true;
                                        main_display = "13500";
                                    }
                                    else
                                    {
                                        ol = false;
                                        if (rel_key == "1" && mma_dis_flag == "1")
                                        {
                                            main_display = "40000";
                                        }
                                    }
                                }

                                // For AC and AC DC, ymax follows maxrange. In AC DC with a clamp
                                // ratio, ranges 2 and 3 take a lower ceiling: "010" drops it by
                                // two decades and "011" by one. Example: range 3 with "010" gives
                                // "6.5000" instead of "650.00". Ratio "001" or "100" keeps the
                                // normal value.
                                if(fun_coun1 != 0)
                                {
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "0.6500";
                                        else if (maxrange == 1)
                                            ymax = "6.5000";
                                        else if (maxrange == 2)
                                        {
                                            ymax = "65.000";

                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                if (clamp_ratio == "010")
                                                    ymax = "0.6500";
                                                else if (clamp_ratio == "011")
                                                    ymax = "6.5000";
                                                else
                                                    ymax = "65.000";
                                            }
                                        }
                                        else
                                        {
                                            ymax = "650.00";

                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                if (clamp_ratio == "010")
                                                    ymax = "6.5000";
                                                else if (clamp_ratio == "011")
                                                    ymax = "65.000";
                                                else
                                                    ymax = "650.00";
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // mA DC uses the same two-table scheme as V DC. The normal
                                    // limits run from "0.6500" to "650.00" and the relative limits
                                    // from "0.9999" to "999.99". DC_rel holds the relative ceiling
                                    // until the range index rises above maxrange.
                                    if ((maxrange <= pre_rang) && rel_key == "0" && DC_rel == false)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "0.6500";
                                        else if (maxrange == 1)
                                            ymax = "6.5000";
                                        else if (maxrange == 2)
                                            ymax = "65.000";
                                        else
                                            ymax = "650.00";
                                    }
                                    else if ((maxrange <= pre_rang) && rel_key == "1")
                                    {
                                        DC_rel = true;
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "0.9999";
                                        else if (maxrange == 1)
                                            ymax = "9.9999";
                                        else if (maxrange == 2)
                                            ymax = "99.999";
                                        else
                                            ymax = "999.99";
                                    }

                                    if (pre_rang > maxrange)
                                        DC_rel = false;
                                }
                                switch (fun_coun1)
                                {
                                    case 0://DC
                                        // Unscaled DC ranges are 600 uA, 6 mA, 60 mA and 600 mA,
                                        // split 3+2, 1+4, 2+3 and 3+2. Example: "04567" on range 1
                                        // reads "0.4567" mA, and on range 0 "045.67" µA.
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

                                            // A stored reading is split like the primary and marks
                                            // min_max. Otherwise every secondary label and the
                                            // secondary string are emptied.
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
                                                min_max = true;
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
                                            // Scaled DC shows the primary as a percentage split
                                            // 3+2, with ymax fixed at "140.00". The current
                                            // reading moves to the secondary pane with the range
                                            // labels of the unscaled path. min_max is not set, so
                                            // a negative secondary sign is added only when
                                            // flag_sub_data is "1".
                                            Prim_Fun = "Scale";
                                            Sec_Fun = "mA DC";
                                            ymax = "140.00";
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

                                            // The scale code picks the label. "01" gives "0-20"
                                            // and "10" gives "4-20" in both LPF2 and Prim_Range.
                                            // Any other non-"00" code only clears LPF2 and leaves
                                            // Prim_Range from the previous frame.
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

                                    // mA AC uses the same range labels and splits as unscaled DC,
                                    // and has no scaled variant. Example: "00345" on range 3 reads
                                    // "003.45" mA.
                                    case 1://AC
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

                                        // A stored reading marks min_max and is split like the
                                        // primary. Without one, only the secondary string is
                                        // emptied here. The remaining secondary labels are left to
                                        // the final clearing step when flag_sub_data is "0".
                                        if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                        {
                                            min_max = true;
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
                                    // mA AC DC. With a clamp_ratio other than "000", the same
                                    // digits are relabelled into a range set by the ratio.
                                    // Example: "01234" on range 2 reads "01.234" mA with "001",
                                    // "012.34" mA with "010", "0.1234" A with "011" and "01.234" A
                                    // with "100". Ranges 0 and 1 match no case and keep the five
                                    // raw digits.
                                    case 2://AC DC
                                        AC_DC2 = "AC DC";
                                        Prim_Fun = "mA AC DC";
                                        if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                        {
                                            Prim_Fun = "Clamp mA ACDC";
                                            AC_DC2 = "DC AC";
                                            // clamp_ratio_data_s is set only on this path and in
                                            // the A AC DC clamp path. It stays false for every
                                            // other frame because of the reset at the top.
                                            clamp_ratio_data_s = true;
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

                                            // A stored reading in clamp mode is split with the
                                            // ratio's digit positions. The unit and range labels
                                            // are set again to the same values as for the primary.
                                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                            {
                                                min_max = true;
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
                                            // Without a clamp ratio, AC DC uses the plain mA
                                            // ranges. For example, "06000" on range 1 reads
                                            // "0.6000" mA.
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

                                        // Without a stored reading, clamp mode shows the ratio
                                        // text, e.g. "1:100" for "011", in the secondary pane. It
                                        // also sets flag_sub_data to "1", which keeps the final
                                        // clearing step from blanking it. MIN_MAX_ is blanked as
                                        // well, removing a HOLD or REL label set at the top of the
                                        // method.
                                        if (min_max == false)
                                        {
                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                LPF2 = "";
                                                db_u2 = "";
                                                Sec_Fun = "Ratio";
                                                MIN_MAX_ = "";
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
                                                // Without a clamp ratio, a stored reading is split
                                                // like the primary and marks min_max. Otherwise the
                                                // secondary pane is emptied.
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

                                                    min_max = true;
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

                            // A mode: DC, AC and AC DC with two ranges. Range 0 overloads at
                            // 63000. On range 1 the limit depends on MDIParent1.Model_Version for
                            // this meter: version 13 overloads above 20010 with "20020", and any
                            // other version above 10500 with "10505". Both range 1 tests are
                            // strict, so a count equal to the limit is not overloaded.
                            case 10://Special Mode 10: A_DC AC
                                sub_unit_display2 = "";
                                LPF2 = "";

                                if(MDIParent1.Model_Version[nogo_fun_counter] == 13)
                                {
                                    if (pre_rang == 0)
                                    {
                                        if (double.Parse(main_display) >= 63000 && rel_key == "0")
                                        {
                                            ol = true;
                                            main_display = "63005";
                                        }
                                        else
                                        {
                                            ol = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "99999";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Example for version 13, range 1: "20015" is above 20010,
                                        // so it becomes "20020" and reads "20.020" A after the 2+3
                                        // split. With rel on and mma_dis_flag "1", the replacement
                                        // "45000" reads "45.000".
                                        if (double.Parse(main_display) > 20010 && rel_key == "0")
                                        {
                                            ol = true;
                                            main_display = "20020";
                                        }
                                        else
                                        {
                                            ol = false;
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
                                            ol = true;
                                            main_display = "63005";
                                        }
                                        else
                                        {
                                            ol = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "99999";
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Example for other versions, range 1: "10600" becomes
                                        // "10505" and reads "10.505" A. The relative replacement
                                        // "21000" reads "21.000".
                                        if (double.Parse(main_display) > 10500 && rel_key == "0")
                                        {
                                            ol = true;
                                            main_display = "10505";
                                        }
                                        else
                                        {
                                            ol = false;
                                            if (rel_key == "1" && mma_dis_flag == "1")
                                            {
                                                main_display = "21000";
                                            }
                                        }
                                    }
                                }

                                // For AC and AC DC, range 0 gives ymax "6.5000". In AC DC, the
                                // clamp ratio raises it: "010" to "65.000", "011" to "650.00", and
                                // "100" or any other non-"000" ratio to "6500.0". Any higher range
                                // gives "11.000", or "22.000" for version 13, with no clamp
                                // adjustment.
                                if (fun_coun1 != 0)
                                {
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                        {
                                            ymax = "6.5000";

                                            if (clamp_ratio != "000" && fun_coun1 == 2)
                                            {
                                                if (clamp_ratio == "001")
                                                    ymax = "6.5000";
                                                else if (clamp_ratio == "010")
                                                    ymax = "65.000";
                                                else if (clamp_ratio == "011")
                                                    ymax = "650.00";
                                                else
                                                    ymax = "6500.0";
                                            }
                                        }
                                        else
                                        {
                                            if (!(MDIParent1.Model_Version[nogo_fun_counter] == 13))
                                                ymax = "11.000";
                                            else
                                                ymax = "22.000";
                                        }
                                    }
                                }
                                else
                                {
                                    // A DC uses the same two-table scheme as V DC. The normal ymax
                                    // is "6.5000" or "11.000"/"22.000", and the relative ymax is
                                    // "9.9999" or "22.000"/"45.000" depending on the model
                                    // version.
                                    if ((maxrange <= pre_rang) && rel_key == "0" && DC_rel == false)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                        {
                                            ymax = "6.5000";
                                        }
                                        else
                                        {
                                            if (!(MDIParent1.Model_Version[nogo_fun_counter] == 13))
                                                ymax = "11.000";
                                            else
                                                ymax = "22.000";
                                        }
                                    }
                                    else if ((maxrange <= pre_rang) && rel_key == "1")
                                    {
                                        DC_rel = true;
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "9.9999";
                                        else
                                        {
                                            if (!(MDIParent1.Model_Version[nogo_fun_counter] == 13))
                                                ymax = "22.000";
                                            else
                                                ymax = "45.000";
                                        }
                                    }

                                    if (pre_rang > maxrange)
                                        DC_rel = false;
                                }

                                switch (fun_coun1)
                                {
                                    case 0://DC
                                        AC_DC2 = "DC";
                                        Prim_Fun = "A DC";
                                        // Range 0 is 6 A split 1+4, e.g. "01234" reads "0.1234" A.
                                        // Range 1 is split 2+3 and labelled by model version.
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

                                                // The label changes with the model version while the
                                                // 2+3 split stays the same, so "12345" reads
                                                // "12.345" A under either label.
                                                if (!(MDIParent1.Model_Version[nogo_fun_counter] == 13))
                                                    Prim_Range = "10 A";
                                                else
                                                    Prim_Range = "16 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }
                                        // A stored reading is split like the primary and marks
                                        // min_max. Without one, all secondary labels and the
                                        // string are emptied.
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
                                            min_max = true;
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
                                                if (!(MDIParent1.Model_Version[nogo_fun_counter] == 13))
                                                    Prim_Range = "10 A";
                                                else
                                                    Prim_Range = "16 A";
                                                Main_unit_display2 = "A";
                                                String_integer_part = main_display.Substring(0, 2);
                                                String_fractional_part = main_display.Substring(2, 3);
                                                main_display = String_integer_part + "." + String_fractional_part;
                                                break;
                                        }

                                        // A AC blanks the secondary range and unit only for a
                                        // stored reading. Without one, it clears Sec_Fun and the
                                        // string and leaves Sec_Range to the final clearing step.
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
                                            min_max = true;
                                        }
                                        else
                                        {
                                            Sec_Fun = "";
                                            sub_main_display = "";
                                        }
                                        break;
                                    case 2://AC DC
                                        AC_DC2 = "AC DC";
                                        Prim_Fun = "A AC DC";

                                        // The clamp ratio sets both the range label and the split,
                                        // whatever pre_rang is: "001" is 6 A (1+4), "010" 60 A
                                        // (2+3), "011" 600 A (3+2) and "100" 6000 A (4+1).
                                        // Example: "01234" reads "0.1234", "01.234", "012.34" or
                                        // "0123.4" A.
                                        if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                        {
                                            Prim_Fun = "Clamp A ACDC";
                                            AC_DC2 = "DC AC";
                                            clamp_ratio_data_s = true;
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

                                            // A stored reading in clamp mode uses the ratio's
                                            // split, so the secondary value matches the primary's
                                            // decade.
                                            if (min_max_avg != "00" || hold == "1" || rel_key == "1")
                                            {
                                                min_max = true;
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
                                            // Without a clamp ratio, AC DC uses the plain two A
                                            // ranges, with the range 1 label chosen by model
                                            // version.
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
                                                    if (!(MDIParent1.Model_Version[nogo_fun_counter] == 13))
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

                                        // As in mA clamp mode, no stored reading means the ratio
                                        // text appears, flag_sub_data becomes "1" and MIN_MAX_ is
                                        // blanked. Example: clamp_ratio "100" shows "1:1000".
                                        if (min_max == false)
                                        {
                                            if (clamp_ratio.CompareTo("000") != 0 && fun_coun1 == 2)
                                            {
                                                LPF2 = "";
                                                db_u2 = "";
                                                Sec_Fun = "Ratio";
                                                MIN_MAX_ = "";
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

                                                    min_max = true;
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

                            // Clears every function, range and unit label and writes "0" to
                            // main_digit_lbl directly. main_display keeps the padded count without
                            // a point, and the sign step below still applies to it.
                            case 15:
                                Sec_Range = "";
                                Sec_Fun = "";
                                sub_unit_display2 = "";
                                sub_main_display = "";
                                AC_DC2 = "";
                                Prim_Fun = "";
                                Prim_Range = "";
                                Main_unit_display2 = "";
                                main_digit_lbl.Text = "0";
                                break;
                        }
                    }


                // The sign is added only after all formatting, so every branch above can split
                // plain digit strings. Example: "1.2345" with sign 1 becomes "-1.2345". The
                // battery path set sign to 0, so its reading never gets a minus.
                if (sign == 1)
                {
                    main_display = "-" + main_display;
                }

                // The secondary minus is added only when the secondary pane carries data
                // (flag_sub_data "1") or a stored reading (min_max). In either case of the clamp
                // test, sub_sign 1 puts "-" in front, e.g. "1:10" would become "-1:10".
                if (flag_sub_data.CompareTo("1") == 0 || min_max == true)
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

                // sub_ol is taken from the frame's sub_ol1 flag here, replacing the copy the dB
                // branches made from ol. When sub_ol1 is not "1", the secondary pane and its
                // labels are blanked in two cases. One is when there is no secondary data
                // (flag_sub_data "0") and the text is not "DUTY". The other is battery mode.
                if (sub_ol1 == "1")
                {
                    sub_ol = true;
                }
                else
                {
                    sub_ol = false;
                    if ((flag_sub_data == "0" && sub_main_display != "DUTY") || batt == "1")
                    {
                        sub_digit_lbl.Text = "";
                        sub_unit_display2 = "";
                        sub_main_display = "";
                        Sec_Fun = "";
                        Sec_Range = "";
                    }
                }

                // Relative mode with mma_dis_flag decides ol last, overriding every overload test
                // above. mma_dis_flag "1" forces ol true and "0" forces it false. With rel off,
                // the earlier result stands.
                if (rel_key == "1" && mma_dis_flag == "1")
                {
                    ol = true; //to start the blinking for MMA mode when ovld data received.
                }
                else if (rel_key == "1" && mma_dis_flag == "0")
                {
                    ol = false;
                }
            }
            catch (Exception g)
            {
            }
        }
    }
}
