/*
 * Formats one frame of raw meter counts for display on a WinForms form. The primary and secondary
 * counts are padded to five digits and the range-mode and statistic labels are set. The main
 * reading then takes one of three paths: a d:dd:dd timed reading, a reading with a decimal point
 * placed by function, sub-mode and range, or bare digits when the count is too large. The mode
 * fields read on each call must already hold the current frame's values. The min_max field is
 * cleared when formatting starts and set by each held-value branch, and at the end it decides
 * whether the secondary label is shown; labels a branch does not assign keep their previous text.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;

namespace Final_DMM
{
    public partial class Short_Logging_Form : Form
    {
        /// <summary>
        /// Turns one pair of raw counts (primary_count, secondary_count) into display text; both
        /// are brought to five-digit strings. fun_code and fun_coun
        /// choose the function and sub-mode. pre_rng and sub_pre_rng choose the range and, with it,
        /// where the decimal point goes. auto_man, min_max_avg, hold and rel_key drive the status
        /// labels and decide whether the secondary line shows a held value. Results are written
        /// directly to the labels and to Prim_Fun, Prim_Range, Sec_Fun and Sec_Range. The whole
        /// body sits in one try whose catch is empty. Any exception therefore ends the update
        /// silently: labels assigned before it keep their new text, and the rest keep what the
        /// previous call left.
        /// </summary>
        protected void display_fun_c(long primary_count,long secondary_count)
        {
            // Every step below runs inside this try, including the field conversions. The four
            // Convert.ToInt64 calls come before any label or field is written. So if one of those
            // mode fields cannot be converted, the whole display, Prim_Fun, Prim_Range, Sec_Fun
            // and Sec_Range stay exactly as the previous call left them. A later failure, such as
            // a Substring on a string shorter than five characters, stops part way, after the
            // status labels and some function labels have already changed.
            try
            {
                string main_val="";
                string sub_val="";
                string unit="";
                // digit and digit1 are scratch strings reused by every split in every branch, so
                // their values carry no meaning from one branch to the next.
                string digit="";
                string digit1="";
                // primary_range indexes the range table of whichever function is active, and so
                // fixes where the point goes in main_val. secondary_range does the same for the
                // secondary reading; some functions key their held values by it and others by
                // primary_range. For example, with primary_range 1 in a voltage function, "01234"
                // becomes "01.234".
                long primary_range=Convert.ToInt64(pre_rng);
                long secondary_range=Convert.ToInt64(sub_pre_rng);
                // primary_function picks the primary function, handled as cases 1 to 10 below.
                // function_count picks the sub-mode within that function. Its meaning differs per
                // function: for AC volts it is the secondary reading, and for temperature it is the
                // sensor type.
                long primary_function=Convert.ToInt64(fun_code);
                long function_count=Convert.ToInt64(fun_coun);

                // Leading zeros are added only when ten_thu equals "0" and the count is not
                // already five characters long; 42 becomes "00042" through the length-2 case. With
                // any other ten_thu the raw ToString text is used as is. The point insertion below
                // always slices five characters, so a short count with ten_thu not "0" throws at
                // its first Substring. A count longer than five with ten_thu "0" matches no case
                // and leaves main_val empty.
                if(ten_thu.CompareTo("0")==0 && (primary_count.ToString().Length)!=5)
                {
                    // The number of zeros prepended is five minus the string length, so every
                    // matched case yields exactly five characters; a length-4 count such as 6000
                    // becomes "06000".
                    switch(primary_count.ToString().Length)
                    {
                        case 1:
                            // A single digit gets four zeros, so 7 becomes "00007".
                            main_val="0000"+primary_count.ToString();
                            break;
                        case 2:
                            main_val="000"+primary_count.ToString();
                            break;
                        case 3:
                            main_val="00"+primary_count.ToString();
                            break;
                        case 4:
                            main_val="0"+primary_count.ToString();
                            break;
                    }
                }
                else
                {
                    // Here the count is either already five characters long or ten_thu is not "0".
                    // Either way it is taken unchanged, so 12345 stays "12345" and 123 stays
                    // "123".
                    main_val=primary_count.ToString();
                }

                // The secondary count follows the same rule with its own flag sub_ten_thu,
                // independent of ten_thu, so one line can be padded while the other is not; 7
                // becomes "00007". A secondary longer than five characters with sub_ten_thu "0"
                // leaves sub_val empty. That makes any later secondary Substring throw and ends
                // the update.
                if(sub_ten_thu.CompareTo("0")==0 && (secondary_count.ToString().Length)!=5)
                {
                    switch(secondary_count.ToString().Length)
                    {
                        case 1:
                            sub_val="0000"+secondary_count.ToString();
                            break;
                        case 2:
                            sub_val="000"+secondary_count.ToString();
                            break;
                        case 3:
                            sub_val="00"+secondary_count.ToString();
                            break;
                        case 4:
                            sub_val="0"+secondary_count.ToString();
                            break;
                    }
                }
                else
                {
                    // Unpadded secondary text. The secondary splits below also take five
                    // characters, so a shorter string throws once a branch that splits sub_val
                    // runs; branches that first blank sub_val are not affected.
                    sub_val=secondary_count.ToString();
                }

                // Only "0" and "1" change the range-mode label. Any other auto_man value leaves
                // MAN_Auto showing whatever the previous call set.
                if(auto_man.CompareTo("0")==0)
                {
                    MAN_Auto.Text="MAN";
                }
                else if(auto_man.CompareTo("1")==0)
                {
                    MAN_Auto.Text="AUTO";
                }

                // MIN_MAX_AVG shows one status word at a time. min_max_avg is a two-character
                // code: "01", "10" and "11" name the statistic, and "00" or any other value blanks
                // the label. The HOLD and REL tests that follow can overwrite this word, so their
                // order sets the priority.
                if(min_max_avg.CompareTo("01")==0)
                {
                    MIN_MAX_AVG.Text="MIN";
                }
                else if(min_max_avg.CompareTo("10")==0)
                {
                    MIN_MAX_AVG.Text="MAX";
                }
                else if(min_max_avg.CompareTo("11")==0)
                {
                    MIN_MAX_AVG.Text="AVG";
                }
                else
                {
                    MIN_MAX_AVG.Text="";
                }

                // HOLD replaces a MIN, MAX or AVG word, and the REL test runs afterwards. So with
                // min_max_avg "10", hold "1" and rel_key "1", the label ends as "REL". Here these
                // flags change only this label; their effect on the secondary reading is handled
                // per function further down.
                if(hold.CompareTo("1")==0)
                {
                    MIN_MAX_AVG.Text="HOLD";
                }

                if(rel_key.CompareTo("1")==0)
                {
                    MIN_MAX_AVG.Text="REL";
                }

                // Timed display. When a statistic mode is active and mma_dis_flag is "1", the five
                // raw digits are shown as d:dd:dd instead of a reading. This path skips all
                // function formatting, the sign, the secondary label and the reset of min_max. Any
                // min_max_avg other than "00" counts as active here, including codes the status
                // label shows as blank.
                if(min_max_avg.CompareTo("00")!=0 && mma_dis_flag.CompareTo("1")==0 )
                {
                    digit=main_val.Substring(0,1);
                    digit1=main_val.Substring(1,2);
                    // unit holds the last two digits, not a unit name. For "01234" the three
                    // pieces are "0", "12" and "34", giving "0:12:34".
                    unit=main_val.Substring(3,2);
                    // The colon text goes straight to the main label. sub_digit_lbl is not written
                    // on this path, so it keeps the previous frame's secondary text.
                    main_digit_lbl.Text=digit+":"+digit1+":"+unit;
                }
                else if((Convert.ToDouble(main_val)) <= 63000.0)
                {
                    // Readings are formatted only when the raw count is at most 63000. A larger
                    // count such as 65000 skips this whole branch, leaves the unit and secondary
                    // labels untouched, and is shown as bare digits by the check at the end.
                    // min_max is cleared on every formatted call so that a held secondary from the
                    // previous frame does not force the secondary label on; each held-value branch
                    // below sets it again.
                    min_max=false;
                    // Only primary_function values 1 to 10 have cases. Any other value leaves
                    // main_val as padded digits without a point and every function, range and unit
                    // label from the previous call. The sign and secondary handling after the
                    // switch still run.
                    switch(primary_function)
                    {
                        // Function 1 is AC volts on the 10M input. function_count chooses the secondary
                        // line: 0 is frequency, 1 is frequency with LPF, 2 is dB, 3 is dBm and 4
                        // is dBµ.
                        case 1:
                        //V AC 10M
                        {
                            // Prim_Fun is a field, not a label. It is set before the range switch
                            // so that sub-mode 1 further down can replace it with the LPF name.
                            Prim_Fun="V AC 10M";
                            AC_DC.Text="AC";
                            Main_unit_display.Text="V";
                            // The four voltage ranges split the five digits as 1.4 for range 0,
                            // 2.3 for range 1, 3.2 for range 2 and 4.1 for range 3, counting
                            // digits before and after the point. A primary_range outside 0 to 3
                            // leaves main_val as five bare digits and Prim_Range from the previous
                            // call.
                            switch(primary_range)
                            {
                                case 0:
                                {
                                    Prim_Range="6V";
                                    // Range 0 keeps one digit before the point, so "01234" becomes
                                    // "0.1234".
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 1:
                                {
                                    Prim_Range="60V";
                                    // On the 60V range "01234" becomes "01.234".
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 2:
                                {
                                    Prim_Range="600V";
                                    // On the 600V range "01234" becomes "012.34".
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 3:
                                {
                                    Prim_Range="1000V";
                                    // The 1000V range keeps one decimal, so "01234" becomes
                                    // "0123.4".
                                    digit=main_val.Substring(0,4);
                                    digit1=main_val.Substring(4,1);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                            }

                            // MIN_MAX
                            if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                            {
                                // In MIN/MAX/AVG, HOLD or REL mode, the secondary count is split
                                // by primary_range. It uses the same point positions as
                                // the main value and is shown without a unit, so on range 2
                                // "00512" becomes "005.12". Setting min_max afterwards keeps the
                                // frequency and dB blocks from splitting it a second time.
                                switch(primary_range)
                                {
                                    case 0:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 1:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 2:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 3:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,4);
                                        digit1=sub_val.Substring(4,1);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                                // With min_max now true, the live secondary switch below is
                                // skipped, and the final block shows sub_digit_lbl even when
                                // flag_sub_data is not "1". Sec_Fun, Sec_Range, LPF and db_U are
                                // not written on this path, so they keep their earlier text.
                                min_max=true;
                            }
                            // Live secondary path, taken only when no held mode is active.
                            // function_count selects what the secondary line shows. A value
                            // outside 0 to 4 matches no case and leaves sub_val as bare digits and
                            // the secondary labels from the previous call. Whether anything is
                            // shown still depends on flag_sub_data in the final block, because
                            // min_max stays false here.
                            if(min_max==false)
                            {
                                switch(function_count)
                                {
                                    //0
                                    case 0:
                                    {
                                        // LPF and db_U are cleared so that text left by an earlier
                                        // LPF, dBm or dBµ sub-mode does not stay beside a plain
                                        // frequency reading.
                                        Sec_Fun="Frequency";
                                        LPF.Text="";
                                        db_U.Text="";

                                        // Frequency secondary table, also used in functions 2, 4,
                                        // 9 and 10: range 0 is 600 Hz with a 3.2 split, 1 is 6 kHz
                                        // with 1.4, 2 is 60 kHz with 2.3, 3 is 600 kHz with 3.2, 4
                                        // is 6 MHz with 1.4 and 5 is 60 MHz with 2.3. For example,
                                        // "04999" on range 2 reads "04.999" kHz. A secondary_range
                                        // outside 0 to 5 leaves Sec_Range, the unit label and the
                                        // digits unchanged.
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    break;

                                    //1
                                    case 1:
                                    {
                                        // The LPF sub-mode replaces the Prim_Fun set above and
                                        // lights the LPF label; otherwise it reads the same
                                        // frequency secondary as sub-mode 0. In a held mode this
                                        // block is skipped, so Prim_Fun stays "V AC 10M" and the
                                        // LPF label keeps its earlier text.
                                        Prim_Fun="V AC 10M LPF";
                                        Sec_Fun="Frequency";
                                        LPF.Text="LPF";
                                        db_U.Text="";

                                        // Same six-range frequency table as sub-mode 0, so "00250"
                                        // on range 0 reads "002.50" Hz.
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                    //2
                                    case 2:
                                    {
                                        // The three decibel sub-modes ignore secondary_range and
                                        // always use a 2.3 split, so "01234" reads "01.234" dB.
                                        // Sec_Range is not assigned in them and keeps the text of
                                        // the previous call.
                                        Sec_Fun="dB";
                                        LPF.Text="";
                                        sub_unit_display.Text="dB";
                                        db_U.Text="";

                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    //3
                                    case 3:
                                    {
                                        Sec_Fun="dB m";
                                        LPF.Text="";
                                        sub_unit_display.Text="dB";
                                        // db_U carries the reference suffix shown next to the "dB"
                                        // unit: "m" here, "µ" for sub-mode 4, and empty for plain
                                        // dB.
                                        db_U.Text="m";

                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                        LPF.Text="";
                                    }
                                    break;
                                    //4
                                    case 4:
                                    {
                                        Sec_Fun="dB u";
                                        LPF.Text="";
                                        sub_unit_display.Text="dB";
                                        // Same 2.3 split as the other decibel sub-modes; only the
                                        // suffix label differs.
                                        db_U.Text="µ";

                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                            }
                        }
                        break;

                        case 2:
                        {
                            // Function 2 repeats function 1 step for step; only the Prim_Fun texts
                            // differ ("V AC 1M" and "V AC 1M LPF"). A change to the ranges, held
                            // splits or secondary tables of one has to be made in the other as
                            // well to keep them alike.
                            Prim_Fun="V AC 1M";
                            AC_DC.Text="AC";
                            Main_unit_display.Text="V";
                            // Same four voltage splits as function 1: "01234" reads "0.1234",
                            // "01.234", "012.34" or "0123.4" on ranges 0 to 3.
                            switch(primary_range)
                            {
                                case 0:
                                {
                                    Prim_Range="6V";
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 1:
                                {
                                    Prim_Range="60V";
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 2:
                                {
                                    Prim_Range="600V";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 3:
                                {
                                    Prim_Range="1000V";
                                    digit=main_val.Substring(0,4);
                                    digit1=main_val.Substring(4,1);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                            }

                            // As in function 1, a held secondary is split by primary_range
                            // and shown without a unit.
                            if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                            {
                                switch(primary_range)
                                {
                                    case 0:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 1:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 2:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 3:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,4);
                                        digit1=sub_val.Substring(4,1);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                                // Setting min_max keeps the frequency and dB switch below from
                                // splitting the held value a second time, and forces the secondary
                                // label on in the final block.
                                min_max=true;
                            }
                            if(min_max==false)
                            {
                                // Sub-modes 0 to 4 match function 1: frequency, frequency with
                                // LPF, dB, dBm and dBµ.
                                switch(function_count)
                                {
                                    //0
                                    case 0:
                                    {
                                        Sec_Fun="Frequency";
                                        LPF.Text="";
                                        db_U.Text="";

                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    break;

                                    //1
                                    case 1:
                                    {
                                        // As in function 1, only the LPF sub-mode changes Prim_Fun
                                        // after it was set at the top of this case, and only in
                                        // live mode.
                                        Prim_Fun="V AC 1M LPF";
                                        Sec_Fun="Frequency";
                                        LPF.Text="LPF";
                                        db_U.Text="";

                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    break;
                                    //2
                                    case 2:
                                    {
                                        // Decibel secondary with the fixed 2.3 split, whatever
                                        // secondary_range holds.
                                        Sec_Fun="dB";
                                        LPF.Text="";
                                        sub_unit_display.Text="dB";
                                        db_U.Text="";

                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    //3
                                    case 3:
                                    {
                                        Sec_Fun="dB m";
                                        LPF.Text="";
                                        sub_unit_display.Text="dB";
                                        db_U.Text="m";

                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                        LPF.Text="";
                                    }
                                    break;
                                    //4
                                    case 4:
                                    {
                                        Sec_Fun="dB u";
                                        LPF.Text="";
                                        sub_unit_display.Text="dB";
                                        db_U.Text="µ";

                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                            }
                        }
                        break;

                        // Function 3 is DC or AC+DC volts on the same four voltage ranges as the
                        // AC functions. Prim_Fun and the AC/DC label are set only for function_count 0 and
                        // 1. Any other sub-mode leaves both from the previous call.
                        case 3:
                        {
                            // The LPF label is cleared because no DC-volt sub-mode uses it.
                            // Without this, text left by a preceding AC-volt frame would remain.
                            LPF.Text="";
                            // Prim_Range and the point position come from primary_range for every
                            // sub-mode, before the sub-mode switch; "00500" on range 0 reads
                            // "0.0500".
                            switch(primary_range)
                            {
                                case 0:
                                {
                                    Prim_Range="6V";
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 1:
                                {
                                    Prim_Range="60V";
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 2:
                                {
                                    Prim_Range="600V";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 3:
                                {
                                    Prim_Range="1000V";
                                    digit=main_val.Substring(0,4);
                                    digit1=main_val.Substring(4,1);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                            }

                            // Main_unit_display, like Prim_Fun and AC_DC, is assigned only for
                            // function_count 0 and 1.
                            switch(function_count)
                            {
                                case 0:
                                {
                                    AC_DC.Text="DC";
                                    Main_unit_display.Text="V";
                                    Prim_Fun="V DC";
                                }
                                break;
                                case 1:
                                {
                                    Prim_Fun="V AC DC";
                                    AC_DC.Text="AC DC";
                                    Main_unit_display.Text="V";
                                }
                                break;
                            }
                            // Here the held secondary is split by its own range secondary_range. The
                            // splits are: 0 is 1.4, 1 is 2.3, 2 is 3.2, and 3 is 4.1. Outside
                            // MIN/MAX/HOLD/REL there is no secondary reading, so every secondary
                            // field is blanked.
                            if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                            {
                                switch(secondary_range)
                                {
                                    case 0:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 1:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 2:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 3:
                                    {
                                        sub_unit_display.Text="";
                                        digit=sub_val.Substring(0,4);
                                        digit1=sub_val.Substring(4,1);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                                // With min_max set, the final block shows the held secondary
                                // without a unit, whatever flag_sub_data holds. Sec_Fun and
                                // Sec_Range are not touched in this branch.
                                min_max=true;
                            }
                            else
                            {
                                // No held mode, so every secondary text is cleared. min_max stays
                                // false, so in the final block a flag_sub_data of "1" writes the
                                // empty sub_val to sub_digit_lbl (just "-" if sub_sign is 1). Any
                                // other flag_sub_data clears it again.
                                Sec_Fun="";
                                Sec_Range="";
                                sub_unit_display.Text="";
                                sub_val="";
                                sub_digit_lbl.Text="";
                            }
                        }
                        break;

                        case 4:
                        {
                            // Function 4 is DC millivolts. LPF is cleared and Prim_Fun is fixed
                            // for both sub-modes; the sub-mode only decides AC_DC and the
                            // secondary.
                            LPF.Text="";
                            Prim_Fun="mV DC";
                            // Two millivolt ranges: 0 is 60 mV with a 2.3 split and 1 is 600 mV
                            // with 3.2, so "01234" reads "01.234" or "012.34". Other ranges leave
                            // main_val without a point and Prim_Range unchanged.
                            switch(primary_range)
                            {
                                case 0:
                                {
                                    Prim_Range="60 mV";
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 1:
                                {
                                    Prim_Range="600 mV";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                            }
                            // The unit label is written after the range switch and is the same for
                            // every range.
                            Main_unit_display.Text="mV";

                            if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                            {
                                // A held secondary for millivolts uses the same two point
                                // positions as the main ranges, keyed by secondary_range.
                                switch(secondary_range)
                                {
                                    case 0:
                                    {
                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                        sub_unit_display.Text="";
                                    }
                                    break;
                                    case 1:
                                    {
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                        sub_unit_display.Text="";
                                    }
                                    break;
                                }
                                // min_max is set before the sub-mode switch below reads it, so
                                // both sub-modes see whether the held value was already formatted.
                                min_max=true;
                            }
                            // function_count 0 is plain DC: the secondary line is blanked unless the
                            // MIN/MAX/HOLD/REL block above already filled it. function_count 1 is AC+DC with
                            // a frequency secondary.
                            switch(function_count)
                            {
                                //0
                                case 0:
                                {
                                    // Sec_Range is cleared, but Sec_Fun is not assigned in this
                                    // sub-mode and keeps whatever text an earlier call gave it.
                                    Sec_Range="";
                                    AC_DC.Text="DC";
                                    // The secondary is blanked only when no held value was
                                    // formatted above; a held value survives and is shown by the
                                    // final block.
                                    if(min_max!=true){
                                        sub_unit_display.Text="";
                                        sub_digit_lbl.Text="";
                                        sub_val="";
                                    }
                                }
                                break;

                                case 1:
                                {
                                    // Sec_Fun and AC_DC are set in both live and held modes. Only
                                    // the frequency table, which also sets Sec_Range and the unit,
                                    // is limited to live mode, so a held value is not split twice.
                                    Sec_Fun="Frequency";
                                    AC_DC.Text="AC DC";

                                    // Six-range frequency table, as in function 1; for example
                                    // "01500" on range 1 reads "0.1500" kHz.
                                    if(min_max==false)
                                    {
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;
                            }
                        }
                        break;

                        case 5:
                        {
                            // Function 5 is resistance. LPF is cleared and Prim_Fun is first set
                            // to "Resistance". Only the continuity sub-mode replaces it, and only
                            // in live mode.
                            LPF.Text="";
                            Prim_Fun="Resistance";
                            // Seven resistance ranges, each setting its own unit label. Range 0 is
                            // 600 Ω with a 3.2 split. Ranges 1 to 3 are 6, 60 and 600 KΩ with 1.4,
                            // 2.3 and 3.2, and ranges 4 to 6 are 6, 30 and 60 MΩ with the same
                            // three splits. For example, "01234" on range 4 reads "0.1234" MΩ.
                            // Other ranges leave main_val, the unit and Prim_Range unchanged.
                            switch(primary_range)
                            {
                                case 0:
                                {
                                    Prim_Range="600 Ohm";
                                    Main_unit_display.Text="Ω";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 1:
                                {
                                    Prim_Range="6 KOhm";
                                    Main_unit_display.Text="KΩ";
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 2:
                                {
                                    Prim_Range="60 KOhm";
                                    Main_unit_display.Text="KΩ";
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 3:
                                {
                                    Prim_Range="600 KOhm";
                                    Main_unit_display.Text="KΩ";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 4:
                                {
                                    Prim_Range="6 MOhm";
                                    Main_unit_display.Text="MΩ";
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 5:
                                {
                                    Prim_Range="30 MOhm";
                                    Main_unit_display.Text="MΩ";
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 6:
                                {
                                    Prim_Range="60 MOhm";
                                    Main_unit_display.Text="MΩ";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                            }

                            if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                            {
                                // For a held resistance secondary, the points follow main ranges 0
                                // to 5 by secondary_range: 3.2, 1.4, 2.3, 3.2, 1.4, 2.3. There is no case
                                // for 6, so a held value with secondary_range 6 stays as raw digits.
                                switch(secondary_range)
                                {
                                    case 0:
                                    {
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 1:
                                    {
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 2:
                                    {
                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 3:
                                    {
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 4:
                                    {
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 5:
                                    {
                                        digit=sub_val.Substring(0,2);
                                        digit1=sub_val.Substring(2,3);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                                // min_max true skips the sub-mode switch below entirely. So in
                                // held mode Sec_Fun, Sec_Range and the secondary unit keep their
                                // earlier text, and continuity is still labelled "Resistance".
                                min_max=true;
                            }
                            if(min_max==false)
                            {
                                // function_count 0 adds a conductance secondary in Siemens. function_count 1 is
                                // continuity, which has no secondary and blanks those fields.
                                switch(function_count)
                                {
                                    //0
                                    case 0:
                                    {
                                        Prim_Fun="Resistance";
                                        if(min_max==false){

                                            Sec_Fun="Siemens";
                                            // Conductance table: range 0 ("0 S") splits 1.4,
                                            // ranges 1 ("1 mS") and 2 ("2 uS") split 3.2, and
                                            // range 3 ("3 uS") splits 1.4. For example, "00500" on
                                            // range 1 reads "005.00" mS. A secondary_range outside
                                            // 0 to 3 leaves Sec_Range, the unit label and the
                                            // digits unchanged.
                                            switch(secondary_range)
                                            {
                                                case 0:
                                                {
                                                    Sec_Range="0 S";
                                                    sub_unit_display.Text="S";
                                                    digit=sub_val.Substring(0,1);
                                                    digit1=sub_val.Substring(1,4);
                                                    sub_val=digit+"."+digit1;
                                                }
                                                break;
                                                case 1:
                                                {
                                                    Sec_Range="1 mS";
                                                    sub_unit_display.Text="mS";
                                                    digit=sub_val.Substring(0,3);
                                                    digit1=sub_val.Substring(3,2);
                                                    sub_val=digit+"."+digit1;
                                                }
                                                break;
                                                case 2:
                                                {
                                                    Sec_Range="2 uS";
                                                    sub_unit_display.Text="uS";
                                                    digit=sub_val.Substring(0,3);
                                                    digit1=sub_val.Substring(3,2);
                                                    sub_val=digit+"."+digit1;
                                                }
                                                break;
                                                case 3:
                                                {
                                                    Sec_Range="3 uS";
                                                    sub_unit_display.Text="uS";
                                                    digit=sub_val.Substring(0,1);
                                                    digit1=sub_val.Substring(1,4);
                                                    sub_val=digit+"."+digit1;
                                                }
                                                break;
                                            }
                                        }
                                    }
                                    break;

                                    case 1:
                                    {
                                        // Continuity has no secondary reading, so every secondary
                                        // text is cleared. min_max stays false, so the final block
                                        // either writes the empty sub_val (with "-" if sub_sign is
                                        // 1) when flag_sub_data is "1", or clears the label
                                        // itself.
                                        Prim_Fun="Continuity";
                                        Sec_Range="";
                                        Sec_Fun="";
                                        sub_digit_lbl.Text="";
                                        sub_unit_display.Text="";
                                        sub_val="";
                                    }
                                    break;
                                }
                            }
                        }
                        break;

                        case 6:
                        {
                            // Function 6 uses a single fixed 6 V range and a DC label. All
                            // secondary labels and fields are cleared before the sub-mode is read,
                            // so neither sub-mode inherits text from a previous function.
                            Prim_Range="6 V";
                            Main_unit_display.Text="V";
                            AC_DC.Text="DC";
                            Sec_Fun="";
                            Sec_Range="";
                            LPF.Text="";
                            sub_digit_lbl.Text="";
                            sub_unit_display.Text="";
                            // Both sub-modes use the 1.4 split, so "00512" reads "0.0512" V. A
                            // function_count other than 0 or 1 leaves main_val as bare digits and
                            // Prim_Fun from the previous call.
                            switch(function_count)
                            {
                                //0
                                case 0:
                                {
                                    Prim_Fun="Diode";
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;

                                case 1:
                                {
                                    Prim_Fun="Continuity";
                                    digit=main_val.Substring(0,1);
                                    digit1=main_val.Substring(1,4);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                            }

                            // In a held mode the secondary uses the same 1.4 split for both listed
                            // secondary ranges, and any other secondary_range leaves the digits
                            // bare. Outside held modes sub_val is emptied, and since min_max stays
                            // false, it reaches the label only when flag_sub_data is "1".
                            if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                            {
                                switch(secondary_range)
                                {
                                    case 0:
                                    {
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                    case 1:
                                    {
                                        digit=sub_val.Substring(0,1);
                                        digit1=sub_val.Substring(1,4);
                                        sub_val=digit+"."+digit1;
                                    }
                                    break;
                                }
                                min_max=true;
                            }
                            else
                                sub_val="";
                        }
                        break;


                        // Function 7 is temperature. function_count selects the sensor: 0 is a K
                        // thermocouple, 1 is a J thermocouple, 2 is Pt 100, and 3 is Pt 1000. primary_range
                        // selects the unit: 0 is ℃, 1 is °F, and 2 is k. A primary_range outside 0 to 2
                        // leaves the unit label from the previous call.
                        case 7:
                        {
                            // LPF is cleared for every temperature sub-mode. A function_count
                            // outside 0 to 3 leaves main_val as bare digits and every other label
                            // from the previous call.
                            LPF.Text="";
                            switch(function_count)
                            {
                                case 0:
                                {
                                    // The thermocouple sub-modes show room temperature as the
                                    // secondary. Both readings use the 4.1 split unconditionally:
                                    // main "00235" reads "0023.5" and secondary "00251" reads
                                    // "0025.1". There is no held branch and min_max stays false,
                                    // so the secondary appears only when flag_sub_data is "1", in
                                    // held modes too.
                                    Prim_Fun="Thermocouple K";
                                    Sec_Fun="Room Temp";
                                    Sec_Range="";
                                    AC_DC.Text="";
                                    digit=main_val.Substring(0,4);
                                    digit1=main_val.Substring(4,1);
                                    main_val=digit+"."+digit1;

                                    digit=sub_val.Substring(0,4);
                                    digit1=sub_val.Substring(4,1);
                                    sub_val=digit+"."+digit1;

                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="C";
                                            Main_unit_display.Text="℃";
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="F";
                                            Main_unit_display.Text="°F";
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="k";
                                            Main_unit_display.Text="k";
                                        }
                                        break;
                                    }
                                }
                                break;
                                case 1:
                                {
                                    // Identical to the K sub-mode apart from the Prim_Fun text.
                                    Prim_Fun="Thermocouple J";
                                    Sec_Fun="Room Temp";
                                    Sec_Range="";
                                    AC_DC.Text="";
                                    digit=main_val.Substring(0,4);
                                    digit1=main_val.Substring(4,1);
                                    main_val=digit+"."+digit1;

                                    digit=sub_val.Substring(0,4);
                                    digit1=sub_val.Substring(4,1);
                                    sub_val=digit+"."+digit1;

                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="C";
                                            Main_unit_display.Text="℃";
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="F";
                                            Main_unit_display.Text="°F";
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="k";
                                            Main_unit_display.Text="k";
                                        }
                                        break;
                                    }
                                }
                                break;
                                case 2:
                                {
                                    // The resistance-sensor sub-modes put the sensor name into the
                                    // AC_DC label and use a 3.2 split, so "02345" reads "023.45".
                                    // Sec_Fun and Sec_Range are cleared because there is no live
                                    // secondary.
                                    Prim_Fun="Pt 100";
                                    Sec_Fun="";
                                    Sec_Range="";
                                    AC_DC.Text="Pt 100";

                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);

                                    main_val=digit+"."+digit1;

                                    // Live mode blanks the secondary. A held mode instead splits
                                    // sub_val 3.2 and sets min_max, so the final block shows it
                                    // regardless of flag_sub_data. This test is the exact
                                    // complement of the held test used elsewhere, so each call
                                    // takes exactly one branch.
                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        sub_val="";
                                        sub_digit_lbl.Text="";
                                        sub_unit_display.Text="";
                                    }
                                    else
                                    {
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);

                                        sub_val=digit+"."+digit1;

                                        min_max=true;
                                    }

                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="C";
                                            Main_unit_display.Text="℃";
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="F";
                                            Main_unit_display.Text="°F";
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="k";
                                            Main_unit_display.Text="k";
                                        }
                                        break;
                                    }
                                }
                                break;
                                case 3:
                                {
                                    // Same as Pt 100 apart from the name shown in Prim_Fun and
                                    // AC_DC.
                                    Prim_Fun="Pt 1000";
                                    Sec_Fun="";
                                    Sec_Range="";
                                    AC_DC.Text="Pt 1000";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);

                                    main_val=digit+"."+digit1;

                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        sub_val="";
                                        sub_digit_lbl.Text="";
                                        sub_unit_display.Text="";
                                    }
                                    else
                                    {
                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);

                                        sub_val=digit+"."+digit1;
                                        min_max=true;
                                    }

                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="C";
                                            Main_unit_display.Text="℃";
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="F";
                                            Main_unit_display.Text="°F";
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="k";
                                            Main_unit_display.Text="k";
                                        }
                                        break;
                                    }
                                }
                                break;
                            }
                        }
                        break;


                        // Function 8 groups four sub-modes by function_count. 0 is capacitance, 1 is
                        // frequency, 2 is duty cycle, and 3 is a percentage with a kHz secondary.
                        case 8:
                        {
                            // Function 8 starts from "Capacitance" and clears LPF and AC_DC.
                            // Sub-modes 1 to 3 replace Prim_Fun, and a function_count outside 0 to
                            // 3 leaves "Capacitance" with bare digits.
                            LPF.Text="";
                            Prim_Fun="Capacitance";
                            AC_DC.Text="";
                            switch(function_count)
                            {
                                case 0:
                                {
                                    // Capacitance ranges: 0 is 60 nF with 3.2, 1 is 600 nF with
                                    // 4.1, 2 is 6 µF with 2.3, 3 is 60 µF with 3.2, and 4 is 600
                                    // µF. For "01234" these give "012.34", "0123.4", "01.234",
                                    // "012.34" and "0123.".
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="60 nF";
                                            Main_unit_display.Text="nF";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="600 nF";
                                            Main_unit_display.Text="nF";
                                            digit=main_val.Substring(0,4);
                                            digit1=main_val.Substring(4,1);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="6 uF";
                                            Main_unit_display.Text="µF";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 3:
                                        {
                                            Prim_Range="60 uF";
                                            Main_unit_display.Text="µF";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 4:
                                        {
                                            Prim_Range="600 uF";
                                            Main_unit_display.Text="µF";
                                            digit=main_val.Substring(0,4);
                                            // Range 4 keeps only the first four digits and a
                                            // trailing point; the fifth digit is not shown, so
                                            // "01234" reads "0123.".
                                            digit1="";
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }

                                    // Live mode shows leakage current as the secondary: range 0 is
                                    // 1 mA with 1.4, 1 is 10 mA with 2.3, 2 is 100 mA with 3.2 and
                                    // 3 is 1000 mA with 4.1. min_max stays false, so the value is
                                    // shown only when flag_sub_data is "1".
                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        Sec_Fun="Leakage Current";
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="1 mA";
                                                sub_unit_display.Text="mA";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="10 mA";
                                                sub_unit_display.Text="mA";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="100 mA";
                                                sub_unit_display.Text="mA";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="1000 mA";
                                                sub_unit_display.Text="mA";
                                                digit=sub_val.Substring(0,4);
                                                digit1=sub_val.Substring(4,1);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // In held modes min_max is set first. Sec_Fun, Sec_Range
                                        // and the secondary unit are not written, so they keep
                                        // their earlier text.
                                        min_max=true;
                                        // A held capacitance secondary is split by secondary_range with
                                        // the same five point positions as the main capacitance
                                        // ranges. This includes the four-digit form with a
                                        // trailing point on range 4.
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,4);
                                                digit1=sub_val.Substring(4,1);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                digit=sub_val.Substring(0,4);
                                                digit1="";
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;

                                case 1:
                                {
                                    // The frequency main reading uses the same six-range table as
                                    // the frequency secondaries elsewhere, here driving Prim_Range
                                    // and Main_unit_display; "01234" on range 5 reads "01.234"
                                    // MHz.
                                    Prim_Fun="Frequency";
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="600 Hz";
                                            Main_unit_display.Text="Hz";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="6 kHz";
                                            Main_unit_display.Text="kHz";
                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="60 kHz";
                                            Main_unit_display.Text="kHz";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 3:
                                        {
                                            Prim_Range="600 kHz";
                                            Main_unit_display.Text="kHz";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 4:
                                        {
                                            Prim_Range="6 MHz";
                                            Main_unit_display.Text="MHz";
                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 5:
                                        {
                                            Prim_Range="60 MHz";
                                            Main_unit_display.Text="MHz";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }

                                    // The live time-period secondary has three ranges, all with a
                                    // 3.2 split; only the Sec_Range and unit text differ, so
                                    // "01234" always reads "012.34". A secondary_range of 3 or
                                    // more leaves the digits bare and the earlier range text.
                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        Sec_Fun="Time Period";
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="0 S";
                                                sub_unit_display.Text="S";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="1 mS";
                                                sub_unit_display.Text="mS";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="2 uS";
                                                sub_unit_display.Text="uS";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // For a held frequency value, min_max is set so the final
                                        // block shows it without a unit, whatever flag_sub_data
                                        // holds.
                                        min_max=true;

                                        // A held frequency secondary uses the six frequency splits
                                        // keyed by secondary_range: 3.2, 1.4, 2.3, 3.2, 1.4, 2.3.
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;

                                case 2:
                                {
                                    // Duty cycle uses a fixed "100 %" range and has no real
                                    // secondary, so Sec_Fun and Sec_Range are cleared in both
                                    // modes.
                                    Prim_Fun="Duty";
                                    Prim_Range="100 %";
                                    Sec_Fun="";
                                    Sec_Range="";
                                    // In live mode the word "DUTY" goes into both the label and
                                    // sub_val. Because min_max stays false, the final block keeps
                                    // it only when flag_sub_data is "1" (as "-DUTY" if sub_sign is
                                    // 1); otherwise the label is cleared again.
                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        sub_digit_lbl.Text="DUTY";
                                        sub_val="DUTY";
                                        sub_unit_display.Text="";
                                    }
                                    else
                                    {
                                        // A held duty value gets a 3.2 split, so "05000" reads
                                        // "050.00", and min_max true shows it in the final block.
                                        min_max=true;

                                        digit=sub_val.Substring(0,3);
                                        digit1=sub_val.Substring(3,2);
                                        sub_val=digit+"."+digit1;
                                    }
                                    // The main reading is always a percentage with a 3.2 split, so
                                    // "04550" reads "045.50" %.
                                    Main_unit_display.Text="%";
                                    digit=main_val.Substring(0,3);
                                    digit1=main_val.Substring(3,2);
                                    main_val=digit+"."+digit1;
                                }
                                break;
                                case 3:
                                {
                                    // Sub-mode 3 clears all four function and range fields, shows
                                    // the primary as a bare percentage and shows the secondary in
                                    // kHz.
                                    Main_unit_display.Text="%";
                                    Prim_Fun="";
                                    Prim_Range="";
                                    Sec_Fun="";
                                    Sec_Range="";
                                    digit=main_val.Substring(0,2);
                                    digit1=main_val.Substring(2,3);
                                    // Only the last three digits become the main text, with no
                                    // point, so "01234" shows as "234".
                                    main_val=digit1;
                                    // The kHz secondary always gets a 3.2 split, in live and held
                                    // modes alike. min_max is not set, so it appears only when
                                    // flag_sub_data is "1".
                                    sub_unit_display.Text="kHz";
                                    digit=sub_val.Substring(0,3);
                                    digit1=sub_val.Substring(3,2);
                                    sub_val=digit+"."+digit1;
                                }
                                break;
                            }
                        }
                        break;


                        // Function 9 is small currents on µA and mA ranges. function_count 0 is DC, 1 is AC
                        // with a frequency secondary, and 2 is AC+DC. For "01234", range 0 reads
                        // "012.34" µA, 1 reads "0.1234" mA, 2 reads "01.234" mA, and 3 reads
                        // "012.34" mA.
                        case 9:
                        {
                            // LPF is cleared for all current sub-modes. A function_count outside 0
                            // to 2 leaves main_val without a point and every other label
                            // unchanged.
                            LPF.Text="";
                            switch(function_count)
                            {
                                case 0:
                                {
                                    // Sub-mode 0 is DC current. Prim_Fun holds only the coupling
                                    // text, and the range text carries the unit.
                                    AC_DC.Text="DC";
                                    Prim_Fun="DC";
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="600 uA";
                                            Main_unit_display.Text="µA";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="6 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="60 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 3:
                                        {
                                            Prim_Range="600 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }

                                    // Held test for DC current. The other branch clears the
                                    // secondary because DC current has no live secondary reading.
                                    if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                                    {
                                        // A held current secondary is split by secondary_range with the
                                        // same four point positions as the main current ranges.
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                        // min_max makes the final block show this held value
                                        // whatever flag_sub_data holds.
                                        min_max=true;
                                    }
                                    else
                                    {
                                        // No held mode, so the secondary texts are cleared. With
                                        // flag_sub_data "1", the final block writes the empty
                                        // sub_val back (just "-" if sub_sign is 1).
                                        Sec_Fun="";
                                        Sec_Range="";
                                        sub_unit_display.Text="";
                                        sub_digit_lbl.Text="";
                                        sub_val="";
                                    }
                                }
                                break;

                                case 1:
                                {
                                    // Sub-mode 1 is AC current, with the same four ranges and
                                    // splits as DC plus a live frequency secondary.
                                    AC_DC.Text="AC";
                                    Prim_Fun="AC";
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="600 uA";
                                            Main_unit_display.Text="µA";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="6 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="60 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 3:
                                        {
                                            Prim_Range="600 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }

                                    // Live mode reads a frequency secondary from the six-range
                                    // table; "00600" on range 0 reads "006.00" Hz. min_max stays
                                    // false, so it is shown only when flag_sub_data is "1".
                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        Sec_Fun="Frequency";
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // For held AC current, min_max is set before the split, so
                                        // the final block shows the value without a unit.
                                        min_max=true;
                                        // A held AC current secondary has cases only for secondary_range 0
                                        // to 3. Ranges 4 and 5 leave sub_val as raw digits.
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                }
                                break;

                                case 2:
                                {
                                    // Sub-mode 2 is AC+DC current and behaves like sub-mode 0
                                    // except for the coupling text.
                                    AC_DC.Text="AC DC";
                                    Prim_Fun="AC DC";
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="600 uA";
                                            Main_unit_display.Text="µA";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="6 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 2:
                                        {
                                            Prim_Range="60 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 3:
                                        {
                                            Prim_Range="600 mA";
                                            Main_unit_display.Text="mA";
                                            digit=main_val.Substring(0,3);
                                            digit1=main_val.Substring(3,2);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }
                                    // Held AC+DC current is split by secondary_range with the
                                    // current-range positions, as in sub-mode 0; live mode clears
                                    // the secondary.
                                    if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                                    {
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                        min_max=true;
                                    }
                                    else
                                    {
                                        Sec_Range="";
                                        Sec_Fun="";
                                        sub_unit_display.Text="";
                                        sub_digit_lbl.Text="";
                                        sub_val="";
                                    }
                                }
                                break;
                            }
                        }
                        break;


                        case 10:
                        {
                            // Function 10 is high current on two ranges. LPF is cleared for every
                            // sub-mode, and sub-modes 0 to 2 mirror function 9: DC, AC with
                            // frequency, and AC+DC.
                            LPF.Text="";
                            switch(function_count)
                            {
                                //0
                                case 0:
                                {
                                    AC_DC.Text="DC";
                                    Prim_Fun="DC";
                                    // Two amp ranges: 0 is 6 A with a 1.4 split and 1 is 10 A with
                                    // 2.3, so "01234" reads "0.1234" A or "01.234" A. Other ranges
                                    // leave main_val without a point and Prim_Range unchanged.
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="6 A";
                                            Main_unit_display.Text="A";
                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="10 A";
                                            Main_unit_display.Text="A";
                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }
                                    if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                                    {
                                        // A held secondary for amps is split by the primary range
                                        // primary_range rather than by secondary_range, the same as in the AC
                                        // voltage functions.
                                        switch(primary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                        min_max=true;
                                    }
                                    else
                                    {
                                        // Live DC amps have no secondary, so all secondary texts
                                        // are cleared.
                                        Sec_Range="";
                                        Sec_Fun="";
                                        sub_unit_display.Text="";
                                        sub_digit_lbl.Text="";
                                        sub_val="";
                                    }
                                }
                                break;
                                //1
                                case 1:
                                {
                                    // Sub-mode 1 is AC amps, with the same two ranges and splits.
                                    AC_DC.Text="AC";
                                    Prim_Fun="AC";
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="6 A";
                                            Main_unit_display.Text="A";

                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="10 A";
                                            Main_unit_display.Text="A";

                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }
                                    // Live AC amps show the six-range frequency secondary,
                                    // labelled "Freq" rather than "Frequency". min_max stays
                                    // false, so whether it is shown depends on flag_sub_data.
                                    if(min_max_avg.CompareTo("00")==0 && hold.CompareTo("1")!=0 && rel_key.CompareTo("1")!=0)
                                    {
                                        Sec_Fun="Freq";
                                        switch(secondary_range)
                                        {
                                            case 0:
                                            {
                                                Sec_Range="600 Hz";
                                                sub_unit_display.Text="Hz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                Sec_Range="6 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 2:
                                            {
                                                Sec_Range="60 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 3:
                                            {
                                                Sec_Range="600 kHz";
                                                sub_unit_display.Text="kHz";
                                                digit=sub_val.Substring(0,3);
                                                digit1=sub_val.Substring(3,2);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 4:
                                            {
                                                Sec_Range="6 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 5:
                                            {
                                                Sec_Range="60 MHz";
                                                sub_unit_display.Text="MHz";
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                    }
                                    else
                                    {
                                        // The held AC amps secondary is also keyed by primary_range, with
                                        // the 6 A and 10 A split positions.
                                        switch(primary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                        min_max=true;
                                    }
                                }
                                break;
                                //2
                                case 2:
                                {
                                    // Sub-mode 2 is AC+DC amps: the same ranges, a held split
                                    // keyed by primary_range, and a cleared secondary in live
                                    // mode.
                                    AC_DC.Text="AC DC";
                                    Prim_Fun="AC DC";
                                    switch(primary_range)
                                    {
                                        case 0:
                                        {
                                            Prim_Range="6 A";
                                            Main_unit_display.Text="A";

                                            digit=main_val.Substring(0,1);
                                            digit1=main_val.Substring(1,4);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                        case 1:
                                        {
                                            Prim_Range="10 A";
                                            Main_unit_display.Text="A";

                                            digit=main_val.Substring(0,2);
                                            digit1=main_val.Substring(2,3);
                                            main_val=digit+"."+digit1;
                                        }
                                        break;
                                    }

                                    if(min_max_avg.CompareTo("00")!=0 || hold.CompareTo("1")==0 || rel_key.CompareTo("1")==0)
                                    {
                                        switch(primary_range)
                                        {
                                            case 0:
                                            {
                                                digit=sub_val.Substring(0,1);
                                                digit1=sub_val.Substring(1,4);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                            case 1:
                                            {
                                                digit=sub_val.Substring(0,2);
                                                digit1=sub_val.Substring(2,3);
                                                sub_val=digit+"."+digit1;
                                            }
                                            break;
                                        }
                                        min_max=true;
                                    }
                                    else
                                    {
                                        // Same clearing as the DC amp sub-mode, for the same
                                        // reason.
                                        Sec_Range="";
                                        Sec_Fun="";
                                        sub_unit_display.Text="";
                                        sub_digit_lbl.Text="";
                                        sub_val="";
                                    }
                                }
                                break;
                            }
                        }
                        break;
                    }

                    // sign equal to 1 puts a minus before the formatted text, and any other value
                    // shows it unsigned. For a 1.4 reading "0.1234" with sign 1, the label reads
                    // "-0.1234". The check at the end may still replace this text.
                    if(sign==1)
                    {
                        main_digit_lbl.Text="-"+main_val;
                    }
                    else
                    {
                        main_digit_lbl.Text=""+main_val;
                    }

                    // The secondary label is written when flag_sub_data is "1" or a held value was
                    // formatted in this call (min_max true). Otherwise the secondary digits and
                    // its unit are both cleared, which also removes text set inside the function
                    // switch, such as "DUTY".
                    if (( flag_sub_data.CompareTo("1")==0)|| (min_max==true))
                    {
                        // sub_sign works like sign for the secondary, so with sub_sign 1 an
                        // emptied sub_val shows as a lone "-".
                        if(sub_sign==1)
                        {
                            sub_digit_lbl.Text="-"+sub_val;
                        }
                        else
                        {
                            sub_digit_lbl.Text=sub_val;
                        }
                    }
                    else
                    {
                        // Clearing here overrides any secondary text a function branch wrote, so
                        // live secondaries depend on flag_sub_data.
                        sub_digit_lbl.Text="";
                        sub_unit_display.Text="";
                    }
                }

                // This check sits outside the formatting branch and runs on every path that
                // reaches it. A raw count above 63000 was never formatted, so "65000" replaces the
                // main label as bare digits. On the timed path main_val is still raw, so "07000"
                // overwrites the d:dd:dd text. On the formatted path, a main_val left without a
                // point by an unlisted function or range, such as "07000", replaces the signed
                // text with unsigned digits.
                if((Convert.ToDouble(main_val)) > 6300.0)
                {
                    main_digit_lbl.Text=main_val;
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {

            }
        }
    }
}
