/*
 * Runs a serial session with the meter: Connect_Click opens myPort, resets the session tables,
 * chart points and report fields, writes an 18-byte start frame and starts timer1, whose ticks
 * call rec_data. rec_data drains whatever bytes the port holds and finds 18-byte frames beginning
 * with 0x24. It splits each frame's bytes into the form-wide decoder fields, turns the two
 * readings into numbers for display_fun_c, and copies the resulting strings to the labels before
 * Store_Date. Each frame overwrites the previous frame's decoder values, and timer1 starts only
 * after the port is open and the start frame is written.
 */
using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    public partial class Form1 : Form
    {
        int Port_count = 0;
        int nogo_fun_counter = 0;
        string folderPath = "";
        string[] file_names = new string[0];
        string selected_file = "";
        string first_function_name = "";
        string[] list = new string[4];
        /// <summary>
        /// Thirteen 1/0 entries, as many as list_Columns has.
        /// </summary>
        int[] iColumns = { 1, 1, 1, 1, 1, 1, 0, 1, 1, 1, 0, 0, 0 };
        bool[] list_Columns = new bool[13];

        /// <summary>
        /// The readings of the session, one row per stored reading; the grid's source and what the
        /// session files hold. TableName names the row elements of those files.
        /// </summary>
        DataTable dt = new DataTable("DMM");
        /// <summary>
        /// chart2's points: time text and value.
        /// </summary>
        DataTable dt1 = new DataTable("DMM1");
        /// <summary>
        /// chart1's points: time and value.
        /// </summary>
        DataTable dt2 = new DataTable("DMM2");

        SeriesChartType c = SeriesChartType.Line;
        SeriesChartType c1 = SeriesChartType.Line;
        int i = 0;
        int k = 0;
        DateTime s;
        double main_d = 0, comparer = 0, first_The = 0, Second_The = 0;
        string Condion_ = "";
        string temp_unit = "";
        string temp_abg = "";
        string NoGo_Fun = "";
        /// <summary>
        /// Numeric forms of the decoded fun_code, fun_coun, pre_rng and sub_pre_rng strings, set by
        /// rec_data for each frame before display_fun_c runs.
        /// </summary>
        long fun_code1 = 0, fun_coun1 = 0, pre_rang = 0, sub_pre_rang = 0;
        string old_clamp_factor = "";
        bool temp_flag, DC_rel, correct_data, max_ol_detected, min_ol_detected, start_flag, stop_flag;
        bool schedule_start = false, schedule_stop = false, form_open, Timer_Enable;
        DateTime startt_date, startt_time, stoop_date, stoop_time;
        int temp_id = 0, wait_counter_start_reading = 0, wrong_data = 0;
        /// <summary>
        /// Display strings that rec_data clears before each decode and copies to the matching
        /// labels after display_fun_c.
        /// </summary>
        string AC_DC2 = "", Main_unit_display2 = "", sub_unit_display2 = "", LPF2 = "", db_u2 = "", Manual_Auto = "", MIN_MAX_ = "";

        /// <summary>
        /// Starts a session as X_Y_Graph's Connect does: opens the port, clears the table, chart
        /// and report fields, sends the 18-byte start frame and starts polling.
        /// </summary>
        private void Connect_Click(object sender, EventArgs e)
        {
            try
            {
                // Opening only when closed lets Connect be pressed on a port that is already open,
                // since SerialPort.Open throws on an open port.
                if (!myPort.IsOpen)
                    myPort.Open();
                first_time = false;
                wait_counter_start_reading = 0;
                textBox7.Text = "";
                form_date1.Text = dateTimePicker1.Text;
                richTextBox1.Text = "";
                dt.Rows.Clear();
                dt1.Rows.Clear();
                series2.Points.Clear();
                // avg_count and id both restart at 1 for the new session.
                avg_count = id = 1;
                stop_time.Text = "";
                total_readings.Text = "";
                // Start frame: 5E 01, zeros, and in byte 17 the checksum 256 - 95 = 161.
                online[0] = 0x5E;
                online[1] = 0x01;
                // Only bytes 0 to 2 enter the sum, so byte 17 brings those three bytes to a
                // multiple of 256: 95 + 161 = 256.
                online[17] = Convert.ToByte(256 - (online[0] + online[1] + online[2]) % 256);
                myPort.Write(online, 0, 18);
                // The buttons and list change only after the write succeeds; if Open or Write
                // throws, the empty catch leaves Connect enabled and timer1 stopped.
                Connect.Enabled = false;
                DisConnect.Enabled = true;
                listView1.Enabled = false;
                timer1.Start();
            }
            catch (Exception ex)
            {
            }
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            // Each tick passes the same port to rec_data, which returns at once when nothing is
            // buffered.
            rec_data(myPort);
        }

        /// <summary>
        /// Reads what the meter has sent and handles each 18-byte frame that starts with 0x24, as
        /// NoGo_Settings' rec_data does: bytes 1 to 15 go into the decoder fields, the counts are
        /// joined as hex, display_fun_c formats them, the labels get the result and Store_Date
        /// stores the reading. A frame whose clock is 0:0:0 is skipped.
        /// </summary>
        private void rec_data(SerialPort myPort)
        {
            // Any exception ends the whole call, so the frames after the failing one in data1 are
            // dropped with it.
            try
            {
                if (myPort.BytesToRead > 0)
                {
                    // All buffered bytes are taken at once, and a tail shorter than a whole frame
                    // after the last match is not kept for the next tick.
                    byte[] data1 = new byte[myPort.BytesToRead];
                    myPort.Read(data1, 0, data1.Length);
                    // This local i shadows the form's field i, which rec_data leaves unchanged;
                    // the loop's k likewise shadows the field k.
                    int i = 0;
                    while (i + 18 <= data1.Length)
                    {
                        // Bytes other than 0x24 are passed over one at a time until the next frame
                        // start.
                        if (data1[i] != 36)
                        {
                            i++;
                            continue;
                        }
                        // Bytes 0 to 15 of the frame are copied and i ends 18 past the 0x24, so
                        // bytes 16 and 17 are not read.
                        byte[] first = new byte[16];
                        for (int j = 0; j < 16; j++)
                            first[j] = data1[i++];
                        i += 2;

                        sign = 0;
                        ten_thu = thu_hun = ten_uni = "0";
                        sub_sign = 0;
                        sub_ten_thu = sub_thu_hun = sub_ten_uni = "0";

                        // Index 0 is the 0x24 marker, so decoding starts at byte 1; binary is the
                        // byte as eight 0/1 characters with the top bit first.
                        for (int k = 1; k < first.Length; k++)
                        {
                            string byte_text = Convert.ToString(first[k], 16);
                            string binary = Convert.ToString(first[k], 2).PadLeft(8, '0');
                            switch (k)
                            {
                                case 1:
                                    // Byte 1 is read as decimal: its last digit is fun_coun and
                                    // the digits before it are fun_code, so 45 gives code 4 and
                                    // count 5, 123 gives code 12 and count 3, and 7 gives code 0
                                    // and count 7.
                                    byte_text = Convert.ToString(first[k]);
                                    if (byte_text.Length == 2)
                                    {
                                        fun_code = byte_text.Substring(0, 1);
                                        fun_coun = byte_text.Substring(1, 1);
                                    }
                                    else if (byte_text.Length == 3)
                                    {
                                        fun_code = byte_text.Substring(0, 2);
                                        fun_coun = byte_text.Substring(2, 1);
                                        // Values 110 to 119 give code 11, which is mapped to 4, so
                                        // 112 decodes as code 4 and count 2.
                                        if (fun_code.CompareTo("11") == 0)
                                            fun_code = "4";
                                    }
                                    else
                                    {
                                        fun_coun = byte_text;
                                        fun_code = "0";
                                    }
                                    break;
                                case 2:
                                    // The top bit is the sign and the low seven bits become hex
                                    // text; 0x81 gives sign 1 and ten_thu "1".
                                    sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                    ten_thu = Convert.ToString(Convert.ToInt64(binary.Substring(1, 7), 2), 16);
                                    break;
                                case 3:
                                    // Padding to two characters keeps each byte's two hex digits
                                    // in place in the join, so 0x05 becomes "05".
                                    thu_hun = byte_text.PadLeft(2, '0');
                                    break;
                                case 4:
                                    ten_uni = byte_text.PadLeft(2, '0');
                                    break;
                                case 5:
                                    sub_sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                    sub_ten_thu = Convert.ToString(Convert.ToInt64(binary.Substring(1, 7), 2), 16);
                                    break;
                                case 6:
                                    sub_thu_hun = byte_text.PadLeft(2, '0');
                                    break;
                                case 7:
                                    sub_ten_uni = byte_text.PadLeft(2, '0');
                                    break;
                                case 8:
                                    // Byte 8 holds flags: the top three bits are clamp_ratio, then
                                    // one bit each for flag_sub_data, hold and rel_key, and the
                                    // lowest two are min_max_avg, all kept as 0/1 text.
                                    clamp_ratio = binary.Substring(0, 3);
                                    flag_sub_data = binary.Substring(3, 1);
                                    hold = binary.Substring(4, 1);
                                    rel_key = binary.Substring(5, 1);
                                    min_max_avg = binary.Substring(6, 2);
                                    break;
                                case 9:
                                    // Byte 9 is split like byte 1 but without the mapping: 34
                                    // gives pre_rng 3 and sub_pre_rng 4, while a one- or
                                    // three-digit value goes whole into sub_pre_rng with pre_rng
                                    // 0.
                                    byte_text = Convert.ToString(first[k]);
                                    if (byte_text.Length == 2)
                                    {
                                        pre_rng = byte_text.Substring(0, 1);
                                        sub_pre_rng = byte_text.Substring(1, 1);
                                    }
                                    else
                                    {
                                        sub_pre_rng = byte_text;
                                        pre_rng = "0";
                                    }
                                    break;
                                case 10:
                                    // Bytes 10 to 14 keep their hex text unpadded, and it is later
                                    // parsed as decimal, so 0x12 reads as 12, while a byte whose
                                    // hex text has a letter makes that parse throw.
                                    hr = byte_text;
                                    break;
                                case 11:
                                    min = byte_text;
                                    break;
                                case 12:
                                    sec = byte_text;
                                    break;
                                case 13:
                                    dat = byte_text;
                                    break;
                                case 14:
                                    month = byte_text;
                                    break;
                                case 15:
                                    // The top bit of byte 15 is not used; the next six bits split
                                    // into one-bit mma_dis_flag and auto_man and two-bit
                                    // scale_factor and sub_dp_disp.
                                    mma_dis_flag = binary.Substring(1, 1);
                                    auto_man = binary.Substring(2, 1);
                                    scale_factor = binary.Substring(3, 2);
                                    sub_dp_disp = binary.Substring(5, 2);
                                    break;
                            }
                        }

                        // A frame with a zero clock is dropped before anything is shown or stored,
                        // and i is already past it.
                        if (sec.CompareTo("0") == 0 && hr.CompareTo("0") == 0 && min.CompareTo("0") == 0)
                            continue;

                        // The three parts are joined and parsed as hex, so "1", "23" and "45" give
                        // 0x12345, which is 74565; the sign bits are not part of l1 and l2.
                        long l1 = Convert.ToInt64(ten_thu + thu_hun + ten_uni, 16);
                        long l2 = Convert.ToInt64(sub_ten_thu + sub_thu_hun + sub_ten_uni, 16);
                        fun_code1 = Convert.ToInt64(fun_code);
                        fun_coun1 = Convert.ToInt64(fun_coun);
                        pre_rang = Convert.ToInt64(pre_rng);
                        sub_pre_rang = Convert.ToInt64(sub_pre_rng);
                        // The display strings are cleared before each decode, as Multiple_DMM's
                        // tick does, so that no mode text of the previous frame stays.
                        main_display = sub_main_display = db_u2 = MIN_MAX_ = Manual_Auto = sub_unit_display2 = Main_unit_display2 = LPF2 = AC_DC2 = "";
                        display_fun_c(l1, l2);

                        // The labels get the frame as Multiple_DMM's Store_Date gives them its
                        // per-meter labels. The year comes from the PC clock.
                        Date1.Text = new DateTime(DateTime.Now.Year, Convert.ToInt32(month), Convert.ToInt32(dat)).ToShortDateString();
                        Time1.Text = DateTime.Parse(hr + ":" + min + ":" + sec).ToLongTimeString();
                        main_digit_lbl.Text = main_display;
                        sub_digit_lbl.Text = sub_main_display;
                        MAN_Auto.Text = Manual_Auto;
                        db_U.Text = db_u2;
                        Main_unit_display.Text = Main_unit_display2;
                        sub_unit_display.Text = sub_unit_display2;
                        LPF.Text = LPF2;
                        MIN_MAX_AVG.Text = MIN_MAX_;
                        AC_DC.Text = AC_DC2;

                        // Store_Date runs once per decoded frame, after every label holds that
                        // frame's values.
                        Store_Date();
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
