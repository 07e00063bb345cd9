/*
 * Processes one decoded reading for the meter at index k: it copies the reading into that meter's
 * labels, decides whether the function, range, scale or clamp setting has changed, and either
 * resets the per-meter graph state or logs a row. A logged row goes into the meter's data table
 * dt2[k], with a value scaled by range and a unit chosen from the function code and sub-code.
 * State between calls lives in per-meter arrays such as first_time, old_fun_code, old_prim_fun,
 * time_inter and temp_flag, and in shared fields such as wait_counter and Func_change. Row timing
 * depends on a warm-up counter, the sampling interval MDIParent1.timer_value and the schedule
 * start and stop settings. Any exception ends the call silently through the outer empty catch.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;



namespace Final_DMM
{
    public partial class X_Y_Graph : System.Windows.Forms.Form
    {
       
        /// <summary>
        /// Handles a menu event; its one step casts sender to ToolStripMenuItem, so it throws
        /// InvalidCastException if it is wired to any other kind of sender.
        /// </summary>
        private void Exprt_to_Excel(object sender, EventArgs e)
        {
           
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            

        }
        
        /// <summary>
        /// Called once per reading for meter index k (meter1 or meter2 elsewhere in the class). The
        /// label texts written first are read back later in the method: the date and time labels
        /// build the timestamp s, the main label gives the numeric reading, and the sub label is
        /// used in the clamp reading check. Several paths return early from inside the try, and
        /// they skip the display overrides and the old_prim_range/old_prim_fun refresh at the end.
        /// </summary>
        private void Store_Date(int k)
        {
            
            // Holds the reading after range scaling; it stays 0 when a scaling switch has no case
            // for the current pre_rng (for example function code 5, sub-code 0 with pre_rng 7).
            double temp = 0;
            // Stays empty unless the main reading is over range, in which case it holds "OL" or
            // "-OL". It is used both as a row column and as the label and tooltip text.
            string unit;
            // Every parse and conversion below can throw on unexpected text, and the empty catch
            // then drops the remaining steps for this reading.
            try
            {
               
                // Copies the decoded fields into meter k's labels before any checks, so the labels
                // show the new reading even when no row is logged.
                Date_value[k].Text = final_date;
                // The time text is parsed and rewritten in the long-time format of the current
                // culture; text that cannot be parsed throws here, and the whole reading is
                // skipped.
                Time_value[k].Text = DateTime.Parse(final_time).ToLongTimeString();
                main_digit_lbl[k].Text = main_display;
                sub_digit_lbl[k].Text = sub_main_display;
                Auto_Manual[k].Text = Manual_Auto;
                db_u[k].Text = db_u2;
                Main_unit_lbl[k].Text = Main_unit_display2;
                Sub_unit_lbl[k].Text = sub_unit_display2;
                LPF[k].Text = LPF2;
                MIN_MAX_AVG[k].Text = MIN_MAX_;
                AC_DC[k].Text = AC_DC2;
                // These snapshot copies are taken on every call, before the date and time check,
                // so they follow the latest reading whether or not a row is added.
                Prim_Fun1 = Prim_Fun;
                Sec_Fun1 = Sec_Fun;
                Prim_Range1 = Prim_Range;
                Sec_Range1 = Sec_Range;

                unit = "";
                // The sign flag decides the over-range text: sign 1 gives "-OL", and any other
                // value gives "OL".
                if (ol[k] == true)
                {
                    if (sign == 1)
                        unit = "-OL";
                    else
                        unit = "OL";
                }
                // A reading is only processed when the date label is non-empty and the time text
                // differs from "0:0:0"; otherwise only the display overrides at the end run.
                if (Date_value[k].Text != "" && Time_value[k].Text.ToString().CompareTo("0:0:0") != 0)
                {

                    // The row timestamp is rebuilt from the label texts, so it follows the culture
                    // formats used when the labels were written.
                    s = DateTime.Parse(Date_value[k].Text + " " + Time_value[k].Text.ToString());

                    // The codes arrive as strings; a non-numeric code throws, and the reading is
                    // discarded by the outer catch.
                    new_fun_code[k] = Convert.ToInt32(fun_code);
                    new_fun_coun[k] = Convert.ToInt32(fun_coun);

                    // The new_* copies are compared with the old_* copies from the previous call,
                    // which are refreshed only at the end of the method.
                    new_prim_range[k] = Prim_Range;
                    new_prim_fun[k] = Prim_Fun;



                    // For function code 9, a non-default scale factor (not "00") with sub-code 0,
                    // or a non-default clamp ratio (not "000") with sub-code 2, marks temp_flag. A
                    // range change is then raised when the function or range differs from the last
                    // call.
                    if (fun_code == "9")
                    {

                        if (scale_factor != "00" && fun_coun == "0")
                        {
                            
                            // The old copy is updated before the comparison further down, so that
                            // comparison cannot fire while the factor stays non-default.
                            old_scale_factor[k] = scale_factor;

                            temp_flag[k] = true;
                            if (new_prim_fun[k] != old_prim_fun[k] || new_prim_range[k] != old_prim_range[k])
                                prime_range_change[k] = true;
                        }
                        if (clamp_ratio != "000" && fun_coun == "2")
                        {
                            old_clamp_factor[k] = clamp_ratio;

                            temp_flag[k] = true;
                            // By C# precedence this is A || (B && C && D && E): a primary function
                            // change alone raises a range change, but a changed secondary (clamp)
                            // reading counts only when min/max/avg is "00" and both hold and
                            // rel_key are "0".
                            if (new_prim_fun[k] != old_prim_fun[k] || (sub_digit_lbl[k].Text != sec_clamp_reading[k]) && min_max_avg.CompareTo("00") == 0 && hold.CompareTo("0")==0 && rel_key.CompareTo("0")==0)
                            {
                                // The secondary text is remembered so that the same clamp reading
                                // does not raise a range change again on the next call.
                                sec_clamp_reading[k] = sub_digit_lbl[k].Text;
                                prime_range_change[k] = true;
                            }

                        }
                        // The non-default branches above have already copied the factor, so this
                        // test only succeeds when the factor has gone back to its default ("00" or
                        // "000") while the old copy still holds the earlier value. For example,
                        // old "05" and new "00" with sub-code 0 passes the test.
                        if ((old_clamp_factor[k] != clamp_ratio && fun_coun == "2") || (old_scale_factor[k] != scale_factor && fun_coun == "0"))
                        {
                            // Both old copies are brought in line regardless of which one
                            // differed, so the next call compares against current values.
                            if (old_clamp_factor[k] != clamp_ratio)
                            {
                                old_clamp_factor[k] = clamp_ratio;
                            }
                            if(old_scale_factor[k] != scale_factor)
                            {

                                old_scale_factor[k] = scale_factor;
                            }

                            // Returning to the default factor is treated like a range change and
                            // triggers the reset block below.
                            prime_range_change[k] = true;

                        }

                    }
                    else if (fun_code == "10")
                    {
                        // Function code 10 follows the same clamp-ratio rule as code 9, but it has
                        // no scale-factor branch.
                        if (clamp_ratio != "000" && fun_coun == "2")
                        {
                            old_clamp_factor[k] = clamp_ratio;

                            temp_flag[k] = true;
                            // Same precedence as in the code 9 clamp check: a function change
                            // alone is enough, while a changed secondary reading needs
                            // min/max/avg, hold and rel all off.
                            if (new_prim_fun[k] != old_prim_fun[k] || (sub_digit_lbl[k].Text != sec_clamp_reading[k]) && min_max_avg.CompareTo("00") == 0 && hold.CompareTo("0")==0 && rel_key.CompareTo("0")==0)
                            {
                                sec_clamp_reading[k] = sub_digit_lbl[k].Text;
                                prime_range_change[k] = true;
                            }

                        }
                        // This test can pass through its scale-factor half with sub-code 0, but a
                        // range change is raised only when the clamp ratio itself differs.
                        if ((old_clamp_factor[k] != clamp_ratio && fun_coun == "2") || (old_scale_factor[k] != scale_factor && fun_coun=="0"))
                        {
                            if (old_clamp_factor[k] != clamp_ratio)
                            {
                                prime_range_change[k] = true;
                            }                          
                            
                            // The clamp copy is overwritten in every case that enters this block,
                            // including when only the scale factor differed.
                            old_clamp_factor[k] = clamp_ratio;
                        }
                    }
                    else if (fun_code == "7")
                    {
                        // For function code 7 a change of pre_rang alone counts as a range change;
                        // the copy is then refreshed for the next call.
                        if (old_pre_rang[k] != pre_rang)
                            prime_range_change[k] = true;

                        old_pre_rang[k] = pre_rang;
                    }
                    else
                    {
                        // Any other code clears a temp_flag left by codes 9 or 10 and forces one
                        // reset. Code 7 bypasses this branch, so the flag survives across code 7
                        // readings.
                        if (temp_flag[k] == true)
                        {
                            temp_flag[k] = false;
                            prime_range_change[k] = true;
                        }
                    }

                   
                
                    // A reset happens when the function code or sub-code differs after logging has
                    // started (first_time[k] true), or when a range change was raised above. This
                    // branch leaves old_fun_code and old_fun_coun unchanged.
                    if ((new_fun_code[k] != old_fun_code[k] && first_time[k] == true) || (new_fun_coun[k] != old_fun_coun[k] && first_time[k] == true) || prime_range_change[k] == true)
                    {

                        // Func_change and fun_change1[k] report the change through shared fields,
                        // and prime_range_change is consumed here so that it fires once.
                        Func_change = true;
                        fun_change1[k] = Func_change;
                        prime_range_change[k] = false;
                        // Setting wait_counter to 0 restarts the warm-up count, so no row is
                        // logged for several readings after a change.
                        wait_counter = 0;

                        // The axis limits, error flag, stored-data flag and DC rel flag are
                        // cleared for meter k only.
                        max_range[k] = Min_Axial_Value[k] = 0;
                        Max_Axial_Value[k] = "";
                        Com_Error_bit_flag[k] = 0;
                        old_data_present[k] = false;
                        DC_Rel[k] = false;
                        // The kap_freq flags of both meters are cleared, whichever meter changed.
                        kap_freq[meter1] = kap_freq[meter2] = false;

                    }

                    else
                    {

                        // Function code 8 with sub-code 1 is neither scaled nor logged. Code 15
                        // shows dashes and clears the start time, and a battery flag of "1" stops
                        // processing; each of these returns before the trailing display updates.
                        if (fun_code == "8" && fun_coun == "1") { return; }
                        else if (fun_code == "15" ) { main_digit_lbl[k].Text = "-----"; start_time.Text = ""; first_time[k] = true; return; }
                        else if (batt == "1") { Func_change = false; first_time[k] = true; return; }

                        // Reaching this point means no reset was needed, so the shared change flag
                        // is lowered before the per-reading checks.
                        Func_change = false;    

                        if (main_digit_lbl[k].Text.ToString().CompareTo("") == 0)
                            main_d = 0;
                        else
                        {
                            main_d = Convert.ToDouble(main_digit_lbl[k].Text);
                        }


                        // This handles a code change that the reset check skipped because
                        // first_time[k] was false. It resets like that check, but it also stores
                        // the new code and returns, so the next reading compares against it.
                        if (new_fun_code[k] != old_fun_code[k])
                        {

                            Func_change = true;
                            fun_change1[k] = Func_change;
                            prime_range_change[k] = false;
                            wait_counter = 0;

                            Min_Axial_Value[k] = max_range[k] = 0;
                            Max_Axial_Value[k] = "";

                            old_fun_code[k] = new_fun_code[k];
                            kap_freq[meter1] = kap_freq[meter2] = false;
                            return;
                        }




                        // The same early reset applies to a sub-code change, storing the new
                        // sub-code so that the change is handled once.
                        if (new_fun_coun[k] != old_fun_coun[k])
                        {

                            Func_change = true;
                            fun_change1[k] = Func_change;
                            prime_range_change[k] = false;
                            wait_counter = 0;

                            Min_Axial_Value[k] = max_range[k] = 0;
                            Max_Axial_Value[k] = "";
                            old_fun_coun[k] = new_fun_coun[k];
                            kap_freq[meter1] = kap_freq[meter2] = false;
                            return;
                        }
                        
                      
                        
                        // The unit text depends on the function code and, for some codes, on the
                        // sub-code. temp_unit is a field, so an unmatched code or sub-code (for
                        // example code 11) keeps the unit from an earlier reading.
                        switch (new_fun_code[k])
                        {

                            case 0:
                                temp_unit = "V";
                                break;

                            case 1:
                                temp_unit = "V";
                                break;
                            case 2:
                                temp_unit = "V";
                                break;
                            case 3:
                                temp_unit = "V";
                                break;
                            case 4:
                                // Function code 4 uses mV for sub-codes 0 and 1, kHz for 2 and %
                                // for 3.
                                switch (new_fun_coun[k])
                                {

                                    case 0:
                                        temp_unit = "mV";
                                        break;

                                    case 1:
                                        temp_unit = "mV";
                                        break;
                                    case 2:
                                        temp_unit = "kHz";
                                        break;
                                    case 3:
                                        temp_unit = "%";
                                        break;



                                }
                                break;
                            case 5:
                                temp_unit = "KOhm";
                                break;
                            case 6:
                                switch (new_fun_coun[k])
                                {

                                    case 0:
                                        temp_unit = "V";
                                        break;

                                    case 1:
                                        temp_unit = "Ohm";
                                        break;
                               



                                }
                                break;
                            case 7:
                                // For function code 7 the unit comes from pre_rng, not from the
                                // sub-code; int.Parse throws if pre_rng is not numeric.
                                switch (int.Parse(pre_rng))
                                {
                                    case 0:
                                        temp_unit = "DegC";
                                        break;
                                    case 1:
                                        temp_unit = "DegF";
                                        break;
                                    case 2:
                                        temp_unit = "k";
                                        break;
                                }
                                break;
                            case 8:
                                switch (new_fun_coun[k])
                                {

                                    case 0:
                                        temp_unit = "uF";
                                        break;

                                    case 1:
                                        temp_unit = "%";
                                        break;
                                }
                                break;
                            case 9:
                                // Function code 9 uses A only for sub-code 2 with a clamp ratio
                                // other than "000" or "001", and mA otherwise. A non-default scale
                                // factor with sub-code 0 then overrides the unit to %.
                                if (clamp_ratio == "000" || clamp_ratio == "001" || fun_coun != "2")
                                    temp_unit = "mA";
                                else
                                    temp_unit = "A";
                                if (fun_coun == "0" && scale_factor != "00")
                                {
                                    temp_unit = "%";
                                }
                                break;
                            case 10:
                                // Function code 10 always uses A, whatever the sub-code.
                                temp_unit = "A";
                               
                                break;
                            case 11:
                                break;
                        }
                        // The scaled value depends on pre_rng. For function code 5, sub-code 0,
                        // range 0 divides by 1000 and ranges 4 to 6 multiply by 1000: a label of
                        // "1500" at range 0 gives 1.5, and "2.5" at range 4 gives 2500.
                        if (fun_code == "5" && fun_coun == "0")
                        {
                            switch (int.Parse(pre_rng))
                            {
                                case 0:
                                    temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                    break;
                                case 1:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 2:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 3:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 4:
                                    temp = double.Parse(main_digit_lbl[k].Text) * 1000;
                                    break;
                                case 5:
                                    temp = double.Parse(main_digit_lbl[k].Text) * 1000;
                                    break;
                                case 6:
                                    temp = double.Parse(main_digit_lbl[k].Text) * 1000;
                                    break;

                            }
                        }
                        else if (fun_code == "4" && fun_coun == "2")
                        {
                            // Function code 4, sub-code 2 uses the same rule up to range 5; a
                            // label of "850" at range 0 gives 0.85.
                            switch (int.Parse(pre_rng))
                            {
                                case 0:
                                    temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                    break;

                                case 1:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 2:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 3:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 4:
                                    temp = double.Parse(main_digit_lbl[k].Text) * 1000;
                                    break;
                                case 5:
                                    temp = double.Parse(main_digit_lbl[k].Text) * 1000;
                                    break;


                            }
                        }
                        else if(fun_code=="8" && fun_coun=="0")
                        {
                            // Function code 8, sub-code 0 divides by 1000 for ranges 0 and 1 and
                            // keeps the label value for every other range.
                            switch (int.Parse(pre_rng))
                            {
                                case 0:
                                    temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                    break;
                                case 1:
                                    temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                    break;
                               
                                default:
                                    temp = double.Parse(main_digit_lbl[k].Text);
                                    break;
                            }
                        }
                        else if (fun_code == "9")
                        {
                            // Function code 9 divides by 1000 only at range 0, and ranges above 3
                            // leave temp at 0.
                            if (fun_coun != "2")
                            {
                                switch (int.Parse(pre_rng))
                                {
                                    case 0:
                                        temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                        break;

                                    case 1:
                                        temp = double.Parse(main_digit_lbl[k].Text);
                                        break;
                                    case 2:
                                        temp = double.Parse(main_digit_lbl[k].Text);
                                        break;
                                    case 3:
                                        temp = double.Parse(main_digit_lbl[k].Text);
                                        break;

                                }
                            }
                            else
                            {
                                switch (int.Parse(pre_rng))
                                {
                                    case 0:
                                        temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                        break;

                                    case 1:
                                        temp = double.Parse(main_digit_lbl[k].Text);
                                        break;
                                    case 2:
                                        temp = double.Parse(main_digit_lbl[k].Text);

                                        // At range 2 on the clamp sub-code, a clamp ratio of "010"
                                        // also divides by 1000; for example "120" becomes 0.12.
                                        if (clamp_ratio == "010")
                                            temp = double.Parse(main_digit_lbl[k].Text) / 1000;
                                        break;
                                    case 3:
                                        temp = double.Parse(main_digit_lbl[k].Text);
                                        break;



                                }

                            }
                        }
                        else
                        {
                            // All other functions log the main label value unscaled.
                            temp = double.Parse(main_digit_lbl[k].Text);
                        }
                        // A sub-display text of "DUTY" is cleared before logging; for function
                        // code 4, sub-code 3 it is written back after processing.
                        if (sub_digit_lbl[k].Text == "DUTY")
                        {
                            sub_digit_lbl[k].Text = "";
                        }


                        try
                        {
                            // The function code is stored in the settings collection at index k;
                            // any failure here is ignored so that logging continues.
                            Final_DMM.Properties.Settings.Default.NoGo_Func_Code_[k] = fun_code;
                        }
                        catch (Exception)
                        {
                        }
                        
                        // Holds the settings text that is parsed as a number for the relative stop
                        // offsets.
                        string offset_text = "";

                        // time_inter[k] counts readings since the last row. With
                        // MDIParent1.timer_value 3, a row is added on every third reading after
                        // the previous one.
                        time_inter[k]++;
                        bool start_reached = false, stop_reached = false;

                        // Until the first row is logged, the start moment is loaded from the
                        // schedule settings, or taken as now when no schedule start is set. After
                        // the first row, the values already loaded are kept.
                        if (Final_DMM.Properties.Settings.Default.Schedule_start == true)
                        {
                            if (first_time[k] == false)
                            {
                                startt_date = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_start_date);
                                startt_time = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_start_time);
                            }

                        }
                        else
                        {
                            if (first_time[k] == false)
                            {

                                startt_date = DateTime.Now;
                                startt_time = DateTime.Now;
                            }
                        }


                        // With the stop flag off, the stop moment is an absolute date and time
                        // read from the settings.
                        if (Final_DMM.Properties.Settings.Default.Schedule_Stop == true && Final_DMM.Properties.Settings.Default.Shedule_stop_flag == false)
                        {
                            if (first_time[k] == false)
                            {
                                stoop_date = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_stop_date);
                                stoop_time = DateTime.Parse(Final_DMM.Properties.Settings.Default.Shedule_stop_time);
                            }

                        }
                        else if (Final_DMM.Properties.Settings.Default.Schedule_Stop == true && Final_DMM.Properties.Settings.Default.Shedule_stop_flag == true)
                        {
                            // With the stop flag on, the two stop settings hold offsets from the
                            // start moment instead of a date and time.
                            if (first_time[k] == false)
                            {
                                DateTime stop_moment;
                                // The start moment is rebuilt from the start date and the time of
                                // day of the start time.
                                stop_moment = DateTime.Parse(startt_date.ToShortDateString() + " " + startt_time.TimeOfDay.ToString());
                                offset_text = Final_DMM.Properties.Settings.Default.Shedule_stop_time;
                                // The stop-time setting is read as minutes and the stop-date
                                // setting as hours. A start of 10:00 with "30" and "2" gives a
                                // stop at 12:30.
                                stop_moment = stop_moment.AddMinutes(double.Parse(offset_text));
                                offset_text = Final_DMM.Properties.Settings.Default.Shedule_stop_date;
                                stop_moment = stop_moment.AddHours(double.Parse(offset_text));

                                // Both stop fields hold the same full moment; the stop check below
                                // uses the date of one and the time of day of the other.
                                stoop_date = stop_moment;
                                stoop_time = stop_moment;

                            }


                        }


                        // Date and time-of-day are combined into one moment and compared with now.
                        if (Final_DMM.Properties.Settings.Default.Schedule_start == true && startt_date.Date.Add(startt_time.TimeOfDay) < DateTime.Now)
                        {
                            // Once the scheduled start has passed, File_details is disabled so
                            // that it cannot be changed while logging runs.
                            start_reached = true;
                            File_details.Enabled = false;

                        }
                        else
                        {
                            // Before a scheduled start, or with no schedule start set,
                            // File_details is re-enabled here; the unscheduled branches below
                            // disable it again.
                            start_reached = false;
                            File_details.Enabled = true;
                        }

                        // The stop check only applies when a schedule stop is set; otherwise
                        // stop_reached stays false.
                        if ((Final_DMM.Properties.Settings.Default.Schedule_Stop == true && stoop_date.Date.Add(stoop_time.TimeOfDay) < DateTime.Now))
                        {
                            stop_reached = true;
                            File_details.Enabled = true;

                        }
                        else
                        {
                            stop_reached = false;
                        }






                        // Without a scheduled start, logging runs at once. With no stop set it
                        // waits for a 15-reading warm-up, and with a pending stop it waits for a
                        // 5-reading warm-up. A scheduled start that has not yet passed logs
                        // nothing.
                        if (Final_DMM.Properties.Settings.Default.Schedule_start == false)
                        {
                            if (Final_DMM.Properties.Settings.Default.Schedule_Stop == false)
                            {
                                // File_details stays disabled while unscheduled logging runs.
                                File_details.Enabled = false;
                                // wait_counter is shared by both meters, so readings for either
                                // meter advance it. After a reset it counts 1 to 14, jumps from 15
                                // to 16, and then stays at 16, so rows start on the fifteenth
                                // reading.
                                wait_counter++;
                                if (wait_counter >= 15)
                                    wait_counter = 16;

                                // After the warm-up, a row is added when the sampling interval has
                                // elapsed, or straight away for the first row.
                                if (wait_counter == 16)
                                    if (time_inter[k] >= MDIParent1.timer_value || first_time[k] == false)
                                    {
                                        // The first row records the starting function, start time
                                        // and the codes that later change checks compare against.
                                        // Only the X meter writes the start time.
                                        if (first_time[k] == false)
                                        {
                                            first_function_name[k] = Prim_Fun;
                                            if (k == meter1)
                                            {
                                                start_time.Text = s.ToString();
                                            }
                                            // The first row stores the current codes as the old
                                            // codes, and later readings compare against these to
                                            // detect a change.
                                            old_fun_code[k] = new_fun_code[k];
                                            old_fun_coun[k] = new_fun_coun[k];
                                            first_time[k] = true;
                                        }
                                        // Restarting the interval count makes the next row wait a
                                        // full interval.
                                        time_inter[k] = 0;


                                        // ol_count1[k] counts the logged rows that were over
                                        // range.
                                        if (ol[k] == false) { }

                                        else
                                            ol_count1[k] += 1;

                                        // With min/max/avg, hold or rel active, a row is added
                                        // without refreshing the chart; otherwise the chart is
                                        // updated after the row.
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            if (main_digit_lbl[k].Text != "0" || main_digit_lbl[k].Text != "" || main_d != 0)
                                            {
                                                // Row columns: id, date as MM/dd/yyyy, long time,
                                                // primary function, the over-range text or the
                                                // reading, primary range, reading, the scaled value
                                                // with its unit, and secondary function.
                                                if (ol[k] == true)
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, unit, Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });

                                                else
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, main_d.ToString(), Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                            }
                                        }
                                        else
                                        {
                                            // In the normal mode a row needs a non-empty main
                                            // label or a non-zero reading.
                                            if (main_digit_lbl[k].Text != "" || main_d != 0)
                                            {

                                                if (ol[k] == true)
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, unit, Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });

                                                else
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, main_d.ToString(), Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                            }
                                            // The chart is redrawn only in the normal mode.
                                            chart.Update();
                                        }
                                        // Marks logging as started, so the start moment and
                                        // first-row setup are not repeated.
                                        first_time[k] = true;
                                    }


                            }
                            else if (Final_DMM.Properties.Settings.Default.Schedule_Stop == true && stop_reached == false)
                            {
                                // With a stop scheduled but not yet reached, the warm-up is
                                // shorter: 1 to 4, then 5 becomes 7 and stays there, so rows start
                                // on the fifth reading.
                                File_details.Enabled = false;
                                wait_counter++;
                                if (wait_counter >= 5)
                                    wait_counter = 7;

                                if (wait_counter == 7)
                                    if (time_inter[k] >= MDIParent1.timer_value || first_time[k] == false)
                                    {
                                        if (first_time[k] == false)
                                        {
                                            first_function_name[k] = Prim_Fun;
                                            // In this branch both meters write the start time,
                                            // unlike the branch with no stop set.
                                            start_time.Text = s.ToString();
                                            old_fun_code[k] = new_fun_code[k];
                                            old_fun_coun[k] = new_fun_coun[k];
                                            first_time[k] = true;
                                        }

                                        // The interval restarts after each row, as in the
                                        // unscheduled branch.
                                        time_inter[k] = 0;



                                        if (ol[k] == false) { }

                                        else
                                            ol_count1[k] += 1;

                                        // Same row rules as the branch with no stop set: the chart
                                        // is refreshed only when min/max/avg, hold and rel are all
                                        // off.
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            if (main_digit_lbl[k].Text != "0" || main_digit_lbl[k].Text != "" || main_d != 0)
                                            {
                                                if (ol[k] == true)
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, unit, Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                                else
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, main_d.ToString(), Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                            }
                                        }
                                        else
                                        {
                                            if (main_digit_lbl[k].Text != "" || main_d != 0)
                                            {
                                                if (ol[k] == true)
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, unit, Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                                else
                                                    dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, main_d.ToString(), Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                            }
                                            // The chart is redrawn only in the normal mode here as
                                            // well.
                                            chart.Update();
                                        }
                                        // Logging has begun for meter k from this point.
                                        first_time[k] = true;
                                    }


                            }

                        }
                        else if (start_reached == true && stop_reached == false)
                        {

                            // Scheduled logging runs only between the start and stop moments, with
                            // the same 5-reading warm-up.
                            wait_counter++;
                            if (wait_counter >= 5)
                                wait_counter = 7;

                            if (wait_counter == 7)
                                if (time_inter[k] >= MDIParent1.timer_value || first_time[k] == false)
                                {
                                    // The first row of a scheduled run clears the chart points and
                                    // the report date, stop time and reading-count labels, and
                                    // stores the starting function and codes.
                                    if (first_time[k] == false)
                                    {
                                        series.Points.Clear();
                                        Report_Date.Text = "";
                                        stop_time.Text = "";
                                        total_readings.Text = "";
                                        first_function_name[k] = Prim_Fun;
                                        old_fun_code[k] = new_fun_code[k];
                                        old_fun_coun[k] = new_fun_coun[k];
                                        start_time.Text = s.ToString();
                                    }
                                    
                                    // The interval count restarts after each row.
                                    time_inter[k] = 0;


                                    if (ol[k] == false) { }

                                    else
                                        ol_count1[k] += 1;

                                    // The row rules match the unscheduled branches, but this
                                    // branch never calls chart.Update.
                                    if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                    {
                                        if (main_digit_lbl[k].Text != "0" || main_digit_lbl[k].Text != "" || main_d != 0)
                                        {
                                            if (ol[k] == true)
                                                dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, unit, Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                            else
                                                dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, main_d.ToString(), Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                        }
                                    }
                                    else
                                    {

                                        // In the normal mode a row again needs a non-empty main
                                        // label or a non-zero reading.
                                        if (main_digit_lbl[k].Text != "" || main_d != 0)
                                        {

                                            if (ol[k] == true)
                                                dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, unit, Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                            else
                                                dt2[k].Rows.Add(new object[] { id, s.Date.ToString("MM/dd/yyyy"), s.ToLongTimeString(), Prim_Fun, main_d.ToString(), Prim_Range, main_d.ToString(), temp + " " + temp_unit, Sec_Fun });
                                        }
                                    }
                                    // Logging started here also sets first_time[k] only after the
                                    // row is added.
                                    first_time[k] = true;
                                }

                        }
                        // Once logging has started and the stop moment has passed, Func_change and
                        // schedule_flag signal the end of the run.
                        if (first_time[k] == true && stop_reached == true)
                        {
                            Func_change = true;
                            schedule_flag = true;

                        }



                        // Over range, the tooltip of the newest chart point shows the over-range
                        // text as its unit. An empty series makes the index -1 and throws, which
                        // the empty catch absorbs.
                        try
                        {

                            if (ol[k] == true)
                                this.chart.Series[0].Points[chart.Series[0].Points.Count - 1].ToolTip = "#VALX \n #VALY(" + unit + ")";
                           
                        }
                        catch (Exception)
                        {
                        }


                    }


                }

                // Restores the "DUTY" placeholder for function code 4, sub-code 3 after
                // processing.
                if (fun_code == "4" && fun_coun == "3")
                    sub_digit_lbl[k].Text = "DUTY";

                // These copies are what the next reading's function and range checks compare
                // against.
                old_prim_range[k] = new_prim_range[k];
                old_prim_fun[k] = new_prim_fun[k];

                // Scrolls the table so that its last row is the first one displayed.
                Table_Data.FirstDisplayedScrollingRowIndex = Table_Data.RowCount - 1;

                // The display overrides are applied after logging, so rows hold the numeric
                // reading while the label shows the over-range text.
                if (ol[k] == true)
                    main_digit_lbl[k].Text = unit;


                // The secondary display shows "-OL" when sub_ol_flag[k] is set, and "OL"
                // otherwise.
                if (sub_ol[k] == true)
                    if (sub_ol_flag[k] == true)
                        sub_digit_lbl[k].Text = "-OL";
                    else
                        sub_digit_lbl[k].Text = "OL";

                // The fuse indication is applied last, so it replaces any reading or over-range
                // text on the main label.
                if (fuse_flag[k] == true)
                    main_digit_lbl[k].Text = "   FUSE";



            }
            catch (Exception)
            {
            }



        }

    }
}
