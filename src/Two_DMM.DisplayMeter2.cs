/*
 * Formats one meter frame for a two-line display form: a main reading and a secondary reading,
 * each with unit, range and mode labels. Control runs in three stages. First both counts are
 * padded to five digits and the mode labels are chosen from the auto/manual, hold, rel and
 * min/max/avg flags. Then a switch on the measurement function picks the units and decimal places
 * for each reading, or a time-stamp case bypasses that switch and writes only the main label.
 * Last, an output stage adds the signs and uses the min_max field, which the function branches
 * set, to decide whether the secondary line is shown.
 */
using System;
using System.Windows.Forms;

namespace Final_DMM
{
public partial class Two_DMM : Form
{
/// <summary>
/// Turns one frame's two raw counts into display text, both passed as plain digits. Their signs come separately from
/// sign and sub_sign. Function, range and mode come from fields set before the call, so those
/// fields must already describe the same frame as the two counts. Each reading is placed by slicing
/// its five-character digit string and inserting a decimal point at a position chosen by the range.
/// The method writes the form labels, the Prim_Fun1, Prim_Range1, Sec_Fun1, Sec_Range1 and
/// Sec_Resuln1 fields, and min_max.
/// </summary>
protected void display_fun_c1 (long primary_count, long secondary_count)
{
    // Every exception raised below is caught and discarded by the empty handler at the end of the
    // method. Examples are a Substring on a count string shorter than five characters, or a range
    // field that cannot be converted. Either one ends the call quietly. Labels and fields already
    // written keep their new text and the rest keep the text of the previous frame, so a failing
    // frame can leave the form showing a mix of old and new values.
    try
    {
        // Holds the primary reading as a digit string. It starts as the count, padded to five
        // characters when ten_thu asks for it, and is later rebuilt with a decimal point by the
        // function branch. The output stage copies the final text to main_digit_lbl1, so anything
        // assigned here only becomes visible at the end of the branch.
        string main_disp_caliberated=""; //DISPLAY 5-6 DIGIT
        // Plays the same role for the secondary reading. Several branches set it to an empty
        // string or to literal text such as DUTY instead of digits. Whatever it holds when the
        // function branch ends is what sub_digit_lbl1 receives, but only if the output stage
        // decides to show the secondary line.
        string sub_disp_caliberated="";//DISPLAY 5-6 DIGIT PART-2

        // These are scratch pieces for splitting a digit string into its integer and fraction
        // parts, or into the three time-stamp groups. Every branch reuses them for both readings.
        // Each one is assigned right before it is read and carries no meaning from one step to the
        // next.
        string copy_main_disp_caliberated,copy_sub_disp_caliberated,copy_main_disp_caliberated_2;
        copy_main_disp_caliberated=copy_sub_disp_caliberated=copy_main_disp_caliberated_2="";

        // The range, secondary range, function and sub-mode fields are converted once, before any
        // label is touched. If a conversion throws, the handler ends the call with the form
        // unchanged, so the whole frame is skipped rather than half drawn.
        long primary_range= Convert.ToInt64(pre_rng);
        long secondary_range=Convert.ToInt64(sub_pre_rng);
        // primary_function selects the measurement branch of the big switch below. function_count
        // selects the variant inside that branch, such as DC, AC, AC DC, frequency or dB. A value
        // with no matching case falls through without any formatting or label change.
        long primary_function=Convert.ToInt64(fun_code);
        long function_count=Convert.ToInt64(fun_coun);

        // When ten_thu is "0" and the count is not already five digits long, the count is
        // left-padded with zeros to five characters. Example: primary_count 42 becomes "00042",
        // and the 60 V range later turns that into "00.042". The leading zeros stay in the
        // displayed text.
        if((ten_thu.CompareTo("0")==0)&&(primary_count.ToString().Length!=5))//Checking 6 or 5 Digits
        {
            // Only lengths one to four are handled. A count of six or more digits with ten_thu "0"
            // matches no case and leaves main_disp_caliberated empty. Any slicing below then
            // throws, and the handler ends the call.
            switch(primary_count.ToString().Length)
            {
                case 1:main_disp_caliberated=("0000"+primary_count.ToString()); break;
                case 2:main_disp_caliberated=("000"+primary_count.ToString()); break;
                case 3:main_disp_caliberated=("00"+primary_count.ToString()); break;
                case 4:main_disp_caliberated=("0"+primary_count.ToString()); break;
            };
        }
        else
        {
            // This path is taken when ten_thu is not "0" or the count already has five digits, and
            // the string is not padded. A six-digit count such as 123456 keeps all six characters,
            // and most slices below read only the first five, so on the 6 V range it shows as
            // "1.2345". A count shorter than five digits makes the slicing throw.
            main_disp_caliberated=primary_count.ToString();
        }
        // The secondary count gets the same five-digit padding, but its own flag sub_ten_thu
        // governs it. The two readings can therefore differ in whether padding is applied.
        // Example: secondary_count 7 with sub_ten_thu "0" becomes "00007".
        if((sub_ten_thu.CompareTo("0")==0)&&(secondary_count.ToString().Length!=5))
        {
            switch(secondary_count.ToString().Length)
            {
                case 1:sub_disp_caliberated=("0000"+secondary_count.ToString()); break;
                case 2:sub_disp_caliberated=("000"+secondary_count.ToString()); break;
                case 3:sub_disp_caliberated=("00"+secondary_count.ToString()); break;
                case 4:sub_disp_caliberated=("0"+secondary_count.ToString()); break;
            };
        }
        else
        {
            sub_disp_caliberated=secondary_count.ToString();
        }

        // auto_man "0" shows MAN and "1" shows AUTO. Any other value leaves the label with its
        // text from the previous frame.
        if(auto_man.CompareTo("0")==0)//AUTO MAN TEXT
        {
            this.MAN_Auto1.Text="MAN";
        }
        else if(auto_man.CompareTo("1")==0)
        {
            this.MAN_Auto1.Text="AUTO";
        }

        // min_max_avg is a two-character code: "01" means MIN, "10" MAX and "11" AVG. Any other
        // code, including "00", blanks both the label and Sec_Fun1. Sec_Fun1 receives the same
        // text as the label, so a branch that leaves it alone keeps the mode name as the secondary
        // description, while normal-mode code can overwrite it.
        if(min_max_avg.CompareTo("01")==0)//SECONDARY FUNC TEXT
        {
            this.MIN_MAX_AVG2.Text="MIN";
            Sec_Fun1 = "MIN";
        }
        else if(min_max_avg.CompareTo("10")==0)
        {
            this.MIN_MAX_AVG2.Text="MAX";
            Sec_Fun1 = "MAX";
        }
        else if(min_max_avg.CompareTo("11")==0)
        {
            this.MIN_MAX_AVG2.Text="AVG";
            Sec_Fun1 = "AVG";
        }
        else
        {
            this.MIN_MAX_AVG2.Text="";
            Sec_Fun1 = "";
        }

        // HOLD is applied after the MIN/MAX/AVG choice and replaces it. A held frame therefore
        // shows HOLD even when a min/max code is also set.
        if(hold.CompareTo("1")==0)
        {
            this.MIN_MAX_AVG2.Text="HOLD";
            Sec_Fun1 = "HOLD";
        }
        // REL is checked last, so it wins over HOLD and over MIN/MAX/AVG when several flags are
        // set at once. Example: hold "1", rel_key "1" and min_max_avg "10" together show REL, and
        // Sec_Fun1 becomes "REL".
        if(rel_key.CompareTo("1")==0)
        {
            this.MIN_MAX_AVG2.Text="REL";
            Sec_Fun1 = "REL";
        }

        ////////////TIME WATCH
        if((min_max_avg.CompareTo("00")!=0)&&(mma_dis_flag.CompareTo("1")==0))//CHECK FOR TIME STAMP
        {
            // The time-stamp view is used only when a min/max/avg code other than "00" is active
            // and mma_dis_flag is "1". The five main digits are split into groups of one, two and
            // two and joined with colons, so "12345" shows as "1:23:45". The padding above matters
            // here: count 905 with ten_thu "0" becomes "00905" and shows "0:09:05".
            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,2);
            copy_main_disp_caliberated_2 = main_disp_caliberated.Substring(3,2);
            // This branch writes only the main label. The function branch, the output stage and
            // the min_max reset are all skipped. Prim_Fun1, Prim_Range1, the unit labels, the
            // secondary label and min_max keep their values from the previous frame, and no minus
            // sign is added even when sign is 1.
            main_digit_lbl1.Text = copy_main_disp_caliberated + ":" + copy_sub_disp_caliberated + ":" + copy_main_disp_caliberated_2;
        }
        else
        {
            // min_max is cleared for each formatted frame. It is set true only inside
            // non-normal-mode blocks, where the secondary is formatted as a second reading on a
            // function's own scale. The output stage reads it to decide whether the secondary line
            // is shown. It is a field, so the value left here persists after the call returns.
            min_max = false;//global min max flag
            // Functions 1 to 10 each set the function and range texts and place the decimal point
            // of both readings. For any other value no case runs. The main reading is then shown
            // as bare padded digits without a point, and the function, range and unit texts keep
            // their old values.
            switch(primary_function)
            {
                case 1:
                {
                    //++++++++++++++++++++++++AC VOLTS++++++++++++++++++
                    Prim_Fun1 = "V AC 10M";
                    // AC voltage through the 10M path. The AC label and volt unit are set before
                    // the range switch, so they are updated even when primary_range is outside the
                    // handled values.
                    AC_DC1.Text="AC";
                    Main_unit_display1.Text="V";

                    //Primary base format - 4.9999 V
                    switch(primary_range)
                    {
                        // The 6 V range uses one integer digit and four decimals: "12345" becomes
                        // "1.2345" and "00042" becomes "0.0042". Prim_Range1 is set only inside a
                        // matching case, so a range value outside 0 to 3 leaves Prim_Range1
                        // unchanged and the main reading without a point.
                        case 0: //6 V rng
                        {
                            Prim_Range1 = "6V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        // The 60 V range puts the point after two digits, so "12345" becomes
                        // "12.345" and "05000" becomes "05.000".
                        case 1://60 v
                        {
                            Prim_Range1 = "60V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        // The 600 V range uses three integer digits and two decimals: "12345"
                        // becomes "123.45".
                        case 2://600 v
                        {
                            Prim_Range1 = "600V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        // The 1000 V range uses four integer digits and one decimal: "12345"
                        // becomes "1234.5". Across the four voltage ranges the integer part grows
                        // by one digit per step while the total stays at five digits, so only the
                        // point moves.
                        case 3://1000 v
                        {
                            Prim_Range1 = "1000V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(4,1);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                    }

                    //SECONDARY BASE FORMAT -- 4.999 dB


                    if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                    {
                        // The same three-way test recurs in every branch below. A MIN/MAX/AVG code
                        // other than "00", HOLD or REL each counts as non-normal mode. In that
                        // mode the secondary holds a second value on the primary scale rather than
                        // a frequency or dB value, so the secondary range and resolution texts are
                        // blanked.
                        Sec_Range1 = "";
                        Sec_Resuln1 = "";
                        // Here the secondary string is sliced with primary_range, not
                        // secondary_range, so both readings share the primary's decimal position.
                        // Example on the 60 V range: secondary "00500" becomes "00.500". Each
                        // matching case blanks the secondary unit; an out-of-range value leaves
                        // the unit label and the digits untouched.
                        switch(primary_range)
                        {
                            case 0: //6 V rng
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 1://60 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 2://600 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 3://1000 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                        }
                        // Marks the secondary as formatted in mode. This makes the normal-mode
                        // block below skip, and it forces the output stage to show the secondary
                        // line even when flag_sub_data is not "1".
                        min_max = true;
                    }

                    // This block runs in normal mode only. function_count decides what the
                    // secondary line carries: 0 frequency, 1 frequency with LPF, 2 dB, 3 dBm and 4
                    // dBµ. Other values leave the secondary unsliced and its labels unchanged.
                    if(!min_max)//NOT MIN_MAX_AVG MODE
                    {
                        switch(function_count)
                        {
                            case 0://FREQUENCY
                            {
                                // Plain frequency clears the LPF marker and the dB suffix, so text
                                // from an earlier LPF or dBm frame does not remain on screen.
                                Sec_Fun1 = "Frequency";
                                LPF1.Text="";
                                db_U1.Text = "";
                                // Secondary frequency ranges 0 to 5 map to 600 Hz, 6 kHz, 60 kHz,
                                // 600 kHz, 6 MHz and 60 MHz. The number of integer digits follows
                                // the leading figure of the range: three for 600, one for 6 and
                                // two for 60. Example: range 2 with "04567" gives "04.567" kHz. An
                                // unmatched range leaves Sec_Range1 and the unit from the previous
                                // frame.
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        // On the 600 Hz range "12345" becomes "123.45" Hz.
                                        // Sec_Range1 and the unit label change together in each
                                        // case, so the saved range text and the displayed unit
                                        // agree.
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text = "Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 Khz
                                    {
                                        // On the 6 kHz range "12345" becomes "1.2345" kHz, with
                                        // one integer digit and four decimals.
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 Khz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 Khz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 Mhz
                                    {
                                        // The MHz ranges reuse the one- and two-digit layouts of 6
                                        // kHz and 60 kHz and differ only in range and unit text.
                                        // Example: range 4 with "00500" gives "0.0500" MHz.
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 Mhz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                break;
                            }
                            case 1://LPF FREQUENCY
                            {
                                // The LPF variant replaces the Prim_Fun1 value set at the top of
                                // this function branch. The primary description reads "V AC 10M
                                // LPF" only while this sub-mode is active. The secondary
                                // formatting that follows is the same as in the plain frequency
                                // case.
                                Prim_Fun1 = "V AC 10M LPF";
                                Sec_Fun1 = "Frequency";
                                LPF1.Text="LPF";
                                db_U1.Text = "";
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text = "Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 Khz
                                    {
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 Khz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 Khz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 Mhz
                                    {
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 Mhz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                break;
                            }
                            case 2://DB
                            {
                                // dB readings use a fixed layout of two integer digits and three
                                // decimals with no range switch: "01234" becomes "01.234".
                                // secondary_range is not read in any of the three dB cases.
                                Sec_Fun1 = "dB";
                                LPF1.Text="";
                                sub_unit_display1.Text="dB";
                                db_U1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 3://DBm
                            {
                                // dBm shows "dB" in the unit label and an "m" suffix in the
                                // separate db_U1 label. The two labels together form the displayed
                                // unit, so both must be written whenever the sub-mode changes.
                                Sec_Fun1 = "dB m";
                                LPF1.Text="";
                                sub_unit_display1.Text="dB";
                                db_U1.Text = "m";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                LPF1.Text="";
                                break;
                            }
                            case 4://DBu
                            {
                                // dBµ uses the same split unit as dBm, with a micro sign as the
                                // suffix, and the same two-integer-digit layout, so "12345"
                                // becomes "12.345".
                                Sec_Fun1 = "dB u";
                                LPF1.Text="";
                                sub_unit_display1.Text="dB";
                                db_U1.Text = "µ";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                        }

                    }
                    break;
                }

                // AC voltage through the 1M path. The formatting matches function 1 case for case;
                // only the Prim_Fun1 texts differ, "V AC 1M" and "V AC 1M LPF". A change to one
                // layout needs the same change in both branches.
                case 2:
                {
                    //++++++++++++++++++++++++AC VOLTS++++++++++++++++++
                    Prim_Fun1 = "V AC 1M";
                    AC_DC1.Text="AC";
                    Main_unit_display1.Text="V";

                    //Primary base format - 4.9999 V
                    switch(primary_range)
                    {
                        case 0: //6 V rng
                        {
                            Prim_Range1 = "6V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 1://60 v
                        {
                            Prim_Range1 = "60V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 2://600 v
                        {
                            Prim_Range1 = "600V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 3://1000 v
                        {
                            Prim_Range1 = "1000V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(4,1);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                    }

                    //SECONDARY BASE FORMAT -- 4.999 dB


                    if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                    {
                        // In non-normal mode the 1M path blanks Sec_Resuln1 and Sec_Range1 and
                        // slices the secondary with primary_range, as function 1 does.
                        Sec_Resuln1 = "";
                        Sec_Range1 = "";
                        // With primary_range slicing on the 600 V range, the secondary "00123"
                        // becomes "001.23", matching the primary's two decimals.
                        switch(primary_range)
                        {
                            case 0: //6 V rng
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 1://60 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 2://600 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 3://1000 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                        }
                        min_max = true;
                    }

                    // In normal mode the secondary follows function_count as it does in function
                    // 1. The LPF and dB labels are written only in normal mode, so during
                    // MIN/MAX/AVG, HOLD or REL they keep whatever text they had before the mode
                    // started.
                    if(!min_max)//NOT MIN_MAX_AVG MODE
                    {
                        switch(function_count)
                        {
                            case 0://FREQUENCY
                            {
                                // Plain frequency on the 1M path clears the LPF and dB markers and
                                // keeps Prim_Fun1 as "V AC 1M".
                                Sec_Fun1 = "Frequency";
                                LPF1.Text="";
                                db_U1.Text = "";
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text = "Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 Khz
                                    {
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 Khz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 Khz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 Mhz
                                    {
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 Mhz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                break;
                            }
                            case 1://LPF FREQUENCY
                            {
                                // The LPF variant of the 1M path renames the primary function to
                                // "V AC 1M LPF" and then formats the frequency secondary as the
                                // plain case does.
                                Prim_Fun1 = "V AC 1M LPF";
                                Sec_Fun1 = "Frequency";
                                LPF1.Text="LPF";
                                db_U1.Text = "";
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text = "Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 Khz
                                    {
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 Khz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 Khz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 Mhz
                                    {
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 Mhz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                break;
                            }
                            case 2://DB
                            {
                                // dB on the 1M path uses the same fixed two-integer-digit layout:
                                // "54321" becomes "54.321".
                                Sec_Fun1 = "dB";
                                LPF1.Text="";
                                sub_unit_display1.Text="dB";
                                db_U1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 3://DBm
                            {
                                // dBm on the 1M path shows the "m" suffix in db_U1, next to the
                                // "dB" unit label.
                                Sec_Fun1 = "dB m";
                                LPF1.Text="";
                                sub_unit_display1.Text="dB";
                                db_U1.Text = "m";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                LPF1.Text="";
                                break;
                            }
                            case 4://DBu
                            {
                                Sec_Fun1 = "dB u";
                                LPF1.Text="";
                                sub_unit_display1.Text="dB";
                                db_U1.Text = "µ";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                        }

                    }
                    break;
                }
                case 3:
                {
                    // DC voltage. Unlike the AC branches, this branch clears the LPF label,
                    // Sec_Resuln1 and Sec_Range1 before any mode check, so this function shows no
                    // secondary range text in any mode.
                    LPF1.Text="";
                    //+++++++++++++++++++++DC VOLTS++++++++++++++++++++
                    Sec_Resuln1 = "";
                    Sec_Range1 = "";
                    // The primary range uses the same 6/60/600/1000 V layouts as the AC branches.
                    // For example, range 2 turns "04000" into "040.00".
                    switch(primary_range)
                    {
                        case 0: //6 V rng
                        {
                            Prim_Range1 = "6V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 1://60 v
                        {
                            Prim_Range1 = "60V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 2://600 v
                        {
                            Prim_Range1 = "600V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 3://1000 v
                        {
                            Prim_Range1 = "1000V";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(4,1);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                    }

                    // function_count sets the coupling texts: 0 gives DC and 1 gives AC DC. Any
                    // other value leaves Prim_Fun1, AC_DC1 and the unit label as they were, while
                    // the digits are still formatted.
                    switch(function_count)
                    {
                        case 0://"DC"
                        {
                            AC_DC1.Text = "DC";
                            Main_unit_display1.Text = "V";
                            // For DC voltage Prim_Fun1 is set only in this switch. The branch sets
                            // no default beforehand.
                            Prim_Fun1 = "V DC";
                            break;
                        }

                        case 1://"AC DC"
                        {
                            Prim_Fun1 = "V AC DC";
                            AC_DC1.Text = "AC DC";
                            Main_unit_display1.Text = "V";
                            break;
                        }
                    }


                    // Here the non-normal secondary is sliced with secondary_range, not with
                    // primary_range as in the AC branches, so the two readings may have different
                    // decimal positions. Example: primary range 0 and secondary range 3 turn
                    // "12345" into "1.2345" and "1234.5".
                    if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!! NORMAL MODE
                    {
                        switch(secondary_range)
                        {
                            case 0: //6 V rng
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 1://60 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 2://600 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 3://1000 v
                            {
                                sub_unit_display1.Text = "";
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                        }
                        min_max = true;
                    }
                    else//NORMAL SUB DISPLAY UNITS
                    {
                        // Normal DC voltage has no secondary reading, so its texts and label are
                        // emptied. The output stage still runs afterwards and, when flag_sub_data
                        // is "1", writes sub_digit_lbl1 again from the emptied string.
                        Sec_Fun1 = "";
                        Sec_Range1 = "";
                        sub_unit_display1.Text = "";
                        sub_disp_caliberated = "";
                        sub_digit_lbl1.Text = "";
                    }
                    break;
                }
                case 4:
                {
                    // Millivolt DC function. Prim_Fun1 is set to "mV DC" here and again by the
                    // function_count switch below, which may change it to "mV AC DC".
                    LPF1.Text="";
                    Prim_Fun1 = "mV DC";
                    //PRIMARY DISPLAY OUTPUT
                    switch(primary_range)
                    {
                        // The 60 mV range uses two integer digits, so "12345" becomes "12.345".
                        // The 600 mV range uses three, so "12345" becomes "123.45". Only ranges 0
                        // and 1 exist here; other values leave the digits unsliced.
                        case 0: //60 mV rng
                        {
                            Prim_Range1 = "60 mV";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 1://600 mV
                        {
                            Prim_Range1 = "600 mV";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                    }
                    // The mV unit is set after the range switch and does not depend on it, so it
                    // appears even for an unmatched range.
                    this.Main_unit_display1.Text="mV";
                    //SECONDARY DISP OUTPUT STATE
                    if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!! NORMAL HOLD
                    {
                        // The non-normal millivolt secondary uses secondary_range with the same
                        // two layouts as the primary and clears the secondary unit text. Example:
                        // secondary range 1 with "00250" gives "002.50".
                        Sec_Range1 = "";
                        switch(secondary_range)
                        {
                            case 0://60 mV
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                sub_unit_display1.Text="";
                                break;
                            }
                            case 1://600mV
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                sub_unit_display1.Text="";
                                break;
                            }
                        }
                        // min_max must be set before the function_count switch below, which reads
                        // it to decide whether to clear the secondary or format it as frequency.
                        // If this assignment came after that switch, the normal-mode code would
                        // clear or re-slice the mode reading.
                        min_max = true;
                    }
                    switch(function_count)
                    {
                        case 0://"DC"
                        {
                            // Sec_Range1 is blanked in DC sub-mode in every mode. The further
                            // clearing of the secondary line runs only in normal mode, where DC
                            // millivolts has no secondary reading.
                            Sec_Range1 = "";
                            Prim_Fun1 = "mV DC";
                            AC_DC1.Text="DC";
                            // Normal DC millivolts empties every secondary text and the digit
                            // string, so the output stage has no digits to write for the second
                            // line.
                            if(!min_max)//!! NORMAL MODE
                            {
                                sub_unit_display1.Text = "";
                                sub_digit_lbl1.Text = "";
                                sub_disp_caliberated = "";
                                Sec_Fun1 = "";
                                Sec_Range1 = "";
                                Sec_Resuln1 = "";
                            }
                            break;
                        }
                        case 1://"AC DC"
                        {
                            AC_DC1.Text="AC DC";
                            Prim_Fun1 = "mV AC DC";
                            if(!min_max)//!! NORMAL MODE
                            {
                                // AC DC millivolts in normal mode shows frequency on the
                                // secondary, with the same six ranges and digit layouts as the
                                // voltage branches. Example: secondary range 4 with "01000" gives
                                // "0.1000" MHz.
                                Sec_Fun1 = "Frequency";
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text = "Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 Khz
                                    {
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 Khz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 Khz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text = "kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 Mhz
                                    {
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 Mhz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text = "MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                case 5:
                {
                    // Resistance function. The primary unit label is set inside each range case,
                    // so an unhandled range leaves the unit from the previous frame and the main
                    // digits without a point.
                    LPF1.Text="";
                    //+++++++++++++++++++++Ohm+++++++++++++++++++
                    Prim_Fun1 = "Resistance";
                    //PRIMARY VALUE FORMAT
                    switch(primary_range)
                    {
                        // On the 600 Ω range "12345" becomes "123.45". The kΩ ranges then step
                        // through one, two and three integer digits for 6, 60 and 600 kΩ.
                        case 0: //600 ohms rng
                        {
                            Prim_Range1 = "600 Ohm";
                            this.Main_unit_display1.Text="Ω";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        };
                        case 1://KOHM
                        {
                            Prim_Range1 = "6 KOhm";
                            this.Main_unit_display1.Text="KΩ";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        };
                        case 2://60 KOhm
                        {
                            Prim_Range1 = "60 KOhm";
                            this.Main_unit_display1.Text="KΩ";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        };
                        case 3://600 K Ohm
                        {
                            Prim_Range1 = "600 KOhm";
                            this.Main_unit_display1.Text="KΩ";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        };
                        // The megaohm ranges reuse the one- and two-digit layouts: "12345" becomes
                        // "1.2345" on range 4 and "12.345" on range 5. The unit label here carries
                        // the range figure as well as the unit.
                        case 4://6M Ohm
                        {
                            Prim_Range1 = "6 MOhm";
                            this.Main_unit_display1.Text="6 MΩ";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        };
                        case 5://60 M Ohms
                        {
                            Prim_Range1 = "60 MOhm";
                            this.Main_unit_display1.Text="60 MΩ";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        };
                    }
                    // The non-normal resistance secondary follows secondary_range with the same
                    // six layouts as the primary. This block does not write the secondary unit
                    // label, so the label keeps the text it had before the mode was entered.
                    if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                    {
                        switch(secondary_range)
                        {
                            case 0://600 ohms rng
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            };
                            case 1://KOHM
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            };
                            case 2://60 KOhm
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            };
                            case 3://600 K Ohm
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            };
                            case 4://6M Ohm
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            };
                            case 5://60 M Ohm
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            };
                        }
                        min_max = true;
                    }
                    // In normal mode, function_count 0 shows conductance on the secondary.
                    // function_count 1 switches the primary description to continuity and blanks
                    // the secondary.
                    if(!min_max)//! NORMAL MODE
                    {
                        switch(function_count)
                        {
                            case 0://NORMAL RESISTANCE CASE
                            {
                                Prim_Fun1 = "Resistance";
                                if(!min_max)
                                {
                                    // Conductance ranges 0 to 3 all use one integer digit and four
                                    // decimals; only the range and unit texts differ. Example:
                                    // range 1 with "02500" gives "0.2500" mS.
                                    Sec_Fun1 = "Siemens";
                                    switch(secondary_range)
                                    {
                                        case 0://UVmho
                                        {
                                            Sec_Range1 = "0 S";
                                            sub_unit_display1.Text="S";
                                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                            break;
                                        };
                                        case 1://mUVmho
                                        {
                                            Sec_Range1 = "1 mS";
                                            sub_unit_display1.Text="mS";
                                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                            break;
                                        };
                                        case 2://mUVmho part2
                                        {
                                            Sec_Range1 = "2 uS";
                                            sub_unit_display1.Text="uS";
                                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                            break;
                                        };
                                        case 3://mUVmho part3
                                        {
                                            Sec_Range1 = "3 uS";
                                            sub_unit_display1.Text="uS";
                                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                            break;
                                        };
                                    }
                                }
                                break;
                            }
                            case 1://CONTINUITY
                            {
                                // Continuity replaces Prim_Fun1 and empties every secondary text
                                // and the digit string. If the output stage still shows the second
                                // line, it has no digits to write.
                                Prim_Fun1 = "Continuity";
                                Sec_Range1 = "";
                                Sec_Fun1 = "";
                                sub_digit_lbl1.Text="";
                                sub_unit_display1.Text="";
                                sub_disp_caliberated = "";
                                break;
                            }
                        }
                    }
                    break;
                }
                // Diode and continuity use one fixed 6 V scale. primary_range is not read, and the
                // reading always keeps one integer digit: "12345" becomes "1.2345". The secondary
                // is cleared in normal mode only.
                case 6:
                {
                    //++++++++++++++++++++++++DIODE++++++++++++++++++++++
                    Prim_Range1 = "6 V";
                    // The secondary texts, unit and label are blanked at the start of this branch
                    // in every mode. That includes Sec_Fun1, so a HOLD, REL or MIN/MAX/AVG
                    // description set earlier does not survive here. The digit string itself is
                    // handled by the mode check below.
                    Main_unit_display1.Text="V";
                    AC_DC1.Text="DC";
                    Sec_Fun1="";
                    Sec_Range1 = "";
                    LPF1.Text="";
                    sub_digit_lbl1.Text="";
                    sub_unit_display1.Text="";

                    switch(function_count)
                    {
                        case 0://"DIODE"
                        {
                            // Diode and continuity format the main reading the same way; only
                            // Prim_Fun1 differs. A function_count other than 0 or 1 leaves
                            // Prim_Fun1 unchanged and the main digits without a point.
                            Prim_Fun1 = "Diode";
                            copy_main_disp_caliberated_2 = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 1://"CONTINUITY"
                        {
                            Prim_Fun1 = "Continuity";
                            copy_main_disp_caliberated_2 = main_disp_caliberated.Substring(0,1);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                            main_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                            break;
                        }
                    }
                    if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                    {
                        // Both secondary_range values accepted in non-normal mode use the same
                        // one-integer-digit layout: "00700" becomes "0.0700". Other values leave
                        // the digits unsliced while min_max is still set, so the raw five digits
                        // are shown.
                        switch(secondary_range)
                        {
                            case 0://"DIODE"
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                            case 1://"CONTINUITY"
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                break;
                            }
                        }
                        min_max = true;
                    }
                    else
                    {
                        sub_disp_caliberated = "";
                    }
                    break;
                }
                case 7:
                {
                    // Temperature function. function_count picks thermocouple K, thermocouple J,
                    // Pt 100 or Pt 1000. primary_range picks the scale: 0 Celsius, 1 Fahrenheit, 2
                    // Kelvin. The scale switch sets only range and unit text and never moves the
                    // decimal point.
                    LPF1.Text="";
                    switch(function_count)
                    {
                        case 0://"Thermo k"
                        {
                            //+++++++++++++++++++++Thermocouple K+++++++++++++++
                            Prim_Fun1 = "Thermocouple K";
                            Sec_Range1 = "";
                            AC_DC1.Text="";
                            // Thermocouple readings use four integer digits and one decimal for
                            // both lines in every mode: "02345" becomes "0234.5". Both strings are
                            // sliced before the mode check, so the secondary string needs at least
                            // five characters even in normal mode, or the slice throws.
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(4,1);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                            // The empty branch keeps Sec_Fun1 as the mode text set above; only
                            // normal mode labels the secondary "Room Temp". Neither branch sets
                            // min_max, so the secondary line is shown only when flag_sub_data is
                            // "1".
                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {

                            }
                            else
                            {
                                Sec_Fun1 = "Room Temp";
                            }
                            switch(primary_range)
                            {
                                case 0://CELSIUS
                                {
                                    Prim_Range1 = "C";
                                    this.Main_unit_display1.Text="℃";
                                    break;
                                }
                                case 1://FAHRENHEIT
                                {
                                    Prim_Range1 = "F";
                                    // Choosing Fahrenheit changes only the range and unit text.
                                    // The digits are not converted in this method.
                                    this.Main_unit_display1.Text="°F";
                                    break;
                                }
                                case 2://KELVIN
                                {
                                    Prim_Range1 = "k";
                                    this.Main_unit_display1.Text="k";
                                    break;
                                }
                            }
                            break;
                        }
                        case 1://"Thermo j"
                        {
                            //+++++++++++++++++++++Thermocouple J++++++++++++++++++++
                            Prim_Fun1 = "Thermocouple J";
                            // Thermocouple J mirrors K line for line; only Prim_Fun1 differs.
                            Sec_Range1 = "";
                            AC_DC1.Text="";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(4,1);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {

                            }
                            else
                            {
                                Sec_Fun1 = "Room Temp";
                            }
                            switch(primary_range)
                            {
                                case 0://CELSIUS
                                {
                                    Prim_Range1 = "C";
                                    this.Main_unit_display1.Text="℃";
                                    break;
                                }
                                case 1://FAHRENHEIT
                                {
                                    Prim_Range1 = "F";
                                    this.Main_unit_display1.Text="°F";
                                    break;
                                }
                                case 2://KELVIN
                                {
                                    Prim_Range1 = "k";
                                    this.Main_unit_display1.Text="k";
                                    break;
                                }
                            }
                            break;
                        }
                        case 2://"Pt 100"
                        {
                            // Pt 100 clears Sec_Fun1 before the mode check, so HOLD, REL or
                            // MIN/MAX/AVG text set earlier does not survive as the secondary
                            // description. The sensor name is shown in the AC/DC label instead of
                            // a coupling.
                            Prim_Fun1 = "Pt 100";
                            Sec_Fun1 = "";
                            Sec_Range1 = "";
                            //+++++++++++++++++++Pt 100+++++++++++++++++++++++
                            AC_DC1.Text="Pt 100";
                            // RTD readings use three integer digits and two decimals, so "12345"
                            // becomes "123.45".
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            // The secondary is formatted only in non-normal mode, on the same
                            // three-and-two layout, and min_max is set there. Normal mode empties
                            // the secondary digits, label and unit.
                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                min_max = true;
                            }
                            else
                            {
                                sub_disp_caliberated = "";
                                sub_digit_lbl1.Text="";
                                sub_unit_display1.Text="";
                            }
                            switch(primary_range)
                            {
                                case 0://CELSIUS
                                {
                                    Prim_Range1 = "C";
                                    this.Main_unit_display1.Text="℃";
                                    break;
                                }
                                case 1://FAHRENHEIT
                                {
                                    Prim_Range1 = "F";
                                    this.Main_unit_display1.Text="°F";
                                    break;
                                }
                                case 2://KELVIN
                                {
                                    Prim_Range1 = "k";
                                    this.Main_unit_display1.Text="k";
                                    break;
                                }
                            }
                            break;
                        }
                        case 3://"Pt 1000"
                        {
                            // Pt 1000 matches Pt 100 step for step apart from its texts, including
                            // the clearing of Sec_Fun1 before the mode check.
                            Prim_Fun1 = "Pt 1000";
                            Sec_Fun1 = "";
                            Sec_Range1 = "";
                            //+++++++++++++++++++Pt 1000+++++++++++++++++++++++
                            AC_DC1.Text="Pt 1000";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                min_max = true;
                            }
                            else
                            {
                                sub_disp_caliberated = "";
                                sub_digit_lbl1.Text="";
                                sub_unit_display1.Text="";
                            }
                            switch(primary_range)
                            {
                                case 0://CELSIUS
                                {
                                    Prim_Range1 = "C";
                                    this.Main_unit_display1.Text="℃";
                                    break;
                                }
                                case 1://FAHRENHEIT
                                {
                                    Prim_Range1 = "F";
                                    this.Main_unit_display1.Text="°F";
                                    break;
                                }
                                case 2://KELVIN
                                {
                                    Prim_Range1 = "k";
                                    this.Main_unit_display1.Text="k";
                                    break;
                                }
                            }
                            break;
                        }
                    }
                    break;
                }
                case 8:
                {
                    //++++++++++++++++++++++++CAPACITANCE+++++++++++++++
                    LPF1.Text="";
                    // Function 8 groups four sub-modes: 0 capacitance, 1 frequency, 2 duty cycle
                    // and 3 a bar-chart view. Prim_Fun1 starts as "Capacitance" and sub-modes 1 to
                    // 3 replace it. The AC/DC label is cleared for all four.
                    Prim_Fun1 = "Capacitance";
                    AC_DC1.Text="";
                    switch(function_count)
                    {
                        case 0://capacitance
                        {
                            switch(primary_range)
                            {
                                // Capacitance ranges place the point by range: ranges 0 and 3
                                // after three digits, range 1 after four, range 2 after two.
                                // Example: range 2 with "01500" gives "01.500" µF.
                                case 0://60nf
                                {
                                    Prim_Range1 = "60 nF";
                                    this.Main_unit_display1.Text="nF";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://600 nF
                                {
                                    Prim_Range1 = "600 nF";
                                    this.Main_unit_display1.Text="nF";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(4,1);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 2://6 uf
                                {
                                    Prim_Range1 = "6 uF";
                                    this.Main_unit_display1.Text="µF";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 3://60 uf
                                {
                                    Prim_Range1 = "60 uF";
                                    this.Main_unit_display1.Text="µF";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 4://600uf
                                {
                                    Prim_Range1 = "600 uF";
                                    this.Main_unit_display1.Text="µF";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,4);
                                    copy_sub_disp_caliberated = "";
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            }

                            // In non-normal mode min_max is set first. The secondary then uses
                            // secondary_range with the same capacitance layouts, and the secondary
                            // unit label is left as it was.
                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                min_max = true;
                                switch(secondary_range)
                                {
                                    case 0://60nf
                                    {

                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://600 nF
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                                        break;
                                    }
                                    case 2://6 uf
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://60 uf
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://600uf
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                                        copy_sub_disp_caliberated = "";
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            else//! NORMAL MODE
                            {
                                // Normal capacitance shows leakage current on the secondary. The
                                // integer digit count matches the digits of the range value: 1 mA
                                // gives one ("12345" becomes "1.2345"), 10 mA two, 100 mA three
                                // and 1000 mA four.
                                Sec_Fun1 = "Leakage Current";
                                switch(secondary_range)
                                {
                                    case 0://1 mA
                                    {
                                        Sec_Range1 = "1 mA";
                                        sub_unit_display1.Text="mA";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://10 mA
                                    {
                                        Sec_Range1 = "10 mA";
                                        sub_unit_display1.Text="mA";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                                        break;
                                    }
                                    case 2://100 mA
                                    {
                                        Sec_Range1 = "100 mA";
                                        sub_unit_display1.Text="mA";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://1000 mA
                                    {
                                        Sec_Range1 = "1000 mA";
                                        sub_unit_display1.Text="mA";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,4);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(4,1);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                        case 1://frequency
                        {
                            //+++++++++++++++++++FREQUENCY+++++++++++++++++++++
                            Prim_Fun1 = "Frequency";
                            switch(primary_range)
                            {
                                case 0://600 hz
                                {
                                    Prim_Range1 = "600 Hz";
                                    this.Main_unit_display1.Text="Hz";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://6 khz
                                {
                                    Prim_Range1 = "6 kHz";
                                    this.Main_unit_display1.Text="kHz";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 2://60 khz
                                {
                                    Prim_Range1 = "60 kHz";
                                    this.Main_unit_display1.Text="kHz";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 3://600 khz
                                {
                                    Prim_Range1 = "600 kHz";
                                    this.Main_unit_display1.Text="kHz";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 4://6 Mhz
                                {
                                    Prim_Range1 = "6 MHz";
                                    this.Main_unit_display1.Text="MHz";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 5://60 Mhz
                                {
                                    Prim_Range1 = "60 MHz";
                                    this.Main_unit_display1.Text="MHz";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            }

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                min_max = true;
                                // In non-normal mode the secondary uses the frequency layouts by
                                // secondary_range. min_max is already set before the slicing
                                // starts.
                                switch(secondary_range)
                                {
                                    case 0://600 hz
                                    {

                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 khz
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                                        break;
                                    }
                                    case 2://60 khz
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 khz
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 Mhz
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 Mhz
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            else//! NORMAL MODE
                            {
                                // Normal frequency mode shows the period on the secondary. All
                                // three period ranges use the same three-and-two layout and only
                                // the range and unit texts change, so "00250" becomes "002.50" in
                                // S, mS or uS.
                                Sec_Fun1 = "Time Period";
                                switch(secondary_range)
                                {
                                    case 0://S
                                    {
                                        Sec_Range1 = "0 S";
                                        sub_unit_display1.Text="S";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://mS
                                    {
                                        Sec_Range1 = "1 mS";
                                        sub_unit_display1.Text="mS";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://uS
                                    {
                                        Sec_Range1 = "2 uS";
                                        sub_unit_display1.Text="uS";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }

                            break;
                        }
                        case 2://duty
                        {
                            // Duty cycle has a fixed "100 %" range text. The main reading is
                            // sliced after the mode branch, as three integer digits and two
                            // decimals, so "05000" becomes "050.00" %.
                            Prim_Fun1 = "Duty";
                            Prim_Range1 = "100 %";
                            Sec_Range1 = "";
                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                min_max = true;
                            }
                            else
                            {
                                // In normal mode the secondary holds the literal word DUTY instead
                                // of digits. min_max stays false, so the output stage shows the
                                // word only when flag_sub_data is "1" and otherwise clears the
                                // label again.
                                sub_digit_lbl1.Text="DUTY";
                                sub_disp_caliberated = "DUTY";
                                sub_unit_display1.Text="";
                                Sec_Fun1 = "";
                            }
                            this.Main_unit_display1.Text="%";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                            main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                            break;
                        }
                        case 3://barchart
                        {
                            // The bar-chart sub-mode clears all four function and range texts. The
                            // main reading keeps only the last three of its five characters, so
                            // "12345" shows as "345" with a % unit. The secondary is shown in kHz
                            // on a three-and-two layout, but only when flag_sub_data is "1",
                            // because min_max stays false.
                            this.Main_unit_display1.Text="%";
                            Prim_Fun1 = "";
                            Prim_Range1 = "";
                            Sec_Fun1 = "";
                            Sec_Range1 = "";
                            copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                            copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                            main_disp_caliberated = copy_sub_disp_caliberated;
                            sub_unit_display1.Text="kHz";
                            copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                            copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                            sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                            break;
                        }
                    }
                    break;
                }
                case 9:
                {
                    // Current function for the µA and mA ranges. function_count 0 is DC, 1 is AC
                    // and 2 is AC DC. Each one sets AC_DC1 and Prim_Fun1 and then applies the same
                    // four range layouts.
                    LPF1.Text="";
                    switch(function_count)
                    {
                        case 0://DC
                        {
                            AC_DC1.Text="DC";
                            Prim_Fun1 = "DC";
                            switch(primary_range)
                            {
                                //++++++++++++++++++++++++DC CURRENT++++++++++++++
                                case 0: //600 uA rng
                                {
                                    // On the 600 µA range "12345" becomes "123.45". The mA ranges
                                    // then step through one, two and three integer digits for 6,
                                    // 60 and 600 mA.
                                    Prim_Range1 = "600 uA";
                                    this.Main_unit_display1.Text="µA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://mA rng
                                {
                                    Prim_Range1 = "6 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 2://60 mA rng
                                {
                                    Prim_Range1 = "60 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 3://600 mA rng
                                {
                                    Prim_Range1 = "600 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            }

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                // In non-normal mode the secondary is sliced with primary_range,
                                // so it takes the primary's decimal position. The secondary unit
                                // label is not written.
                                switch(primary_range)
                                {
                                    case 0://600 uA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                min_max = true;
                            }
                            else
                            {
                                // Normal DC current has no secondary reading, so its texts, label
                                // and digit string are emptied.
                                Sec_Fun1 = "";
                                Sec_Range1 = "";
                                sub_unit_display1.Text="";
                                sub_digit_lbl1.Text="";
                                sub_disp_caliberated = "";
                            }
                            break;
                        }
                        case 1://AC
                        {
                            // AC current sets the AC label and uses the same four range layouts as
                            // DC. Only its normal-mode secondary differs.
                            AC_DC1.Text="AC";
                            Prim_Fun1 = "AC";
                            switch(primary_range)
                            {
                                //++++++++++++++++++++++++AC CURRENT++++++++++++++
                                case 0: //600 uA rng
                                {
                                    Prim_Range1 = "600 uA";
                                    this.Main_unit_display1.Text="µA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://mA rng
                                {
                                    Prim_Range1 = "6 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 2://60 mA rng
                                {
                                    Prim_Range1 = "60 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 3://600 mA rng
                                {
                                    Prim_Range1 = "600 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            }

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                // Here min_max is set before the slices, the reverse of the DC
                                // sub-mode. The order has no effect inside this block because
                                // nothing in it reads min_max.
                                min_max = true;
                                switch(primary_range)
                                {
                                    case 0://600 uA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            else
                            {
                                // Normal AC current shows frequency on the secondary, with six
                                // ranges from 600 Hz to 60 MHz. Example: secondary range 0 with
                                // "06000" gives "060.00" Hz.
                                Sec_Fun1 = "Frequency";
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text="Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 kHz
                                    {
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text="kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                                        break;
                                    }
                                    case 2://60 kHz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text="kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 kHz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text="kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 MHz
                                    {
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text="MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 MHz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text="MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                        case 2://DC AC
                        {
                            // AC DC current formats both readings exactly as the DC sub-mode does;
                            // only the coupling and function texts differ.
                            AC_DC1.Text="AC DC";
                            Prim_Fun1 = "AC DC";
                            switch(primary_range)
                            {
                                //++++++++++++++++++++++++DC AC CURRENT++++++++++++++
                                case 0: //600 uA rng
                                {
                                    Prim_Range1 = "600 uA";
                                    this.Main_unit_display1.Text="µA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://mA rng
                                {
                                    Prim_Range1 = "6 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 2://60 mA rng
                                {
                                    Prim_Range1 = "60 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 3://600 mA rng
                                {
                                    Prim_Range1 = "600 mA";
                                    this.Main_unit_display1.Text="mA";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,3);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(3,2);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            }

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                switch(primary_range)
                                {
                                    case 0://600 uA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 2://60 mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 mA rng
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                min_max = true;
                            }
                            else
                            {
                                // Normal AC DC current has no secondary reading, so the secondary
                                // texts and digits are emptied as in DC.
                                Sec_Range1 = "";
                                Sec_Fun1 = "";
                                sub_unit_display1.Text="";
                                sub_digit_lbl1.Text="";
                                sub_disp_caliberated = "";
                            }
                            break;
                        }
                    }
                    break;
                }
                case 10:
                {
                    // High-current function with two ranges: 6 A uses one integer digit and 10 A
                    // uses two. Example: "05000" becomes "0.5000" A on range 0 and "05.000" A on
                    // range 1.
                    LPF1.Text="";
                    switch(function_count)
                    {
                        case 0://"DC"
                        {
                            AC_DC1.Text="DC";
                            Prim_Fun1 = "DC";
                            switch(primary_range)
                            {
                                case 0://6a
                                {
                                    Prim_Range1 = "6 A";
                                    this.Main_unit_display1.Text="A";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://10a
                                {
                                    Prim_Range1 = "10 A";
                                    this.Main_unit_display1.Text="A";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            };

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                // The non-normal secondary reuses primary_range, as in the mA
                                // branches, so it shares the primary's decimal position.
                                switch(primary_range)
                                {
                                    case 0://6a
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://10a
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                min_max = true;
                            }
                            else//! NORMAL MODE
                            {
                                Sec_Fun1 = "";
                                Sec_Range1 = "";
                                sub_unit_display1.Text="";
                                sub_digit_lbl1.Text="";
                                sub_disp_caliberated = "";
                            }
                            break;
                        }
                        case 1://"AC"
                        {
                            // AC high current formats the primary as DC does. Its normal-mode
                            // secondary shows frequency.
                            AC_DC1.Text="AC";
                            Prim_Fun1 = "AC";
                            switch(primary_range)
                            {
                                case 0://6a
                                {
                                    Prim_Range1 = "6 A";
                                    this.Main_unit_display1.Text="A";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://10a
                                {
                                    Prim_Range1 = "10 A";
                                    this.Main_unit_display1.Text="A";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            };

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                // In AC non-normal mode Sec_Range1 is blanked before slicing. In
                                // the DC and AC DC sub-modes it keeps its previous text during a
                                // mode.
                                Sec_Range1 = "";
                                switch(primary_range)
                                {
                                    case 0://6a
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://10a
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                min_max = true;
                            }
                            else//! NORMAL MODE
                            {
                                // Normal AC high current labels the secondary "Freq" and uses the
                                // same six frequency ranges. An unmatched range leaves Sec_Range1
                                // and the unit from the previous frame.
                                Sec_Fun1 = "Freq";
                                switch(secondary_range)
                                {
                                    case 0://600 Hz
                                    {
                                        Sec_Range1 = "600 Hz";
                                        sub_unit_display1.Text="Hz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://6 kHz
                                    {
                                        Sec_Range1 = "6 kHz";
                                        sub_unit_display1.Text="kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;

                                        break;
                                    }
                                    case 2://60 kHz
                                    {
                                        Sec_Range1 = "60 kHz";
                                        sub_unit_display1.Text="kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 3://600 kHz
                                    {
                                        Sec_Range1 = "600 kHz";
                                        sub_unit_display1.Text="kHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,3);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(3,2);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 4://6 MHz
                                    {
                                        Sec_Range1 = "6 MHz";
                                        sub_unit_display1.Text="MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 5://60 MHz
                                    {
                                        Sec_Range1 = "60 MHz";
                                        sub_unit_display1.Text="MHz";
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                            }
                            break;
                        }
                        case 2://"DC AC"
                        {
                            // AC DC high current matches the DC sub-mode apart from its texts.
                            AC_DC1.Text="AC DC";
                            Prim_Fun1 = "AC DC";
                            switch(primary_range)
                            {
                                case 0://6a
                                {
                                    Prim_Range1 = "6 A";
                                    this.Main_unit_display1.Text="A";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,1);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(1,4);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                                case 1://10a
                                {
                                    Prim_Range1 = "10 A";
                                    this.Main_unit_display1.Text="A";
                                    copy_main_disp_caliberated = main_disp_caliberated.Substring(0,2);
                                    copy_sub_disp_caliberated = main_disp_caliberated.Substring(2,3);
                                    main_disp_caliberated = copy_main_disp_caliberated + "." + copy_sub_disp_caliberated;
                                    break;
                                }
                            };

                            if((min_max_avg.CompareTo("00")!=0)||(hold.CompareTo("1")==0)||(rel_key.CompareTo("1")==0))//!NORMAL MODE
                            {
                                switch(primary_range)
                                {
                                    case 0://6a
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,1);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(1,4);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                    case 1://10a
                                    {
                                        copy_main_disp_caliberated_2 = sub_disp_caliberated.Substring(0,2);
                                        copy_sub_disp_caliberated = sub_disp_caliberated.Substring(2,3);
                                        sub_disp_caliberated = copy_main_disp_caliberated_2 + "." + copy_sub_disp_caliberated;
                                        break;
                                    }
                                }
                                min_max = true;
                            }
                            else//! NORMAL MODE
                            {
                                Sec_Range1 = "";
                                Sec_Fun1 = "";
                                sub_unit_display1.Text="";
                                sub_digit_lbl1.Text="";
                                sub_disp_caliberated = "";
                            }
                            break;
                        }
                    }
                    break;
                }
            }
            //////////////////////OUTPUT STATEMENT////////////////////////
            if(sign==1L)
            {
                // The sign arrives separately in the sign field. Exactly 1 adds a leading minus,
                // and any other value shows the digits unsigned. Example: sign 1 with "12.345"
                // gives "-12.345".
                main_digit_lbl1.Text = ("-" + main_disp_caliberated);
            }
            else
            {
                main_digit_lbl1.Text = (main_disp_caliberated);
            }
            // The secondary line is shown when flag_sub_data is "1" or when a non-normal branch
            // set min_max. Otherwise the secondary digits and unit are both cleared, whatever the
            // branch wrote for this frame.
            if((flag_sub_data.CompareTo("1")==0)||(min_max))//!OPEN PLUG
            {
                // sub_sign does for the secondary what sign does for the main reading: exactly 1
                // adds a minus in front of the formatted text.
                if(sub_sign==1L)
                {
                    this.sub_digit_lbl1.Text = ("-" + sub_disp_caliberated);
                }
                else
                {
                    this.sub_digit_lbl1.Text = (sub_disp_caliberated);
                }
            }
            else
            {
                // This clearing runs after the function branch, so it overrides units such as Hz,
                // dB or mA that the branch set for this frame.
                sub_digit_lbl1.Text="";
                this.sub_unit_display1.Text="";
            }
        }

    }catch(Exception)
    {}
}
}
}
