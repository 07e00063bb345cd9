using System;
using System.Globalization;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms;

namespace Final_DMM
{
    public partial class X_Y_Graph : Form
    {
        /// <summary>
        /// Polls the chosen X meter (meter1) and Y meter (meter2) in turn. rec_data decodes into
        /// one shared set of fields, so each meter's reading is stored by Store_Date right after
        /// its own rec_data. When both meters have a row, the two rows become one row of dt1 and
        /// one (X, Y) point of the chart.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            try
            {
                // The decoded fields are cleared before each meter is read, so a poll with no
                // frame stores nothing and never takes the other meter's values. The last date and
                // time stay, DisConnect names the file with them.
                main_display = sub_main_display = AC_DC2 = Main_unit_display2 = sub_unit_display2 = LPF2 = db_u2 = Manual_Auto = MIN_MAX_ = clamp_ratio = flag_sub_data = mma_dis_flag = auto_man = rel_key = hold = min_max_avg = fun_coun = fun_code = sub_ten_uni = sub_thu_hun = sub_ten_thu = month = dat = sec = min = hr = sub_dp_disp = scale_factor = sub_pre_rng = pre_rng = ten_uni = thu_hun = ten_thu = "";
                if (!port3_flag_stop[meter1])
                {
                    rec_data(myPort2[meter1], meter1);
                    Store_Date(meter1);
                }
                main_display = sub_main_display = AC_DC2 = Main_unit_display2 = sub_unit_display2 = LPF2 = db_u2 = Manual_Auto = MIN_MAX_ = clamp_ratio = flag_sub_data = mma_dis_flag = auto_man = rel_key = hold = min_max_avg = fun_coun = fun_code = sub_ten_uni = sub_thu_hun = sub_ten_thu = month = dat = sec = min = hr = sub_dp_disp = scale_factor = sub_pre_rng = pre_rng = ten_uni = thu_hun = ten_thu = "";
                if (!port3_flag_stop[meter2])
                {
                    rec_data(myPort2[meter2], meter2);
                    Store_Date(meter2);
                }

                if (dt2[meter1].Rows.Count > 0 && dt2[meter2].Rows.Count > 0)
                {
                    // Row layout read back by Goto_DetailsList: id, date, time, then function,
                    // reading, range, raw value and value with unit of X (3-7) and of Y (8-12),
                    // then the secondary functions of X and Y.
                    DataRow x_row = dt2[meter1].Rows[dt2[meter1].Rows.Count - 1];
                    DataRow y_row = dt2[meter2].Rows[dt2[meter2].Rows.Count - 1];
                    dt1.Rows.Add(new object[] { id, x_row[1], x_row[2], x_row[3], x_row[4], x_row[5], x_row[6], x_row[7], y_row[3], y_row[4], y_row[5], y_row[6], y_row[7], x_row[8], y_row[8] });
                    string[] x_value = x_row[7].ToString().Split(' ');
                    string[] y_value = y_row[7].ToString().Split(' ');
                    string x_function = x_row[3].ToString(), y_function = y_row[3].ToString();
                    dt2[meter1].Rows.Clear();
                    dt2[meter2].Rows.Clear();
                    id++;

                    // X is the value of column 7 and Y of column 12, as Goto_DetailsList plots them.
                    dt.Rows.Add(double.Parse(x_value[0]), double.Parse(y_value[0]));
                    series.Points.AddXY(double.Parse(x_value[0]), double.Parse(y_value[0]));

                    chart.ChartAreas[0].AxisX.Title = x_function + " [ " + x_value[1] + " ]";
                    chart.ChartAreas[0].AxisY.Title = y_function + " [ " + y_value[1] + " ]";
                    // The axis limits display_fun_c keeps for each meter's function and range.
                    chart.ChartAreas[0].AxisX.Minimum = Min_Axial_Value[meter1];
                    chart.ChartAreas[0].AxisX.Maximum = double.Parse(Max_Axial_Value[meter1], CultureInfo.InvariantCulture);
                    chart.ChartAreas[0].AxisY.Minimum = Min_Axial_Value[meter2];
                    chart.ChartAreas[0].AxisY.Maximum = double.Parse(Max_Axial_Value[meter2], CultureInfo.InvariantCulture);
                    chart.Update();
                }
            }
            catch (Exception ex)
            {
            }
        }

