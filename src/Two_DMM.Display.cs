/*
 * Turns two raw meter counts into the text of a two-reading meter display. display_fun_c reads the
 * function, sub-function, range and mode codes held in form fields. It pads each count to five
 * digits and puts the decimal point where the selected range needs it. It then writes the primary
 * and secondary value, unit, range, function and mode labels back into fields, and draws nothing
 * itself. The mode codes are decoded first, because each function branch tests them to decide
 * whether the secondary shows a mode value or its own quantity. A last step adds the minus signs
 * and blanks the secondary unless flag_sub_data or min_max lets it stay.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;

namespace Final_DMM
{
    public partial class Two_DMM : Form
    {
        #region Data For Function Display
        /// <summary>
        /// Turns the two raw counts into the primary and secondary display strings and fills the
        /// function, range, unit and mode labels. Both counts are treated as unsigned digits, with sign and sub_sign supplying the
        /// minus. Results go only to fields.
        /// </summary>
        protected void display_fun_c(long primary_count, long secondary_count)
        {
            // The whole body runs inside this try and its catch is empty. A failed conversion or a
            // Substring cut past the end of a string therefore ends the call quietly at that
            // point. Fields written before the failure keep their new values, and the rest keep
            // the values from the previous call.
            try
            { String digit1 = "", digit2 = "", digit3 = "";
                // The four code fields are converted with Convert.ToInt64 before any output field
                // is written. A value that cannot be converted throws here, and the call returns
                // with every display field unchanged. primary_range sets the decimal place of the
                // primary, and primary_function picks the branch of the outer switch.
                long primary_range = Convert.ToInt64(pre_rng);
                // secondary_range drives the normal-mode frequency, conductance, leakage and
                // period cuts. Several mode blocks ignore it and cut by primary_range instead, so
                // the two range indexes must not be swapped.
                long secondary_range = Convert.ToInt64(sub_pre_rng);
                long primary_function = Convert.ToInt64(fun_code);
                // function_count chooses a sub-function inside a branch, and each branch gives its
                // values its own meaning. For example, 1 means LPF under case 1, AC DC under case
                // 3 and AC under case 9.
                long function_count = Convert.ToInt64(fun_coun);

                // The fixed cuts below assume a five-character string. When ten_thu is "0", counts
                // of one to four digits are left-padded with zeros to that width. When ten_thu is
                // anything else, the text of the count is taken as it is, and a cut that reaches
                // past a shorter string throws into the catch.
                if (ten_thu.CompareTo("0") == 0 && primary_count.ToString().Length != 5)
                {
                    // Worked padding: primary_count 7 has length 1 and becomes "00007". A count of
                    // 4521 has length 4 and becomes "04521". Both then split cleanly at any cut
                    // position from one to four.
                    switch (primary_count.ToString().Length)
                    {
                        case 1: main_display = "0000" + primary_count.ToString(); break;
                        case 2: main_display = "000" + primary_count.ToString(); break;
                        case 3: main_display = "00" + primary_count.ToString(); break;
                        case 4: main_display = "0" + primary_count.ToString(); break;

                    }
                }
                else
                {
                    // This branch also runs for a five-digit count when ten_thu is "0", so 12345
                    // stays "12345" with no padding added.
                    main_display = primary_count.ToString();
                }

                // The secondary is padded on the same rule but keyed on sub_ten_thu. It is
                // independent of the primary, so the two readings can be padded differently in one
                // call.
                if (sub_ten_thu.CompareTo("0") == 0 && secondary_count.ToString().Length != 5)
                {
                    switch (secondary_count.ToString().Length)
                    {
                        case 1: sub_main_display = "0000" + secondary_count.ToString(); break;
                        case 2: sub_main_display = "000" + secondary_count.ToString(); break;
                        case 3: sub_main_display = "00" + secondary_count.ToString(); break;
                        case 4: sub_main_display = "0" + secondary_count.ToString(); break;

                    }
                }
                else
                {
                    // Unpadded, a secondary count such as 98 stays "98". Every later cut into
                    // sub_main_display takes characters up to index five, so this only works for
                    // five-digit counts.
                    sub_main_display = secondary_count.ToString();
                }

                //Calculation for Manual Auto -Primary Display
                if (auto_man.CompareTo("0") == 0)
                {
                    // auto_man selects the range-mode label. A value other than "0" or "1" leaves
                    // Manual_Auto as the previous call set it, since neither branch runs.
                    Manual_Auto = "MAN";
                }
                else if (auto_man.CompareTo("1") == 0)
                {
                    Manual_Auto = "AUTO";
                }

                //Calulation for MIN MAX AVG -Primary Display
                if (min_max_avg.CompareTo("01") == 0)
                {
                    // min_max_avg is a two-character code: "01" means MIN, "10" MAX and "11" AVG.
                    // The same text goes into MIN_MAX_ and Sec_Fun, so while a mode is on the
                    // secondary function label names the mode. Function branches below may later
                    // overwrite Sec_Fun.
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
                    // Any other code, "00" included, clears both labels. A mode name from an
                    // earlier call therefore does not linger once the mode is off. HOLD and REL
                    // below can still set the labels again.
                    MIN_MAX_ = "";
                    Sec_Fun = "";
                }

                //calculation for Hold--- Primary Display
                if (hold.CompareTo("1") == 0)
                {
                    // HOLD is applied after MIN/MAX/AVG and REL after HOLD, so when several are
                    // on, the last one wins. With min_max_avg "10", hold "1" and rel_key "1", both
                    // labels end as "REL". Reordering these tests changes which mode is named.
                    MIN_MAX_ = "HOLD"; Sec_Fun = "HOLD";
                }
                //calculation for rel-outermost--sub display
                if (rel_key.CompareTo("1") == 0)
                {
                    // REL here only sets the label text. This method subtracts nothing from either
                    // count.
                    MIN_MAX_ = "REL"; Sec_Fun = "REL";
                }

                //calculation for call functions
                if (min_max_avg.CompareTo("00") != 0 && mma_dis_flag.CompareTo("1") == 0)
                {
                    // Timer path: when a MIN/MAX/AVG code is on and mma_dis_flag is "1", the
                    // padded primary is shown as d:dd:dd. For example, "01234" splits into "0",
                    // "12" and "34" and becomes "0:12:34". This path skips the function switch,
                    // the sign and the secondary blanking. Units, range labels, min_max and the
                    // padded sub_main_display keep whatever they already held.
                    digit1 = main_display.Substring(0, 1);
                    digit2 = main_display.Substring(1, 2);
                    digit3 = main_display.Substring(3, 2);
                    // The timer text replaces the padded count and nothing later in this call
                    // touches main_display again, so this is the final primary string on this
                    // path.
                    main_display = digit1 + ":" + digit2 + ":" + digit3;
                }
                else
                {
                    //Main Display Calculation
                    min_max = false;
                    
                    // primary_function picks one of the branches 1 to 10. Any other value matches
                    // none, so main_display stays the padded count with no point, but the sign and
                    // secondary steps after the switch still run. min_max is reset just before
                    // this switch, so only a branch that formats a mode value into the secondary
                    // can set it.
                    switch (primary_function)
                    {
                        case 1:
                            {
                            #region V AC 10M
                                // The function, AC and V labels are written before the range
                                // switch. They are set even when primary_range matches no case,
                                // and in that case main_display keeps its text with no point.
                                Prim_Fun = "V AC 10M";
                                AC_DC2 = "AC";
                                Main_unit_display2 = "V";
                                switch (primary_range)
                                {
                                    // Each range keeps its integer digits before the point. With
                                    // "12345", range 0 (6V) gives "1.2345", range 1 (60V) gives
                                    // "12.345" and range 2 (600V) gives "123.45".
                                    case 0: Prim_Range = "6V"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                    case 1: Prim_Range = "60V"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                    case 2: Prim_Range = "600V"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                    // The 1000V range keeps four integer digits and one decimal,
                                    // so "01000" becomes "0100.0".
                                    case 3: Prim_Range = "1000V"; digit1 = main_display.Substring(0, 4); digit2 = main_display.Substring(4, 1); main_display = digit1 + "." + digit2; break;
                                }
                                //Secondary Display Calculation  if Min,Max,Avg,Hold or Rel are on
                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    // In MIN/MAX/AVG, HOLD or REL mode the secondary shows a value
                                    // of the primary's quantity. It is therefore cut by the
                                    // primary range index (primary_range), not by sub_pre_rng, and its
                                    // range, resolution and unit text are blanked.
                                    Sec_Range = "";
                                    Sec_Resuln = "";
                                    switch (primary_range)
                                    {
                                        // The mode value gets exactly the cut the primary got for
                                        // the same index. With primary_range 2 and a secondary of
                                        // "04567", the result is "045.67", and no unit is shown
                                        // beside it.
                                        case 0: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                        case 1: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                        case 2: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                        case 3: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2; break;
                                    }
                                    // Setting min_max here is what lets the formatted mode value
                                    // pass the final flag test. Without it, the secondary would be
                                    // blanked whenever flag_sub_data is not "1".
                                    min_max = true;
                                }
                                else
                                {
                                    // In normal mode, function_count picks what the secondary
                                    // shows. Codes 0 and 1 show frequency with the point placed by
                                    // secondary_range. Codes 2 to 4 show a dB figure with a fixed
                                    // cut. Any other code leaves the secondary strings as they
                                    // were.
                                    switch (function_count)
                                    {
                                        case 0://Frequency
                                            // db_u2 and LPF2 are cleared so that a suffix left by
                                            // an earlier dB or LPF call does not stay beside the
                                            // frequency.
                                            Sec_Fun = "Frequency";
                                            LPF2 = ""; db_u2 = "";
                                            switch (secondary_range)
                                            {
                                                // Frequency cuts with "01234": range 0 (600 Hz)
                                                // gives "012.34" Hz, range 1 (6 kHz) gives "0.1234"
                                                // kHz, range 2 (60 kHz) gives "01.234" kHz, and
                                                // range 4 (6 MHz) gives "0.1234" MHz.
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            break;
                                        case 1://LPF
                                            // LPF differs from plain frequency only in its labels:
                                            // Prim_Fun gets an LPF suffix and LPF2 is set. The six
                                            // frequency cuts are the same as in code 0.
                                            Prim_Fun = "V AC 10M LPF";
                                            Sec_Fun = "Frequency";
                                            LPF2 = "LPF";
                                            db_u2 = "";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            break;
                                        case 2://DB
                                            // dB ignores secondary_range and does not write
                                            // Sec_Range, so Sec_Range keeps whatever it held
                                            // before. The cut is always two integer digits, so
                                            // "01234" becomes "01.234".
                                            Sec_Fun = "dB";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "";
                                            digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            break;
                                        case 3://DB
                                            // dB m and dB u differ from plain dB only in the
                                            // Sec_Fun text and the db_u2 suffix ("m" or "µ"). The
                                            // value cut is the same two-integer-digit split.
                                            Sec_Fun = "dB m";
                                            LPF2 = ""; sub_unit_display2 = "dB";
                                            db_u2 = "m";
                                            digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            LPF2 = "";
                                            break;
                                        case 4://DB
                                            Sec_Fun = "dB u";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB"; db_u2 = "µ";
                                            digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            break;
                                    }
                                }
                                // This break leaves the primary_function switch. The sign step and
                                // the flag_sub_data test after the switch still run for this
                                // branch.
                                break;
                            #endregion
                            }
                        case 2:
                            {
                            #region V AC 1M
                                // Case 2 formats exactly as case 1, with the same primary ranges,
                                // mode cut and secondary sub-functions. Only the function text
                                // differs ("V AC 1M" and "V AC 1M LPF").
                                Prim_Fun = "V AC 1M";
                                AC_DC2 = "AC";
                                Main_unit_display2 = "V";
                                switch (primary_range)
                                {
                                    case 0: Prim_Range = "6V"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                    case 1: Prim_Range = "60V"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                    case 2: Prim_Range = "600V"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                    case 3: Prim_Range = "1000V"; digit1 = main_display.Substring(0, 4); digit2 = main_display.Substring(4, 1); main_display = digit1 + "." + digit2; break;
                                }

                                // As in case 1, a mode value is cut by primary_range and not by
                                // secondary_range, Sec_Range and Sec_Resuln are blanked, and
                                // min_max is set after the cut.
                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    Sec_Resuln = "";
                                    Sec_Range = "";
                                    switch (primary_range)
                                    {
                                        case 0: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                        case 1: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                        case 2: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                        case 3: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2; break;
                                    }
                                    min_max = true;
                                }
                                // Testing !min_max here does the same job as the else in case 1.
                                // min_max was reset before the switch, and only the block just
                                // above can set it.
                                if (!min_max)
                                {
                                    switch (function_count)
                                    {
                                        case 0://Frequency
                                            Sec_Fun = "Frequency";
                                            LPF2 = ""; db_u2 = "";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            break;
                                        case 1://LPF
                                            Prim_Fun = "V AC 1M LPF";
                                            Sec_Fun = "Frequency";
                                            LPF2 = "LPF";
                                            db_u2 = "";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            break;
                                        case 2://DB
                                            // The three dB codes leave Sec_Range untouched here
                                            // too, so a range label from an earlier frequency
                                            // reading can stay shown next to a dB value.
                                            Sec_Fun = "dB";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB";
                                            db_u2 = "";
                                            digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            break;
                                        case 3://DB
                                            Sec_Fun = "dB m";
                                            LPF2 = ""; sub_unit_display2 = "dB";
                                            db_u2 = "m";
                                            digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            LPF2 = "";
                                            break;
                                        case 4://DB
                                            Sec_Fun = "dB u";
                                            LPF2 = "";
                                            sub_unit_display2 = "dB"; db_u2 = "µ";
                                            digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            break;
                                    }
                                }
                                break;
                            #endregion
                            }
                        case 3:
                            {
                            #region V AC DC
                                // Case 3 clears LPF2, Sec_Resuln and Sec_Range before anything
                                // else, so they are blank whichever sub-function or mode follows.
                                LPF2 = "";
                                Sec_Resuln = ""; Sec_Range = "";

                                switch (primary_range)
                                {
                                    case 0: Prim_Range = "6V"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                    case 1: Prim_Range = "60V"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                    case 2: Prim_Range = "600V"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                    case 3: Prim_Range = "1000V"; digit1 = main_display.Substring(0, 4); digit2 = main_display.Substring(4, 1); main_display = digit1 + "." + digit2; break;
                                }

                                // function_count picks DC (0) or AC DC (1), and both share the
                                // primary cut done above. Any other code leaves AC_DC2, Prim_Fun
                                // and Main_unit_display2 as the previous call set them.
                                switch (function_count)
                                {
                                    case 0: AC_DC2 = "DC"; Main_unit_display2 = "V"; Prim_Fun = "V DC"; break;
                                    case 1: Prim_Fun = "V AC DC"; AC_DC2 = "AC DC"; Main_unit_display2 = "V"; break;
                                }
                                // Unlike cases 1 and 2, a mode value here is cut by
                                // secondary_range, so its point follows sub_pre_rng. With "12345",
                                // secondary_range 0 gives "1.2345" and 3 gives "1234.5". Sec_Fun
                                // keeps the mode name.
                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    switch (secondary_range)
                                    {
                                        case 0: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2;  break;
                                        case 1: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;  break;
                                        case 2: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2;  break;
                                        case 3: sub_unit_display2 = ""; digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2; break;
                                    }
                                    min_max = true;
                                }
                                else
                                {
                                    // With no mode on this function has no secondary reading.
                                    // The strings are cleared; the tick shows them on the polled
                                    // meter's own label.
                                    Sec_Fun = "";
                                    Sec_Range = "";
                                    sub_unit_display2 = "";
                                    sub_main_display = "";
                                }
                                break;
                            #endregion
                            }
                        case 4:
                            {
                            #region mV DC
                                // mV has two ranges. Range 0 (60 mV) cuts as dd.ddd and range 1
                                // (600 mV) as ddd.dd, so "05432" gives "05.432" or "054.32".
                                LPF2 = "";
                                Prim_Fun = "mV DC";
                                switch (primary_range)
                                {
                                    case 0: Prim_Range = "60 mV"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                    case 1: Prim_Range = "600 mV"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                }
                                Main_unit_display2 = "mV";
                                // This mode block has no else. The function_count switch below
                                // still runs in every case and reads min_max to skip its own
                                // secondary work.
                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    // In mode the secondary is cut by secondary_range with the
                                    // same two patterns as the primary, and its unit is blanked.
                                    // Any other range index leaves the padded count uncut,
                                    // although min_max is still set.
                                    Sec_Range = "";
                                    switch (secondary_range)
                                    {
                                        case 0: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2;
                                            sub_unit_display2 = "";
                                            break;
                                        case 1: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2;
                                            sub_unit_display2 = "";
                                            break;
                                    }
                                    min_max = true;
                                }

                                // Prim_Fun and AC_DC2 are set here whether or not a mode is on;
                                // only the secondary writes depend on min_max. Under DC the
                                // secondary is emptied together with its labels, and under AC DC
                                // it shows frequency.
                                switch (function_count)
                                {
                                    case 0://DC
                                        // Sec_Range is cleared in DC even when a mode is on, so no
                                        // range label shows beside a mode value.
                                        Sec_Range = "";
                                        Prim_Fun = "mV DC";
                                        AC_DC2 = "DC";
                                        if (!min_max)
                                        {
                                            sub_unit_display2 = ""; sub_main_display = ""; Sec_Fun = ""; Sec_Range = ""; Sec_Resuln = "";
                                        }
                                        break;
                                    case 1://AC DC
                                        AC_DC2 = "AC DC"; Prim_Fun = "mV AC DC";
                                        if (!min_max)
                                        {
                                            // The frequency cuts here match those used for the
                                            // secondary in cases 1, 2 and 9 for the same
                                            // secondary_range.
                                            Sec_Fun = "Frequency";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        break;
                                }
                                break;
                            #endregion
                            }
                        case 5:
                            {
                            #region Resistance
                                LPF2 = "";
                                // Each resistance range sets its own unit text along with the cut.
                                // The 600 Ohm and 600 KOhm ranges both cut as ddd.dd, so "01234"
                                // becomes "012.34". The 6 KOhm range gives "0.1234".
                                Prim_Fun = "Resistance";
                                switch (primary_range)
                                {
                                    case 0: Prim_Range = "600 Ohm"; Main_unit_display2 = "Ω"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                    case 1: Prim_Range = "6 KOhm"; Main_unit_display2 = "KΩ"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                    case 2: Prim_Range = "60 KOhm"; Main_unit_display2 = "KΩ"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                    case 3: Prim_Range = "600 KOhm"; Main_unit_display2 = "KΩ"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                    case 4: Prim_Range = "6 MOhm"; Main_unit_display2 = "6 MΩ"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                    case 5: Prim_Range = "60 MOhm"; Main_unit_display2 = "60 MΩ"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                }

                                // In mode the secondary uses the cut pattern the primary uses for
                                // the same index, read from secondary_range. No unit text is
                                // written, so sub_unit_display2 keeps whatever it held before this
                                // call.
                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    switch (secondary_range)
                                    {
                                        case 0: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                        case 1: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                        case 2: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                        case 3: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                        case 4: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                        case 5: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                    }
                                    min_max = true;
                                }
                                // In normal mode, code 0 shows conductance in Siemens and code 1
                                // is continuity. Any other code leaves the secondary as the padded
                                // count with its old labels.
                                if (!min_max)
                                {
                                    switch (function_count)
                                    {
                                        case 0://Resistance
                                            Prim_Fun = "Resistance";
                                            if (!min_max)
                                            {
                                                Sec_Fun = "Siemens";
                                                switch (secondary_range)
                                                {
                                                    // Every conductance range uses the same
                                                    // one-integer-digit cut, so "12345" becomes
                                                    // "1.2345". Only the range and unit text change
                                                    // between ranges.
                                                    case 0: Sec_Range = "0 S"; sub_unit_display2 = "S"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                    case 1: Sec_Range = "1 mS"; sub_unit_display2 = "mS"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                    case 2: Sec_Range = "2 uS"; sub_unit_display2 = "uS"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                    case 3: Sec_Range = "3 uS"; sub_unit_display2 = "uS"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                }
                                            }
                                            break;
                                        // Continuity also renames the primary function, even
                                        // though its value was already cut by the resistance range
                                        // above.
                                        case 1://Continuity
                                            // Continuity clears the whole secondary.
                                            Prim_Fun = "Continuity"; Sec_Range = ""; Sec_Fun = ""; sub_unit_display2 = ""; sub_main_display = "";
                                            break;
                                    }
                                }
                                break;
                            #endregion
                            }
                        case 6:
                            {
                            #region Diode
                                // Diode and continuity always use the fixed 6 V range, so pre_rng
                                // is not read here. The secondary is cleared in normal mode
                                // only.
                                Prim_Range = "6 V";
                                Main_unit_display2 = "V";
                                AC_DC2 = "DC";
                                // Sec_Fun is cleared here before the mode test. In this branch the
                                // MIN/MAX/AVG/HOLD/REL name written earlier therefore does not
                                // survive in Sec_Fun, while MIN_MAX_ still holds it.
                                Sec_Fun = ""; Sec_Range = ""; LPF2 = ""; sub_unit_display2 = "";
                                // Diode and Continuity share one cut with one integer digit:
                                // "01234" becomes "0.1234". Only Prim_Fun differs between them. A
                                // code other than 0 or 1 leaves main_display without a point and
                                // Prim_Fun unchanged.
                                switch (function_count)
                                {
                                    case 0://Diode
                                        Prim_Fun = "Diode";
                                        {
                                            digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2;
                                        }
                                        break;
                                    case 1://Continuity
                                        Prim_Fun = "Continuity";
                                        {
                                            digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2;
                                        }
                                        break;
                                }

                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    // In mode, secondary_range 0 and 1 both cut like the primary.
                                    // Any other index leaves the padded count uncut, and min_max
                                    // is set either way.
                                    switch (secondary_range)
                                    {
                                        case 0:
                                            {
                                                digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2;
                                            }
                                            break;
                                        case 1:
                                            digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2;
                                            break;
                                    }
                                    min_max = true;
                                }
                                else
                                    sub_main_display = "";
                                break;
                            #endregion
                            }
                        case 7:
                            {
                            #region Thermocouple K
                                // Temperature branch: function_count picks the probe. K (0) and J
                                // (1) cut both readings as dddd.d, so "00235" gives "0023.5". They
                                // do this before the mode test, so the secondary is cut in every
                                // mode.
                                LPF2 = "";
                                switch (function_count)
                                {
                                    case 0: Prim_Fun = "Thermocouple K"; Sec_Range = ""; AC_DC2 = "";
                                        digit1 = main_display.Substring(0, 4); digit2 = main_display.Substring(4, 1); main_display = digit1 + "." + digit2;
                                        digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2;
                                        // The empty block keeps Sec_Fun as the mode name when a
                                        // mode is on. With no mode, Sec_Fun becomes "Room Temp". K
                                        // and J never set min_max, so their secondary value
                                        // survives the final step only when flag_sub_data is "1".
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        { }
                                        else
                                        {
                                            Sec_Fun = "Room Temp";
                                        }
                                        // primary_range here only picks the temperature unit
                                        // label: 0 for C, 1 for F and 2 for k. It does not move
                                        // the decimal point, which was fixed above.
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "C"; Main_unit_display2 = "℃"; break;
                                            case 1: Prim_Range = "F"; Main_unit_display2 = "°F"; break;
                                            case 2: Prim_Range = "k"; Main_unit_display2 = "k"; break;
                                        }
                                        break;
                                    case 1: Prim_Fun = "Thermocouple J"; Sec_Range = ""; AC_DC2 = "";
                                        digit1 = main_display.Substring(0, 4); digit2 = main_display.Substring(4, 1); main_display = digit1 + "." + digit2;
                                        digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2;
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        { }
                                        else
                                        {
                                            Sec_Fun = "Room Temp";
                                        }
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "C"; Main_unit_display2 = "℃"; break;
                                            case 1: Prim_Range = "F"; Main_unit_display2 = "°F"; break;
                                            case 2: Prim_Range = "k"; Main_unit_display2 = "k"; break;
                                        }
                                        break;
                                    // Pt 100 cuts the primary as ddd.dd and clears Sec_Fun
                                    // unconditionally, so a mode name is kept only in MIN_MAX_.
                                    // The mode test is written in negated form: with no mode the
                                    // secondary is emptied, otherwise it is cut as ddd.dd and
                                    // min_max is set.
                                    case 2: Prim_Fun = "Pt 100"; Sec_Fun = ""; Sec_Range = ""; AC_DC2 = "Pt 100";
                                        digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2;
                                        if (min_max_avg.CompareTo("00") == 0 && hold.CompareTo("1") != 0 && rel_key.CompareTo("1") != 0)
                                        {
                                            sub_main_display = ""; sub_unit_display2 = "";
                                        }
                                        else
                                        {
                                            {
                                                digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2;
                                            }
                                            min_max = true;
                                        }
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "C"; Main_unit_display2 = "℃"; break;
                                            case 1: Prim_Range = "F"; Main_unit_display2 = "°F"; break;
                                            case 2: Prim_Range = "k"; Main_unit_display2 = "k"; break;
                                        }
                                        break;
                                    // Pt 1000 repeats the Pt 100 steps with its own Prim_Fun and
                                    // AC_DC2 text.
                                    case 3: Prim_Fun = "Pt 1000"; Sec_Fun = ""; Sec_Range = ""; AC_DC2 = "Pt 1000";
                                        digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2;
                                        if (min_max_avg.CompareTo("00") == 0 && hold.CompareTo("1") != 0 && rel_key.CompareTo("1") != 0)
                                        {
                                            sub_main_display = ""; sub_unit_display2 = "";
                                        }
                                        else
                                        {
                                            digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2;
                                            min_max = true;
                                        }
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "C"; Main_unit_display2 = "℃"; break;
                                            case 1: Prim_Range = "F"; Main_unit_display2 = "°F"; break;
                                            case 2: Prim_Range = "k"; Main_unit_display2 = "k"; break;
                                        }
                                        break;
                                }
                                break;
                            #endregion
                            }
                        case 8:
                            {
                            #region Capacitance
                                // This branch holds four sub-functions chosen by function_count:
                                // capacitance (0), frequency (1), duty (2), and a percent primary
                                // with a kHz secondary (3). LPF2 and AC_DC2 are cleared for all of
                                // them, and Prim_Fun is renamed inside the sub-functions.
                                LPF2 = "";
                                Prim_Fun = "Capacitance"; AC_DC2 = "";
                                switch (function_count)
                                {
                                    case 0:
                                        switch (primary_range)
                                        {
                                            // The capacitance cuts by range are: 60 nF as ddd.dd,
                                            // 600 nF as dddd.d, 6 uF as dd.ddd and 60 uF as
                                            // ddd.dd. For example, "01234" gives "012.34" on the
                                            // 60 nF range.
                                            case 0: Prim_Range = "60 nF"; Main_unit_display2 = "nF"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "600 nF"; Main_unit_display2 = "nF"; digit1 = main_display.Substring(0, 4); digit2 = main_display.Substring(4, 1); main_display = digit1 + "." + digit2; break;
                                            case 2: Prim_Range = "6 uF"; Main_unit_display2 = "µF"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                            case 3: Prim_Range = "60 uF"; Main_unit_display2 = "µF"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            // Range 4 takes the first four digits with an empty
                                            // fraction. "01234" becomes "0123.", which ends in a
                                            // bare point and drops the fifth digit.
                                            case 4: Prim_Range = "600 uF"; Main_unit_display2 = "µF"; digit1 = main_display.Substring(0, 4); digit2 = ""; main_display = digit1 + "." + digit2; break;
                                        }
                                        // In mode, min_max is set before the cut, and the value is
                                        // cut by secondary_range with the same per-index pattern
                                        // as the primary above, including the bare trailing point
                                        // for index 4.
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            min_max = true;
                                            switch (secondary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: digit1 = sub_main_display.Substring(0, 4); digit2 = ""; sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        else
                                        {
                                            // In normal mode the secondary shows leakage current
                                            // in four mA ranges, and the point moves one place
                                            // right at each step. With "01234", range 0 gives
                                            // "0.1234", range 1 "01.234", range 2 "012.34" and
                                            // range 3 "0123.4".
                                            Sec_Fun = "Leakage Current";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "1 mA"; sub_unit_display2 = "mA"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "10 mA"; sub_unit_display2 = "mA"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "100 mA"; sub_unit_display2 = "mA"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "1000 mA"; sub_unit_display2 = "mA"; digit1 = sub_main_display.Substring(0, 4); digit2 = sub_main_display.Substring(4, 1); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        break;
                                    case 1:
                                        // Frequency as a primary reuses the six frequency cuts
                                        // that other branches apply to the secondary, keyed here
                                        // on primary_range and with matching Hz, kHz or MHz units.
                                        Prim_Fun = "Frequency";
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "600 Hz"; Main_unit_display2 = "Hz"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "6 kHz"; Main_unit_display2 = "kHz"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 2: Prim_Range = "60 kHz"; Main_unit_display2 = "kHz"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                            case 3: Prim_Range = "600 kHz"; Main_unit_display2 = "kHz"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            case 4: Prim_Range = "6 MHz"; Main_unit_display2 = "MHz"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 5: Prim_Range = "60 MHz"; Main_unit_display2 = "MHz"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                        }

                                        // In mode the secondary is cut by secondary_range using
                                        // the frequency pattern, so the same index places the
                                        // point as it does for the primary.
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            min_max = true;
                                            switch (secondary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        else
                                        {
                                            // Every time period range cuts as ddd.dd, so "01234"
                                            // gives "012.34". Only the range and unit text change
                                            // between the three ranges.
                                            Sec_Fun = "Time Period";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "0 S"; sub_unit_display2 = "S"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "1 mS"; sub_unit_display2 = "mS"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "2 uS"; sub_unit_display2 = "uS"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        break;
                                    case 2:
                                        // Duty has a fixed 100 % range. With no mode on, the
                                        // secondary gets the text "DUTY" in place of a number.
                                        // min_max stays false then, so sub_main_display keeps that
                                        // text only if flag_sub_data is "1".
                                        Prim_Fun = "Duty"; Prim_Range = "100 %"; Sec_Range = "";
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        { digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; min_max = true; }
                                        else
                                        { sub_main_display = "DUTY"; sub_unit_display2 = ""; Sec_Fun = ""; }
                                        // The duty primary is cut after the secondary work, as
                                        // ddd.dd with unit %, so "05000" gives "050.00".
                                        Main_unit_display2 = "%"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2;
                                        break;
                                    case 3:
                                        // Sub-function 3 shows only the three characters from
                                        // index 2 of the primary: "01234" becomes "234" with unit
                                        // %. All function and range labels are blanked here.
                                        Main_unit_display2 = "%"; Prim_Fun = ""; Prim_Range = ""; Sec_Fun = ""; Sec_Range = ""; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit2; sub_unit_display2 = "kHz";
                                        // The secondary is cut as ddd.dd in kHz whether or not a
                                        // mode is on. min_max is not set here, so that value
                                        // survives the final step only when flag_sub_data is "1".
                                        digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2;
                                        break;
                                }
                                break;
                            #endregion
                            }
                        case 9:
                            {
                            #region Current
                                // Low-current branch: function_count selects DC (0), AC (1) or AC
                                // DC (2). All three share a four-range primary cut. In mode they
                                // cut the secondary by primary_range, as cases 1 and 2 do.
                                LPF2 = "";
                                switch (function_count)
                                {
                                    case 0:
                                        Prim_Fun = "DC"; AC_DC2 = "DC";
                                        switch (primary_range)
                                        {
                                            // Current cuts with "01234": range 0 (600 uA) gives
                                            // "012.34" µA, range 1 (6 mA) gives "0.1234" mA, range
                                            // 2 (60 mA) gives "01.234" mA and range 3 (600 mA)
                                            // gives "012.34" mA.
                                            case 0: Prim_Range = "600 uA"; Main_unit_display2 = "µA"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "6 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 2: Prim_Range = "60 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                            case 3: Prim_Range = "600 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                        }
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            switch (primary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            min_max = true;
                                        }
                                        else
                                        {
                                            // In normal mode DC has no secondary reading, so the
                                            // value, unit and labels are emptied.
                                            Sec_Fun = ""; Sec_Range = ""; sub_unit_display2 = ""; sub_main_display = "";
                                        }

                                        break;
                                    case 1:
                                        AC_DC2 = "AC"; Prim_Fun = "AC";
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "600 uA"; Main_unit_display2 = "µA"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "6 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 2: Prim_Range = "60 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                            case 3: Prim_Range = "600 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                        }
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            min_max = true;
                                            switch (primary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        else
                                        {
                                            // Of the three current sub-functions, only AC shows a
                                            // secondary in normal mode: frequency, cut by
                                            // secondary_range with the same six patterns used
                                            // elsewhere.
                                            Sec_Fun = "Frequency";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        break;
                                    case 2:
                                        AC_DC2 = "AC DC"; Prim_Fun = "AC DC";
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "600 uA"; Main_unit_display2 = "µA"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "6 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 2: Prim_Range = "60 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                            case 3: Prim_Range = "600 mA"; Main_unit_display2 = "mA"; digit1 = main_display.Substring(0, 3); digit2 = main_display.Substring(3, 2); main_display = digit1 + "." + digit2; break;
                                        }
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            switch (primary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            min_max = true;
                                        }
                                        else
                                        {
                                            // In normal mode AC DC, like DC, shows no secondary
                                            // and empties its strings.
                                            Sec_Range = ""; Sec_Fun = ""; sub_unit_display2 = ""; sub_main_display = "";
                                        }

                                        break;
                                }
                                break;
                            #endregion
                            }
                        case 10:
                            {
                            #region In Amp
                                // High-current branch with two ranges: 6 A cuts as d.dddd and 10 A
                                // as dd.ddd, so "01234" gives "0.1234" or "01.234". Sub-functions
                                // and mode handling follow case 9.
                                LPF2 = "";
                                switch (function_count)
                                {
                                    case 0:
                                        AC_DC2 = "DC"; Prim_Fun = "DC";
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "6 A"; Main_unit_display2 = "A"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "10 A"; Main_unit_display2 = "A"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                        }

                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            // In mode the secondary is cut by primary_range with
                                            // the same two patterns. An index other than 0 or 1
                                            // leaves it uncut, while min_max is still set below.
                                            switch (primary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            min_max = true;
                                        }
                                        else
                                        { Sec_Fun = ""; Sec_Range = ""; sub_unit_display2 = ""; sub_main_display = ""; }
                                        break;
                                    case 1:
                                        AC_DC2 = "AC"; Prim_Fun = "AC";
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "6 A"; Main_unit_display2 = "A"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "10 A"; Main_unit_display2 = "A"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                        }
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            // AC also clears Sec_Range in mode. DC and AC DC leave
                                            // Sec_Range as it was on their mode paths.
                                            Sec_Range = "";
                                            switch (primary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            min_max = true;
                                        }
                                        else
                                        {
                                            // The secondary function label here is "Freq", not
                                            // "Frequency" as in the other branches, so any code
                                            // that compares Sec_Fun text sees a different string.
                                            Sec_Fun = "Freq";
                                            switch (secondary_range)
                                            {
                                                case 0: Sec_Range = "600 Hz"; sub_unit_display2 = "Hz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: Sec_Range = "6 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 2: Sec_Range = "60 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                                case 3: Sec_Range = "600 kHz"; sub_unit_display2 = "kHz"; digit1 = sub_main_display.Substring(0, 3); digit2 = sub_main_display.Substring(3, 2); sub_main_display = digit1 + "." + digit2; break;
                                                case 4: Sec_Range = "6 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 5: Sec_Range = "60 MHz"; sub_unit_display2 = "MHz"; digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                        }
                                        break;
                                    case 2:
                                        AC_DC2 = "AC DC"; Prim_Fun = "AC DC";
                                        switch (primary_range)
                                        {
                                            case 0: Prim_Range = "6 A"; Main_unit_display2 = "A"; digit1 = main_display.Substring(0, 1); digit2 = main_display.Substring(1, 4); main_display = digit1 + "." + digit2; break;
                                            case 1: Prim_Range = "10 A"; Main_unit_display2 = "A"; digit1 = main_display.Substring(0, 2); digit2 = main_display.Substring(2, 3); main_display = digit1 + "." + digit2; break;
                                        }
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            switch (primary_range)
                                            {
                                                case 0: digit1 = sub_main_display.Substring(0, 1); digit2 = sub_main_display.Substring(1, 4); sub_main_display = digit1 + "." + digit2; break;
                                                case 1: digit1 = sub_main_display.Substring(0, 2); digit2 = sub_main_display.Substring(2, 3); sub_main_display = digit1 + "." + digit2; break;
                                            }
                                            min_max = true;
                                        }
                                        else
                                        { Sec_Range = ""; Sec_Fun = ""; sub_unit_display2 = ""; sub_main_display = ""; }
                                        break;
                                }
                                break;
                            #endregion
                            }
                    }
                    // The primary minus is added after formatting, so it sits in front of the
                    // pointed value: sign 1 with "12.345" gives "-12.345". Any other sign value
                    // leaves it unsigned. The timer path above never reaches this step.
                    if (sign == 1)
                        main_display = "-" + main_display;
                    else
                    { }

                    //Calculation for flag_sub_data = 1 or min/max on: sign of the sub display
                    if (flag_sub_data.CompareTo("1") == 0 || min_max == true)
                    {
                        // The secondary keeps its value only when flag_sub_data is "1" or a branch
                        // set min_max after formatting a mode value into it. Otherwise the value
                        // and its unit are blanked below, whatever the function branch put there.
                        // Sec_Fun and Sec_Range are left as the branch set them.
                        if (sub_sign == 1)
                            sub_main_display = "-" + sub_main_display;
                        else
                        { }
                    }
                    else
                    {
                        sub_main_display = "";
                        sub_unit_display2 = "";
                    }
                }
            }
            catch (Exception)
            { }
            finally { }
        }
        #endregion
    }
}
