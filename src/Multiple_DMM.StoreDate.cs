/*
 * Turns the latest reading held in shared instance fields (final_date, final_time, main_display,
 * fun_code, fun_coun, pre_rng and others) into label text, logged table rows and chart points for
 * one meter slot k. Store_Date copies the reading into slot k's controls and then does one of two
 * things. If the function, range or a scale or clamp mode changed, it closes the running session,
 * writing dt1[k] to an XML file and listing it. Otherwise it rescales the reading, checks the NoGo
 * limits, and logs it as the schedule settings and warm-up count allow. Stop_Session saves and
 * resets one slot; Store_Date calls it for every slot once a scheduled stop passes. The old_*
 * arrays written at the end of each call are what the next call compares against.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO.Ports;
using System.IO;
using System.Xml;
using System.Data.SqlClient;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

using System.Windows.Forms.DataVisualization.Charting;

using System.Globalization;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {

        /// <summary>
        /// Processes one reading for slot k. k indexes every per-meter array and control list used
        /// here, so it must be below their common length. The reading comes from instance fields
        /// set before the call. A call restarts the slot's session, logs the reading, or returns
        /// early. The early returns for function 8 counter 1, function 15 and batt "1" skip the row
        /// trimming, the old_* updates and the final OL and FUSE label texts at the end of the
        /// method.
        /// </summary>
        void Store_Date(int k)
        {
            // The reading is copied into slot k's labels first. The steps below read the slot's
            // own label text, not the shared fields; main_digit_lbl[k].Text is the text parsed
            // later as the numeric reading.
            Date_value[k].Text = final_date;
            // DateTime.Parse reads final_time in the current culture, and ToLongTimeString
            // rewrites it in that culture's long time pattern, so the stored time text follows the
            // machine's settings. A final_time that does not parse throws here, outside any try
            // block.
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
            // These copies keep this call's function and range names; Prim_Fun1 is the name used
            // in the chart legend further down.
            Prim_Fun1 = Prim_Fun;
            Sec_Fun1 = Sec_Fun;
            Prim_Range1 = Prim_Range;
            Sec_Range1 = Sec_Range;
            // temp is the main reading text put into logged rows and back on the label at the end:
            // "OL" or "-OL" when ol[k] is set, otherwise the label's text. temp2 plays the same
            // part for the secondary reading but stays empty unless sub_ol[k] is set.
            string temp = "";
            string temp2 = "";
            if (ol[k])
            {
                // With ol[k] set, a sign of 1 gives "-OL"; any other value, 0 included, gives
                // "OL".
                if (sign == 1)
                    temp = "-OL";
                else
                    temp = "OL";
            }
            else
            {
                // Without OL, temp is the text just copied from main_display.
                temp = main_digit_lbl[k].Text;
            }
            if (sub_ol[k])
            {
                // The secondary text follows the same rule, keyed on sub_sign.
                if (sub_sign == 1)
                    temp2 = "-OL";
                else
                    temp2 = "OL";
            }
            // The "DUTY" text put on the secondary label at the end of the previous call is
            // removed here. It is therefore never logged as a secondary reading or compared with
            // sec_clamp_reading.
            if (sub_digit_lbl[k].Text == "DUTY")
                sub_digit_lbl[k].Text = "";
            // Only readings with a date and a time text other than exactly "0:0:0" are processed.
            // Any other reading goes straight to the row trimming and old_* updates at the end, so
            // no restart, logging or chart point happens for it.
            if (Date_value[k].Text != "" && Time_value[k].Text.ToString().CompareTo("0:0:0") != 0)
            {
                // s joins the date and long time texts and parses them in the current culture. It
                // is the timestamp of every row, chart point and start time set from this reading,
                // and Stop_Session reads it for the stop time.
                s = DateTime.Parse(Date_value[k].Text + " " + Time_value[k].Text.ToString(), CultureInfo.CurrentCulture);
                // Both codes must be integer text, or Convert.ToInt32 throws here outside any try
                // block. The new_* values are compared with the old_* values saved by the previous
                // call to detect a function change.
                new_fun_code[k] = Convert.ToInt32(fun_code);
                new_fun_coun[k] = Convert.ToInt32(fun_coun);
                try
                {
                     // When the slot has a NoGo range setting other than "0" and the function code
                     // is 7, the thresholds and the stored NoGo limits at index
                     // nogo_fun_counter[k] are cleared. An exception from the settings collections
                     // is caught and ignored, and the call carries on.
                     if (Properties.Settings.Default.NoGo_Fun_Range[k] != "0" && new_fun_code[k] == 7)
                     {
                         first_The[k] = Second_The[k] = 0;
                         Properties.Settings.Default.NoGo_1st_[nogo_fun_counter[k]] = Properties.Settings.Default.NoGo_2nd_[nogo_fun_counter[k]] = Properties.Settings.Default.NoGo_Condi_[nogo_fun_counter[k]] = Condion_[k] = "";
                     }
                }
                catch (Exception ex)
                {
                }
                // These record this call's primary range and function. They are compared with
                // old_prim_range and old_prim_fun, which the end of the method fills from them for
                // the next call.
                new_prim_range[k] = Prim_Range;
                new_prim_fun[k] = Prim_Fun;
                // Function 9 has a scale-factor mode and a clamp-ratio mode. A change in either
                // must end the session too, which the code and counter test alone does not catch
                // because the codes can stay the same.
                if (fun_code == "9")
                {
                    // Scale mode is a scale_factor other than "00" with counter "0". Clamp mode is
                    // a clamp_ratio other than "000" with counter "2". Either mode sets
                    // temp_flag[k], which makes the first later reading of a function other than
                    // 7, 9 or 10 force one restart.
                    if (scale_factor != "00" && fun_coun == "0")
                    {
                        old_scale_factor[k] = scale_factor;
                        temp_flag[k] = true;
                        // In scale mode, a change of the primary function or range text since the
                        // previous call forces a restart.
                        if (new_prim_fun[k] != old_prim_fun[k] || new_prim_range[k] != old_prim_range[k])
                            prime_range_change[k] = true;
                    }
                    else if (clamp_ratio != "000" && fun_coun == "2")
                    {
                        old_clamp_factor[k] = clamp_ratio;
                        temp_flag[k] = true;
                        // In clamp mode, a change of the secondary reading also forces a restart,
                        // but only while min_max_avg is "00" and hold and rel_key are "0".
                        // sec_clamp_reading keeps the value that triggered it, so an unchanged
                        // reading does not restart again. Example: stored "12.5", now "13.0" with
                        // all three keys idle: restart, and "13.0" is stored.
                        if (new_prim_fun[k] != old_prim_fun[k] || (sec_clamp_reading[k] != sub_digit_lbl[k].Text && min_max_avg.CompareTo("00")==0  && hold.CompareTo("0")==0 && rel_key.CompareTo("0") == 0))
                        {
                            sec_clamp_reading[k] = sub_digit_lbl[k].Text;
                            prime_range_change[k] = true;
                        }
                    }
                    
                    // The branches above already copy an active factor into old_*, so this test
                    // fires only when a factor has returned to its idle value under the same
                    // counter. Example: scale_factor was "05" and is now "00" with fun_coun "0".
                    // The scale branch is skipped, "05" differs from "00", old_scale_factor
                    // becomes "00", and the session restarts once.
                    if (old_clamp_factor[k] != clamp_ratio && fun_coun == "2" || old_scale_factor[k] != scale_factor && fun_coun == "0")
                    {
                        if (old_clamp_factor[k] != clamp_ratio)
                        {
                            old_clamp_factor[k] = clamp_ratio;
                        }

                        if (old_scale_factor[k] != scale_factor)
                        {
                            old_scale_factor[k] = scale_factor;

                        }
                        prime_range_change[k] = true;
                    }


                }
                else if (fun_code == "10")
                {
                    
                    // Function 10 has only the clamp mode, with the same rules as function 9's
                    // clamp branch, including the secondary-reading restart.
                    if (clamp_ratio != "000" && fun_coun == "2")
                    {
                        old_clamp_factor[k] = clamp_ratio;
                        temp_flag[k] = true;
                        if (new_prim_fun[k] != old_prim_fun[k] || (sec_clamp_reading[k] != sub_digit_lbl[k].Text && min_max_avg.CompareTo("00")==0  && hold.CompareTo("0")==0 && rel_key.CompareTo("0") == 0))
                        {
                            sec_clamp_reading[k] = sub_digit_lbl[k].Text;
                            prime_range_change[k] = true;
                        }

                    }
                    // This fires only when the ratio has returned to "000" with counter "2",
                    // because the branch above first copies any active ratio into
                    // old_clamp_factor.
                    if (old_clamp_factor[k] != clamp_ratio && fun_coun == "2")
                    {
                        old_clamp_factor[k] = clamp_ratio;
                        prime_range_change[k] = true;

                    }
                }
                else if (fun_code == "7")
                {
                    // For function 7, a change of pre_rang since the previous call restarts the
                    // session. old_pre_rang is updated on every such call, so each change restarts
                    // exactly once.
                    if (old_pre_rang[k] != pre_rang)
                        prime_range_change[k] = true;
                    old_pre_rang[k] = pre_rang;
                }
                else
                {
                    // For any other function, a temp_flag left by a scale or clamp reading forces
                    // one restart and is cleared. Leaving those modes therefore starts a new
                    // session even before a session has begun.
                    if (temp_flag[k])
                    {
                        temp_flag[k] = false;
                        prime_range_change[k] = true;
                    }
                }
                
                // && binds tighter than ||. A function code or counter change therefore restarts
                // only once a session has begun (first_time[k]), while NoGo_Set_Flag "True" or a
                // pending prime_range_change restarts at once. Example: code 0 to 5 before any
                // reading was logged does not restart; the same change after logging does.
                if (new_fun_code[k] != old_fun_code[k] && first_time[k] || new_fun_coun[k] != old_fun_coun[k] && first_time[k] || Properties.Settings.Default.NoGo_Set_Flag[k] == "True" || prime_range_change[k])
                {
                    // The restart clears the old session's flags and statistics.
                    // wait_counter_start_reading goes back to 0, so the warm-up count below must
                    // run again before anything is logged. Error_Flag is set for the manual-range
                    // warning check.
                    prime_range_change[k] = false;
                    md_min_ol_detected[k] = false;
                    md_max_ol_detected[k] = false;
                    Error_Flag[k] = true;
                    Unit_temp[k] = "";
                    min_value[k] = max_value[k] = 0;
                    wait_counter_start_reading[k] = 0; 
                    // max_range and Max_Axial_Value are emptied for the new session, and any range
                    // warning text from the old one is cleared below.
                    max_range[k] = 0;
                    Max_Axial_Value[k] = "";
                    DC_Rel[k] = false;
                    Com_Error_bit_flag[k] = 0;
                    Error_Nogo[k].Text = "";

                    // When final_time is empty, the file name takes its time text from the third
                    // cell of the grid's last row. This needs Table_Data[k] to hold at least one
                    // row.
                    if (final_time.CompareTo("") == 0)
                    {
                        final_time = Table_Data[k].Rows[Table_Data[k].Rows.Count - 1].Cells[2].Value.ToString();
                    }
                    
                    // id[k] is reset to 1 and each logged reading advances it. id[k] > 1 thus
                    // means the session has something to save, and id[k] - 1 is the reading count
                    // put in the file name and the list. The list item fills only four of its six
                    // slots.
                    string[] row = new string[6];
                    if (id[k] > 1)
                    {
                        row[0] = "File";
                        row[1] = first_function_name[k].Replace(' ', '_');
                        row[2] = final_time;
                        row[3] = (id[k] - 1).ToString();
                        
                        var lvi = new ListViewItem(row);
                        // Files go under the user's roaming ApplicationData folder, in a subfolder
                        // named Meter followed by the slot number.
                        string basepath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                        string[] timedata = final_time.Split(new Char[] { ' ' });
                        string path2;
                        // When final_time holds a space, both spaces and colons become
                        // underscores; otherwise only colons do. Windows file names cannot contain
                        // ':'. Example: function "DC V", final_time "10:15:30", id 8 gives "File
                        // DC_V 10_15_30 7.xml".
                        if (timedata.Length > 1)
                        {
                            path2 = basepath + "\\DMM\\TempData_M\\" + "Meter" + k + "\\" + row[0] + " " + first_function_name[k].Replace(' ', '_') + " " + final_time.Replace(' ', '_').Replace(':', '_') + " " + (id[k] - 1) + ".xml";
                            // selected_file[k] keeps only the file name, without the folder.
                            selected_file[k] = row[0] + " " + first_function_name[k].Replace(' ', '_') + " " + final_time.Replace(' ', '_').Replace(':', '_') + " " + (id[k] - 1) + ".xml";
                        }
                        else
                        {
                            path2 = basepath + "\\DMM\\TempData_M\\" + "Meter" + k + "\\" + row[0] + " " + first_function_name[k].Replace(' ', '_') + " " + final_time.Replace(':', '_') + " " + (id[k] - 1) + ".xml";
                            selected_file[k] = row[0] + " " + first_function_name[k].Replace(' ', '_') + " " + final_time.Replace(':', '_') + " " + (id[k] - 1) + ".xml";
                        }

                        // WriteXml with writeHierarchy true writes the table's rows to path2,
                        // replacing any file of that name. The Meter folder must already exist,
                        // because WriteXml does not create folders; a failure throws out of
                        // Store_Date, since this part is not in a try block.
                        dt1[k].WriteXml(path2,true);
                        XmlDocument doc = new XmlDocument();
                        // With no resolver, Load does not fetch any external DTD or entity the
                        // file might reference.
                        doc.XmlResolver = null;
                        doc.Load(path2);

                        // The report fields are appended to the root's last child, picked by cc -
                        // 1, so the written file needs at least one child element.
                        int cc = doc.DocumentElement.ChildNodes.Count;

                        // RNAME, DTEXT and TESTP carry the report name, date text and test purpose
                        // typed for the session. Saving rewrites the same file with them added.
                        XmlElement date = doc.CreateElement("RNAME");
                        date.InnerText = Report_Name[k].Text;
                        doc.DocumentElement.ChildNodes[cc - 1].AppendChild(date);
                        XmlElement date1 = doc.CreateElement("DTEXT");
                        date1.InnerText = Report_Date1[k].Text;
                        doc.DocumentElement.ChildNodes[cc - 1].AppendChild(date1);

                        XmlElement date2 = doc.CreateElement("TESTP");
                        date2.InnerText = Test_Purpose[k].Text;
                        doc.DocumentElement.ChildNodes[cc - 1].AppendChild(date2);
                        
                        doc.Save(path2);
                        
                        // After saving, the report inputs are cleared for the next session, and
                        // the report date text is reset from the date picker.
                        Report_Name[k].Text = "";
                        Report_Date1[k].Text = Report_Datepik[k].Text;
                       
                        Test_Purpose[k].Text = "";
                        // The list entry is added only after the file is written and saved, so a
                        // failure above leaves the list unchanged.
                        File_details[k].Items.Add(lvi);
                        

                    }
                    // The new session starts empty. Chart points, both tables and the min/max/avg
                    // labels are cleared, id and avg_count go back to 1, and first_time[k] false
                    // lets the next logged reading seed the statistics and the start time.
                    series[k].Points.Clear();
                    id[k] = (int)(avg_count[k] = 1);
                    avg_value1[k] = avg_value[k] = ol_count1[k] = 0;
                    first_time[k] = min_ol[k] = max_ol[k] = ol[k] = ol_first_time[k] = false;

                    // Both tables are emptied only here, after dt1[k] has been written, so its old
                    // rows survive only in the file.
                    dt[k].Rows.Clear();
                    dt1[k].Rows.Clear();
                    // new_fun_code takes the old code, and the end of the method copies new back
                    // into old. old_fun_code[k] therefore keeps the code from before this reading,
                    // while the counter and pre_rang are brought up to date.
                    new_fun_code[k] = old_fun_code[k];
                    old_fun_coun[k] = new_fun_coun[k];
                    old_pre_rang[k] = pre_rang;
                    min_value[k] = max_value[k] = 0;
                    temp_id[k] = 0;
                    Min_value1[k].Text = Max_Value1[k].Text = Avg_value1[k].Text = "";

                    try
                    {
                        // When NoGo_Set_Flag "True" forced this restart, the newly set limits are
                        // kept and the flag is turned to "False", so it triggers only one restart.
                        // Any other restart clears the stored limits and thresholds. Exceptions
                        // from the settings are ignored.
                        if (Properties.Settings.Default.NoGo_Set_Flag[k] != "True")
                        {
                            first_The[k] = Second_The[k] = 0;
                            Properties.Settings.Default.NoGo_1st_[k] = Properties.Settings.Default.NoGo_2nd_[k] = Properties.Settings.Default.NoGo_Condi_[k] = Condion_[k] = "";
                        }
                        else
                        {
                            Properties.Settings.Default.NoGo_Set_Flag[k] = "False";
                        
                        }
                    }
                    catch (Exception ex)
                    {
                    }
                    // The new session's start time shows this reading's timestamp; the first
                    // logged reading sets it again.
                    start_time[k].Text = s.ToString();
                }
                else
                {
                    // Function 8 with counter 1 is never logged. The call returns here, also
                    // skipping the trimming, the old_* updates and the label texts at the end of
                    // the method.
                    if (fun_code == "8" && fun_coun == "1")
                        return;
                    if (fun_code == "15")
                    {
                        // Function 15 shows a dashed reading, clears the start time, sets auto_man
                        // to "0" and returns without logging.
                        main_digit_lbl[k].Text = "-----";
                        start_time[k].Text = "";
                        auto_man = "0";
                        return;
                    }

                    // While batt is "1", the reading is not logged and the end-of-method steps are
                    // skipped.
                    if (batt == "1")
                        return;
                    // main_d is the reading as shown and goes into the logged row's value column;
                    // an empty label counts as 0.
                    if (main_digit_lbl[k].Text.ToString().CompareTo("") == 0)
                    {
                        main_d = 0;
                    }
                    else
                    {
                        main_d = Convert.ToDouble(main_digit_lbl[k].Text);
                    }

                    // temp_unit is a field, so a code or counter that no case sets (code 11, codes
                    // above 11, or an unlisted counter) keeps the unit of the previous call. The
                    // unit labels the Y axis, the NoGo limits and the min, max and average texts.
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
                            // Function 4 covers counters 0 to 3; any other counter keeps the
                            // previous unit.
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
                            // Function 6 covers counters 0 and 1 only.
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
                            // Function 7 picks its unit from pre_rng, not from the counter.
                            // pre_rng must be integer text or int.Parse throws, outside any try
                            // block; ranges above 2 keep the previous unit.
                            switch (int.Parse(pre_rng))
                            {
                                case 0:
                                    temp_unit = "Deg C";
                                    break;
                                case 1:
                                    temp_unit = "Deg F";
                                    break;
                                case 2:
                                    temp_unit = "k";
                                    break;
                            }

                            break;
                        case 8:
                            switch (new_fun_coun[k])
                            {
                                // Function 8 covers counters 0 and 1.
                                case 0:
                                    temp_unit = "uF";

                                    break;
                                case 1:
                                    temp_unit = "%";
                                    break;
                            }
                            break;
                        case 9:

                            // Function 9 shows "mA" unless it is in clamp mode with a ratio other
                            // than "000" or "001", which gives "A". Scale mode then overrides the
                            // unit with "%". Example: counter "2" with ratio "010" gives "A";
                            // counter "0" with scale "05" gives "%".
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

                            // Function 10 always uses "A", whatever its clamp ratio.
                            temp_unit = "A";

                            break;
                        case 11:

                            // Function 11 sets no unit and keeps the previous one.
                            break;


                    }
                    // comparer, not main_d, is what the NoGo test, the min/max/avg and the chart
                    // use. Here range 0 divides the reading by 1000, ranges 1 to 3 keep it, and
                    // ranges 4 to 6 multiply it by 1000. Example: pre_rng "0" with "512.3" gives
                    // 0.5123; pre_rng "4" with "1.25" gives 1250. An unlisted range keeps the
                    // previous call's comparer.
                    if (fun_code == "5" && fun_coun == "0")
                    {
                        switch (int.Parse(pre_rng))
                        {
                            case 0:
                                comparer = (double.Parse(main_digit_lbl[k].Text)) / 1000;
                                break;
                            case 1:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;
                            case 2:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;
                            case 3:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;

                            case 4:
                                comparer = double.Parse(main_digit_lbl[k].Text) * 1000;
                                break;
                            case 5:
                                comparer = double.Parse(main_digit_lbl[k].Text) * 1000;
                                break;
                            case 6:
                                comparer = double.Parse(main_digit_lbl[k].Text) * 1000;
                                break;
                        }
                    }
                    else if (fun_code == "4" && fun_coun == "2")
                    {
                        switch (int.Parse(pre_rng))
                        {
                            case 0:
                                comparer = (double.Parse(main_digit_lbl[k].Text)) / 1000;
                                break;
                            case 1:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;
                            case 2:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;
                            case 3:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;

                            case 4:
                                comparer = double.Parse(main_digit_lbl[k].Text) * 1000;
                                break;
                            case 5:
                                comparer = double.Parse(main_digit_lbl[k].Text) * 1000;
                                break;
                        }

                    }
                    else if (fun_code == "8" && fun_coun == "0")
                    {
                        switch (int.Parse(pre_rng))
                        {
                            case 0:
                                comparer = (double.Parse(main_digit_lbl[k].Text)) / 1000;
                                break;
                            case 1:
                                comparer = (double.Parse(main_digit_lbl[k].Text)) / 1000;
                                break;
                            default:
                                comparer = double.Parse(main_digit_lbl[k].Text);
                                break;
                        }

                    }
                    else if (fun_code == "9")
                    {
                        // Outside clamp mode, ranges 0 to 3 follow the usual rule: only range 0
                        // divides.
                        if (fun_coun != "2")
                        {
                            switch (int.Parse(pre_rng))
                            {
                                case 0:
                                    comparer = (double.Parse(main_digit_lbl[k].Text)) / 1000;
                                    break;
                                case 1:
                                    comparer = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 2:
                                    comparer = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 3:
                                    comparer = double.Parse(main_digit_lbl[k].Text);
                                    break;
                            }
                        }
                        else
                        {
                            // In clamp mode, range 2 also divides by 1000 when the clamp ratio is
                            // "010". Example: "350" gives 0.35; with ratio "001" it stays 350.
                            switch (int.Parse(pre_rng))
                            {
                                case 0:
                                    comparer = (double.Parse(main_digit_lbl[k].Text)) / 1000;
                                    break;
                                case 1:
                                    comparer = double.Parse(main_digit_lbl[k].Text);
                                    break;
                                case 2:
                                    comparer = double.Parse(main_digit_lbl[k].Text);
                                    if (clamp_ratio == "010")
                                        comparer = double.Parse(main_digit_lbl[k].Text) / 1000;
                                    break;
                                case 3:
                                    comparer = double.Parse(main_digit_lbl[k].Text);
                                    break;
                            }
                        
                        }
                    }
                    else
                    {
                        // All other functions use the reading unchanged. double.Parse uses the
                        // current culture and throws on text that is not a number.
                        comparer = double.Parse(main_digit_lbl[k].Text);
                    }
                    // The slot's unit and the Y-axis title follow this call's unit and primary
                    // function name, even when nothing ends up logged.
                    Unit_temp[k] = temp_unit;
                    chart[k].ChartAreas[0].AxisX.Title = "Time";
                    chart[k].ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";

                    chart[k].ChartAreas[0].AxisX.Title = "Time";
                    chart[k].ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";

                    // The Y-axis maximum comes from Max_Axial_Value[k] parsed in the invariant
                    // culture, so that text must use '.' as the decimal point.
                    chart[k].ChartAreas[0].AxisY.Maximum = double.Parse(Max_Axial_Value[k], CultureInfo.InvariantCulture);

                    // Correct_Value[k] stays false unless a logging branch below runs this call.
                    // It gates the chart point and statistics update further down.
                    Correct_Value[k] = false;

                    try
                    {
                        // The limits apply only when a first limit is stored and the stored
                        // function code and counter equal the current ones. The stored codes are
                        // written after this test, so the comparison is with the previous call:
                        // the first reading after a function change hides the panel.
                        if (Properties.Settings.Default.NoGo_1st_[k].CompareTo("") != 0 && Properties.Settings.Default.NoGo_Func_Code_[k] == fun_code && Properties.Settings.Default.NoGo_Func_Counter_[k] == fun_coun)
                        {
                            // With only_nogo[k] true, only readings that meet the condition are
                            // logged. Text other than True or False makes Convert.ToBoolean throw,
                            // and the catch below then skips the rest of this block, including
                            // storing the function codes.
                            only_nogo[k] = Convert.ToBoolean(Properties.Settings.Default.Only_NoGo_Readings[k]);
                            /* The following codes used to store the two values of nogo functions in an array  */

                            first_The[k] = double.Parse(Properties.Settings.Default.NoGo_1st_[k]);
                            // A limit that does not parse throws, and the catch below skips
                            // everything after it in this block.
                            Second_The[k] = double.Parse(Properties.Settings.Default.NoGo_2nd_[k]);
                            Condion_[k] = Properties.Settings.Default.NoGo_Condi_[k];

                            // Both the panel's visibility and NoGo_Flag[k] become true; NoGo_Flag
                            // sends logging down the NoGo paths below.
                            NoGo_Flag[k] = (nogo_panel[k].Visible = true);

                            // Each condition shows the limits it uses: In-Between and Both show
                            // both, OverFlow only the second, UnderFlow only the first. Example:
                            // limits 1.5 and 3 with unit "V" show "1.5 V" and "3 V".
                            if (Condion_[k] == "In-Between")
                            {
                                NoGo_First[k].Text = first_The[k].ToString() + " " + temp_unit;
                                NoGo_Sec[k].Text = Second_The[k].ToString() + " " + temp_unit;
                                NoGo_Cond[k].Text = Condion_[k];
                            }
                            else if (Condion_[k] == "Both")
                            {
                                NoGo_First[k].Text = first_The[k].ToString() + " " + temp_unit;
                                NoGo_Sec[k].Text = Second_The[k].ToString()+" "+temp_unit;
                                NoGo_Cond[k].Text = Condion_[k];
                            }
                            else if (Condion_[k] == "OverFlow")
                            {
                                NoGo_First[k].Text = "";
                                NoGo_Sec[k].Text = Second_The[k].ToString() + " " + temp_unit;
                                NoGo_Cond[k].Text = Condion_[k];
                            }
                            else if (Condion_[k] == "UnderFlow")
                            {
                                NoGo_First[k].Text = first_The[k].ToString()+" "+temp_unit;
                                NoGo_Sec[k].Text = "";
                                NoGo_Cond[k].Text = Condion_[k];
                            }
                            // && binds tighter than ||. The warning appears only when ranging is
                            // manual (auto_man "0"), a restart set Error_Flag, the warm-up count
                            // is 11, the reading is OL and the function is not 7. It is cleared in
                            // auto ranging or in manual ranging without OL; other cases leave the
                            // text as it was.
                            if (auto_man == "0" && Error_Flag[k] && wait_counter_start_reading[k]==11 && ol[k] && new_fun_code[k]!=7)
                            {
                                Error_Nogo[k].Text = "Please Select Proper Range or Change to Auto-Ranging !";
                            }else if(auto_man == "1" || auto_man == "0" && !ol[k])
                            {
                                Error_Nogo[k].Text = "";
                            }
                        }
                        /* Nogo Panel Disabled */
                        else
                        {
                            // Without matching NoGo settings, the panel is hidden and the
                            // thresholds and condition are cleared, so readings go down the plain
                            // logging path.
                            nogo_panel[k].Visible = NoGo_Flag[k] = false;
                            first_The[k] = Second_The[k] = 0;
                            Condion_[k] = NoGo_Label[k].Text = "";

                        }

                        // The current function is stored for the next call's NoGo test above. An
                        // exception anywhere in this block is caught and ignored.
                        Properties.Settings.Default.NoGo_Func_[k] = Prim_Fun;
                        Properties.Settings.Default.NoGo_Func_Code_[k] = fun_code;
                        Properties.Settings.Default.NoGo_Func_Counter_[k] = fun_coun;
                        NoGo_Fun[k] = Properties.Settings.Default.NoGo_Func_[k];
                    }
                    catch (Exception ex)
                    {
                    }


                    /*** Nogo Condition Ends Here ***/
                    time_inter[k]++;
                    // start_reached and stop_reached tell whether a scheduled start or stop has been
                    // reached. Each requires its setting to be on and its date and time together to
                    // be in the past.
                    bool start_reached = false;
                    bool stop_reached = false;
                    // Start and stop are checked on every call against DateTime.Now. A reached
                    // start disables the file list; a start not reached enables it.
                    if (Final_DMM.Properties.Settings.Default.Schedule_start && (startt_date.Date + startt_time.TimeOfDay) < DateTime.Now)
                    {
                        start_reached = true;
                        File_details[k].Enabled = false;
                    }
                    else
                    {
                        start_reached = false;
                        File_details[k].Enabled = true;
                    }
                    // A reached stop enables the file list again, after the start check, so it
                    // wins when both are reached.
                    if (Final_DMM.Properties.Settings.Default.Schedule_Stop && (stoop_date.Date + stoop_time.TimeOfDay) < DateTime.Now)
                    {
                        stop_reached = true;
                        File_details[k].Enabled = true;
                    }
                    else
                    {
                        stop_reached = false;
                    }

                    // Logging takes one of three paths: no schedule set; only a stop set and not
                    // yet reached; or a start reached with no stop reached. A start that is set
                    // but not yet reached, or a reached stop, logs nothing this call.
                    if (Final_DMM.Properties.Settings.Default.Schedule_start == false)
                    {
                        if (Final_DMM.Properties.Settings.Default.Schedule_Stop == false)
                        {
                            // The file list stays disabled while free logging runs.
                            File_details[k].Enabled = false;
                            // Warm-up: the counter rises by one per call and, on reaching 10, is
                            // set to 11. Each later call raises it to 12 and sets it back to 11.
                            // The tenth call after a restart is therefore the first that can log.
                            // Example: calls 1 to 9 give 1 to 9; call 10 gives 11.
                            wait_counter_start_reading[k]++;

                            if (wait_counter_start_reading[k] >= 10)
                                wait_counter_start_reading[k] = 11;

                            if (wait_counter_start_reading[k] == 11)
                            if ((time_inter[k] >= MDIParent1.timer_value || !first_time[k]))
                            {
                                time_inter[k] = 0;
                                // Correct_Value is set even if the NoGo rules below skip the row,
                                // so the statistics update still runs; only the chart point
                                // depends on id advancing.
                                Correct_Value[k] = true;
                                if (!first_time[k])
                                {
                                    // The first logged reading names the session;
                                    // first_function_name later goes into the saved file's name.
                                    first_function_name[k] = Prim_Fun;
                                    start_time[k].Text = s.ToString();
                                    // Outside NoGo mode, min and max are seeded with comparer. An
                                    // OL first reading seeds zeros and marks both sides as OL
                                    // instead.
                                    if (!NoGo_Flag[k])
                                        if (!ol[k])
                                        {
                                            min_value[k] = comparer;
                                            max_value[k] = comparer;
                                            avg_value[k] = 0;
                                        }
                                        else
                                        {
                                            min_value[k] = max_value[k] = avg_value[k] = 0;
                                            min_ol[k] = max_ol[k] = true;
                                        }
                                    first_time[k] = true;

                                }
                                // time_inter is reset again, so the interval counts from this
                                // reading.
                                time_inter[k] = 0;

                                // When min/max/avg, hold or rel is active, the secondary label is
                                // blanked first if flag_sub_data is "0", so the logged secondary
                                // column is empty.
                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {

                                    if (flag_sub_data == "0")// Wt Min max avg Background
                                    {
                                        sub_digit_lbl[k].Text = "";
                                    }
                                    // Plain logging row: id, date, time, primary function, main
                                    // text or OL, primary range, main_d, secondary function,
                                    // secondary text or OL, secondary range. A row is added only
                                    // when the main label has text.
                                    if (!NoGo_Flag[k])
                                    {
                                        if (main_digit_lbl[k].Text != "")
                                        {
                                            if (!sub_ol[k])
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range);
                                            }
                                            else
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range);
                                            }
                                        }
                                        // id[k] advances here even without a row, and that count
                                        // decides at a restart whether a file is saved.
                                        id[k]++;
                                    }
                                    else
                                    {
                                        // Nogo Condition Appear in the second Flow //
                                        if (Condion_[k] != null)
                                        {
                                            // In-Between highlights a reading strictly inside the
                                            // limits. Example: limits 1.5 and 3: comparer 2 gives
                                            // a khaki row, while 3 equals the upper limit and is
                                            // logged plainly unless only_nogo[k] is set.
                                            if (Condion_[k] == "In-Between")
                                            {
                                                // The NoGo label shows "NoGo" for every recognised
                                                // condition, whether or not this reading meets it.
                                                NoGo_Label[k].Text = "NoGo";
                                                if (comparer > first_The[k] && comparer < Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            // NoGo rows carry three more columns: the condition
                                                            // and the two limit texts as shown on the panel.
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    // The grid row at index id[k] - 1 is coloured before
                                                    // id advances; with ids starting at 1, that is the
                                                    // id-th row.
                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    // A reading outside the condition is logged without
                                                    // highlight, or not at all when only_nogo[k] is set,
                                                    // in which case id stays put.
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "Both")
                                            {
                                                // Both highlights a reading strictly outside the
                                                // limits. Example: limits 1.5 and 3: 1.2 and 3.4 are
                                                // highlighted, while 1.5 is not.
                                                NoGo_Label[k].Text = "NoGo";
                                                if (comparer < first_The[k] || comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "OverFlow")
                                            {
                                                // OverFlow tests only the second limit. Example:
                                                // second limit 3: 3.01 is highlighted, while 3 is
                                                // not.
                                                NoGo_Label[k].Text = "NoGo";
                                                if (comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "UnderFlow")
                                            {
                                                // UnderFlow tests only the first limit. Example:
                                                // first limit 1.5: 1.49 is highlighted.
                                                NoGo_Label[k].Text = "NoGo";
                                                if (comparer < first_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "")
                                            {
                                                // An empty condition clears the label and logs
                                                // nothing. A condition text matching none of the
                                                // four logs nothing and leaves the label as it was.
                                                NoGo_Label[k].Text = "";
                                            }

                                        }
                                    }
                                }
                                else
                                {
                                    // With no min/max/avg, hold or rel active, the secondary label
                                    // keeps its text; otherwise the same logging rules apply.
                                    if (!NoGo_Flag[k])
                                    {
                                        if (main_digit_lbl[k].Text != "")
                                        {
                                            if (!sub_ol[k])
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range);
                                            }
                                            else
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range);
                                            }
                                        }
                                        id[k]++;
                                    }
                                    else
                                    {
                                        // Nogo Condition Appear in the second Flow //
                                        if (Condion_[k] != null)
                                        {
                                            if (Condion_[k] == "In-Between")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Same strict test. Example: limits -1 and 1: 0.5 is
                                                // highlighted, while -1 is not.
                                                if (comparer > first_The[k] && comparer < Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            // On this path, an unhighlighted reading advances id
                                                            // only when the main label had text.
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "Both")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: limits 10 and 20: 9.9 and 20.1 are
                                                // highlighted, while 15 is not.
                                                if (comparer < first_The[k] || comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "OverFlow")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: second limit 100: 150 is highlighted,
                                                // while 100 is logged plainly or skipped under
                                                // only_nogo[k].
                                                if (comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "UnderFlow")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: first limit 0.2: 0.1 is highlighted,
                                                // while 0.2 is not.
                                                if (comparer < first_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "")
                                            {
                                                NoGo_Label[k].Text = "";
                                            }

                                        }
                                    }
                                }
                                // first_time stays true from here, so later calls wait for the
                                // interval instead of logging each reading.
                                first_time[k] = true;
                            }
                        }
                        // Stop 
                        else if (Final_DMM.Properties.Settings.Default.Schedule_Stop == true && stop_reached == false)
                        {
                            // Only a stop is scheduled and it is not yet reached. Logging runs as
                            // in free mode with the file list disabled, but warm-up ends on the
                            // fifth call. Example: calls 1 to 4 give 1 to 4; call 5 gives 11.
                            File_details[k].Enabled = false;
                            wait_counter_start_reading[k]++;
                            if (wait_counter_start_reading[k] >= 5)
                                wait_counter_start_reading[k] = 11;
                            if (wait_counter_start_reading[k] == 11)
                            if ((time_inter[k] >= MDIParent1.timer_value || !first_time[k]))
                            {
                                time_inter[k] = 0;
                                Correct_Value[k] = true;
                                if (!first_time[k])
                                {
                                    first_function_name[k] = Prim_Fun;
                                    start_time[k].Text = s.ToString();
                                    // On this path, min and max are seeded from the first reading
                                    // even when NoGo is active.
                                    if (!ol[k])
                                    {
                                        min_value[k] = comparer;
                                        max_value[k] = comparer;
                                        avg_value[k] = 0;
                                    }
                                    else
                                    {
                                        min_value[k] = max_value[k] = avg_value[k] = 0;
                                        min_ol[k] = max_ol[k] = true;
                                    }
                                    first_time[k] = true;
                                }
                                time_inter[k] = 0;

                                if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                {
                                    // Here the flag_sub_data blanking sits inside each of the two
                                    // logging paths rather than before them.
                                    if (!NoGo_Flag[k])
                                    {
                                        if (flag_sub_data == "0")// Wt Min max avg Background
                                        {
                                            sub_digit_lbl[k].Text = "";
                                        }
                                        if (main_digit_lbl[k].Text != "")
                                        {
                                            if (!sub_ol[k])
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range);
                                            }
                                            else
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range);
                                            }
                                        }
                                        id[k]++;
                                    }
                                    else
                                    {
                                        // Nogo Condition Appear in the second Flow //
                                        if (Condion_[k] != null)
                                        {
                                            if (flag_sub_data == "0")// Wt Min max avg Background
                                            {
                                                sub_digit_lbl[k].Text = "";
                                            }
                                            if (Condion_[k] == "In-Between")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: limits 4 and 6: 5 is highlighted, while 6
                                                // is logged plainly or skipped.
                                                if (comparer > first_The[k] && comparer < Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "Both")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: limits 4 and 6: 3.9 and 6.1 are
                                                // highlighted.
                                                if (comparer < first_The[k] || comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "OverFlow")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: second limit 6: 6.5 is highlighted.
                                                if (comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "UnderFlow")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: first limit 4: 3.5 is highlighted, while
                                                // 4 is not.
                                                if (comparer < first_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "")
                                            {
                                                NoGo_Label[k].Text = "";
                                            }

                                        }

                                    }

                                }
                                else
                                {
                                    // Plain-display logging in stop-only mode, following the free
                                    // mode's rules.
                                    if (!NoGo_Flag[k])
                                    {
                                        if (main_digit_lbl[k].Text != "")
                                        {
                                            if (!sub_ol[k])
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range);
                                            }
                                            else
                                            {
                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range);
                                            }
                                        }
                                        id[k]++;
                                    }
                                    else
                                    {
                                        // Nogo Condition Appear in the second Flow //
                                        if (Condion_[k] != null)
                                        {
                                            if (Condion_[k] == "In-Between")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: limits 0 and 5: 2.5 is highlighted.
                                                if (comparer > first_The[k] && comparer < Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            // As in free mode, id advances here only when the
                                                            // main label had text.
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "Both")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: limits 0 and 5: -0.1 is highlighted.
                                                if (comparer < first_The[k] || comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "OverFlow")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: second limit 5: 5.2 is highlighted.
                                                if (comparer > Second_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "UnderFlow")
                                            {
                                                NoGo_Label[k].Text = "NoGo";
                                                // Example: first limit 0: any negative comparer is
                                                // highlighted.
                                                if (comparer < first_The[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }

                                                    Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                    id[k]++;
                                                }
                                                else
                                                {
                                                    if (!only_nogo[k])
                                                    {
                                                        if (main_digit_lbl[k].Text != "")
                                                        {
                                                            if (!sub_ol[k])
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            else
                                                            {
                                                                dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                            }
                                                            id[k]++;
                                                        }
                                                    }
                                                }
                                            }
                                            else if (Condion_[k] == "")
                                            {
                                                NoGo_Label[k].Text = "";
                                            }

                                        }

                                    }
                                }
                                // first_time stays true so that later readings wait for the
                                // interval.
                                first_time[k] = true;
                            }
                        }
                    }

                    if (start_reached == true && stop_reached == false)
                    {
                        // A reached start with no reached stop logs with the ten-call warm-up; the
                        // file list was disabled by the start check.
                        wait_counter_start_reading[k]++;
                        if (wait_counter_start_reading[k] >= 10)
                            wait_counter_start_reading[k] = 11;
                        if (wait_counter_start_reading[k] == 11)
                        if ((time_inter[k] >= MDIParent1.timer_value || !first_time[k]))
                        {
                            time_inter[k] = 0;
                            Correct_Value[k] = true;
                            if (!first_time[k])
                            {
                                // The first reading of a scheduled session clears dt1[k], the
                                // chart points and the total, report date and stop time labels.
                                // The scheduled session thus holds no rows from before it.
                                dt1[k].Rows.Clear();
                                series[k].Points.Clear();
                                total_readings[k].Text = Report_Date[k].Text = stop_time[k].Text = "";

                                first_function_name[k] = Prim_Fun;
                                start_time[k].Text = s.ToString();
                                if (!ol[k])
                                {
                                    min_value[k] = comparer;
                                    max_value[k] = comparer;
                                    avg_value[k] = 0;
                                }
                                else
                                {
                                    min_value[k] = max_value[k] = avg_value[k] = 0;
                                    min_ol[k] = max_ol[k] = true;
                                }
                                first_time[k] = true;
                            }
                            time_inter[k] = 0;

                            if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                            {
                                if (flag_sub_data == "0")// Wt Min max avg Background
                                {
                                    sub_digit_lbl[k].Text = "";
                                }
                                // Plain logging and NoGo highlighting follow the same rules as in
                                // free mode.
                                if (!NoGo_Flag[k])
                                {
                                    if (main_digit_lbl[k].Text != "")
                                    {
                                        if (!sub_ol[k])
                                        {
                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range);
                                        }
                                        else
                                        {
                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range);
                                        }
                                    }
                                    id[k]++;
                                }
                                else
                                {
                                    // Nogo Condition Appear in the second Flow //
                                    if (Condion_[k] != null)
                                    {
                                        if (Condion_[k] == "In-Between")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: limits 2 and 8: 5 is highlighted, while 8
                                            // is not.
                                            if (comparer > first_The[k] && comparer < Second_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    id[k]++;
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "Both")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: limits 2 and 8: 1 and 9 are highlighted.
                                            if (comparer < first_The[k] || comparer > Second_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    id[k]++;
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "OverFlow")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: second limit 8: 8.5 is highlighted.
                                            if (comparer > Second_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }
                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    id[k]++;
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "UnderFlow")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: first limit 2: 1.9 is highlighted.
                                            if (comparer < first_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                    }
                                                    id[k]++;
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "")
                                        {
                                            NoGo_Label[k].Text = "";
                                        }

                                    }

                                }
                            }
                            else
                            {
                                // With no min/max/avg, hold or rel active, the secondary text is
                                // logged as shown.
                                if (!NoGo_Flag[k])
                                {
                                    if (main_digit_lbl[k].Text != "")
                                    {
                                        if (!sub_ol[k])
                                        {
                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range);
                                        }
                                        else
                                        {
                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range);
                                        }
                                    }
                                    id[k]++;
                                }
                                else
                                {
                                    // Nogo Condition Appear in the second Flow //
                                    if (Condion_[k] != null)
                                    {
                                        if (Condion_[k] == "In-Between")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: limits -5 and 5: 0 is highlighted.
                                            if (comparer > first_The[k] && comparer < Second_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        // id advances here only when the main label had
                                                        // text.
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "Both")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: limits -5 and 5: -6 is highlighted.
                                            if (comparer < first_The[k] || comparer > Second_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "OverFlow")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: second limit 5: 7 is highlighted.
                                            if (comparer > Second_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "UnderFlow")
                                        {
                                            NoGo_Label[k].Text = "NoGo";
                                            // Example: first limit -5: -6 is highlighted.
                                            if (comparer < first_The[k])
                                            {
                                                if (main_digit_lbl[k].Text != "")
                                                {
                                                    if (!sub_ol[k])
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                    else
                                                    {
                                                        dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                    }
                                                }

                                                Table_Data[k].Rows[id[k] - 1].DefaultCellStyle.BackColor = Color.Khaki;
                                                id[k]++;
                                            }
                                            else
                                            {
                                                if (!only_nogo[k])
                                                {
                                                    if (main_digit_lbl[k].Text != "")
                                                    {
                                                        if (!sub_ol[k])
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl[k].Text, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        else
                                                        {
                                                            dt1[k].Rows.Add(id[k], Date_value[k].Text, s.ToLongTimeString(), Prim_Fun, temp, Prim_Range, main_d.ToString(), Sec_Fun, temp2, Sec_Range, Condion_[k], NoGo_First[k].Text, NoGo_Sec[k].Text);
                                                        }
                                                        id[k]++;
                                                    }
                                                }
                                            }
                                        }
                                        else if (Condion_[k] == "")
                                        {
                                            NoGo_Label[k].Text = "";
                                        }

                                    }

                                }
                            }

                            // first_time stays true until a restart or Stop_Session clears it.
                            first_time[k] = true;
                        }
                    }
                    // The chart and statistics update only after warm-up and only when a logging
                    // branch ran this call.
                    if (wait_counter_start_reading[k] == 11 && Correct_Value[k])
                    {
                        // temp_id[k] holds the id of the last plotted reading, so one point is
                        // added per advance of id. Example: id moved from 4 to 5, so the point is
                        // added and temp_id becomes 5. A reading skipped by the NoGo rules leaves
                        // id at 5 and adds no point.
                        if (temp_id[k] != id[k])
                        {
                            temp_id[k] = id[k];
                            // dt[k] and the series both get the rescaled comparer, not the
                            // displayed text.
                            dt[k].Rows.Add(s, comparer);
                            series[k].Points.AddXY(s, comparer);
                        }

                        // ol_first_time[k] seeds min and max once per session from the first
                        // reading to reach here, overriding any earlier seed.
                        if (ol_first_time[k] == false)
                        {
                            min_value[k] = comparer;
                            max_value[k] = comparer;
                            avg_value[k] = 0;
                            ol_first_time[k] = true;
                        }

                        // Non-OL readings widen min and max. An OL marker already shown on a label
                        // ("-OL unit" for min, "OL unit" for max) keeps its flag set, so that
                        // label shows OL for the rest of the session.
                        if (ol[k] == false)
                        {
                            if (min_value[k] > comparer)
                                min_value[k] = comparer;
                            if (max_value[k] < comparer)
                                max_value[k] = comparer;
                            if (Min_value1[k].Text != "-OL " + temp_unit)
                                min_ol[k] = false;
                            if (Max_Value1[k].Text != "OL " + temp_unit)
                                max_ol[k] = false;
                        }
                        else
                        {
                            // The first OL of a session is detected as an average still 0 with min
                            // equal to max and nonzero. "OL" moves both to 6300000, and "-OL"
                            // moves both to -6300000. If min and max already hold the opposite
                            // value, only the matching side moves and both detected flags are set.
                            if (avg_value[k] == 0 && (min_value[k] == max_value[k]) && min_value[k] != 0 && max_value[k] != 0)
                            {
                                if (temp == "OL")
                                {
                                    // Example: min and max both -6300000 and an "OL" now: max
                                    // becomes 6300000 and min stays.
                                    if (min_value[k] != -6300000)
                                    {
                                        min_ol[k] = max_ol[k] = true;
                                        md_min_ol_detected[k] = false;
                                        md_max_ol_detected[k] = true;
                                        min_value[k] = 6300000;
                                        max_value[k] = 6300000;
                                    }
                                    else
                                    {
                                        min_ol[k] = max_ol[k] = true;
                                        md_min_ol_detected[k] = md_max_ol_detected[k] = true;
                                        max_value[k] = 6300000;
                                    }
                                }
                                else
                                {
                                    if (max_value[k] != 6300000)
                                    {
                                        min_ol[k] = max_ol[k] = true;
                                        md_min_ol_detected[k] = true;
                                        md_max_ol_detected[k] = false;
                                        min_value[k] = -6300000;
                                        max_value[k] = -6300000;
                                    }
                                    else
                                    {
                                        min_ol[k] = max_ol[k] = true;
                                        md_min_ol_detected[k] = md_max_ol_detected[k] = true;
                                        min_value[k] = -6300000;
                                    }
                                }
                            }
                            else
                            {
                                // Later OL readings only mark their side. "OL" marks max, and sets
                                // its detected flag unless the max label already shows OL. "-OL"
                                // marks min.
                                if (temp == "OL")
                                {
                                    max_ol[k] = true;
                                    if (Max_Value1[k].Text != "OL " + temp_unit)
                                        md_max_ol_detected[k] = true;
                                }
                                else
                                {
                                    min_ol[k] = true;
                                    md_min_ol_detected[k] = true;
                                }
                            }
                        }
                        // A min flagged OL shows "OL unit" only when sign is 0 and
                        // md_min_ol_detected is clear; otherwise it shows "-OL unit". A max
                        // flagged OL shows "-OL unit" only when sign is 1 and md_max_ol_detected
                        // is clear. Example: sign 1, max_ol set, detected clear gives "-OL V".
                        if (min_ol[k] == false)
                            Min_value1[k].Text = min_value[k].ToString() + " " + temp_unit;
                        else
                            if (sign == 0 && !md_min_ol_detected[k])
                                Min_value1[k].Text = "OL " + temp_unit;
                            else
                                Min_value1[k].Text = "-OL " + temp_unit;
                        if (max_ol[k] == false)
                            Max_Value1[k].Text = max_value[k].ToString() + " " + temp_unit;
                        else
                            if (sign == 1 && !md_max_ol_detected[k])
                                Max_Value1[k].Text = "-OL " + temp_unit;
                            else
                                Max_Value1[k].Text = "OL " + temp_unit;
                       
                        // The average counts non-OL readings only. avg_count starts at 1 and rises
                        // after each division. Example: readings 2 then 4: first 2/1 = 2, then 6/2
                        // = 3.
                        if (!ol[k] )
                        {
                            avg_value[k] = avg_value[k] + comparer;

                            avg_value1[k] = avg_value[k] / avg_count[k];
                            avg_count[k]++;
                        }
                        // The decimals of Max_Axial_Value[k] set the axis label format and the
                        // average's precision. Example: "6.000" has three decimals, giving
                        // "0.000", and an average of 1.23456 shows as "1.235". A main reading of
                        // exactly "0" forces one decimal.
                        string[] tokens = Max_Axial_Value[k].Split('.');
                        if (main_digit_lbl[k].Text.CompareTo("0")==0)
                        {
                            tokens = new string[2];
                            tokens[1] = "0";
                        }
                        try
                        {
                            if (Prim_Fun != "Duty Cycle")
                            {
                                try
                                {
                                    // With no '.' in Max_Axial_Value, tokens has one element,
                                    // tokens[1] throws, and the catch uses whole numbers. More
                                    // than four decimals matches no case and leaves the format and
                                    // average text as they were. Zero decimals sets the format but
                                    // does not update the average text.
                                    switch (tokens[1].Length)
                                    {
                                        case 0:
                                            chart[k].ChartAreas[0].AxisY.LabelStyle.Format = "0";

                                            break;
                                        case 1:
                                            chart[k].ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
                                            Avg_value1[k].Text = avg_value1[k].ToString("0.0", CultureInfo.InvariantCulture) + " " + temp_unit;
                                            break;
                                        case 2:
                                            chart[k].ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                                            Avg_value1[k].Text = avg_value1[k].ToString("0.00", CultureInfo.InvariantCulture) + " " + temp_unit;
                                            break;
                                        case 3:
                                            chart[k].ChartAreas[0].AxisY.LabelStyle.Format = "0.000";
                                            Avg_value1[k].Text = avg_value1[k].ToString("0.000", CultureInfo.InvariantCulture) + " " + temp_unit;
                                            break;
                                        case 4:
                                            chart[k].ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                                            Avg_value1[k].Text = avg_value1[k].ToString("0.0000", CultureInfo.InvariantCulture) + " " + temp_unit;
                                            break;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    chart[k].ChartAreas[0].AxisY.LabelStyle.Format = "0";
                                    Avg_value1[k].Text = avg_value1[k].ToString("0", CultureInfo.InvariantCulture) + " " + temp_unit;

                                }
                            }
                            else
                            {
                                // The Duty Cycle average uses the default ToString in the current
                                // culture, with no fixed decimals.
                                Avg_value1[k].Text = avg_value1[k].ToString() + " " + temp_unit;
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                        try
                        {
                            // The legend lists min, max and average only while the slot's checkbox
                            // is ticked. Errors while updating it are ignored.
                            if (Min_Max_Checkbox[k].Checked)
                            {
                                series[k].LegendText = Prim_Fun1 + " [ " + temp_unit + " ] \n Min:" + Min_value1[k].Text + "\n Max:" + Max_Value1[k].Text
                                + "\nAvg.:" + Avg_value1[k].Text;
                                chart[k].Update();
                            }
                            else
                            {
                                series[k].LegendText = Prim_Fun1 + " [ " + temp_unit + " ] ";
                                chart[k].Update();
                            }
                        }
                        catch (Exception ex)
                        {

                        }

                    }
                    // A passed scheduled stop, once this slot has a session, stops every slot up
                    // to Port_count. Both schedule settings are then turned off so this runs once.
                    if (first_time[k] && stop_reached == true)
                    {

                        for (int i = 0; i < Port_count; i++)
                            Stop_Session(i);
                        Properties.Settings.Default.Schedule_start = Properties.Settings.Default.Schedule_Stop = false;
                    }
                    

                    /* For OverRange Purpose */
                    if (ol[k] == true && chart[k].Series[0].Points.Count > 0)
                    {
                        // An OL reading's last chart point gets a tooltip with its X value, its Y
                        // value and the OL text; the chart control fills in the #VALX and #VALY
                        // keywords.
                        chart[k].Series[0].Points[chart[k].Series[0].Points.Count - 1].ToolTip = "#VALX \n #VALY(" + temp + ")";
                    }

                }

            }
            // Each call adds at most one row and one point, so removing the oldest when over 2000
            // keeps both at 2000.
            if(dt[k].Rows.Count > 2000)
                dt[k].Rows.RemoveAt(0);
            if (chart[k].Series[0].Points.Count > 2000)
                chart[k].Series[0].Points.RemoveAt(0);
            chart[k].DataBind();
            // Function 4 counter 3 outside min/max shows "DUTY" on the secondary label; the next
            // call clears it before anything is logged.
            if (fun_code == "4" && fun_coun == "3" && !min_max[k])
                sub_digit_lbl[k].Text = "DUTY";
            // These copies are what the next call compares against. An early return above leaves
            // them unchanged, so the next call compares with older values.
            old_fun_code[k] = new_fun_code[k];
            old_fun_coun[k] = new_fun_coun[k];
            old_prim_fun[k] = new_prim_fun[k];
            old_prim_range[k] = new_prim_range[k];
            
            // The grid scrolls so its newest row is shown.
            Table_Data[k].FirstDisplayedScrollingRowIndex = Table_Data[k].RowCount - 1;

            // Label texts are set last. OL texts replace the number the steps above parsed, and
            // "FUSE" replaces both when fuse is "1".
            if (ol[k])
                main_digit_lbl[k].Text = temp;
            if (sub_ol[k])
                sub_digit_lbl[k].Text = temp2;
            if (fuse == "1")
                main_digit_lbl[k].Text = "FUSE";
        }

        /// <summary>
        /// Ends meter i's session: saves dt1[i] under TempData_M\Meter&lt;i&gt;\, lists it, resets the
        /// meter's counters and leaves it stopped, with Connect and its file list enabled. The
        /// scheduled stop calls it for every meter, DisConnect for its own.
        /// </summary>
        private void Stop_Session(int i)
        {
            // As at a restart, a session is saved and listed only when a reading was logged.
            if (id[i] > 1)
            {
                // Same fallback as at a restart: the third cell of the grid's last row supplies
                // the time text.
                if (final_time.CompareTo("") == 0)
                {
                    final_time = Table_Data[i].Rows[Table_Data[i].Rows.Count - 1].Cells[2].Value.ToString();
                }
                
                string[] row = new string[6];
                row[0] = "File";
                row[1] = first_function_name[i].Replace(' ', '_');
                row[2] = final_time;
                row[3] = (id[i] - 1).ToString();
                var lvi = new ListViewItem(row);
                string basepath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                // Unlike the restart path, spaces and colons are always replaced. Example: slot 2,
                // function "AC V", final_time "10:15:30", id 8 gives "File AC_V 10_15_30 7.xml" in
                // the Meter2 folder.
                string path2 = basepath + "\\DMM\\TempData_M\\" + "Meter" + i + "\\" + row[0] + " " + first_function_name[i].Replace(' ', '_') + " " + final_time.Replace(' ', '_').Replace(':', '_') + " " + (id[i] - 1) + ".xml";
                selected_file[i] = row[0] + " " + first_function_name[i].Replace(' ', '_') + " " + final_time.Replace(' ', '_').Replace(':', '_') + " " + (id[i] - 1) + ".xml";

                // The file is written before the list entry is made. A write or load failure
                // throws out of Stop_Session before the counters below are reset.
                dt1[i].WriteXml(path2,true);
                // The report fields go into the last row element, as at a restart.
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.Load(path2);
                // cc - 1 picks the root's last child, so the written file needs at least one child
                // element.
                int cc = doc.DocumentElement.ChildNodes.Count;
                XmlElement date = doc.CreateElement("RNAME");
                date.InnerText = Report_Name[i].Text;
                doc.DocumentElement.ChildNodes[cc - 1].AppendChild(date);
                XmlElement date1 = doc.CreateElement("DTEXT");
                date1.InnerText = Report_Date1[i].Text;
                doc.DocumentElement.ChildNodes[cc - 1].AppendChild(date1);
                XmlElement date2 = doc.CreateElement("TESTP");
                date2.InnerText = Test_Purpose[i].Text;
                doc.DocumentElement.ChildNodes[cc - 1].AppendChild(date2);
                doc.Save(path2);
                // Unlike the restart path, the report inputs are not cleared here.
                File_details[i].Items.Add(lvi);
            }
            // id and avg_count go back to 1, as at a restart, so the next session numbers its rows
            // from 1.
            avg_count[i] = (int)(id[i] = 1);
            avg_value1[i] = avg_value[i] = ol_count1[i] = 0;
            // The thresholds and stored NoGo limits are cleared here in every case. A restart
            // instead keeps them when they were just set. Settings exceptions are ignored.
            first_The[i] = Second_The[i] = 0;
            // new_fun_code takes the old code, so the old_* copy at the end of Store_Date leaves
            // old_fun_code as it was.
            new_fun_code[i] = old_fun_code[i];
            old_fun_coun[i] = new_fun_coun[i];
            try
            {
                Properties.Settings.Default.NoGo_1st_[i] = Properties.Settings.Default.NoGo_2nd_[i] = Properties.Settings.Default.NoGo_Condi_[i] = Condion_[i] = "";
            }
            catch (Exception ex)
            {
            }
            // Stop time and report date both show s, the timestamp of the latest processed
            // reading, not the current clock.
            stop_time[i].Text = s.ToString();
            Report_Date[i].Text = s.ToString();
            // dt1[i] is not cleared by this method, so the total is the row count of the session
            // just saved.
            total_readings[i].Text = dt1[i].Rows.Count.ToString();
            // Clearing first_time stops logging for this meter until a new session
            // starts. The Connect/DisConnect states let the user connect again.
            first_time[i] = max_ol[i] = min_ol[i] = ol_first_time[i] = DisConnect[i].Enabled = false;
            // Connect, port3_flag_stop and the file list are enabled together, after DisConnect
            // has been disabled in the statement before.
            Connect[i].Enabled = port3_flag_stop[i] = File_details[i].Enabled = true;
        }
    }
}