        /// <summary>
        /// Reads the bytes waiting on the port of meter k and decodes each whole 18-byte frame (36
        /// first, checksum in byte 17) into the shared fields, byte by byte as the 16-byte decoders
        /// of NoGo_Settings and Two_DMM do, then turns the counts into meter k's display through
        /// display_fun_c. Any exception leaves the fields as they were.
        /// </summary>
        private void rec_data(SerialPort myPort, int k)
        {
            int i;
            i = 0;

            try
            {
                // The start request is sent once. A poll that finds nothing clears the flag, so a
                // silent meter gets the request again on a later tick.
                if (!first[k])
                {
                    first[k] = true;
                    byte[] b = new byte[18];
                    b[0] = 0x5E;
                    b[1] = 0x01;
                    b[17] = Convert.ToByte(256 - (b[0] + b[1] + b[2]) % 256);
                    myPort.Write(b, 0, 18);
                }

                if (myPort.BytesToRead > 0)
                {
                    byte[] data1 = new byte[myPort.BytesToRead];

                    myPort.Read(data1, 0, data1.Length);

                    // A frame starts at a 36 with 18 bytes left and a matching checksum; any
                    // other byte is passed over. A frame cut short at the end is dropped.
                    for (i = 0; i + 18 <= data1.Length; i++)
                    {
                        if (data1[i] != 36)
                            continue;

                        byte[] data = new byte[18];
                        Array.Copy(data1, i, data, 0, 18);
                        int sum = 0;
                        for (int x = 0; x < 17; x++)
                            sum += data[x];
                        if (data[17] != 256 - sum % 256)
                            continue;
                        i += 17;

                        // The value digits are reset before each frame, so a field missing from
                        // this frame does not carry the previous reading.
                        sign = 0;
                        ten_thu = "0";
                        thu_hun = "0";
                        ten_uni = "0";
                        sub_sign = 0;
                        sub_ten_thu = "0";
                        sub_thu_hun = "0";
                        sub_ten_uni = "0";

                        for (int j = 0; j < 16; j++)
                        {
                            string byte_text = Convert.ToString(data[j], 16);

                            string binary = Convert.ToString(data[j], 2).PadLeft(8, '0');

                            long l = 0;

                            switch (j)
                            {
                                case 0:

                                    break;
                                case 1:

                                    // Read as decimal digits: 30 gives code 3 and counter 0,
                                    // 102 gives code 10 and counter 2, 113 gives code 4.
                                    byte_text = Convert.ToString(data[j]);

                                    if (byte_text.Length == 2)
                                    {
                                        fun_code = byte_text.Substring(0, 1);
                                        fun_coun = byte_text.Substring(1, 1);
                                    }
                                    else if (byte_text.Length == 3)
                                    {
                                        fun_code = byte_text.Substring(0, 2);
                                        fun_coun = byte_text.Substring(2, 1);
                                        if (fun_code.CompareTo("11") == 0)
                                        {
                                            fun_code = "4";
                                        }
                                    }
                                    else
                                    {
                                        fun_coun = byte_text;
                                        fun_code = "0";
                                    }

                                    break;

                                case 2:

                                    sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                    l = Convert.ToInt64(binary.Substring(1, 7), 2);
                                    ten_thu = Convert.ToString(l, 16);

                                    break;

                                case 3:
                                    thu_hun = byte_text.PadLeft(2, '0');
                                    break;

                                case 4:
                                    ten_uni = byte_text.PadLeft(2, '0');
                                    break;

                                case 5:

                                    sub_sign = Convert.ToInt64(binary.Substring(0, 1), 2);
                                    l = Convert.ToInt64(binary.Substring(1, 7), 2);
                                    sub_ten_thu = Convert.ToString(l, 16);

                                    break;

                                case 6:

                                    sub_thu_hun = byte_text.PadLeft(2, '0');
                                    break;

                                case 7:

                                    sub_ten_uni = byte_text.PadLeft(2, '0');
                                    break;

                                case 8:

                                    clamp_ratio = binary.Substring(0, 3);
                                    flag_sub_data = binary.Substring(3, 1);
                                    hold = binary.Substring(4, 1);
                                    rel_key = binary.Substring(5, 1);
                                    min_max_avg = binary.Substring(6, 2);

                                    break;

                                case 9:

                                    // Read as decimal: 23 gives range 2 and secondary range 3; a
                                    // single digit is the secondary range with range 0.
                                    byte_text = Convert.ToString(data[j]);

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

                                // The clock bytes are BCD, so their hex text is the decimal value.
                                case 10:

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

                                    mma_dis_flag = binary.Substring(1, 1);
                                    auto_man = binary.Substring(2, 1);
                                    scale_factor = binary.Substring(3, 2);
                                    sub_dp_disp = binary.Substring(5, 2);
                                    break;

                            }
                        }

                        // The digit groups are joined and read as one hex number, as in the other
                        // decoders: "0" + "30" + "39" gives 0x3039 = 12345.
                        long n = Convert.ToInt64(ten_thu + thu_hun + ten_uni, 16);
                        long n1 = Convert.ToInt64(sub_ten_thu + sub_thu_hun + sub_ten_uni, 16);

                        pre_rang = long.Parse(pre_rng);
                        sub_pre_rang = long.Parse(sub_pre_rng);

                        display_fun_c(n, n1, k);

                        // The frame has no year, so the PC clock gives it. Month first, as
                        // Store_Date parses the date with the time.
                        year = DateTime.Now.Year.ToString();
                        final_date = month + "/" + dat + "/" + year;
                        final_time = hr + ":" + min + ":" + sec;
                    }
                }
                else
                {
                    first[k] = false;
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
