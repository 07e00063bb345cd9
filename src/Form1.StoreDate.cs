/*
 * Store_Date takes the reading now shown on the form labels and turns it into a logged row in dt,
 * a chart point in dt1 and series2, and running min, max and average figures. First it checks
 * whether the function, range, scale factor, clamp ratio or NoGo limits changed. If so, it saves
 * the rows gathered so far to an XML file listed in listView1, clears the tables and charts, and
 * starts a new log. Otherwise it rescales the reading into comparer, picks the unit text, loads
 * NoGo limits for the current settings slot, and checks the warm-up count, the sampling interval
 * and any start or stop schedule. If all of these allow, it stores a row, which NoGo mode may
 * filter and colour, and then refreshes statistics, axis formats and legends. State such as id,
 * first_time, time_chart, wait_counter_start_reading and the old_* fields carries from call to
 * call, so the order of these steps decides what each step sees.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.IO;
using Microsoft.Win32;
using System.Xml;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using iTextSharp.text;
using iTextSharp.text.pdf;

namespace Final_DMM
{
    public partial class Form1 : Form
    {

        #region TimeCal...........................
      
        /// <summary>
        /// Store_Date takes no arguments and returns nothing. It reads the reading, mode and
        /// schedule fields of the form and writes back to dt, dt1, both charts, many labels and the
        /// saved NoGo settings. Every exception thrown inside ends in the catch at the bottom,
        /// which logs it, so a failure part way through leaves the changes made before it in place.
        /// </summary>
        private void Store_Date()
        {
            // The steps run in a fixed order: the restart test, then comparer and unit, NoGo
            // limits, schedule checks, storing, and finally statistics and display. Each step
            // reads fields that the one before it set, so moving a step changes what it sees.
            try
            {
               
                // Because && binds tighter than ||, this reads as (date set, time not "0:0:0" and
                // main reading set) or (secondary reading set). A non-empty sub_digit_lbl alone
                // therefore lets the call in. With both readings empty, only the trimming, legend
                // and display steps after this block run.
                if (Date1.Text != "" && Time1.Text.ToString().CompareTo("0:0:0") != 0 && main_digit_lbl.Text != ""
                    || sub_digit_lbl.Text != "")
                {
                    
                    // ol_value is the text stored as the primary reading: "OL" or "-OL" under
                    // overload, otherwise the label text. ol_value1 is filled only for a secondary
                    // overload. Otherwise it stays empty and the rows take sub_digit_lbl.Text
                    // instead.
                    string ol_value = "", ol_value1 = "";
                    if (ol == true)
                    {
                        if (ol == true)
                        {
                            // A sign of 1 marks a negative overload and gives "-OL"; any other
                            // value gives "OL".
                            if (sign == 1)
                                ol_value = "-OL";
                            else
                                ol_value = "OL";
                        }
                    }
                    else
                    {
                        // Without overload, the stored primary text is exactly what the label
                        // shows, for example "12.34".
                        ol_value = main_digit_lbl.Text;
                    }
                    // The same rule applies to the secondary display, keyed on sub_ol and sub_sign
                    // instead of ol and sign.
                    if (sub_ol == true)
                    {
                        if (sub_sign == 1)
                            ol_value1 = "-OL";
                        else
                            ol_value1 = "OL";
                    }

                    // DUTY is written into sub_digit_lbl at the end of a call in duty-cycle mode.
                    // Clearing it here keeps that marker from being taken as a secondary reading
                    // and stored in a row.
                    if (sub_digit_lbl.Text == "DUTY")
                        sub_digit_lbl.Text = "";
                    // The timestamp s comes from the date and time labels joined by a space. If
                    // parsing fails, the exception is discarded and s keeps the value from the
                    // last call that parsed, so start_time and the chart point reuse that earlier
                    // time.
                    try
                    {
                        s = DateTime.Parse(Date1.Text + " " + Time1.Text.ToString());
                    }
                    catch (Exception ex)
                    {
                    }
                    // fun_code and fun_coun are held as text, and these int copies drive the
                    // restart test and unit choice. Text that is not an integer throws here and
                    // ends the call through the outer catch.
                    new_fun_code = Convert.ToInt32(fun_code);
                    new_fun_coun = Convert.ToInt32(fun_coun);
                    // For function code 7 on any pre_rng other than "0", the limits stored for
                    // this slot are cleared and the slot is rebound to the current function. The
                    // exception is when the set flag is "True" because limits were just entered.
                    // Until NoGo Settings is opened the limit lists are empty; the exception that
                    // gives is discarded and the reading goes on, as in Multiple_DMM.
                    try
                    {
                        if (new_fun_code == 7)
                        {

                            if (pre_rng != "0")
                            {
                                if (Properties.Settings.Default.NoGo_Set_Flag[nogo_fun_counter] != "True")
                                {
                                    // first_The and Second_The are the live limits used in the
                                    // comparisons further down. Zeroing them together with
                                    // Condion_ means no NoGo test applies until limits are loaded
                                    // again.
                                    first_The = Second_The = 0;
                                    Condion_ = "";
                                    // All three limit strings are emptied. The NoGo load step then
                                    // finds an empty first limit and leaves NoGo_Flag false.
                                    Properties.Settings.Default.NoGo_1st_[nogo_fun_counter] = "";
                                    Properties.Settings.Default.NoGo_2nd_[nogo_fun_counter] = "";
                                    Properties.Settings.Default.NoGo_Condi_[nogo_fun_counter] = "";
                                    // Only a non-null function name is replaced with Prim_Fun; a
                                    // null entry stays null. The code and counter are written
                                    // either way.
                                    if(Properties.Settings.Default.NoGo_Func_[nogo_fun_counter]!=null)
                                    Properties.Settings.Default.NoGo_Func_[nogo_fun_counter] = Prim_Fun;
                                    // Writing the current code and counter makes the slot match
                                    // this function. The NoGo load step checks that match before
                                    // it applies any limits.
                                    Properties.Settings.Default.NoGo_Func_Code_[nogo_fun_counter] = fun_code;
                                    Properties.Settings.Default.NoGo_Func_Counter_[nogo_fun_counter] = fun_coun;
                                }
                            }

                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    // These snapshots are compared with old_prim_fun and old_prim_range, which the
                    // end of the previous call set, to find a change of primary function or range.
                    new_prim_range = Prim_Range;
                    new_prim_fun = Prim_Fun;



                    // fun_code1 decides which setting changes restart the log. Under 9, a change
                    // of scale factor, clamp ratio, or function or range while scaled counts.
                    // Under 7, a change of pre_rang counts. Under 10, a clamp ratio change counts.
                    // Any other function restarts only on the first call after leaving a scaled or
                    // clamped state, through temp_flag.
                    if (fun_code1 == 9)
                    {
                       
                        // With a scale factor other than "00" on counter 0, the factor is
                        // remembered and temp_flag is raised, so leaving this mode later forces
                        // one restart. A change of primary function or range while scaled also
                        // requests a restart.
                        if (scale_factor != "00" && fun_coun1 == 0)
                        {
                            old_scale_factor = scale_factor;
                            temp_flag = true;
                            if (new_prim_fun != old_prim_fun || new_prim_range != old_prim_range)
                                prime_range_change = true;
                            
                        }
                        // With a clamp ratio other than "000" on counter 2, a change of primary
                        // function requests a restart. So does a change of the secondary reading,
                        // but only while min/max/avg, hold and relative modes are all off ("00",
                        // "0" and "0").
                        if (clamp_ratio != "000" && fun_coun1 == 2)
                        {
                            old_clamp_factor = clamp_ratio;
                            temp_flag = true;
                            
                            // Example: sec_clamp_reading is "1.20" and sub_digit_lbl now shows
                            // "1.35" with all modes off, so a restart is requested and "1.35" is
                            // remembered. The same change with hold "1" requests nothing when the
                            // function is unchanged, because the bracketed test needs every mode
                            // off.
                            if (new_prim_fun != old_prim_fun || (((sub_digit_lbl.Text != sec_clamp_reading) && min_max_avg.CompareTo("00") == 0) && hold.CompareTo("0") == 0 && rel_key.CompareTo("0") == 0))
                            {
                                // The reading that caused the restart becomes the new reference,
                                // so the same value does not restart the next call again.
                                sec_clamp_reading = sub_digit_lbl.Text;
                                prime_range_change = true;
                            }
                        }
                        // The two blocks above copy the current value into the old field whenever
                        // it is not the default. So this test can only pass when the scale factor
                        // has gone back to "00" on counter 0, or the clamp ratio back to "000" on
                        // counter 2, while the old field still holds the earlier setting. Both old
                        // fields are then synced and one restart is requested.
                        if (old_clamp_factor != clamp_ratio && fun_coun1 == 2 || old_scale_factor != scale_factor && fun_coun1 == 0)
                        {
                            if (old_clamp_factor != clamp_ratio)
                            {
                                old_clamp_factor = clamp_ratio;
                            }
                            if (old_scale_factor != scale_factor)
                            {
                                old_scale_factor = scale_factor;
                            }
                            prime_range_change = true;
                        }
                    }
                   else  if (fun_code1 == 7)
                    {
                        // For function 7, any change of pre_rang since the last call restarts the
                        // log. old_pre_rang is updated on every call, so one change gives one
                        // restart.
                        if (old_pre_rang != pre_rang)
                            prime_range_change = true;
                        old_pre_rang = pre_rang;
                    }
                   else if (fun_code1 == 10)
                    {
                        // This is the same clamp rule as under function 9, without the scale
                        // factor part.
                        if (clamp_ratio != "000" && fun_coun1 == 2)
                        {
                            old_clamp_factor = clamp_ratio;
                            temp_flag = true;
                            if (new_prim_fun != old_prim_fun || (((sub_digit_lbl.Text != sec_clamp_reading) && min_max_avg.CompareTo("00") == 0) && hold.CompareTo("0") == 0 && rel_key.CompareTo("0") == 0))
                            {
                                sec_clamp_reading = sub_digit_lbl.Text;
                                prime_range_change = true;
                            }
                        }
                        // The block above already synced old_clamp_factor for any non-default
                        // ratio. So this fires only when the ratio has returned to "000" on
                        // counter 2 and the old field still differs.
                        if (old_clamp_factor != clamp_ratio && fun_coun1 == 2)
                        {
                            old_clamp_factor = clamp_ratio;
                            prime_range_change = true;
                           
                        }
                    }
                    else
                    {
                        // temp_flag records that an earlier call ran under function 9 or 10 with a
                        // scale factor or clamp ratio set. The first call under another function
                        // clears it and requests one restart, so the collected rows are saved and
                        // cleared before the new mode logs.
                        if (temp_flag == true)
                        {
                            temp_flag = false;
                            prime_range_change = true;
                        }
                    }


                    // This is the restart test. && binds tighter than ||, so a change of function
                    // code or counter only counts once first_time is true, that is, after a
                    // reading has been stored in this log. A NoGo_Set_Flag of "True" or a pending
                    // prime_range_change restarts regardless. Example: code 3 changing to 4 before
                    // the first stored reading does not restart, because the first stored reading
                    // initialises the log anyway.
                    if ((new_fun_code != old_fun_code) && first_time==true || new_fun_coun != old_fun_coun && first_time == true || Properties.Settings.Default.NoGo_Set_Flag[nogo_fun_counter] == "True" || prime_range_change == true)
                    {
                        // Each restart clears the request flag and both overload detections, so
                        // the new log starts with no carried-over OL min or max.
                        prime_range_change = false;
                        max_ol_detected = false;
                        min_ol_detected = false;
                        // Error_Flag set here is one of the conditions for the manual range
                        // warning that label19 may show later.
                        Error_Flag = true;
                        old_data_present = false;
                        DC_rel = false;
                        min_value = max_value = 0;
                        // Zeroing the warm-up counter skips the following readings until the
                        // counter is 16 again. That takes 15 reading calls without a schedule and
                        // 4 with a scheduled start that has begun.
                        wait_counter_start_reading = 0;
                        // The axis maximum and ymax are emptied. The next reading call parses ymax
                        // into AxisY.Maximum, so ymax must hold a number by then or that call ends
                        // in the outer catch.
                        chart2.ChartAreas[0].AxisY.Maximum = 0;
                        ymax = "";
                        // Clearing label19 removes any range warning left from the old log.
                        label19.Text = "";
                        maxrange = 0;
                        // When the time label is empty, the time column of the grid's last row is
                        // used for the file name. With an empty grid the index is -1, and the
                        // exception ends the call through the outer catch.
                        if (Time1.Text.CompareTo("") == 0)
                        {
                            Time1.Text = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value.ToString();
                        }
                        // id is one more than the number of rows stored since the last restart, so
                        // id > 1 means there is at least one row to save. Example: after 3 stored
                        // rows id is 4, and the file name and list entry get 3.
                        if (id > 1)
                        {
                            // Clearing these first-time flags makes the first reading of the new
                            // log reseed min and max, instead of comparing against values from the
                            // old log.
                            ol_first_time = false;

                            nogo_first_time = false;
                            sub_ol_flag = false;
                            // list holds the four listView1 columns: the word File, the first
                            // function name with spaces turned into underscores, the time text,
                            // and the row count.
                            list[0] = "File";
                            list[1] = first_function_name.Replace(' ', '_');
                            list[2] = Time1.Text;
                            list[3] = (id - 1).ToString();
                            // The item is built now but is only added to listView1 after the file
                            // has been written.
                            ListViewItem item = new ListViewItem(list);
                            ol_count = 0;
                            string[] temp;
                            string path;
                            // The time text is split on spaces only to choose the name form below.
                            // Both forms replace colons with underscores, since colons are not
                            // allowed in Windows file names. Example: "10:05:30 AM" becomes
                            // "10_05_30_AM".
                            temp = Time1.Text.Split(' ');
                            // Syncing old and new values to the current function, range and
                            // pre_rang stops the next call from seeing the same change and
                            // restarting again.
                            new_prim_fun = old_prim_fun = Prim_Fun;
                            new_prim_range = old_prim_range = Prim_Range;
                            old_pre_rang = pre_rang;
                            // Example: first_function_name "AC V", Time1 "10:05:30 AM" and id 5
                            // give "File AC_V 10_05_30_AM 4.xml". folderPath is put in front with
                            // no separator added, so it must end with one.
                            if (temp.Length > 1)
                            {
                                // selected_file keeps the bare file name, and path is the same
                                // name with folderPath in front.
                                selected_file = list[0] + " " + first_function_name.Replace(' ', '_') + " "
                                + Time1.Text.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";

                                path = folderPath + list[0] + " " + first_function_name.Replace(' ', '_') + " "
                                + Time1.Text.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                            }
                            else
                            {
                                // A time without spaces only needs its colons replaced. Example:
                                // "10:05:30" with id 3 ends the name in "10_05_30 2.xml", the same
                                // result the other form would give.
                                selected_file = list[0] + " " + first_function_name.Replace(' ', '_') + " "
                                + temp[0].Replace(':', '_') + " " + (id - 1).ToString() + ".xml";

                                path = folderPath + list[0] + " " + first_function_name.Replace(' ', '_') + " "
                                + temp[0].Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                            }
                            // The rows of dt are written to path as XML first, and the file is
                            // then reopened to add the notes. If writing fails, the call ends in
                            // the outer catch before the tables are cleared and before id is
                            // reset.
                            if (id > 0)
                            {
                                dt.WriteXml(path, true);
                                // The list entry is added only once WriteXml has returned, so a
                                // listed item has its file on disk.
                                listView1.Items.Add(item);
                                listView1.Update();
                                XmlDocument doc = new XmlDocument();
                                doc.Load(path);
                                // count - 1 indexes the last child of the root element, and the
                                // three note elements are appended under it.
                                int count = doc.DocumentElement.ChildNodes.Count;
                                // RNAME takes textBox7, DTEXT takes form_date1 and TESTP takes
                                // richTextBox1. All three go under the same last element, and the
                                // document is then saved back over path.
                                XmlElement xmlRname = doc.CreateElement("RNAME");
                                xmlRname.InnerText = textBox7.Text;
                                doc.DocumentElement.ChildNodes[count - 1].AppendChild(xmlRname);

                                XmlElement xmlFdate = doc.CreateElement("DTEXT");
                                xmlFdate.InnerText = form_date1.Text;
                                doc.DocumentElement.ChildNodes[count - 1].AppendChild(xmlFdate);

                                XmlElement xmlTestp = doc.CreateElement("TESTP");
                                xmlTestp.InnerText = richTextBox1.Text;
                                doc.DocumentElement.ChildNodes[count - 1].AppendChild(xmlTestp);


                                // Saving to the same path replaces the file that WriteXml produced
                                // with the version that carries the notes.
                                doc.Save(path);

                                // After saving, the note fields are emptied and the date field is
                                // reset to the picker's text, so the next log starts with blank
                                // notes.
                                textBox7.Text = "";
                                form_date1.Text = dateTimePicker1.Text;
                                richTextBox1.Text = "";
                            }
                        }
                        // When limits were just entered (flag "True"), they are kept and the flag
                        // is set back to "False", so one entry causes exactly one restart.
                        // Otherwise the slot's limits are cleared and the slot is rebound to the
                        // current function. An exception here, such as a settings list with no
                        // entry at nogo_fun_counter, is discarded.
                        try
                        {
                            if (Properties.Settings.Default.NoGo_Set_Flag[nogo_fun_counter] != "True")
                            {
                                first_The = Second_The = 0;
                                Condion_ = "";
                                Properties.Settings.Default.NoGo_1st_[nogo_fun_counter] = "";
                                Properties.Settings.Default.NoGo_2nd_[nogo_fun_counter] = "";
                                Properties.Settings.Default.NoGo_Condi_[nogo_fun_counter] = "";
                                if(Properties.Settings.Default.NoGo_Func_[nogo_fun_counter]!=null)
                                Properties.Settings.Default.NoGo_Func_[nogo_fun_counter] = Prim_Fun;
                                Properties.Settings.Default.NoGo_Func_Code_[nogo_fun_counter] = fun_code;
                                Properties.Settings.Default.NoGo_Func_Counter_[nogo_fun_counter] = fun_coun;
                            }
                            else
                            {
                                // Resetting the flag to "False" is what keeps the restart test
                                // from firing again on the next call.
                                Properties.Settings.Default.NoGo_Set_Flag[nogo_fun_counter] = "False";
                            }
                        }
                        catch (Exception ex)
                        {
                        }

                        // The statistic labels are emptied, and id and avg_count both go back to
                        // 1. The next stored row gets id 1, and the average divides by the right
                        // count.
                        Min_value1.Text = "";
                        Max_Value1.Text = "";
                        Avg_value1.Text = "";
                        avg_count = id = 1;
                        if (Properties.Settings.Default.Only_NoGo_Readings[nogo_fun_counter] != "True")
                        {
                            min_value = Convert.ToDouble(main_digit_lbl.Text);
                            max_value = Convert.ToDouble(main_digit_lbl.Text);
                            avg_value = avg_valu1 = 0;
                        }
                        else
                        {
                            min_value = 0;
                            max_value = 0;
                            avg_value = avg_valu1 = 0;
                        }

                        // With first_time false, the first stored reading of the new log sets the
                        // titles, the min and max seeds and the start time. ol is cleared too, so
                        // an overload seen in this call is not carried into the new log.
                        ol_first_time = ol = first_time = max_ol = min_ol = false;
                        // start_time shows s, the last timestamp that parsed.
                        start_time.Text = s.ToString();
                        // Only the counter is synced here. old_fun_code and the old range and
                        // function fields are updated after the main branch near the end of the
                        // call.
                        old_fun_coun = new_fun_coun;

                        total_readings.Text = "";
                        // dt feeds the grid and the XML file, while dt1 and series2 feed the
                        // chart. All three are cleared together so the new log starts empty.
                        dt.Rows.Clear();
                        series2.Points.Clear();

                        dt1.Rows.Clear();

                        // temp_unit still holds the unit from the previous reading call here,
                        // because it is worked out only in the reading branch below. The chart2
                        // titles are set again at the end of each call.
                        chart2.ChartAreas[0].AxisX.Title = "Time";
                        chart2.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";
                        chart1.ChartAreas[0].AxisX.Title = "Time";
                        chart1.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";
                      
                    }
                    else
                    {


                        #region NewRANGE.................................
                        // Three cases end the call before anything is stored: function 8 counter
                        // 1, function 15, and batt "1". Returning here also skips the trimming,
                        // legend and old_* updates at the end of the method, so the next call
                        // compares against values from before these calls.
                        if (fun_code1 == 8 && fun_coun1 == 1)
                        {
                            return;
                        }
                        else if (fun_code1 == 15)
                        {
                            // Function 15 shows dashes in place of the reading and clears
                            // start_time before leaving.
                            main_digit_lbl.Text = "-----";
                            start_time.Text = "";
                            return;
                        }
                        else if (batt == "1")
                        {
                            // batt "1" stops the call here, before any reading is stored.
                            return;
                        }
                        else
                        {
                            // time_chart counts reading calls since the last stored row. A row is
                            // stored once it reaches MDIParent1.timer_value.
                            time_chart++;
                            // main_d is the numeric reading written into the rows. An empty label
                            // gives 0, while other non-numeric text throws and ends the call.
                            if (main_digit_lbl.Text.ToString().CompareTo("") == 0)
                            {
                                main_d = 0;
                            }
                            else
                            {
                                main_d = Convert.ToDouble(main_digit_lbl.Text);
                            }


                            // comparer is the reading rescaled by pre_rng, and it is used for the
                            // NoGo tests, chart points and statistics. For function 5 counter 0,
                            // range 0 divides by 1000, ranges 1 to 3 keep the value, and ranges 4
                            // to 6 multiply by 1000. Example: "1.234" at range 4 gives 1234, and
                            // at range 0 gives 0.001234.
                            if (fun_code == "5" && fun_coun == "0")
                            {
                                // int.Parse throws on non-numeric pre_rng and ends the call. A
                                // range with no case leaves comparer at the value from the last
                                // call.
                                switch (int.Parse(pre_rng))
                                {
                                    case 0:
                                        comparer = double.Parse(main_digit_lbl.Text) / 1000;
                                        break;
                                    case 1:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                    case 2:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                    case 3:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                    case 4:
                                        // Example: "0.5" at range 4, 5 or 6 gives 500.
                                        comparer = double.Parse(main_digit_lbl.Text) * 1000;
                                        break;
                                    case 5:
                                        comparer = double.Parse(main_digit_lbl.Text) * 1000;
                                        break;
                                    case 6:
                                        comparer = double.Parse(main_digit_lbl.Text) * 1000;
                                        break;
                                }
                            }
                            else if (fun_code == "4" && fun_coun == "2")
                            {
                                switch (int.Parse(pre_rng))
                                {
                                    case 0:
                                        // Example: "2.000" at range 0 gives 0.002. Range 6 has no
                                        // case under this function and keeps the previous
                                        // comparer.
                                        comparer = double.Parse(main_digit_lbl.Text) / 1000;
                                        break;
                                    case 1:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                    case 2:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                    case 3:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                    case 4:
                                        comparer = double.Parse(main_digit_lbl.Text) * 1000;
                                        break;
                                    case 5:
                                        comparer = double.Parse(main_digit_lbl.Text) * 1000;
                                        break;
                                }
                            }
                            else if (fun_code == "8" && fun_coun == "0")
                            {
                                switch (int.Parse(pre_rng))
                                {
                                    case 0:
                                        comparer = double.Parse(main_digit_lbl.Text) / 1000;
                                        break;
                                    case 1:
                                        comparer = double.Parse(main_digit_lbl.Text) / 1000;
                                        break;
                                    default:
                                        comparer = double.Parse(main_digit_lbl.Text);
                                        break;
                                }
                            }
                            else if (fun_code == "9")
                            {
                                if (fun_coun1 != 2)
                                {
                                    switch (int.Parse(pre_rng))
                                    {
                                        case 0:
                                            comparer = double.Parse(main_digit_lbl.Text) / 1000;
                                            break;
                                        case 1:
                                            comparer = double.Parse(main_digit_lbl.Text);
                                            break;
                                        case 2:
                                            comparer = double.Parse(main_digit_lbl.Text);
                                            break;
                                        case 3:
                                            comparer = double.Parse(main_digit_lbl.Text);
                                            break;
                                    }
                                }
                                else
                                {
                                    // On counter 2, range 2 normally keeps the value, but a clamp
                                    // ratio of "010" divides it by 1000.
                                    switch (int.Parse(pre_rng))
                                    {
                                        case 0:
                                            comparer = double.Parse(main_digit_lbl.Text) / 1000;
                                            break;
                                        case 1:
                                            comparer = double.Parse(main_digit_lbl.Text);
                                            break;
                                        case 2:
                                            comparer = double.Parse(main_digit_lbl.Text);
                                            // The first assignment in this case is overwritten
                                            // when the ratio is "010". Example: "2500" at range 2
                                            // with ratio "010" gives 2.5.
                                            if(clamp_ratio=="010")
                                            comparer = double.Parse(main_digit_lbl.Text)/1000;
                                            break;
                                        case 3:
                                            comparer = double.Parse(main_digit_lbl.Text);
                                            break;
                                    }
                                }

                            }
                            else
                            {
                                // Every other function compares the label value as shown, with no
                                // rescaling.
                                comparer = double.Parse(main_digit_lbl.Text);
                            }

                            // temp_unit is the unit text used in labels, titles, legends and NoGo
                            // limits. It is chosen by function code and, where listed, by counter.
                            // A code or counter without a case keeps the unit from the last call.
                            switch (new_fun_code)
                            {
                                case 0:
                                    // Codes 0 to 3 all show V.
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
                                    // Function 4 picks by counter: mV for 0 and 1, kHz for 2, and
                                    // % for 3.
                                    switch (new_fun_coun)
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
                                    // Function 5 shows KOhm on counter 0 and Ohm on counter 1.
                                    switch (new_fun_coun)
                                    {
                                        case 0:
                                            temp_unit = "KOhm";
                                            break;
                                        case 1:
                                            temp_unit = "Ohm";
                                            break;
                                    }
                                    break;
                                case 6:

                                    // Function 6 shows V, or ohm when fun_coun1 is 1.
                                    temp_unit = "V";
                                    if (fun_coun1 == 1)
                                        temp_unit = "ohm";

                                    break;
                                case 7:

                                    // Function 7 chooses by pre_rang (an int, unlike pre_rng)
                                    // among 0, 1 and 2. Any other value keeps the previous unit.
                                    switch (pre_rang)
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
                                    // Function 8 shows uF on counter 0 and % on counter 1.
                                    switch (new_fun_coun)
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
                                    // Function 9 shows mA for ratios "000" and "001" or for any
                                    // counter other than 2, and A otherwise. On counter 0, a scale
                                    // factor other than "00" then replaces the unit with %.
                                    // Example: counter 2 with ratio "010" gives A.
                                    if (clamp_ratio == "000" || clamp_ratio == "001" || fun_coun1 != 2)
                                        temp_unit = "mA";
                                    else
                                        temp_unit = "A";
                                    if (fun_coun1 == 0 && scale_factor != "00")
                                    {
                                        temp_unit = "%";
                                    }
                                    break;
                                case 10:
                                    // Function 10 shows A on every counter.
                                    temp_unit = "A";
                                    break;
                                // Code 11 sets no unit, so the unit from the previous reading
                                // stays.
                                case 11:

                                    break;
                            }
                            // The scale is recalculated once the unit is known. The Y maximum is
                            // then fixed from ymax, and the scale is recalculated again after the
                            // label format is set.
                            chart2.ChartAreas[0].RecalculateAxesScale();
                            #endregion Newrange

                            #region NOGO FLAG SET.....................            

                            // This loads the NoGo limits. Limits from the slot at nogo_fun_counter
                            // apply only when the first limit is set and the slot's code and
                            // counter match the current function. Otherwise NoGo_Flag is false and
                            // the limits are zeroed. An exception, such as an unparsable limit, is
                            // discarded, and the rest of this block is skipped.
                            try
                            {
                                if (Properties.Settings.Default.NoGo_1st_[nogo_fun_counter].CompareTo("") != 0
                                    && Properties.Settings.Default.NoGo_Func_Code_[nogo_fun_counter] == fun_code
                                    && Properties.Settings.Default.NoGo_Func_Counter_[nogo_fun_counter] == fun_coun)
                                {
                                    // The Only NoGo Readings box or Only_NoGo_Readings "True"
                                    // means readings that do not meet the condition are dropped
                                    // instead of stored. Convert.ToBoolean needs "True" or "False".
                                    NoGo_flag1 = NoGo_Checkbox.Checked || Convert.ToBoolean(Properties.Settings.Default.Only_NoGo_Readings[nogo_fun_counter]);
                                    // double.Parse uses the current culture, so the stored limits
                                    // must use that culture's number format.
                                    first_The = double.Parse(Properties.Settings.Default.NoGo_1st_[nogo_fun_counter]);
                                    Second_The = double.Parse(Properties.Settings.Default.NoGo_2nd_[nogo_fun_counter]);
                                    Condion_ = Properties.Settings.Default.NoGo_Condi_[nogo_fun_counter];
                                    // With NoGo_Flag true, the storing code below tests comparer
                                    // against first_The and Second_The under the rule named by
                                    // Condion_.
                                    NoGo_Flag = true;
                                }
                                else
                                {
                                    // Without a matching slot, both limits are 0 and Condion_ is
                                    // empty, so the NoGo panel is hidden below and rows are stored
                                    // without the NoGo columns.
                                    NoGo_Flag = false;
                                    first_The = 0;
                                    Second_The = 0;
                                    Condion_ = "";
                                }
                                // The slot is rebound to the current function on every reading
                                // call, so the match test above compares against the function
                                // bound by an earlier call.
                                if (Properties.Settings.Default.NoGo_Func_[nogo_fun_counter] != null)
                                    Properties.Settings.Default.NoGo_Func_[nogo_fun_counter] = Prim_Fun;
                                Properties.Settings.Default.NoGo_Func_Code_[nogo_fun_counter] = fun_code;
                                Properties.Settings.Default.NoGo_Func_Counter_[nogo_fun_counter] = fun_coun;
                            }
                            catch (Exception ex)
                            {
                            }

                            #endregion



                            #region SET MAX & MIN RANGE FOR CHART  & LEGEND....................
                            // ymax becomes the Y axis maximum on every reading call. If it is
                            // empty or not a number, the call ends here in the outer catch, before
                            // any row is stored.
                            chart2.ChartAreas[0].AxisY.Maximum = double.Parse(ymax);

                            #endregion


                            // correct_data is raised only where a reading is due to be stored. The
                            // statistics block at the end runs only when it is true.
                            correct_data= false;
                            #region GRID STORE
                            // With a condition set, the NoGo panel shows it along with the limits
                            // that the condition uses. The limit label texts are also written into
                            // the NoGo columns of each stored row.
                            if (Condion_.CompareTo("") != 0)
                            {
                                NoGo_Panel.Visible = true;
                                NoGo_Condition.Text = Condion_;
                                if (Condion_ == "In-Between")
                                {
                                    // In-Between shows both limits with the unit. Example: limits
                                    // 1 and 5 with unit V show "1 V" and "5 V".
                                    First_Value_Nogo.Text = first_The.ToString() + " " + temp_unit;
                                    Sec_Value_Nogo.Text = Second_The.ToString() + " " + temp_unit;
                                }
                                else if (Condion_ == "Both")
                                {
                                    // Both shows the two limits the same way as In-Between; only
                                    // the storing test differs.
                                    First_Value_Nogo.Text = first_The.ToString() + " " + temp_unit;
                                    Sec_Value_Nogo.Text = Second_The.ToString() + " " + temp_unit;
                                }
                                else if (Condion_ == "OverFlow")
                                {
                                    // OverFlow uses only Second_The, so the first label is
                                    // blanked.
                                    First_Value_Nogo.Text = "";
                                    Sec_Value_Nogo.Text = Second_The.ToString() + " " + temp_unit;
                                }
                                else if (Condion_ == "UnderFlow")
                                {
                                    // UnderFlow uses only first_The, so the second label is
                                    // blanked.
                                    First_Value_Nogo.Text = first_The.ToString() + " " + temp_unit;
                                    Sec_Value_Nogo.Text = "";
                                }
                                // The range warning needs manual ranging (auto_man "0"), an
                                // overload, Error_Flag set by a restart, a finished warm-up
                                // (counter 16) and fun_code1 other than 7. It clears under auto
                                // ranging, or once the overload is gone in manual mode. Both
                                // checks are made only while a NoGo condition is set.
                                if (auto_man == "0" && ol == true && Error_Flag == true && wait_counter_start_reading==16 && fun_code1 != 7)
                                {
                                    label19.ForeColor = Color.Red;
                                    label19.Text = "Please Select Proper Range or Change to Auto-Ranging !";
                                }
                                else if (auto_man == "1" || (!ol && auto_man == "0"))
                                {
                                    label19.Text = "";
                                }
                            }
                            else
                            {
                                // Without a condition, the NoGo panel is hidden, panel3 is shown,
                                // and all three NoGo labels are emptied.
                                NoGo_Panel.Visible = false;

                                panel3.Visible = true;
                                NoGo_Condition.Text = First_Value_Nogo.Text = Sec_Value_Nogo.Text = "";
                            }
                            #endregion
                            #region NEW STORE

                            // flag1 and flag2 are true while the scheduled start or stop has not
                            // yet come. A time counts only once its date is today or earlier and
                            // its time of day is earlier than now; start_flag and stop_flag hold
                            // the opposite. Example: start at 09:00 today and now 09:30 make
                            // start_flag true, while now 08:59 leaves it false.
                            bool flag1, flag2;
                            if (schedule_start && startt_date.Date <= DateTime.Now.Date)
                                flag1 = !(startt_time.TimeOfDay < DateTime.Now.TimeOfDay);
                            else
                                flag1 = true;
                            
                            if(!flag1)
                            {
                                start_flag = true;
                            }
                            else
                            {
                                start_flag = false;
                            }
                            // This is the same test for the stop schedule. Once stop_flag is true,
                            // storing stops, and the check near the end of the call disconnects
                            // when a reading has been stored.
                            if (schedule_stop && stoop_date.Date <= DateTime.Now.Date)
                                flag2 = !(stoop_time.TimeOfDay < DateTime.Now.TimeOfDay);
                            else
                                flag2 = true;
                            if(!flag2)                    
                            {
                                stop_flag = true;
                            }
                            else
                            {
                                stop_flag = false;
                            }

                            // Without a scheduled start, the warm-up counter rises by one per call
                            // and jumps to 16 on the 15th call after a restart. Readings are
                            // stored only once it is 16. With schedule_start set, the else-if
                            // further down handles the start instead.
                            if (schedule_start==false)
                            {
                                wait_counter_start_reading++;
                                if (wait_counter_start_reading < 15)
                                    wait_counter_start_reading = wait_counter_start_reading;
                                else
                                    wait_counter_start_reading = 16;
                                // The else below belongs to the inner if. With no stop schedule,
                                // readings are stored freely. With a stop schedule, they are
                                // stored until stop_flag turns true, after which neither branch
                                // stores.
                                if (wait_counter_start_reading == 16)
                                    if (schedule_stop == false)
                                    {
                                        // listView1 is disabled whenever a reading is due to be
                                        // stored.
                                        listView1.Enabled = false;
                                        // A row is stored when time_chart has reached the
                                        // interval, or when nothing has been stored since the
                                        // restart. Example: timer_value 3 stores on every third
                                        // call, and first_time false stores at once.
                                        if (time_chart >= MDIParent1.timer_value || first_time == false)
                                        {
                                            time_chart = 0;
                                            // correct_data tells the statistics block at the end
                                            // that a reading was taken in this call.
                                            correct_data = true;
                                            // The first stored reading of a log resyncs the old
                                            // and new function and range, sets the axis titles
                                            // with the current unit, and records
                                            // first_function_name for the next file name.
                                            if (first_time == false)
                                            {
                                                new_prim_fun = old_prim_fun = Prim_Fun;
                                                new_prim_range = old_prim_range = Prim_Range;
                                                chart2.ChartAreas[0].AxisX.Title = "Time";
                                                chart2.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";
                                                chart1.ChartAreas[0].AxisX.Title = "Time";
                                                chart1.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";

                                                first_function_name = Prim_Fun;
                                                // Outside NoGo mode, min and max are seeded with
                                                // comparer, or set to 0 and marked as overload when
                                                // the reading is OL; the else pairs with the inner
                                                // if. In NoGo mode they keep the values set at the
                                                // restart.
                                                if (NoGo_Flag == false)
                                                    if (ol == false)
                                                    {
                                                        // Example: a first reading of 3.3 makes min and max
                                                        // 3.3 and the running sum 0.
                                                        min_value = comparer;
                                                        max_value = comparer;
                                                        avg_value = 0;
                                                    }
                                                    else
                                                    {
                                                        avg_value = max_value = min_value = 0;
                                                        min_ol = max_ol = true;
                                                    }
                                                // The start time label shows the timestamp of this
                                                // first reading.
                                                start_time.Text = s.ToString();
                                                // This calls the Chart_Min_max check-changed handler
                                                // directly, with null sender and arguments.
                                                Chart_Min_max_CheckedChanged(null, null);
                                            }
                                            time_chart = 0;
                                            #region Grid Store
                                            // With min/max/avg active (not "00"), hold "1" or
                                            // relative "1", this branch stores the secondary
                                            // columns in every row. Otherwise the wo chart branch
                                            // chooses the row shape by whether a secondary reading
                                            // exists.
                                            if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                            {
                                                // flag_sub_data "0" blanks the secondary text, so
                                                // the row stores an empty secondary value.
                                                if (flag_sub_data == "0")
                                                {
                                                    sub_digit_lbl.Text = "";
                                                }

                                                // Outside NoGo mode every due reading is stored as
                                                // 10 values: id, date, time, function, primary text,
                                                // range, main_d, secondary function, secondary text
                                                // or ol_value1, and secondary range.
                                                if (NoGo_Flag == false)
                                                {
                                                    if (sub_ol == false)
                                                    {
                                                        // A secondary reading without overload stores the
                                                        // label text as the ninth value.
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                        Sec_Range);
                                                    }
                                                    else
                                                    {
                                                        // A secondary overload stores ol_value1, "OL" or
                                                        // "-OL", in place of the secondary label text.
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                          Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range);
                                                    }
                                                    // Outside NoGo mode the NoGo marker label is
                                                    // cleared.
                                                    NoGo_Label.Text = "";
                                                    // id rises with each stored row and is written into
                                                    // the row, so it stays one more than the number of
                                                    // rows stored since the restart.
                                                    id++;
                                                }
                                                else
                                                {
                                                    // In NoGo mode, a reading that meets the condition
                                                    // is stored with the three NoGo columns and its grid
                                                    // row is coloured Khaki. One that does not meet it
                                                    // is stored uncoloured when NoGo_flag1 is false, and
                                                    // is dropped without raising id otherwise.
                                                    if (Condion_ == "In-Between")
                                                    {
                                                        // The NoGo label is set for every reading while a
                                                        // condition is active, whether or not the reading
                                                        // meets it.
                                                        NoGo_Label.Text = "NoGo";
                                                        // In-Between is strict on both sides. Example: with
                                                        // limits 1 and 5, comparer 3 is stored and coloured,
                                                        // while 1 or 5 exactly is not coloured.
                                                        if (comparer > (first_The) && comparer < (Second_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                // A row in NoGo mode has 13 values: the ten plain
                                                                // values followed by the condition and the two limit
                                                                // label texts.
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                  Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                  Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            // id is raised before colouring so that the grid
                                                            // index can be worked out from it.
                                                            id++;
                                                            // The row just added has id - 1 and sits at grid
                                                            // index id - 2, because ids start at 1. Example:
                                                            // adding id 4 leaves id at 5 and colours index 3,
                                                            // the fourth row. This reaches the grid's own rows,
                                                            // so dataGridView1 must already be showing dt.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            // NoGo_flag1 true (Only NoGo Readings) drops
                                                            // readings that do not meet the condition. id is not
                                                            // raised, so the stored ids stay consecutive.
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    // A reading that misses the condition keeps the NoGo
                                                                    // columns but not the colour.
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                      Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                // id is raised only for stored rows, so dropped
                                                                // readings leave no gaps.
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "Both")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Both marks readings outside the limits. Example:
                                                        // with limits 1 and 5, comparer 0.5 or 5.5 is
                                                        // coloured, while 3, 1 or 5 is not.
                                                        if (comparer < (first_The) || comparer > (Second_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                  Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                  Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            // Example: a coloured Both reading stored as id 2
                                                            // leaves id at 3 and colours grid index 1.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            // Readings inside the limits are kept uncoloured
                                                            // unless NoGo-only mode drops them.
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                      Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "OverFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // OverFlow uses only Second_The and is strict.
                                                        // Example: with limit 5, comparer 5.1 is coloured
                                                        // and 5 is not.
                                                        if (comparer > Second_The)
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                  Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                  Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            // The colour marks the row as meeting OverFlow; the
                                                            // NoGo columns alone do not tell which rows met it.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            // At or below the limit, the reading is stored
                                                            // uncoloured, or dropped in NoGo-only mode.
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                      Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "UnderFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // UnderFlow uses only first_The and is strict.
                                                        // Example: with limit 1, comparer 0.9 is coloured
                                                        // and 1 is not.
                                                        if (comparer < (first_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                  Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                  Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            // Example: the first coloured row after a restart is
                                                            // stored as id 1, and colouring index 0 marks the
                                                            // top row.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            // At or above the limit, the reading is stored
                                                            // uncoloured, or dropped in NoGo-only mode.
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text, Sec_Range,
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1, Sec_Range,
                                                                      Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                #region wo chart
                                                // This is the wo chart branch. With no secondary
                                                // reading and NoGo off, a non-overloaded reading is
                                                // stored as 7 values and an overloaded one as 10
                                                // values with empty secondary columns.
                                                if (sub_digit_lbl.Text == "")
                                                {
                                                    if (NoGo_Flag == false)
                                                    {
                                                        // The overload row pads the secondary columns with
                                                        // empty text.
                                                        if (ol == true)
                                                        {
                                                            // ol_value here is "OL" or "-OL", while main_d holds
                                                            // the label parsed before the overload text is shown
                                                            // again at the end of the call.
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "");
                                                        }
                                                        else
                                                        {
                                                            // Without overload ol_value equals the label text,
                                                            // so the fifth value matches either way. The row has
                                                            // 7 values and the remaining columns take their
                                                            // default values.
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, main_digit_lbl.Text,
                                                            Prim_Range, main_d.ToString());
                                                        }

                                                        // id is raised for both row shapes, so the grid
                                                        // index stays id - 2 for the last row.
                                                        id++;
                                                        NoGo_Label.Text = "";
                                                    }
                                                    else
                                                    {
                                                        // NoGo rows without a secondary reading put empty
                                                        // text in the three secondary columns, so the
                                                        // condition and limits stay in the eleventh to
                                                        // thirteenth columns.
                                                        if (Condion_ == "In-Between")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 10 and 20, comparer 15 is
                                                            // coloured and 20 is not.
                                                            if (comparer > (first_The) && comparer < (Second_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                // Example: with id 1 before the add, the row is
                                                                // stored as id 1, id becomes 2, and index 0 is
                                                                // coloured.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // NoGo_flag1 false keeps readings that miss the
                                                                // condition. With it true, the reading is dropped
                                                                // and id stays as it was.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "Both")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 10 and 20, comparer 9.9 or
                                                            // 20.1 is coloured and 15 is not.
                                                            if (comparer < (first_The) || comparer > (Second_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                // Colouring uses the same index rule: the row just
                                                                // stored is at id - 2.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // Readings within the limits are stored uncoloured
                                                                // unless NoGo-only mode drops them.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_.CompareTo("OverFlow") == 0)
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 20, comparer 25 is coloured
                                                            // and 20 is not.
                                                            if (comparer > Second_The)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                // The coloured row is the last one in dt, since rows
                                                                // are only appended.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "UnderFlow")
                                                        {
                                                            // The NoGo label shows the marker whether or not
                                                            // this reading falls below the limit.
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 10, comparer 9.5 is coloured
                                                            // and 10 is not.
                                                            if (comparer < (first_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // A reading at or above the limit is stored
                                                                // uncoloured, or dropped in NoGo-only mode.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With a secondary reading and NoGo off, the seventh
                                                    // value is main_digit_lbl.Text rather than main_d,
                                                    // so an empty label is stored as empty text instead
                                                    // of 0.
                                                    if (NoGo_Flag == false)
                                                    {
                                                        // sub_ol picks between the secondary label text and
                                                        // ol_value1 for the ninth value.
                                                        if (sub_ol == false)
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_digit_lbl.Text, Sec_Fun, sub_digit_lbl.Text,
                                                            Sec_Range);
                                                        }
                                                        else
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                              Prim_Range, main_digit_lbl.Text, Sec_Fun, ol_value1, Sec_Range);
                                                        }
                                                        // The stored row count and id move together here as
                                                        // well.
                                                        id++;
                                                        NoGo_Label.Text = "";
                                                    }
                                                    else
                                                    {

                                                        // NoGo rows with a secondary reading use main_d for
                                                        // the seventh value, unlike the NoGo-off row just
                                                        // above.
                                                        if (Condion_ == "In-Between")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 0.1 and 0.9, comparer 0.5 is
                                                            // coloured and 0.9 is not.
                                                            if (comparer > (first_The) && comparer < (Second_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    // Each NoGo test has two row forms, differing only
                                                                    // in whether the secondary value is the label text
                                                                    // or ol_value1.
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                      Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // Example: id 10 before the add stores id 10 and
                                                                // colours index 9.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // With NoGo_flag1 false, the reading is kept
                                                                // uncoloured and still takes the next id.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                          Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                          Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "Both")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 0.1 and 0.9, comparer 0.05 is
                                                            // coloured and 0.5 is not.
                                                            if (comparer < (first_The) || comparer > (Second_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                      Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // Only readings outside the limits are coloured. The
                                                                // others, if kept, look like ordinary rows apart
                                                                // from their NoGo columns.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // NoGo-only mode drops in-limit readings here
                                                                // without raising id.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                          Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                          Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "OverFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 0.9, comparer 1.2 is coloured
                                                            // and 0.9 is not.
                                                            if (comparer > Second_The)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                      Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // The colour follows from the OverFlow test alone;
                                                                // the secondary value plays no part in it.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // At or below the limit, the reading is stored
                                                                // uncoloured or dropped, depending on NoGo_flag1.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                         Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                         Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                          Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                          Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "UnderFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 0.1, comparer 0.05 is coloured
                                                            // and 0.1 is not.
                                                            if (comparer < (first_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                      Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                      Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // The colour is set on the grid row, not stored in
                                                                // dt, so the XML file written at the next restart
                                                                // carries no colour.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // At or above the limit, the reading is stored
                                                                // uncoloured or dropped, depending on NoGo_flag1.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                         Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                         Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                          Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                          Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    // This raise of id is the last of the unscheduled
                                                                    // branch.
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                #endregion
                                            }
                                            #endregion
                                        }
                                    }
                                    else if (schedule_stop && stop_flag==false)
                                    {
                                        // This is the stop-scheduled branch. It stores like the
                                        // branch above until the stop time passes; after that
                                        // neither branch stores.
                                        listView1.Enabled = false;
                                        // The same interval rule applies: store on the first
                                        // reading of a log, or once time_chart reaches
                                        // MDIParent1.timer_value.
                                        if (time_chart >= MDIParent1.timer_value || first_time == false)
                                        {
                                            time_chart = 0;
                                            correct_data = true;
                                            // The first reading of the log here sets up titles,
                                            // seeds and start time the same way as without a
                                            // schedule.
                                            if (first_time == false)
                                            {
                                                new_prim_fun = old_prim_fun = Prim_Fun;
                                                new_prim_range = old_prim_range = Prim_Range;
                                                chart2.ChartAreas[0].AxisX.Title = "Time";
                                                chart2.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";
                                                chart1.ChartAreas[0].AxisX.Title = "Time";
                                                chart1.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";

                                                first_function_name = Prim_Fun;
                                                // Outside NoGo mode the seeds are comparer, or 0
                                                // with both overload markers when the reading is OL;
                                                // the else pairs with the inner if.
                                                if (NoGo_Flag == false)
                                                    if (ol == false)
                                                    {
                                                        min_value = comparer;
                                                        max_value = comparer;
                                                        avg_value = 0;
                                                    }
                                                    else
                                                    {
                                                        // An overloaded first reading leaves min, max and
                                                        // the sum at 0 and marks both ends as overload for
                                                        // the display below.
                                                        avg_value = max_value = min_value = 0;
                                                        max_ol = true;  min_ol = true;
                                                    }
                                                // The start label gets the timestamp of the first
                                                // stored reading.
                                                start_time.Text = s.ToString();

                                                // The handler is called directly with null sender
                                                // and arguments, as in the unscheduled branch.
                                                Chart_Min_max_CheckedChanged(null, null);
                                            }
                                            time_chart = 0;
                                            #region Grid Store
                                            // Unlike the unscheduled branch, this one checks for
                                            // an empty secondary reading when min/max/avg, hold or
                                            // relative mode is active. It then stores 7 values, or
                                            // 13 values with empty secondary columns in NoGo mode.
                                            if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                            {
                                                // Blanking happens before the emptiness check, so
                                                // flag_sub_data "0" sends the reading down the
                                                // no-secondary path.
                                                if (flag_sub_data == "0")
                                                {
                                                    sub_digit_lbl.Text = "";
                                                }
                                                if (sub_digit_lbl.Text == "")
                                                {
                                                    if (NoGo_Flag == false)
                                                    {
                                                        // This row has 7 values; the secondary and NoGo
                                                        // columns take their default values.
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_d.ToString());
                                                        id++;
                                                        NoGo_Label.Text = "";
                                                    }
                                                    else
                                                    {
                                                        // The NoGo tests here match the ones in the
                                                        // unscheduled branch, with empty secondary columns.
                                                        if (Condion_ == "In-Between")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 2 and 8, comparer 8 is not
                                                            // coloured and 7.99 is.
                                                            if (comparer > (first_The) && comparer < (Second_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                // The grid index is id - 2 here too, because the
                                                                // stop-scheduled log also counts ids from 1.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // Missing the condition keeps the reading uncoloured
                                                                // unless NoGo-only mode drops it.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), "", "", "",
                                                                    Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "Both")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 2 and 8, comparer 1 or 9 is
                                                            // coloured and 2 is not.
                                                            if (comparer < (first_The) || comparer > (Second_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                   Prim_Range, main_d.ToString(), "", "", "",
                                                                  Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "OverFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 8, comparer 8.01 is coloured
                                                            // and 8 is not.
                                                            if (comparer > Second_The)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                   Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "UnderFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 2, comparer 1.99 is coloured
                                                            // and 2 is not.
                                                            if (comparer < (first_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                 Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                   Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With a secondary reading and NoGo off, this branch
                                                    // stores main_d as the seventh value.
                                                    if (NoGo_Flag == false)
                                                    {
                                                        if (sub_ol == false)
                                                        {
                                                            // The secondary label text goes in the ninth value
                                                            // when there is no secondary overload.
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                            Sec_Range);
                                                        }
                                                        else
                                                        {
                                                            // A secondary overload stores ol_value1 as the ninth
                                                            // value instead.
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                            Sec_Range);
                                                        }
                                                        id++;
                                                        NoGo_Label.Text = "";
                                                    }
                                                    else
                                                    {

                                                        if (Condion_ == "In-Between")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 2 and 8 and a secondary
                                                            // reading shown, comparer 5 is stored with the
                                                            // secondary columns and coloured.
                                                            if (comparer > (first_The) && comparer < (Second_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // The row just stored has id - 1 and sits at grid
                                                                // index id - 2.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // NoGo_flag1 decides whether a reading outside the
                                                                // In-Between limits is kept.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "Both")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 2 and 8, comparer 10 is
                                                            // coloured and its secondary value is stored
                                                            // alongside it.
                                                            if (comparer < (first_The) || comparer > (Second_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // Colouring follows every stored Both match in this
                                                                // path.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "OverFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // The OverFlow test with a secondary reading is the
                                                            // same as without one; only the row shape differs.
                                                            if (comparer > Second_The)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // Example: id 3 before the add stores id 3 and
                                                                // colours index 2.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "UnderFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // The UnderFlow test with a secondary reading
                                                            // compares comparer against first_The only.
                                                            if (comparer < (first_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // This is the last coloured-row case in the
                                                                // active-mode part of the stop-scheduled branch.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }


                                            }
                                            else
                                            {
                                                // This is the wo chart path of the stop-scheduled
                                                // branch. With no secondary reading and NoGo off,
                                                // the row has 10 values with empty secondary
                                                // columns, whether or not the reading is overloaded.
                                                if (sub_digit_lbl.Text == "")
                                                {
                                                    if (NoGo_Flag == false)
                                                    {
                                                        // Empty secondary text keeps the row the same width
                                                        // as the secondary-reading rows.
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_d.ToString(), "", "", "");
                                                        NoGo_Label.Text = "";
                                                        id++;
                                                    }
                                                    else
                                                    {
                                                        if (Condion_ == "In-Between")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 5 and 6, comparer 5.5 is
                                                            // coloured and 6 is not.
                                                            if (comparer > (first_The) && comparer < (Second_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                // The grid index is id - 2 for the row just
                                                                // appended.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                // A reading outside the limits is kept only when
                                                                // NoGo_flag1 is false.
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                   Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "Both")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 5 and 6, comparer 4 is
                                                            // coloured and 5.5 is not.
                                                            if (comparer < (first_The) || comparer > (Second_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                   Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "OverFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 6, comparer 6.5 is coloured
                                                            // and 6 is not.
                                                            if (comparer > Second_The)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                   Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "UnderFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limit 5, comparer 4.5 is coloured
                                                            // and 5 is not.
                                                            if (comparer < (first_The))
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), "", "", "",
                                                                   Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    // With a secondary reading and NoGo off, the seventh
                                                    // value is the main label text rather than main_d,
                                                    // as in the unscheduled wo chart path.
                                                    if (NoGo_Flag == false)
                                                    {
                                                        if (sub_ol == false)
                                                        {
                                                            // The text is stored exactly as displayed, so an
                                                            // empty main label is stored as empty text rather
                                                            // than 0.
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_digit_lbl.Text, Sec_Fun, sub_digit_lbl.Text,
                                                            Sec_Range);
                                                        }
                                                        else
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_digit_lbl.Text, Sec_Fun, ol_value1,
                                                            Sec_Range);
                                                        }
                                                        NoGo_Label.Text = "";
                                                        id++;
                                                    }
                                                    else
                                                    {
                                                        if (Condion_ == "In-Between")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Example: with limits 5 and 6 and a secondary
                                                            // reading, comparer 5.2 is coloured and its row
                                                            // carries the secondary value.
                                                            if (comparer > (first_The) && comparer < (Second_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                // The coloured row gets id - 1 in its first column.
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "Both")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // Both colours readings outside the limits,
                                                            // including when a secondary reading is stored too.
                                                            if (comparer < (first_The) || comparer > (Second_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "OverFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // OverFlow here uses the same strict comparison with
                                                            // Second_The.
                                                            if (comparer > Second_The)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                        else if (Condion_ == "UnderFlow")
                                                        {
                                                            NoGo_Label.Text = "NoGo";
                                                            // UnderFlow here uses the same strict comparison
                                                            // with first_The.
                                                            if (comparer < (first_The))
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                     Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                     Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                                dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                            }
                                                            else
                                                            {
                                                                if (NoGo_flag1 == false)
                                                                {
                                                                    if (sub_ol == false)
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    else
                                                                    {
                                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                        Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                    }
                                                                    // This is the final raise of id in the
                                                                    // stop-scheduled branch; the statistics follow once
                                                                    // the branches close.
                                                                    id++;
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion
                                        }

                                    }

                            }
                            else if (start_flag && stop_flag==false)
                            {

                                // This is the scheduled start. Once start_flag is true and the
                                // stop time has not passed, the warm-up counter rises per call and
                                // jumps to 16 on the 4th call. Before the start time this branch
                                // is skipped, so the counter does not rise and nothing is stored.
                                wait_counter_start_reading++;
                                // Example: a counter at 0 goes 1, 2, 3 and then 16 on the 4th
                                // call, so the 4th call after the start stores the first reading.
                                if (wait_counter_start_reading >= 4)
                                    wait_counter_start_reading = 16;
                                // After the warm-up, the same interval rule applies as in the
                                // unscheduled branches.
                                if (wait_counter_start_reading == 16)
                                    if (time_chart >= MDIParent1.timer_value || first_time == false)
                                    {
                                        #region Schedule_start

                                        // Resetting time_chart makes the interval count again from
                                        // this stored reading.
                                        time_chart = 0;

                                        // The statistics block at the end runs for this reading.
                                        correct_data = true;
                                        // The first scheduled reading clears dt, dt1, both series,
                                        // and the total, date and stop labels, so the scheduled
                                        // log begins empty.
                                        if (first_time == false)
                                        {
                                            new_prim_fun = old_prim_fun = Prim_Fun;
                                            new_prim_range = old_prim_range = Prim_Range;

                                            dt.Rows.Clear();
                                            dt1.Rows.Clear();
                                            series1.Points.Clear();
                                            series2.Points.Clear();

                                            // The three labels are blanked in one chained
                                            // assignment.
                                            total_readings.Text = Form_Date.Text = stop_time.Text = "";

                                            chart2.ChartAreas[0].AxisX.Title = "Time";
                                            chart2.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";
                                            chart1.ChartAreas[0].AxisX.Title = "Time";
                                            chart1.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ]";

                                            first_function_name = Prim_Fun;
                                            // Outside NoGo mode the seeds are comparer, or 0 with
                                            // both overload markers when the first reading is OL.
                                            if (NoGo_Flag == false)
                                                if (ol == false)
                                                {
                                                    min_value = comparer;
                                                    max_value = comparer;
                                                    avg_value = 0;
                                                }
                                                else
                                                {
                                                    avg_value = max_value = min_value = 0;
                                                    min_ol = true; max_ol = true;
                                                }

                                            // start_time shows the timestamp of the first
                                            // scheduled reading.
                                            start_time.Text = s.ToString();
                                            Chart_Min_max_CheckedChanged(null, null);

                                        }
                                        time_chart = 0;
                                        #region Grid Store 
                                        // With min/max/avg, hold or relative mode active, the row
                                        // shape depends on whether a secondary reading remains
                                        // after flag_sub_data is applied.
                                        if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                                        {
                                            // flag_sub_data "0" blanks the secondary text before
                                            // the emptiness check, so the reading is stored
                                            // without secondary columns.
                                            if (flag_sub_data == "0")
                                            {
                                                sub_digit_lbl.Text = "";

                                            }
                                            if (sub_digit_lbl.Text == "")
                                            {
                                                if (NoGo_Flag == false)
                                                {
                                                    // This row has 7 values; the remaining columns take
                                                    // their default values.
                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                    Prim_Range, main_d.ToString());
                                                    NoGo_Label.Text = "";
                                                    id++;
                                                }
                                                else
                                                {

                                                    if (Condion_ == "In-Between")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 3 and 4, comparer 3.5 is
                                                        // coloured and 3 is not.
                                                        if (comparer > (first_The) && comparer < (Second_The))
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "",
                                                           Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            // Example: id 6 before the add stores id 6 and
                                                            // colours index 5.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "Both")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 3 and 4, comparer 2 or 5 is
                                                        // coloured and 3.5 is not.
                                                        if (comparer < (first_The) || comparer > (Second_The))
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "", 
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "OverFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limit 4, comparer 4.2 is coloured
                                                        // and 4 is not.
                                                        if (comparer > Second_The)
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "",
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "UnderFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limit 3, comparer 2.8 is coloured
                                                        // and 3 is not.
                                                        if (comparer < (first_The))
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                             Prim_Range, main_d.ToString(), "", "", "",
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // The emptiness check above has already chosen this
                                                // path, so blanking here stores an empty secondary
                                                // value in a row that still has secondary columns.
                                                if (flag_sub_data.CompareTo("0") == 0)
                                                {
                                                    sub_digit_lbl.Text = "";

                                                }
                                                if (NoGo_Flag == false)
                                                {
                                                    if (sub_ol == false)
                                                    {
                                                        // The row has 10 values, with main_d as the seventh.
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                        Sec_Range);
                                                    }
                                                    else
                                                    {
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                        Sec_Range);
                                                    }
                                                    NoGo_Label.Text = "";
                                                    id++;
                                                }
                                                else
                                                {
                                                    if (Condion_ == "In-Between")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 3 and 4 and a secondary
                                                        // reading shown, comparer 3.9 is stored with the
                                                        // secondary columns and coloured.
                                                        if (comparer > (first_The) && comparer < (Second_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            // The coloured row is found from id alone, since
                                                            // every stored row raises id by one.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            // NoGo_flag1 decides whether a reading outside the
                                                            // In-Between limits is kept.
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "Both")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Both colours values outside the limits and leaves
                                                        // in-limit values uncoloured or dropped.
                                                        if (comparer < (first_The) || comparer > (Second_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "OverFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // OverFlow compares only against the upper limit.
                                                        if (comparer > Second_The)
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "UnderFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // UnderFlow compares only against the lower limit.
                                                        if (comparer < (first_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                 Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                 Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                 Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                 Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            #region wo chart
                                            // This is the wo chart path of the scheduled start.
                                            // With no secondary reading and NoGo off, the row has
                                            // 10 values with empty secondary columns.
                                            if (sub_digit_lbl.Text == "")
                                            {
                                                if (NoGo_Flag == false)
                                                {
                                                    // This row shape is used whether or not the reading
                                                    // is overloaded, since ol_value already carries the
                                                    // OL text.
                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                    Prim_Range, main_d.ToString(), "", "", "");
                                                    NoGo_Label.Text = "";
                                                    id++;
                                                }
                                                else
                                                {
                                                    if (Condion_ == "In-Between")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 0 and 1, comparer 0.5 is
                                                        // coloured and 0 is not.
                                                        if (comparer > (first_The) && comparer < (Second_The))
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "",
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "Both")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 0 and 1, comparer -0.1 or 1.1
                                                        // is coloured.
                                                        if (comparer < (first_The) || comparer > (Second_The))
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "",
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                               Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "OverFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limit 1, comparer 1.5 is coloured
                                                        // and 1 is not.
                                                        if (comparer > Second_The)
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                            Prim_Range, main_d.ToString(), "", "", "",
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                               Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "UnderFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limit 0, comparer -0.2 is coloured
                                                        // and 0 is not.
                                                        if (comparer < (first_The))
                                                        {
                                                            dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                             Prim_Range, main_d.ToString(), "", "", "",
                                                            Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), "", "", "",
                                                                Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // With a secondary reading and NoGo off, the main
                                                // label text is stored as the seventh value.
                                                if (NoGo_Flag == false)
                                                {
                                                    if (sub_ol == false)
                                                    {
                                                        // main_digit_lbl.Text here equals ol_value unless
                                                        // the reading is overloaded.
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_digit_lbl.Text, Sec_Fun, sub_digit_lbl.Text,
                                                        Sec_Range);
                                                    }
                                                    else
                                                    {
                                                        dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                        Prim_Range, main_digit_lbl.Text, Sec_Fun, ol_value1,
                                                        Sec_Range);
                                                    }
                                                    NoGo_Label.Text = "";
                                                    id++;
                                                }
                                                else
                                                {

                                                    if (Condion_ == "In-Between")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 0 and 1, comparer 0.5 passes
                                                        // the In-Between test and 1 does not.
                                                        if (comparer > (first_The) && comparer < (Second_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "Both")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limits 0 and 1, comparer 2 passes
                                                        // the Both test and 0.5 does not.
                                                        if (comparer < (first_The) || comparer > (Second_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "OverFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limit 1, comparer 3 passes the
                                                        // OverFlow test.
                                                        if (comparer > Second_The)
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            // The row just added is at grid index id - 2.
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                    else if (Condion_ == "UnderFlow")
                                                    {
                                                        NoGo_Label.Text = "NoGo";
                                                        // Example: with limit 0, comparer -1 passes the
                                                        // UnderFlow test.
                                                        if (comparer < (first_The))
                                                        {
                                                            if (sub_ol == false)
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                 Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                 Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            else
                                                            {
                                                                dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                 Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                 Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                            }
                                                            id++;
                                                            dataGridView1.Rows[id - 2].DefaultCellStyle.BackColor = Color.Khaki;
                                                        }
                                                        else
                                                        {
                                                            if (NoGo_flag1 == false)
                                                            {
                                                                if (sub_ol == false)
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, sub_digit_lbl.Text,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                else
                                                                {
                                                                    dt.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, ol_value,
                                                                    Prim_Range, main_d.ToString(), Sec_Fun, ol_value1,
                                                                    Sec_Range, Condion_, First_Value_Nogo.Text, Sec_Value_Nogo.Text);
                                                                }
                                                                // This is the last storing step of the
                                                                // scheduled-start branch.
                                                                id++;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            #endregion
                                        }
                                        #endregion
                                        #endregion
                                    }

                            }
                            // Statistics run only when the warm-up is done and a reading was due
                            // in this call, even if NoGo-only mode dropped it. Binding dt and
                            // setting first_time true here ends the first-reading setup.
                            if (wait_counter_start_reading == 16 && correct_data)
                            {

                                dataGridView1.DataSource = dt;
                                correct_data = false;
                                first_time = true;
                                // temp_id remembers id at the last chart point, so a point is
                                // added only when a row was actually stored. Example: NoGo-only
                                // mode drops a reading, id stays 7, and no point is plotted, yet
                                // the min, max and average below still take in that reading.
                                if (temp_id != id)
                                {
                                    temp_id = id;
                                    dt1.Rows.Add(s, comparer);
                                    series2.Points.AddXY(s, comparer);
                                }
                                // ol_first_time and nogo_first_time are cleared on restart.
                                // Whichever is false reseeds min and max from comparer and zeroes
                                // the running sum, so the first reading of a log starts the
                                // statistics.
                                if (ol_first_time == false)
                                {
                                    min_value = comparer;
                                    max_value = comparer;
                                    avg_value = 0;
                                    ol_first_time = true;
                                }
                                #region ABG 
                                if (nogo_first_time == false)
                                {
                                    min_value = comparer;
                                    max_value = comparer;
                                    avg_value = 0;
                                    nogo_first_time = true;
                                }
                                // Without overload, min and max follow comparer. The overload
                                // markers clear unless the labels already show "-OL unit" for min
                                // or "OL unit" for max, so an overload recorded earlier stays
                                // shown. Example: readings 2, 1.5 and 3 give min 1.5 and max 3.
                                if (ol == false)
                                {
                                    if (min_value > comparer)
                                        min_value = comparer;
                                    if (max_value < comparer)
                                        max_value = comparer;
                                    if (Min_value1.Text != "-OL " + temp_unit)
                                        min_ol = false;
                                    if (Max_Value1.Text != "OL " + temp_unit )
                                        max_ol = false;
                                }
                                else
                                {
                                    // Under overload, avg_value 0 with equal non-zero min and max
                                    // means no in-range reading has been summed since seeding. In
                                    // that case both ends take the overload value. With min and
                                    // max both 0, the else branch runs instead.
                                    if (avg_value == 0 && min_value == max_value && min_value != 0 && max_value != 0)
                                    {
                                        // Example: a first OL reading with min and max at 4 sets
                                        // both to 6300000, with max_ol_detected true and
                                        // min_ol_detected false, so both labels show "OL" with the
                                        // unit.
                                        if (ol_value == "OL")
                                        {
                                            if (min_value != -6300000)
                                            {
                                                min_ol = max_ol = true;
                                                min_ol_detected = false;
                                                max_ol_detected = true;
                                                min_value = 6300000;
                                                max_value = 6300000;
                                            }
                                            else
                                            {
                                                // If min already holds -6300000 from an earlier
                                                // negative overload, it is kept and only max moves
                                                // to 6300000, so min shows "-OL" and max shows "OL".
                                                min_ol = max_ol = true;
                                                min_ol_detected = true;
                                                max_ol_detected = true;
                                                max_value = 6300000;
                                            }
                                        }
                                        else
                                        {
                                            // For a negative overload, both ends become -6300000
                                            // and both labels show "-OL", unless max already holds
                                            // 6300000, in which case only min moves.
                                            if (max_value != 6300000)
                                            {
                                                min_ol = max_ol = true;
                                                min_ol_detected = true;
                                                max_ol_detected = false;
                                                min_value = -6300000;
                                                max_value = -6300000;
                                            }
                                            else
                                            {
                                                min_ol = max_ol = true;
                                                min_ol_detected = true;
                                                max_ol_detected = true;
                                                min_value = -6300000;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // In other cases an OL reading marks only the max end and
                                        // a -OL reading only the min end; the numeric min and max
                                        // are left as they are.
                                        if (ol_value == "OL")
                                        {
                                            max_ol = true;
                                            // max_ol_detected is set only when the max label does
                                            // not already show "OL" with the unit.
                                            if(Max_Value1.Text!="OL "+temp_unit)
                                               max_ol_detected = true;
                                        }
                                        else
                                        {
                                            min_ol = true;
                                            min_ol_detected = true;
                                        }
                                    }
                                }
                              
                                // The labels show a number with the unit, or an overload text. For
                                // min, sub_ol_flag forces "-OL"; otherwise min_ol_detected false
                                // shows "OL" and true shows "-OL".
                                if (min_ol == false)
                                {
                                    Min_value1.Text = min_value.ToString() + " " + temp_unit;
                                }
                                else
                                {
                                    if (sub_ol_flag == true)
                                        Min_value1.Text = "-OL " + temp_unit;
                                    else if (min_ol_detected == false)
                                        Min_value1.Text = "OL " + temp_unit;
                                    else
                                        Min_value1.Text = "-OL " + temp_unit;
                                }
                                // For max, max_ol_detected false shows "-OL" and true shows "OL".
                                if (max_ol == false)
                                {
                                    Max_Value1.Text = max_value.ToString() + " " + temp_unit;
                                }
                                else
                                {
                                    if (max_ol_detected == false)
                                        Max_Value1.Text = "-OL " + temp_unit;
                                    else
                                        Max_Value1.Text = "OL " + temp_unit;
                                }
                                // The average takes in only non-overload readings. avg_value is
                                // the running sum, and avg_count is the count plus one, starting
                                // at 1 after a restart. Example: readings 2 then 4 give 2/1 = 2,
                                // then 6/2 = 3.
                                if (ol == false)
                                {
                                    avg_value = avg_value + comparer;
                                    avg_valu1 = avg_value / avg_count;
                                    avg_count++;
                                }
                                #endregion
                                try
                                {
                                    // The average is shown with as many decimals as ymax has after
                                    // its first '.', from 0 to 4, in the invariant culture so the
                                    // separator is '.'. Example: ymax "6.000" formats 2.5 as
                                    // "2.500". A ymax without '.' makes avg_parts[1] throw and
                                    // falls back to "0". Zero or more than 4 decimals leave
                                    // temp_abg as it was. Duty Cycle uses the default ToString.
                                    if (Prim_Fun != "Duty Cycle")
                                    {
                                        string[] avg_parts = ymax.Split('.');
                                        try
                                        {
                                            switch (avg_parts[1].Length)
                                            {
                                                case 0:
                                                    break;
                                                case 1:
                                                    temp_abg = avg_valu1.ToString("0.0", System.Globalization.CultureInfo.InvariantCulture);
                                                    break;
                                                case 2:
                                                    temp_abg = avg_valu1.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                                                    break;
                                                case 3:
                                                    temp_abg = avg_valu1.ToString("0.000", System.Globalization.CultureInfo.InvariantCulture);
                                                    break;
                                                case 4:
                                                    temp_abg = avg_valu1.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);
                                                    break;
                                            }
                                        }
                                        catch (Exception es)
                                        {
                                            temp_abg = avg_valu1.ToString("0", System.Globalization.CultureInfo.InvariantCulture);
                                        }
                                    }
                                    else
                                    {
                                        temp_abg = avg_valu1.ToString();
                                    }
                                }
                                catch (Exception ex)
                                {
                                }
                                // temp_abg keeps its earlier text whenever none of the formats
                                // above ran.
                                Avg_value1.Text = temp_abg + " " + temp_unit;
                            }
                            #region ymax
                            // The Y axis label format follows the same count of decimals in ymax.
                            // Without a '.', the index throws and the catch sets "0". More than 4
                            // decimals keep the previous format.
                            string[] temp = ymax.Split('.');

                            try
                            {
                                switch (temp[1].Length)
                                {
                                    case 0:
                                        chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0";
                                        break;
                                    case 1:
                                        chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
                                        break;
                                    case 2:
                                        chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                                        break;
                                    case 3:
                                        chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.000";
                                        break;
                                    case 4:
                                        chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                                        break;
                                }

                                chart2.ChartAreas[0].RecalculateAxesScale();
                            }
                            catch (Exception ex)
                            {
                                chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0";
                                chart2.ChartAreas[0].RecalculateAxesScale();
                            }
                            #endregion
                            // VariableCount lets the number of X axis intervals vary with the
                            // chart size.
                            chart2.ChartAreas[0].AxisX.IntervalAutoMode = IntervalAutoMode.VariableCount;

                            try
                            {
                                // NoGo_Fun mirrors the function name bound to the current slot. A
                                // missing list or index is ignored and the old value stays.
                                NoGo_Fun = Properties.Settings.Default.NoGo_Func_[nogo_fun_counter];
                            }
                            catch (Exception ex)
                            {
                            }
                            try
                            {
                                // Under overload, the last point of chart2's first series gets a
                                // tooltip with its X and Y values plus the OL text; #VALX and
                                // #VALY are chart keywords for those values. An empty series
                                // throws at index -1, and the exception is discarded.
                                if (ol == true)
                                    chart2.Series[0].Points[chart2.Series[0].Points.Count - 1].ToolTip = "#VALX \n #VALY(" + ol_value + ")";
                            }
                            catch (Exception ex)
                            {
                            }
                            // Once a reading has been stored and the stop time has passed, the
                            // connection is closed through DisConnect_Click and both schedules are
                            // switched off in settings and fields. schedule_off is raised, and the
                            // first-time flags are cleared so the next log reseeds min and max.
                            if (first_time == true && stop_flag==true)
                            {
                                DisConnect_Click(null, null);
                                Properties.Settings.Default.Schedule_start = Properties.Settings.Default.Schedule_Stop = nogo_first_time = ol_first_time = schedule_start = schedule_stop = false;
                                schedule_off = true;
                            }
                            #endregion
                        }
                    }
                }

                // At most one point is added per call, so removing one from the front keeps dt1
                // and the chart's first series at 2000 entries, oldest first.
                if (dt1.Rows.Count > 2000)
                {
                    dt1.Rows.RemoveAt(0);
                }
                if (chart2.Series[0].Points.Count > 2000)
                {
                    chart2.Series[0].Points.RemoveAt(0);
                }

                // Duty-cycle mode (function 4 counter 3) without min/max puts DUTY into the
                // secondary label. The start of the next call clears it before storing.
                if (fun_code == "4" && fun_coun == "3" && min_max == false)
                {
                    sub_digit_lbl.Text = "DUTY";
                }
                // These become the previous values for the next call's change checks. They are
                // updated only when the call reaches here, not after an early return.
                old_fun_code = new_fun_code;
                old_fun_coun = new_fun_coun;

                old_prim_range = new_prim_range;
                old_prim_fun = new_prim_fun;

                // The chart2 titles are refreshed on every call that reaches here, using the unit
                // from this call's reading branch.
                chart2.ChartAreas[0].AxisX.Title = "Time";
                chart2.ChartAreas[0].AxisY.Title = Prim_Fun + " [ " + temp_unit + " ] ";
                // With the box checked, the legend also lists the min, max and average label
                // texts, each on its own line.
                if (Chart_Min_max.Checked)
                {
                    series1.LegendText = Prim_Fun + " [ " + temp_unit + " ] \n Min:" + Min_value1.Text + "\n Max:" + Max_Value1.Text + "\nAvg.:" + Avg_value1.Text;

                }
                else
                {
                    series1.LegendText = Prim_Fun + " [ " + temp_unit + " ] ";
                }
                // chart2_min_max does the same for series2.
                if (chart2_min_max.Checked)
                {
                    series2.LegendText = Prim_Fun + " [ " + temp_unit + " ] \n Min:" + Min_value1.Text + "\n Max:" + Max_Value1.Text + "\nAvg.:" + Avg_value1.Text;
                }
                else
                {
                    series2.LegendText = Prim_Fun + " [ " + temp_unit + " ] ";
                }

                try
                {
                    // This scrolls the grid to its last row unless datagrid_flag is set. An empty
                    // grid gives index -1, and that exception is ignored.
                    if (datagrid_flag == false)

                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;

                }
                catch (Exception ex)
                {

                }
                // The labels are rewritten to the overload text after storing, so the display
                // shows OL or -OL in place of a number.
                if (ol == true)
                {
                    if (sign == 1)
                        main_digit_lbl.Text = "-OL";
                    else
                        main_digit_lbl.Text = "OL";
                }
                if (sub_ol == true)
                {
                    if (sub_sign == 1)
                        sub_digit_lbl.Text = "-OL";
                    else
                        sub_digit_lbl.Text = "OL";
                }
                // fuse "1" replaces the primary display with FUSE. This happens after storing, so
                // the rows keep the reading.
                if (fuse == "1")
                {
                    main_digit_lbl.Text = "   FUSE";
                }
            }
            catch (Exception ex)
            {
                // Every exception from the method body is logged under "Store Main" and not
                // rethrown, so the caller carries on with whatever state was reached.
                ExceptionClass.LogException(ex, "Store Main");
            }
        }
        #endregion
    }
}
