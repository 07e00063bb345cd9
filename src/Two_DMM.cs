/*
 * Polls up to three serial meters on each timer tick, decodes their 16-byte frames into shared
 * fields, and shows each meter's reading with running min, max and average, a chart and a log
 * grid. timer1_Tick calls rec_data for one port at a time. It copies the fields rec_data filled
 * into that meter's labels, then parses those labels back into numbers for the statistics and
 * chart tables. All three meters share one set of decode fields, so the tick resets them after
 * each meter and one meter's values cannot appear under the next. A meter's statistics and tables
 * restart when its function code changes, and the bounded chart tables are trimmed at the end of
 * the tick.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;



namespace Final_DMM
{
    partial class Two_DMM


    {
        /// <summary>
        /// Runs the three meters in a fixed order: meter 1 on myPort2[0], meter 2 on myPort2[1],
        /// meter 3 on myPort2[2]. Each is skipped when its stop flag is set. For each meter the
        /// steps are: decode, show labels, update statistics and chart rows, and log non-zero
        /// readings to that meter's grid.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Any exception, such as a label that is not a number or a date that will not parse,
            // ends the whole tick silently. Meters later in the order and the table trimming at
            // the end then wait for the next tick.
            try
            {

                // Holds the reading of whichever meter is being handled. It stays 0 when no
                // reading was processed, and a 0 here stops a grid row from being logged.
                double mian_value = 0;
                double sub_value = 0;

                if (!port1_flag_stop)
                {
                    // Clearing these before the read means a meter that sends no complete frame
                    // this tick shows blank labels, not the previous values.
                    main_display = "";
                    sub_main_display = "";

                    db_u2 = "";
                    MIN_MAX_ = "";
                    Manual_Auto = "";
                    sub_unit_display2 = "";
                    Main_unit_display2 = "";
                    LPF2 = "";
                    AC_DC2 = "";

                    // Fills the shared decode fields, final_date and final_time from meter 1's
                    // port.
                    rec_data(myPort2[0]);
                    // Meter 1's function, kept for its Maximize as Prim_Fun1 is for meter 2.
                    Prim_Fun0 = Prim_Fun;

                    // The labels are filled first because the code below reads the reading back
                    // out of them.
                    Date1.Text = final_date;
                    Time1.Text = final_time;
                    main_digit_lbl.Text = main_display;
                    sub_digit_lbl.Text = sub_main_display;

                    AC_DC.Text = AC_DC2;
                    db_U.Text = db_u2;
                    Main_unit_display.Text = Main_unit_display2;
                    sub_unit_display.Text = sub_unit_display2;
                    MAN_Auto.Text = Manual_Auto;
                    MIN_MAX_AVG1.Text = MIN_MAX_;
                    LPF.Text = LPF2;

                    // rec_data leaves the date empty when no complete frame arrived. Time is
                    // "0:0:0" when the hour, minute and second bytes were all zero. In either case
                    // the statistics and chart are left unchanged this tick.
                    if (Date1.Text != "" && Time1.Text.ToString().CompareTo("0:0:0") != 0)
                    {
                        // fun_code is decimal text from frame byte 1, for example "4".
                        new_fun_code = Convert.ToInt32(fun_code);

                        // A change of function code while a run is active starts a new run. The
                        // statistics, row ids and the 10, 20 and all-reading chart tables are
                        // reset, and this reading is dropped. first_time is then false, so the
                        // next reading seeds min and max.
                        if (new_fun_code != old_fun_code && first_time)
                        {
                            avg_count = 1;
                            avg_value = 0;
                            avg_valu1 = 0;
                            id = 1;
                            first_time = false;
                            dt.Rows.Clear();
                            dt20.Rows.Clear();
                            dtall.Rows.Clear();
                        }
                        else
                        {
                            // final_date is built as day/month/year. Reordering the parts gives
                            // month/day/year, so "15/8/Y" becomes "8/15/Y" before DateTime.Parse
                            // reads it under the current culture.
                            string new_dat = Date1.Text.ToString();
                            string[] k;
                            k = new_dat.Split('/');


                            DateTime b1 = DateTime.Parse(k[1] + "/" + k[0] + "/" + k[2] + " " + Time1.Text.ToString());

                            if (main_digit_lbl.Text.ToString().CompareTo("") == 0)
                            {
                                mian_value = 0;
                            }
                            else
                            {
                                mian_value = Convert.ToDouble(main_digit_lbl.Text);
                            }
                            if (sub_digit_lbl.Text.ToString().CompareTo("") == 0)
                            {
                                sub_value = 0;
                            }
                            else
                            {
                                sub_value = Convert.ToDouble(sub_digit_lbl.Text);
                            }

                            // first_time is false only right after the reset branch above. The
                            // first reading of a new run then becomes the min, the max and the
                            // start of the sum.
                            if (!first_time)
                            {
                                min_value = mian_value;
                                max_value = mian_value;
                                avg_value = 0;


                                series1.LegendText = Prim_Fun;
                            }
                            // The running min and max compare against the main reading only. The
                            // sub reading is charted but not tracked.
                            if (min_value > mian_value)
                                min_value = mian_value;

                            if (max_value < mian_value)
                                max_value = mian_value;


                            // avg_value is the running sum and avg_count is one more than the
                            // readings summed so far. For readings 2 then 4: the sum is 2 with
                            // count 1, giving 2.0000; then the sum is 6 with count 2, giving
                            // 3.0000.
                            avg_value = avg_value + mian_value;

                            avg_valu1 = avg_value / avg_count;

                            avg_count = avg_count + 1;

                            Min_value1.Text = min_value.ToString();
                            Max_Value1.Text = max_value.ToString();
                            // The invariant culture keeps the decimal point a dot here. The legend
                            // line below formats with the current culture.
                            Avg_value1.Text = avg_valu1.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);

                            // When the checkbox is ticked, the legend shows the function, unit and
                            // the three statistics. Otherwise it shows only the function and unit.
                            if (Chart_Min_max.Checked)
                            {
                                series1.LegendText = Prim_Fun + "(" + Main_unit_display.Text + ")\n Min:" + min_value + "\n Max:" + max_value + "\nAvg.:" + avg_valu1.ToString("0.0000");
                                chart1.Update();

                            }

                            else
                            {
                                series1.LegendText = Prim_Fun + "(" + Main_unit_display.Text + ")";
                                chart1.Update();

                            }

                            // The flags tested here come from frame byte 8 as decoded in rec_data.
                            if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                            {
                                // A row has two values (time and main reading) when there is no
                                // sub reading, and three values when there is one. The same row
                                // goes to the 10-row, 20-row and all-reading tables.
                                if (sub_digit_lbl.Text == "")
                                {
                                    dt.Rows.Add(b1, mian_value);
                                    dt20.Rows.Add(b1, mian_value);
                                    dtall.Rows.Add(b1, mian_value);
                                }
                                else
                                {
                                    dt.Rows.Add(b1, mian_value, sub_value);
                                    dt20.Rows.Add(b1, mian_value, sub_value);
                                    dtall.Rows.Add(b1, mian_value, sub_value);
                                }
                                // DataBind makes chart1 read its bound tables again so the new row
                                // is drawn.
                                chart1.DataBind();

                                chart1.Update();
                            }

                            else
                            {

                                if (sub_digit_lbl.Text == "")
                                {
                                    dt.Rows.Add(b1, mian_value);
                                    dt20.Rows.Add(b1, mian_value);
                                    dtall.Rows.Add(b1, mian_value);
                                }
                                else
                                {
                                    dt.Rows.Add(b1, mian_value, sub_value);
                                    dt20.Rows.Add(b1, mian_value, sub_value);
                                    dtall.Rows.Add(b1, mian_value, sub_value);
                                }

                                chart1.DataBind();

                                chart1.Update();
                            }

                            // Marks the run as seeded, so the next change of function code
                            // triggers the reset branch.
                            first_time = true;

                        }
                    }
                    // Updated even on ticks that skipped the reading. new_fun_code then still
                    // holds its last value, so no change is seen.
                    old_fun_code = new_fun_code;

                    chart1.Update();
                    // A zero reading is not logged. This also covers ticks with no frame and the
                    // reset tick, where mian_value stays 0.
                    if (mian_value == 0)
                    {

                    }

                    else
                    {
                        // The grid row holds the id, date, time, function, reading, range and a
                        // fixed "00". id restarts at 1 after a reset, while rows already in the
                        // grid stay.
                        dataGridView1.Rows.Add(id, Date1.Text, Time1.Text, Prim_Fun, mian_value.ToString(), Prim_Range, "00");
                        id++;
                        // Scrolls so the newest row is visible.
                        dataGridView1.FirstDisplayedScrollingRowIndex = dataGridView1.RowCount - 1;
                    }
                }

                // Clears the shared decode fields so meter 2's decode starts from zero digits, no
                // flags and function code "0". This happens even when meter 1 was skipped.
                mian_value = 0;
                sub_value = 0;

                ten_thu = "0";
                thu_hun = "0";
                ten_uni = "0";

                pre_rng = "0";
                sub_pre_rng = "0";
                scale_factor = "";
                sub_dp_disp = "";



                // Date and time parts go back to "00". final_date and final_time are rebuilt only
                // when a full frame is decoded.
                hr = "00";
                min = "00";
                sec = "00";

                dat = "00";
                month = "00";
                year = "00";

                sub_ten_thu = "0";
                sub_thu_hun = "0";
                sub_ten_uni = "0";
                fun_code = "0";
                fun_coun = "0";

                min_max_avg = "";
                hold = "";
                rel_key = "";

                auto_man = "";
                mma_dis_flag = "";

                flag_sub_data = "";

                clamp_ratio = "";

                main_display = "";
                sub_main_display = "";

                db_u2 = "";
                MIN_MAX_ = "";
                Manual_Auto = "";
                sub_unit_display2 = "";
                Main_unit_display2 = "";
                LPF2 = "";
                AC_DC2 = "";

                // Meter 2 follows the same steps as meter 1, but uses its own labels, statistics,
                // dt1 and chart2.
                if (!port2_flag_stop)
                {
                    rec_data(myPort2[1]);

                    Date2.Text = final_date;
                    Time2.Text = final_time;
                    main_digit_lbl1.Text = main_display;
                    sub_digit_lbl1.Text = sub_main_display;

                    MAN_Auto1.Text = Manual_Auto;
                    db_U1.Text = db_u2;
                    Main_unit_display1.Text = Main_unit_display2;
                    sub_unit_display1.Text = sub_unit_display2;
                    LPF1.Text = LPF2;
                    MIN_MAX_AVG2.Text = MIN_MAX_;
                    AC_DC1.Text = AC_DC2;

                    // Meter 3's decode will overwrite the shared function and range fields later
                    // in this tick. Meter 2's legend and grid row use these copies instead.
                    Prim_Fun1 = Prim_Fun;
                    Sec_Fun1 = Sec_Fun;
                    Prim_Range1 = Prim_Range;
                    Sec_Range1 = Sec_Range;

                    // Same test as meter 1: a complete frame with a non-zero time is needed before
                    // anything is charted.
                    if (Date2.Text != "" && Time2.Text.ToString().CompareTo("0:0:0") != 0)
                    {

                        new_fun_code1 = Convert.ToInt32(fun_code);

                        // On a change of function code, only dt1 is cleared for meter 2, and the
                        // reading that brought the change is dropped.
                        if (new_fun_code1 != old_fun_code1 && first_time1)
                        {
                            avg_count1 = 1;
                            avg_value1 = 0;
                            avg_valu2 = 0;
                            id1 = 1;

                            first_time1 = false;
                            dt1.Rows.Clear();
                        }
                        else
                        {
                            string new_dat = Date2.Text.ToString();
                            string[] k;
                            k = new_dat.Split('/');


                            DateTime b1 = DateTime.Parse(k[1] + "/" + k[0] + "/" + k[2] + " " + Time2.Text.ToString());


                            if (main_digit_lbl1.Text.ToString().CompareTo("") == 0)
                            {
                                mian_value = 0;
                            }
                            else
                            {
                                mian_value = Convert.ToDouble(main_digit_lbl1.Text);
                            }
                            if (sub_digit_lbl1.Text.ToString().CompareTo("") == 0)
                            {
                                sub_value = 0;
                            }
                            else
                            {
                                sub_value = Convert.ToDouble(sub_digit_lbl1.Text);
                            }

                            // Seeds meter 2's min, max and sum from the first reading of a new
                            // run.
                            if (!first_time1)
                            {
                                min_value1 = mian_value;
                                max_value1 = mian_value;
                                avg_value1 = 0;

                                series2.LegendText = Prim_Fun;
                            }

                            if (min_value1 > mian_value)
                                min_value1 = mian_value;

                            if (max_value1 < mian_value)
                                max_value1 = mian_value;


                            avg_value1 = avg_value1 + mian_value;

                            // Same running average as meter 1, kept in meter 2's own fields.
                            avg_valu2 = avg_value1 / avg_count1;

                            avg_count1 = avg_count1 + 1;

                            Min_Value2.Text = min_value1.ToString();
                            Max_Value2.Text = max_value1.ToString();
                            Avg_Value2.Text = avg_valu2.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);

                            // chart2's checkbox chooses between the legend with statistics and the
                            // plain legend.
                            if (chart2_min_max.Checked)
                            {
                                series2.LegendText = Prim_Fun1 + "(" + Main_unit_display1.Text + ")\n Min:" + min_value1 + "\n Max:" + max_value1 + "\nAvg.:" + avg_valu2.ToString("0.0000");
                                chart2.Update();
                            }
                            else
                            {
                                series2.LegendText = Prim_Fun1 + "(" + Main_unit_display1.Text + ")";
                                chart2.Update();
                            }

                            if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                            {
                                // Row shape depends on whether meter 2 sent a sub reading, as for
                                // meter 1.
                                if (sub_digit_lbl1.Text == "")
                                {
                                    dt1.Rows.Add(b1, mian_value);
                                }
                                else
                                {
                                    dt1.Rows.Add(b1, mian_value, sub_value);
                                }
                                chart2.DataBind();

                                chart2.Update();
                            }

                            else
                            {

                                if (sub_digit_lbl1.Text == "")
                                {
                                    dt1.Rows.Add(b1, mian_value);
                                }
                                else
                                {
                                    dt1.Rows.Add(b1, mian_value, sub_value);
                                }

                                chart2.DataBind();

                                chart2.Update();
                            }

                            first_time1 = true;
                        }

                    }
                    // Kept across ticks, so the next tick can compare meter 2's function code
                    // against this one.
                    old_fun_code1 = new_fun_code1;

                    chart2.Update();


                    if (mian_value == 0)
                    {

                    }

                    else
                    {
                        // Meter 2's grid uses the copied function and range, which match this
                        // decode.
                        dataGridView2.Rows.Add(id1, Date2.Text, Time2.Text, Prim_Fun1, mian_value.ToString(), Prim_Range1, "00");
                        id1++;
                        dataGridView2.FirstDisplayedScrollingRowIndex = dataGridView2.RowCount - 1;
                    }

                }

                // Clears the shared fields again so meter 3 does not inherit meter 2's values.
                mian_value = 0;
                sub_value = 0;

                ten_thu = "0";
                thu_hun = "0";
                ten_uni = "0";

                pre_rng = "0";
                sub_pre_rng = "0";
                scale_factor = "";
                sub_dp_disp = "";



                hr = "00";
                min = "00";
                sec = "00";

                dat = "00";
                month = "00";
                year = "00";

                sub_ten_thu = "0";
                sub_thu_hun = "0";
                sub_ten_uni = "0";
                fun_code = "0";
                fun_coun = "0";

                min_max_avg = "";
                hold = "";
                rel_key = "";

                auto_man = "";
                mma_dis_flag = "";

                flag_sub_data = "";

                clamp_ratio = "";

                main_display = "";
                sub_main_display = "";

                db_u2 = "";
                MIN_MAX_ = "";
                Manual_Auto = "";
                sub_unit_display2 = "";
                Main_unit_display2 = "";
                LPF2 = "";
                AC_DC2 = "";

                // Meter 3 follows the same steps with dt3 and chart3. Its chart legend is not
                // updated here.
                if (!port3_flag_stop)
                {
                    rec_data(myPort2[2]);

                    Date3.Text = final_date;
                    Time3.Text = final_time;
                    main_digit_lbl3.Text = main_display;
                    Sub_digit_lbl3.Text = sub_main_display;

                    MAN_Auto3.Text = Manual_Auto;
                    db_U3.Text = db_u2;
                    Main_unit_display3.Text = Main_unit_display2;
                    sub_unit_display3.Text = sub_unit_display2;
                    LPF3.Text = LPF2;
                    MIN_MAX_AVG3.Text = MIN_MAX_;
                    AC_DC3.Text = AC_DC2;


                    if (Date3.Text != "" && Time3.Text.ToString().CompareTo("0:0:0") != 0)
                    {
                        new_fun_code3 = Convert.ToInt32(fun_code);

                        // A change of function code while meter 3 has a run active clears dt3 and
                        // restarts its statistics.
                        if (new_fun_code3 != old_fun_code3 && first_time3)
                        {
                            avg_count3 = 1;
                            avg_value3 = 0;
                            avg_valu3 = 0;
                            id3 = 1;
                            first_time3 = false;
                            dt3.Rows.Clear();
                        }
                        else
                        {
                            string new_dat = Date3.Text.ToString();
                            string[] k;
                            k = new_dat.Split('/');


                            DateTime b1 = DateTime.Parse(k[1] + "/" + k[0] + "/" + k[2] + " " + Time3.Text.ToString());


                            if (main_digit_lbl3.Text.ToString().CompareTo("") == 0)
                            {
                                mian_value = 0;
                            }
                            else
                            {
                                mian_value = Convert.ToDouble(main_digit_lbl3.Text);
                            }
                            if (Sub_digit_lbl3.Text.ToString().CompareTo("") == 0)
                            {
                                sub_value = 0;
                            }
                            else
                            {
                                sub_value = Convert.ToDouble(Sub_digit_lbl3.Text);
                            }

                            // Seeds meter 3's min, max and sum from the first reading of a new
                            // run.
                            if (!first_time3)
                            {
                                min_value3 = mian_value;
                                max_value3 = mian_value;
                                avg_value3 = 0;
                            }

                            if (min_value3 > mian_value)
                                min_value3 = mian_value;

                            if (max_value3 < mian_value)
                                max_value3 = mian_value;


                            avg_value3 = avg_value3 + mian_value;

                            avg_valu3 = avg_value3 / avg_count3;

                            avg_count3 = avg_count3 + 1;

                            Min_Value3.Text = min_value3.ToString();
                            Max_Value3.Text = max_value3.ToString();
                            Avg_Value3.Text = avg_valu3.ToString("0.0000", System.Globalization.CultureInfo.InvariantCulture);


                            // Meter 3 adds its row to dt3 with the same two-value or three-value
                            // shape.
                            if (min_max_avg.CompareTo("00") != 0 || hold.CompareTo("1") == 0 || rel_key.CompareTo("1") == 0)
                            {
                                if (Sub_digit_lbl3.Text == "")
                                {
                                    dt3.Rows.Add(b1, mian_value);
                                }
                                else
                                {
                                    dt3.Rows.Add(b1, mian_value, sub_value);
                                }
                                chart3.DataBind();
                                chart3.Update();
                            }

                            else
                            {

                                if (Sub_digit_lbl3.Text == "")
                                {
                                    dt3.Rows.Add(b1, mian_value);
                                }
                                else
                                {
                                    dt3.Rows.Add(b1, mian_value, sub_value);
                                }
                                chart3.DataBind();
                                chart3.Update();
                            }
                            first_time3 = true;
                        }
                    }
                    old_fun_code3 = new_fun_code3;

                    chart3.Update();

                    if (mian_value == 0)
                    {

                    }

                    else
                    {
                        // Meter 3 is decoded last, so the shared Prim_Fun and Prim_Range still
                        // hold its values and are used directly.
                        dataGridView3.Rows.Add(id3, Date3.Text, Time3.Text, Prim_Fun, mian_value.ToString(), Prim_Range, "00");
                        id3++;
                        dataGridView3.FirstDisplayedScrollingRowIndex = dataGridView3.RowCount - 1;
                    }
                }

                // At most one row per table is added each tick, so removing one row keeps dt, dt1
                // and dt3 at 10 rows. The oldest row goes first, and the chart is bound again to
                // show the trimmed table.
                if (dt.Rows.Count > 10)
                {
                    dt.Rows.RemoveAt(0);
                    chart1.DataBind();
                }




                // dt20 is capped at 20 rows. dtall has no cap here and grows until a function
                // change clears it.
                if (dt20.Rows.Count > 20)
                {
                    dt20.Rows.RemoveAt(0);
                    chart1.DataBind();
                }

                // Same 10-row cap for meter 2's table.
                if (dt1.Rows.Count > 10)
                {
                    dt1.Rows.RemoveAt(0);
                    chart2.DataBind();
                }

                // Same 10-row cap for meter 3's table.
                if (dt3.Rows.Count > 10)
                {
                    dt3.Rows.RemoveAt(0);
                    chart3.DataBind();
                }

            }
            catch(Exception ex)
            { 
             
            }
             
            

        }


        /// <summary>
        /// Reads whatever bytes are waiting on the port and decodes each complete 16-byte frame
        /// into the shared fields. Any exception leaves those fields as they were (the date and
        /// time then stay empty).
        /// </summary>
        private void rec_data(System.IO.Ports.SerialPort myPort)
        {
            // An exception anywhere below, from writing, reading or parsing, is swallowed, and the
            // fields keep whatever was set before the failure.
            try
            {
                // No date or time until a frame of this meter is decoded.
                final_date = final_time = "";
                // The 16-byte request is sent when the flag is clear or this meter has nothing
                // buffered, so a silent meter gets a fresh request on a later tick.
                if (!first || myPort.BytesToRead == 0)
                {
                    // first is a single field shared by all three ports. One meter with an empty
                    // buffer clears it, and that makes the next call send a request even to a
                    // meter that has bytes waiting.
                    first = true;
                    byte[] b;
                    b = new byte[16];
                    // The request is the bytes 0x5E and 0x01 followed by zeros.
                    b[0] = 0x5E;
                    b[1] = 0x01;

                    // Bytes 2 to 14 are set to zero here. Byte 15 is zero from the array's initial
                    // value.
                    for (int j = 2; j < 15; j++)
                        b[j] = 0x00;

                    // A write that throws skips the read for this meter on this tick.
                    myPort.Write(b, 0, 16);

                    
                }

                // Everything waiting in the port buffer is taken in one read. Several frames, or
                // part of one, may be in it.
                if (myPort.BytesToRead > 0)
                {
                    i = 0;
                    byte[] buffer = new byte[myPort.BytesToRead];

                    myPort.Read(buffer, 0, buffer.Length);

                    if (buffer.Length > 0)
                    {
                        i = 0;

                        // Skips to the first 0x24 byte, which marks the start of a frame, and
                        // drops the bytes before it. If there is no 0x24, i ends at the buffer
                        // length and nothing is decoded.
                        while (i < buffer.Length)
                        {
                            if (buffer[i] == 0x24)
                            {

                                break;
                            }

                            else
                                i++;
                        }

                        // Frames are decoded back to back from the marker. Later frames are not
                        // searched for 0x24 again. Each complete frame overwrites the shared
                        // fields, so the last complete frame in the buffer is the one displayed.
                        while (i != buffer.Length)
                        {
                            if (i > buffer.Length)
                            {
                                break;
                            }

                            byte[] data;
                            data = new byte[16];

                            // Copies up to 16 bytes and decodes each one as it is copied, by its
                            // position x. If the buffer ends mid-frame, some fields are updated,
                            // but x never reaches 15, so no display call or date is made for that
                            // frame.
                            for (int x = 0; x < 16 && i < buffer.Length; i++, x++)
                            {
                                data[x] = buffer[i];

                                // data1 is the byte as hex text without padding, for example 0x0A
                                // gives "a". data2 is the same byte as binary text.
                                string data1 = Convert.ToString(data[x], 16);
                                string data2 = Convert.ToString(data[x], 2);

                                // Left-pads the binary text to 8 digits, for example 5 gives
                                // "101", which becomes "00000101". After this step data2 is always
                                // 8 characters long.
                                switch (data2.Length)
                                {
                                    case 1:
                                        data2 = "0000000" + data2;
                                        break;

                                    case 2:
                                        data2 = "000000" + data2;
                                        break;

                                    case 3:
                                        data2 = "00000" + data2;
                                        break;

                                    case 4:
                                        data2 = "0000" + data2;
                                        break;

                                    case 5:
                                        data2 = "000" + data2;
                                        break;

                                    case 6:
                                        data2 = "00" + data2;
                                        break;

                                    case 7:
                                        data2 = "0" + data2;
                                        break;

                                }                           
                                      

                                

                                switch (x)
                                {
                                    // Position 0 is the 0x24 marker and carries no field.
                                    case 0:
                                        break;

                                    case 1:

                                        // Byte 1 is read as decimal text. With two digits, for
                                        // example 43, fun_code is "4" and fun_coun is "3". With
                                        // three digits, for example 112, "11" becomes "4" and
                                        // fun_coun is "2". "10" is kept, and other pairs such as
                                        // "25" are kept as they are. With one digit, for example
                                        // 7, fun_coun is "7" and fun_code is "0".
                                        data1 = Convert.ToString(data[x]);



                                        if (data1.Length == 0)
                                        {
                                            fun_code = "0";
                                            fun_coun = "0";
                                        }
                                        else if (data1.Length == 2)
                                        {
                                            fun_code = data1.Substring(0, 1);
                                            fun_coun = data1.Substring(1, 1);
                                        }
                                        else if (data1.Length == 3)
                                        {
                                            fun_code = data1.Substring(0, 2);
                                            fun_coun = data1.Substring(2, 1);

                                            if (fun_code.CompareTo("11") == 0)
                                            {
                                                fun_code="4";
                                            }
                                            else if (fun_code.CompareTo("10") == 0)
                                            {
                                                fun_code= "10";
                                            }

                                        }
                                        else
                                        {
                                            fun_coun = data1;
                                            fun_code = "0";
                                        }

                                        break;

                                    case 2:
                                        // The top bit of byte 2 becomes sign and the lower 7 bits
                                        // become hex text. For example 0x85 is "10000101", giving
                                        // sign 1 and ten_thu "5".
                                        if (data2.CompareTo("0") == 0)
                                        {
                                            sign = 0;
                                            ten_thu = "0";
                                        }
                                        else if (data2.Length == 8)
                                        {

                                            sign = Convert.ToInt64(data2.Substring(0, 1), 2);
                                            Int64 n = Convert.ToInt64(data2.Substring(1, 7), 2);
                                                 ten_thu = Convert.ToString(n, 16);
                                        }
                                        else
                                        {
                                            Int64 n = Convert.ToInt64(data2, 2);
                                            ten_thu = Convert.ToString(n, 16);
                                        }




                                        break;

                                    // Byte 3 gives the second pair of main digits, for example
                                    // 0x23 gives "23".
                                    case 3:
                                        // Digit bytes are kept as two-digit hex text and joined
                                        // later.
                                        thu_hun = data1.PadLeft(2, '0');
                                        break;

                                    case 4:
                                        ten_uni = data1.PadLeft(2, '0');
                                        break;

                                    case 5:
                                        // Byte 5 is split like byte 2, giving the sub reading's
                                        // sign and its leading digits.
                                        if (data2.CompareTo("0") == 0)
                                        {
                                            sub_sign = 0;
                                            sub_ten_thu = "0";
                                        }
                                        else if (data2.Length == 8)
                                        {
                                            sub_sign = Convert.ToInt64(data2.Substring(0, 1), 2);
                                            Int64 n = Convert.ToInt64(data2.Substring(1, 7), 2);
                                            sub_ten_thu = Convert.ToString(n, 16);

                                        }
                                        else
                                        {
                                            Int64 n = Convert.ToInt64(data2, 2);
                                            sub_ten_thu = Convert.ToString(n, 16);
                                        }

                                        break;

                                    case 6:
                                        sub_thu_hun = data1.PadLeft(2, '0');
                                       
                                        break;

                                    case 7:
                                        sub_ten_uni = data1.PadLeft(2, '0');
                                        break;


                                    case 8:
                                        // Byte 8 is split into flag fields by bit position, most
                                        // significant bit first. For example 0x06 is "00000110",
                                        // giving clamp_ratio "000", flag_sub_data "0", hold "0",
                                        // rel_key "1" and min_max_avg "10".
                                        if (data2.Length == 1)
                                        {
                                            clamp_ratio = "0";
                                            flag_sub_data = "0";
                                            hold = "0";
                                            rel_key = "0";
                                            min_max_avg = "0";

                                        }
                                        else
                                        {
                                            clamp_ratio = data2.Substring(0, 3);
                                            flag_sub_data = data2.Substring(3, 1);
                                            hold = data2.Substring(4, 1);
                                            rel_key = data2.Substring(5, 1);
                                            min_max_avg = data2.Substring(6, 2);

                                        }
                                        break;

                                    case 9:

                                        // Byte 9 is read as decimal text. Two digits, for example
                                        // 35, give pre_rng "3" and sub_pre_rng "5". One or three
                                        // digits go whole to sub_pre_rng, with pre_rng "0".
                                        data1 = Convert.ToString(data[x]);

                                         if (data1.Length == 0)
                                        {
                                            pre_rng = "0";
                                            sub_pre_rng="0";
                                        }
                                        else if (data1.Length == 2)
                                        {
                                            pre_rng = data1.Substring(0, 1);
                                            sub_pre_rng = data1.Substring(1, 1);
                                        }
                                        else if (data1.Length > 1)
                                        {
                                            sub_pre_rng = data1;
                                            pre_rng = "0";

                                        }
                                        else
                                        {
                                            sub_pre_rng = data1;
                                            pre_rng = "0";
                                        }
                                       
                                        break;

                                    // Bytes 10 to 14 are kept as unpadded hex text, so 0x09 gives
                                    // "9" and the time reads "9:5:0" rather than "09:05:00". The
                                    // timer's "0:0:0" test depends on this form.
                                    case 10:
                                        hr = data1;
                                        break;

                                    case 11:
                                        min = data1;
                                        break;

                                    case 12:
                                        sec = data1;
                                        break;

                                    case 13:
                                      dat = data1;
                                        break;

                                    case 14:
                                       month = data1;
                                        break;

                                    // Byte 15 characters 1 and 2 are single flags, characters 3
                                    // and 4 are scale_factor, and characters 5 and 6 are
                                    // sub_dp_disp. Characters 0 and 7 are not used.
                                    case 15:
                                        mma_dis_flag = data2.Substring(1, 1);
                                        auto_man = data2.Substring(2, 1);
                                        scale_factor = data2.Substring(3, 2);
                                        sub_dp_disp = data2.Substring(5, 2);
                                        break;

                                }
                                // Reached only after byte 15, which means only for a complete
                                // frame.
                                if (x==15)
                                { 

                                            // The digit texts are joined and read as hex. For
                                            // example "1" + "23" + "45" gives "12345", which is
                                            // 0x12345 or 74565. The sign bit is not part of n; it
                                            // stays in sign and sub_sign.
                                            data1 = ten_thu+thu_hun+ten_uni;
                                            
                                            

                                            Int64 n = Convert.ToInt64(data1, 16);


                                            data1 = sub_ten_thu + sub_thu_hun + sub_ten_uni;
                                            Int64 n1 = Convert.ToInt64(data1, 16);


                                            display_fun_c(n, n1);


                                            // The frame carries only day and month, so the year
                                            // comes from the PC clock. For example day "15" and
                                            // month "8" give "15/8/" followed by the current year.
                                            // The timer splits this text on '/'.
                                            final_date=dat.ToString()+"/"+month.ToString()+"/"+DateTime.Now.Year.ToString();
                                            final_time=hr.ToString()+":"+min.ToString()+":"+sec.ToString();


                                }

                            }
                           
                        }

                    }

                    
                }
                else
                {
                    // With nothing buffered, first is cleared so the next call sends a fresh
                    // request.
                    first = false;
                }
            }

            catch (Exception ex)
            {
            }
        }
        
    }
}
