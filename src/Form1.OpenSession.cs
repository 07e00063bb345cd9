/*
 * Loads a saved log of meter readings, chosen by the selected list row, into a table, two charts
 * and a set of summary and pass/fail fields. The XML is read into dt, and every row is walked
 * once: its mode and range columns give a unit, a reading scaled to that unit, a range rank and a
 * Y-axis maximum. Each reading is added to dt1 (all points, bound to chart2) and dt2 (the ten
 * newest, bound to chart1), and it updates the running min, max, average and overload labels.
 * After the loop, the charts are bound, the ymax text sets the label precision, the report name,
 * date and notes are read from the same file as an XmlDocument, and grid rows that meet each row's
 * stored condition are coloured. Several fields shared with the rest of Form1 carry state between
 * steps, among them maxrange, pre_rang, DC_rel and the first-time flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using System.Globalization;


namespace Final_DMM
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Loads the log named by the selected list row into dt, charts it, and fills the
        /// min/max/avg, overload and pass/fail fields. Columns used: 1 date, 2 time, 3 mode, 4
        /// status (OL, -OL, FUSE), 5 range or unit, 6 reading, 7 REL flag, 8 clamp ratio, 10
        /// pass/fail condition, 11 and 12 limits. Any exception ends the handler with a message,
        /// leaving the fields partly filled.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Every row overwrites Yunit, so after the loop it holds the last row's unit. The
            // legends, labels and axis titles all use that value.
            string Yunit = "";
            // Holds the current row's value after scaling to Yunit. The same number feeds dt1, dt2
            // and the min/max/average figures.
            double reading = 0.0;

            // Ends up as the full path, folderPath followed by the name rebuilt from the list row.
            String file_name;
            // Any exception not caught by one of the inner try blocks reaches the outer catch at
            // the end. Examples are a missing file, unreadable XML, or a reading or date the
            // parsers reject. The catch shows a message box.
            try
            {

                // The report fields are emptied before the file is read. If the file has no RNAME
                // node, they stay empty rather than showing the previous file's values.
                form_date1.Text = "";
                richTextBox1.Text = "";
                textBox7.Text = "";
                label19.Text = "";

                // Statistics are reset for every selection so figures from the previous file do
                // not carry over. avg_count starts at 1 because it is used as the divisor before
                // it is incremented.
                min_value = 0;
                max_value = 0;
                reading = 0;
                avg_count = 1;
                avg_value = 0;
                avg_valu1 = 0;
                // DC_rel must start false for each file. Otherwise the first non-REL DC reading
                // could not set ymax.
                DC_rel = false;
              
                // With no row selected, nothing below runs. The fields cleared above stay empty.
                if (listView1.SelectedIndices.Count != 0)// check if any row is selected
                {

                    // The pass/fail fields are cleared here, so a log without conditions does not
                    // show the limits of the previously opened log.
                    NoGo_Condition.Text = "";
                    First_Value_Nogo.Text = "";
                    Sec_Value_Nogo.Text = "";

                    // The file name is rebuilt from the first four columns of the row. ':' and ' '
                    // in the third column become '_', so the name matches the saved file.
                    file_name = listView1.SelectedItems[0].SubItems[0].Text + " " + listView1.SelectedItems[0].SubItems[1].Text + " " + listView1.SelectedItems[0].SubItems[2].Text.Replace(":", "_").Replace(" ", "_") + " " + listView1.SelectedItems[0].SubItems[3].Text + ".xml";
                    // file_name1 keeps the bare name, without the folder, for selected_file.
                    string file_name1 = file_name;

                    // The folder and the name are joined by plain concatenation, so folderPath
                    // must already end with a path separator.
                    file_name = folderPath + file_name;
                    // Form_Date gets the current time. form_date1, a different control, later gets
                    // the date stored in the file.
                    Form_Date.Text = (DateTime.Now).ToString();
                    dt.Rows.Clear();
                    // ReadXml into the cleared table. Rows 0 and Count-1 are read later without
                    // any check, so an empty log throws and the outer catch says so.
                    dt.ReadXml(file_name);


                    // maxrange is reset to 0 so the per-row range comparisons start from the
                    // lowest range.
                    ymax = "";
                    maxrange = 0;
                    pre_rang = 0;

                    // selected_file holds the bare name, not the full path in file_name.
                    selected_file = file_name1;

                    // Both chart tables are filled row by row in the loop. Clearing them first
                    // keeps points from the previous log out of the charts.
                    dt1.Rows.Clear();
                    dt2.Rows.Clear();
                    // ZoomReset(0) drops every stored zoom level on both axes, so the new log is
                    // shown in full.
                    chart2.ChartAreas[0].AxisX.ScaleView.ZoomReset(0);
                    chart2.ChartAreas[0].AxisY.ScaleView.ZoomReset(0);
                    // Clears the automatic axis minimum and maximum that were worked out for the
                    // previous data.
                    chart2.ResetAutoValues();
                    // Starts with index-spaced X values. The loop switches this off from the fifth
                    // row on.
                    series2.IsXValueIndexed = true;
                    // The grid shows dt directly. The pass/fail loop at the end relies on grid row
                    // i being dt row i.
                    dataGridView1.DataSource = dt;
                    dataGridView1.Update();

                    // min_ol and max_ol decide whether the min and max labels show an overload
                    // text instead of a number. They start clear and are set again below if the
                    // first row is OL.
                    min_ol = max_ol = false;
                    // The count includes overload rows, which are later left out of the average.
                    total_readings.Text = (dt.Rows.Count).ToString();



                    double fd = 0, ff = 0, fh = 0;

                    long mishap = 0;

                    // The unit and value taken from the first row set fd and ff and the initial
                    // overload state. The loop below works them out again for every row.
                    if (dt.Rows[0][3].ToString() == "Diode" || (dt.Rows[0][5].ToString().Contains("V") && dt.Rows[0][3].ToString() == "Continuity") || dt.Rows[0][3].ToString() == "V AC 10M" || dt.Rows[0][3].ToString() == "V AC 1M" || dt.Rows[0][3].ToString() == "V AC 10M LPF" || dt.Rows[0][3].ToString() == "V AC 1M LPF" || dt.Rows[0][3].ToString() == "V AC DC" || dt.Rows[0][3].ToString() == "V DC")
                    {
                        // Diode, continuity on a range whose text contains 'V', and all volt modes
                        // share the unit V.
                        Yunit = "V";
                    }
                    else if (dt.Rows[0][3].ToString() == "mV AC DC" || dt.Rows[0][3].ToString() == "mV DC")
                    {
                        // Only the two mV modes are listed, and their readings are taken without
                        // scaling.
                        Yunit = "mV";
                    }
                    else if (dt.Rows[0][3].ToString() == "Frequency")
                    {
                        // Frequency readings are always scaled to kHz below, so the unit does not
                        // depend on the range.
                        Yunit = "KHz";
                    }
                    else if (dt.Rows[0][3].ToString() == "Duty")
                    {
                        Yunit = "%";
                    }
                    else if (dt.Rows[0][3].ToString() == "Resistance")
                    {
                        // Resistance readings are scaled to kOhm for every range, so one unit
                        // covers them all.
                        Yunit = "KOhm";
                    }
                    else if (dt.Rows[0][3].ToString() == "Continuity" && dt.Rows[0][5].ToString().Contains("600 Ω"))
                    {
                        // Reached only by a 600 Ω continuity range whose text has no 'V', because
                        // the first branch takes the others.
                        Yunit = "Ohm";
                    }
                    else if (dt.Rows[0][3].ToString() == "TC K" || dt.Rows[0][3].ToString() == "TC J" || dt.Rows[0][3].ToString() == "Pt 100" || dt.Rows[0][3].ToString() == "Pt 1000")
                    {
                        // The temperature unit is copied from column 5. Any text other than "Deg
                        // C" or "Deg F" gives "k".
                        if (dt.Rows[0][5].ToString() == "Deg C")
                        {
                            Yunit = "Deg C";
                        }
                        else if (dt.Rows[0][5].ToString() == "Deg F")
                        {
                            Yunit = "Deg F";
                        }
                        else
                        {
                            Yunit = "k";
                        }
                    }
                    else if (dt.Rows[0][3].ToString() == "Capacitance")
                    {
                        // Capacitance is always shown in uF, and nF ranges are divided down to
                        // match.
                        Yunit = "uF";
                    }
                    else if (dt.Rows[0][3].ToString() == "mA DC" || dt.Rows[0][3].ToString() == "mA AC" || dt.Rows[0][3].ToString() == "mA AC DC" || dt.Rows[0][3].ToString() == "Scale" || dt.Rows[0][3].ToString() == "Clamp mA ACDC")
                    {
                        // For the mA clamp, the ratio in column 8 picks the unit. Only "1:1" keeps
                        // mA, and every other ratio text gives A.
                        if (dt.Rows[0][3].ToString() == "Clamp mA ACDC")
                        {
                            if (dt.Rows[0][8].ToString() == "1:1")
                                Yunit = "mA";
                            else
                                Yunit = "A";
                        }
                        else
                        {
                            // Scale rows share the mA branch but are shown in percent.
                            if (dt.Rows[0][3].ToString() == "Scale")
                            {
                                Yunit = "%";
                            }
                            else
                                Yunit = "mA";
                        }
                    }
                    else if (dt.Rows[0][3].ToString() == "A DC" || dt.Rows[0][3].ToString() == "A AC" || dt.Rows[0][3].ToString() == "A AC DC" || dt.Rows[0][3].ToString() == "Clamp A ACDC")
                    {
                        // Amp modes need no scaling, so the unit is always A.
                        Yunit = "A";
                    }



                    // This first-row value is used only by the first-row block below. The loop
                    // recomputes row 0 from scratch.
                    if (dt.Rows[0][3].ToString() == "V AC 10M" || dt.Rows[0][3].ToString() == "V AC 1M" || dt.Rows[0][3].ToString() == "V AC 10M LPF" || dt.Rows[0][3].ToString() == "V AC 1M LPF" || dt.Rows[0][3].ToString() == "V AC DC" || dt.Rows[0][3].ToString() == "V DC")
                    {
                        // double.Parse without a culture uses the current culture. A stored
                        // reading must therefore use the machine's decimal separator, or the outer
                        // catch ends the handler.
                        reading = double.Parse(dt.Rows[0][6].ToString());
                    }
                    else if (dt.Rows[0][3].ToString() == "Diode" || (dt.Rows[0][5].ToString().Contains("600 Ω") && dt.Rows[0][3].ToString() == "Continuity"))
                    {

                        // Diode and 600 Ω continuity readings are used as stored.
                        reading = double.Parse(dt.Rows[0][6].ToString());

                    }
                    else if (dt.Rows[0][3].ToString() == "mV AC DC" || dt.Rows[0][3].ToString() == "mV DC")
                    {

                        reading = double.Parse(dt.Rows[0][6].ToString());

                    }
                    else if (dt.Rows[0][3].ToString() == "Frequency")
                    {
                        // Frequency is scaled to kHz. Example: 500 on the "600 Hz" range becomes
                        // 0.5, and 1.2 on "1 MHz" becomes 1200.
                        if (dt.Rows[0][5].ToString() == "600 Hz")
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString()) / 1000;
                        }
                        else if (dt.Rows[0][5].ToString() == "1 MHz")
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString()) * 1000;
                        }
                        else
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString());
                        }
                    }
                    else if (dt.Rows[0][3].ToString() == "Duty")
                    {

                        // Duty readings are already a percentage and are used as stored.
                        reading = double.Parse(dt.Rows[0][6].ToString());

                    }
                    else if (dt.Rows[0][3].ToString() == "Resistance")
                    {
                        // Resistance is scaled to kOhm. "600 Ohm" readings are divided by 1000,
                        // and MOhm ranges are multiplied by 1000.
                        if (dt.Rows[0][5].ToString() == "600 Ohm")
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString()) / 1000;
                        }
                        else if (dt.Rows[0][5].ToString() == "6 MOhm" || dt.Rows[0][5].ToString() == "40 MOhm")
                        {
                  
                                reading = double.Parse(dt.Rows[0][6].ToString()) * 1000;
                     
                        }
                        else
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString());
                        }
                    }
                    else if (dt.Rows[0][3].ToString() == "Continuty" && dt.Rows[0][5].ToString().Contains("Ohm"))
                    {

                        reading = double.Parse(dt.Rows[0][6].ToString());

                    }
                    else if (dt.Rows[0][3].ToString() == "TC K" || dt.Rows[0][3].ToString() == "TC J" || dt.Rows[0][3].ToString() == "Pt 100" ||
                        dt.Rows[0][3].ToString() == "Pt 1000")
                    {


                        reading = double.Parse(dt.Rows[0][6].ToString());

                    }
                    else if (dt.Rows[0][3].ToString() == "Capacitance")
                    {
                        // Capacitance is scaled to uF. nF ranges are divided by 1000.
                        if (dt.Rows[0][5].ToString() == "10 nF" || dt.Rows[0][5].ToString() == "100 nF")
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString()) / 1000;
                        }
                        else
                        {
                            reading = double.Parse(dt.Rows[0][6].ToString());
                        }
                    }
                    else if (dt.Rows[0][3].ToString() == "mA DC" || dt.Rows[0][3].ToString() == "mA AC" || dt.Rows[0][3].ToString() == "mA AC DC" || dt.Rows[0][3].ToString() == "Scale" || dt.Rows[0][3].ToString() == "Clamp mA ACDC")
                    {

                        if (dt.Rows[0][3].ToString() == "Clamp mA ACDC")
                        {
                            // On the 1:10 clamp ratio with the 600 mA range, the reading is
                            // divided by 1000, matching the unit "A" that non-1:1 ratios get.
                            if (dt.Rows[0][8].ToString() == "1:10" && dt.Rows[0][5].ToString() == "600 mA")
                                reading = double.Parse(dt.Rows[0][6].ToString()) / 1000;
                            else
                                reading = double.Parse(dt.Rows[0][6].ToString());
                        }
                        else
                        {
                            // Only the "600 uA" range is scaled. Example: 250 becomes 0.25 mA.
                            // Every other mA range is used as stored.
                            if (dt.Rows[0][5].ToString() == "600 uA")
                                reading = double.Parse(dt.Rows[0][6].ToString()) / 1000;
                            else
                                reading = double.Parse(dt.Rows[0][6].ToString());
                        }

                    }
                    else if (dt.Rows[0][3].ToString() == "A DC" || dt.Rows[0][3].ToString() == "A AC" || dt.Rows[0][3].ToString() == "A AC DC" || dt.Rows[0][3].ToString() == "Clamp A ACDC")
                    {

                        // Amp readings of all four modes are used as stored.
                        reading = double.Parse(dt.Rows[0][6].ToString());

                    }



                    // An OL first reading starts with both min and max flagged as overloaded.
                    if (dt.Rows[0][4].ToString() != "OL")
                    {
                        if (dt.Rows[0][4].ToString() != "FUSE")
                        {
                            fd = reading;
                            ff = reading;
                            fh = 0;
                        }
                        else
                        {
                            fd = reading;
                            ff = reading;
                            fh = 0;
                        }
                    }
                    else
                    {
                        min_ol = max_ol = true;
                    }



                    // The series starts empty. Its points come from dt1 when chart2 is bound after
                    // the loop.
                    series2.Points.Clear();

                    // One pass per row. Column 6 is parsed here even on OL, -OL and FUSE rows, so
                    // those rows still need a number there. A parse failure leaves the loop
                    // through the outer catch.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {


                        // The chart's X values are indexed only for the first four rows. From the
                        // fifth row on, it uses real X values.
                        if (i >= 4)
                        {
                            series2.IsXValueIndexed = false;
                        }

                        {

                            // Same mode test as for the first row. Continuity on the 600 Ω range
                            // is grouped with the volt modes here.
                            if (dt.Rows[i][3].ToString() == "Diode" || (dt.Rows[i][5].ToString().Contains("600 Ω") && dt.Rows[i][3].ToString() == "Continuity") || dt.Rows[i][3].ToString() == "V AC 10M" || dt.Rows[i][3].ToString() == "V AC 1M" || dt.Rows[i][3].ToString() == "V AC 10M LPF" || dt.Rows[i][3].ToString() == "V AC 1M LPF" || dt.Rows[i][3].ToString() == "V AC DC" || dt.Rows[i][3].ToString() == "V DC")
                            {
                                Yunit = "V";
                                // 600 Ω continuity rows switch to the unit "ohm". Volt and diode
                                // rows do not contain that range text.
                                if (dt.Rows[i][5].ToString().Contains("600 Ω"))
                                    Yunit = "ohm";
                            }
                            else if (dt.Rows[i][3].ToString() == "mV AC DC" || dt.Rows[i][3].ToString() == "mV DC")
                            {
                                Yunit = "mV";
                            }
                            else if (dt.Rows[i][3].ToString() == "Frequency")
                            {
                                Yunit = "KHz";
                            }
                            else if (dt.Rows[i][3].ToString() == "Duty")
                            {
                                Yunit = "%";
                            }
                            else if (dt.Rows[i][3].ToString() == "Resistance")
                            {
                                Yunit = "KOhm";
                            }
                            else if (dt.Rows[i][3].ToString() == "Continuty" && dt.Rows[i][5].ToString().Contains("Ohm"))
                            {
                                Yunit = "Ohm";
                            }
                            else if (dt.Rows[i][3].ToString() == "TC K" || dt.Rows[i][3].ToString() == "TC J" || dt.Rows[i][3].ToString() == "Pt 100" ||
                                dt.Rows[i][3].ToString() == "Pt 1000")
                            {
                                if (dt.Rows[i][5].ToString() == "Deg C")
                                {
                                    Yunit = "Deg C";
                                }
                                else if (dt.Rows[i][5].ToString() == "Deg F")
                                {
                                    Yunit = "Deg F";
                                }
                                else
                                {
                                    Yunit = "k";
                                }
                            }
                            else if (dt.Rows[i][3].ToString() == "Capacitance")
                            {
                                Yunit = "uF";
                            }
                            else if (dt.Rows[i][3].ToString() == "mA DC" || dt.Rows[i][3].ToString() == "mA AC" || dt.Rows[i][3].ToString() == "mA AC DC" || dt.Rows[i][3].ToString() == "Scale" || dt.Rows[i][3].ToString() == "Clamp mA ACDC")
                            {
                                if (dt.Rows[i][3].ToString() == "Clamp mA ACDC")
                                {
                                    if (dt.Rows[i][8].ToString() == "1:1")
                                        Yunit = "mA";
                                    else
                                        Yunit = "A";
                                }
                                else
                                {
                                    if (dt.Rows[i][3].ToString() == "Scale")
                                    {
                                        Yunit = "%";
                                    }
                                    else
                                        Yunit = "mA";
                                }
                            }
                            else if (dt.Rows[i][3].ToString() == "A DC" || dt.Rows[i][3].ToString() == "A AC" || dt.Rows[i][3].ToString() == "A AC DC" || dt.Rows[i][3].ToString() == "Clamp A ACDC")
                            {
                                Yunit = "A";
                            }



                            // Each mode branch below sets reading, and most also rank the range
                            // (pre_rang) and pick ymax as the Y-axis maximum text.
                            if (dt.Rows[i][3].ToString() == "V AC 10M" || dt.Rows[i][3].ToString() == "V AC 1M" || dt.Rows[i][3].ToString() == "V AC 10M LPF" || dt.Rows[i][3].ToString() == "V AC 1M LPF" || dt.Rows[i][3].ToString() == "V AC DC" || dt.Rows[i][3].ToString() == "V DC")
                            {
                                // Volt readings are not scaled. Any range text other than the
                                // three listed ranks 3.
                                reading = double.Parse(dt.Rows[i][6].ToString());

                                // The range text maps to a rank (0 = lowest). maxrange keeps the
                                // highest rank seen, and ymax is the full-scale value for that
                                // rank.
                                if (dt.Rows[i][5].ToString() == "6V")
                                    pre_rang = 0;
                                else if (dt.Rows[i][5].ToString() == "60V")
                                    pre_rang = 1;
                                else if (dt.Rows[i][5].ToString() == "600V")
                                    pre_rang = 2;
                                else
                                    pre_rang = 3;
                                if (dt.Rows[i][3].ToString() == "V DC")
                                {
                                    // DC modes track a highest range (maxrange) and a REL state. A
                                    // non-REL reading can set ymax only while no REL reading has
                                    // been seen. A REL reading at the same or a higher range
                                    // switches to the wider REL scale. Because maxrange only
                                    // grows, ymax keeps the largest range seen in the log.
                                    if (maxrange <= pre_rang && dt.Rows[i][7].ToString() != "REL" && !DC_rel)
                                    {
                                        maxrange = pre_rang;
                                        // Example: 6V rows give rank 0 and ymax "6.5000". A later
                                        // 60V row raises maxrange to 1 and ymax to "65.000". A 6V
                                        // row after that leaves both unchanged.
                                        if (maxrange == 0)
                                            ymax = "6.5000";
                                        else if (maxrange == 1)
                                            ymax = "65.000";
                                        else if (maxrange == 2)
                                            ymax = "650.00";
                                        else
                                            ymax = "1150.0";
                                    }
                                    else if (maxrange <= pre_rang && dt.Rows[i][7].ToString() == "REL")
                                    {
                                        // Once set, DC_rel blocks the non-REL branch, so later
                                        // plain readings at the same range cannot narrow ymax
                                        // back.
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
                                    // After either branch above has run, maxrange is already at
                                    // least pre_rang, so this check can only matter when neither
                                    // branch ran.
                                    if (pre_rang > maxrange)
                                        DC_rel = false;

                                }
                                else
                                {
                                    // AC and AC+DC volt modes have no REL handling. Their ymax
                                    // follows only the highest range seen.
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
                            }
                            else if (dt.Rows[i][3].ToString() == "Diode" || (dt.Rows[i][5].ToString().Contains("600 Ω") && dt.Rows[i][3].ToString() == "Continuity"))
                            {

                                // Diode and 600 Ω continuity use a fixed maximum and leave
                                // maxrange unchanged.
                                reading = double.Parse(dt.Rows[i][6].ToString());
                                if (dt.Rows[i][3].ToString() == "Diode")
                                    ymax = "6.5000";
                                else
                                    ymax = "650.0";

                            }
                            else if (dt.Rows[i][3].ToString() == "mV AC DC" || dt.Rows[i][3].ToString() == "mV DC")
                            {

                                // "60 mV" ranks 0, and any other mV range text ranks 1.
                                reading = double.Parse(dt.Rows[i][6].ToString());
                                if (dt.Rows[i][5].ToString() == "60 mV")
                                    pre_rang = 0;
                                else
                                    pre_rang = 1;
                                if (dt.Rows[i][3].ToString() == "mV DC")
                                {
                                    // Same REL rules as V DC, but with two ranks. Example: a REL
                                    // row on the 600 mV range gives ymax "999.99".
                                    if (maxrange <= pre_rang && dt.Rows[i][7].ToString() != "REL" && !DC_rel)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "65.000";
                                        else
                                            ymax = "650.00";
                                    }
                                    else if (maxrange <= pre_rang && dt.Rows[i][7].ToString() == "REL")
                                    {
                                        // REL readings get the wider scale of 99.999 or 999.99.
                                        DC_rel = true;
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "99.999";
                                        else
                                            ymax = "999.99";
                                    }
                                    if (pre_rang > maxrange)
                                        DC_rel = false;
                                }
                                else
                                {
                                    // mV AC DC ignores the REL flag and follows only the highest
                                    // range.
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "65.000";
                                        else
                                            ymax = "650.00";
                                    }
                                }
                            }
                            else if (dt.Rows[i][3].ToString() == "Frequency")
                            {
                                // The scaling is the same as for the first row. Ranks are taken
                                // after the value is scaled.
                                if (dt.Rows[i][5].ToString() == "600 Hz")
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString()) / 1000;
                                }
                                else if (dt.Rows[i][5].ToString() == "1 MHz")
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString()) * 1000;
                                }
                                else
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString());
                                }
                                // Any frequency range not listed, including "1 MHz", ranks
                                // highest.
                                if (dt.Rows[i][5].ToString() == "600 Hz")
                                    pre_rang = 0;
                                else if (dt.Rows[i][5].ToString() == "6 kHz")
                                    pre_rang = 1;
                                else if (dt.Rows[i][5].ToString() == "60 kHz")
                                    pre_rang = 2;
                                else if (dt.Rows[i][5].ToString() == "600 kHz")
                                    pre_rang = 3;
                                else
                                    pre_rang = 4;
                                // Example: a "6 kHz" row after "600 Hz" rows raises maxrange to 1,
                                // so ymax becomes "6.5000" kHz.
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
                                    else
                                        ymax = "1550.0";
                                }
                            }
                            else if (dt.Rows[i][3].ToString() == "Duty")
                            {

                                // Duty always uses the fixed maximum 99.99 and leaves maxrange as
                                // it is.
                                reading = double.Parse(dt.Rows[i][6].ToString());
                                ymax = "99.99";
                            }
                            else if (dt.Rows[i][3].ToString() == "Resistance")
                            {
                                // Example: 300 on the "600 Ohm" range becomes 0.3 kOhm, and 2.5 on
                                // "6 MOhm" becomes 2500 kOhm.
                                if (dt.Rows[i][5].ToString() == "600 Ohm")
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString()) / 1000;
                                }
                                else if (dt.Rows[i][5].ToString() == "6 MOhm" || dt.Rows[i][5].ToString() == "40 MOhm")
                                {
                                   
                                        reading = double.Parse(dt.Rows[i][6].ToString()) * 1000;
                                   
                                }
                                else
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString());
                                }
                                // Any range not listed, for example "40 MOhm", ranks 5. That gives
                                // ymax "42000", which has no '.', so the axis labels later fall
                                // back to the format "0".
                                if (dt.Rows[i][5].ToString() == "600 Ohm")
                                    pre_rang = 0;
                                else if (dt.Rows[i][5].ToString() == "6 KOhm")
                                    pre_rang = 1;
                                else if (dt.Rows[i][5].ToString() == "60 KOhm")
                                    pre_rang = 2;
                                else if (dt.Rows[i][5].ToString() == "600 KOhm")
                                    pre_rang = 3;
                                else if (dt.Rows[i][5].ToString() == "6 MOhm")
                                    pre_rang = 4;
                                else
                                    pre_rang = 5;

                                // maxrange only grows here, so a log that moves from 6 MOhm back
                                // to 600 Ohm keeps the 6 MOhm scale.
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
                            }
                            else if (dt.Rows[i][3].ToString() == "Continuity" && dt.Rows[i][5].ToString().Contains("Ohm"))
                            {

                                // This branch sets no ymax. The axis maximum stays whatever an
                                // earlier row or branch left.
                                reading = double.Parse(dt.Rows[i][6].ToString());
                            }
                            else if (dt.Rows[i][3].ToString() == "TC K" || dt.Rows[i][3].ToString() == "TC J" || dt.Rows[i][3].ToString() == "Pt 100" ||
                                dt.Rows[i][3].ToString() == "Pt 1000")
                            {


                                // Temperature readings are used as stored, in whatever unit column
                                // 5 names.
                                reading = double.Parse(dt.Rows[i][6].ToString());
                                // For temperature, a REL reading ranks above a normal one, which
                                // selects the wider REL scale. The axis maximum also depends on
                                // the unit in column 5.
                                if (dt.Rows[i][3].ToString() == "TC K")
                                {
                                    // The rank comes from the REL flag in column 7, not from a
                                    // range.
                                    if (dt.Rows[i][7].ToString() == "REL")
                                        pre_rang = 1;
                                    else
                                        pre_rang = 0;

                                    // Example: a TC K row in Deg C without REL gives ymax
                                    // "1380.0". A later REL row ranks 1 and gives "1600.0". Later
                                    // non-REL rows rank 0 and leave it there.
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "1380.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "2510.0";
                                            else
                                                ymax = "1660.0";
                                        }
                                        else
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "1600.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "3010.0";
                                            else
                                                ymax = "2510.0";
                                        }
                                    }
                                }
                                else if (dt.Rows[i][3].ToString() == "TC J")
                                {
                                    if (dt.Rows[i][7].ToString() == "REL")
                                        pre_rang = 1;
                                    else
                                        pre_rang = 0;

                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        
                                        // TC J follows the TC K pattern with its own limits.
                                        // Example: a REL row in Deg F gives "2610.0".
                                        if (maxrange == 0)
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "1210.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "2210.0";
                                            else
                                                ymax = "1500.0";
                                        }
                                        else
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "1510.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "2610.0";
                                            else
                                                ymax = "2000.0";
                                        }
                                    }
                                }
                                else if (dt.Rows[i][3].ToString() == "Pt 100")
                                {
                                    if (dt.Rows[i][7].ToString() == "REL")
                                        pre_rang = 1;
                                    else
                                        pre_rang = 0;

                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;

                                         // Pt 100 follows the same pattern. Example: a non-REL Deg
                                         // C row gives "860.0".
                                         if (maxrange == 0)
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "860.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "1580.0";
                                            else
                                                ymax = "1150.0";
                                        }
                                        else
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "1100.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "2010.0";
                                            else
                                                ymax = "1200.0";
                                        }
                                    }
                                }
                                else
                                {
                                    // The outer test leaves only Pt 1000 for this branch.
                                    if (dt.Rows[i][7].ToString() == "REL")
                                        pre_rang = 1;
                                    else
                                        pre_rang = 0;

                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "860.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "1600.0";
                                            else
                                                ymax = "1150.0";
                                        }
                                        else
                                        {
                                            if (dt.Rows[i][5].ToString() == "Deg C")
                                                ymax = "1100.0";
                                            else if (dt.Rows[i][5].ToString() == "Deg F")
                                                ymax = "2020.0";
                                            else
                                                ymax = "1200.0";
                                        }
                                    }
                                }
                            }
                            else if (dt.Rows[i][3].ToString() == "Capacitance")
                            {
                                // Example: 4.7 on the "10 nF" range becomes 0.0047 uF.
                                if (dt.Rows[i][5].ToString() == "10 nF" || dt.Rows[i][5].ToString() == "100 nF")
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString()) / 1000;
                                }
                                else
                                {
                                    reading = double.Parse(dt.Rows[i][6].ToString());
                                }
                                // Any capacitance range not listed ranks highest, with ymax
                                // "1200".
                                if (dt.Rows[i][5].ToString() == "10 nF")
                                    pre_rang = 0;

                                else if (dt.Rows[i][5].ToString() == "100 nF")
                                    pre_rang = 1;
                                else if (dt.Rows[i][5].ToString() == "1 uF")
                                    pre_rang = 2;
                                else if (dt.Rows[i][5].ToString() == "10 uF")
                                    pre_rang = 3;
                                else if (dt.Rows[i][5].ToString() == "100 uF")
                                    pre_rang = 4;
                                else
                                    pre_rang = 5;
                                // Example: a "1 uF" row ranks 2 and gives ymax "1.200" uF.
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
                            }
                            else if (dt.Rows[i][3].ToString() == "mA DC" || dt.Rows[i][3].ToString() == "mA AC" || dt.Rows[i][3].ToString() == "mA AC DC" || dt.Rows[i][3].ToString() == "Scale" || dt.Rows[i][3].ToString() == "Clamp mA ACDC")
                            {




                                // Clamp mA rows rank on both mA and A range texts. Any text not
                                // listed ranks 4, with ymax "650.00".
                                if (dt.Rows[i][3].ToString() == "Clamp mA ACDC")
                                {
                                    if (dt.Rows[i][8].ToString() == "1:10" && dt.Rows[i][5].ToString() == "600 mA")
                                        reading = double.Parse(dt.Rows[i][6].ToString()) / 1000;
                                    else
                                        reading = double.Parse(dt.Rows[i][6].ToString());

                                    // "60 mA" ranks 0, "600 mA" 1, "6 A" 2, "60 A" 3, and anything
                                    // else 4.
                                    if (dt.Rows[i][5].ToString() == "60 mA")
                                        pre_rang = 0;
                                    else if (dt.Rows[i][5].ToString() == "600 mA")
                                        pre_rang = 1;
                                    else if (dt.Rows[i][5].ToString() == "6 A")
                                        pre_rang = 2;
                                    else if (dt.Rows[i][5].ToString() == "60 A")
                                        pre_rang = 3;
                                    else
                                        pre_rang = 4;

                                    // Example: a "6 A" clamp row after "600 mA" rows raises
                                    // maxrange to 2 and gives ymax "6.5000".
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "65.000";
                                        else if (maxrange == 1)
                                        {
                                            // On the 600 mA clamp range, the 1:10 ratio plots in
                                            // A (0.6500), while other ratios plot in mA (650.00).
                                            if (dt.Rows[i][8].ToString() == "1:10")
                                                ymax = "0.6500";
                                            else
                                                ymax = "650.00";
                                        }
                                        else if (maxrange == 2)
                                            ymax = "6.5000";
                                        else if (maxrange == 3)
                                            ymax = "65.000";
                                        else
                                            ymax = "650.00";
                                    }
                                }
                                else
                                {
                                    // Applies to mA DC, mA AC, mA AC DC and Scale.
                                    if (dt.Rows[i][5].ToString() == "600 uA")
                                        reading = double.Parse(dt.Rows[i][6].ToString()) / 1000;
                                    else
                                        reading = double.Parse(dt.Rows[i][6].ToString());

                                    // Example: a "6 mA" row ranks 1. Any text not listed ranks 3.
                                    if (dt.Rows[i][5].ToString() == "600 uA")
                                        pre_rang = 0;
                                    else if (dt.Rows[i][5].ToString() == "6 mA")
                                        pre_rang = 1;
                                    else if (dt.Rows[i][5].ToString() == "60 mA")
                                        pre_rang = 2;
                                    else
                                        pre_rang = 3;

                                    // Scale mode always uses a fixed maximum of 140 and ignores
                                    // maxrange.
                                    if (dt.Rows[i][3].ToString() == "Scale")
                                        ymax = "140.00";
                                    else if (dt.Rows[i][3].ToString() == "mA DC")
                                    {


                                        // mA DC uses the same REL rules as V DC, with four ranks.
                                        if (maxrange <= pre_rang && dt.Rows[i][7].ToString() != "REL" && !DC_rel)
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
                                        else if (maxrange <= pre_rang && dt.Rows[i][7].ToString() == "REL")
                                        {
                                            // REL mA readings get scales of 0.9999 up to 999.99.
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
                                    else
                                    {
                                        // mA AC and mA AC DC ignore the REL flag.
                                        if (maxrange <= pre_rang)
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
                                    }

                                }


                            }
                            else if (dt.Rows[i][3].ToString() == "A DC" || dt.Rows[i][3].ToString() == "A AC" || dt.Rows[i][3].ToString() == "A AC DC" || dt.Rows[i][3].ToString() == "Clamp A ACDC")
                            {


                                // Amp readings are used as stored. "6 A" ranks 0, and any other
                                // range ranks 1.
                                reading = double.Parse(dt.Rows[i][6].ToString());

                                // The clamp branch below ignores this rank, but A DC, A AC and A
                                // AC DC use it.
                                if (dt.Rows[i][5].ToString() == "6 A")
                                    pre_rang = 0;
                                else
                                    pre_rang = 1;

                                if (dt.Rows[i][3].ToString() == "Clamp A ACDC")
                                {
                                    // For clamp A the Y maximum follows the decimals in the
                                    // reading's own text. Example: "12.345" has 3 decimals, so
                                    // ymax is "65.000". A reading with no '.' throws on spl[1] and
                                    // uses "65000".
                                    string[] spl = dt.Rows[i][6].ToString().Split('.');
                                    try
                                    {
                                        // Decimal counts of 5 or more, or an empty fraction such
                                        // as "12.", match no case and leave ymax as it was.
                                        if (spl[1].Length == 4)
                                            ymax = "6.5000";
                                        else if (spl[1].Length == 3)
                                            ymax = "65.000";
                                        else if (spl[1].Length == 2)
                                            ymax = "650.00";
                                        else if (spl[1].Length == 1)
                                            ymax = "6500.0";

                                    }
                                    catch (Exception ex)
                                    {
                                        ymax = "65000";
                                    }


                                }
                                else if (dt.Rows[i][3].ToString() == "A DC")
                                {
                                    // Example: a non-REL row on a range other than "6 A" reading
                                    // 12.0 gives ymax "22.000", because 12.0 is above 10.5.
                                    if (maxrange <= pre_rang && dt.Rows[i][7].ToString() != "REL" && !DC_rel)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "6.5000";
                                        else
                                        {
                                            ymax = "11.000";
                                            // On the high current range, readings above 10.5
                                            // (above 21.5 with REL) double the axis maximum.
                                            if (double.Parse(dt.Rows[i][6].ToString()) > 10.5)
                                                ymax = "22.000";
                                        }
                                    }
                                    else if (maxrange <= pre_rang && dt.Rows[i][7].ToString() == "REL")
                                    {
                                        // REL readings on the high range get "21.000", or "42.000"
                                        // above 21.5.
                                        DC_rel = true;
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "9.9999";
                                        else
                                        {
                                            ymax = "21.000";
                                            if (double.Parse(dt.Rows[i][6].ToString()) > 21.5)
                                                ymax = "42.000";
                                        }
                                    }
                                    if (pre_rang > maxrange)
                                        DC_rel = false;
                                }
                                else
                                {
                                    // A AC and A AC DC use the non-REL limits only.
                                    if (maxrange <= pre_rang)
                                    {
                                        maxrange = pre_rang;
                                        if (maxrange == 0)
                                            ymax = "6.5000";
                                        else
                                        {
                                            ymax = "11.000";
                                            if (double.Parse(dt.Rows[i][6].ToString()) > 10.5)
                                                ymax = "22.000";
                                        }
                                    }
                                }
                            }

                            // dt1 holds every reading for chart2, as a label string and a value.
                            // dt2 holds parsed DateTimes for chart1 and keeps only the 10 newest
                            // rows.
                            dt1.Rows.Add(dt.Rows[i][1] + " " + dt.Rows[i][2], reading);
                            // DateTime.Parse uses the current culture. A date or time it cannot
                            // read ends the handler through the outer catch, because this line
                            // sits outside the inner try blocks.
                            dt2.Rows.Add(DateTime.Parse(dt.Rows[i][1] + " " + dt.Rows[i][2]), reading);



                            // ymax must be set by one of the mode branches by this point. An
                            // unknown mode leaves it empty, so the parse throws and the outer
                            // catch ends the handler.
                            chart2.ChartAreas[0].AxisY.Maximum = double.Parse(ymax);
                            // The axis maximum is set and recalculated on every row, so the last
                            // ymax set during the loop is the one that stays.
                            chart2.ChartAreas[0].RecalculateAxesScale();
                            try
                            {
                                // Adds the overload status to the last chart point's tooltip. Any
                                // error, for example a series with no points, is ignored.
                                if (dt.Rows[i][4].ToString() == "OL" || dt.Rows[i][4].ToString() == "-OL")
                                    chart2.Series[0].Points[chart2.Series[0].Points.Count - 1].ToolTip = "#VALX \n #VALY(" + dt.Rows[i][4].ToString() + ")";
                            }
                            catch (Exception ex)
                            {
                            }

                            // The row is added first and then trimmed. From the eleventh row on,
                            // the count stays at 10.
                            if (dt2.Rows.Count > 10)
                                dt2.Rows.RemoveAt(0);
                            // During the loop the legend uses min_value, max_value and avg_valu1
                            // as they stood before this row updates them, so it lags one row
                            // behind.
                            if (Chart_Min_max.Checked)
                            {
                                series2.LegendText = dt.Rows[i][3].ToString() + " [ " + Yunit + " ] " + "\n Min:" + min_value + " " + Yunit + "\n Max:" + max_value + " " + Yunit + "\nAvg.:" + avg_valu1.ToString("0.0000") + " " + Yunit;
                                chart2.Update();
                            }
                            else
                            {
                                series2.LegendText = dt.Rows[i][3].ToString() + " [ " + Yunit + " ] ";
                                chart2.Update();
                            }
                            // Errors in this statistics block are swallowed. The loop then goes on
                            // with the next row.
                            try
                            {
                                // The first reading seeds min and max. Both flags are set here, so
                                // later rows compare instead of reseeding. ol_first_time is
                                // cleared after the loop, but nogo_first_time is not cleared here.
                                if (!ol_first_time)
                                {
                                    min_value = reading;
                                    max_value = reading;
                                    avg_value = 0;
                                    ol_first_time = true;
                                
                            
                                }
                                // If nogo_first_time is already true when the handler starts, this
                                // block does not reseed.
                                if (!nogo_first_time)
                                {
                                    min_value = reading;
                                    max_value = reading;
                                    avg_value = 0;
                                    nogo_first_time = true;

                                }

                                // Only OL and -OL count as overloads. FUSE rows take part in min,
                                // max and the average like normal readings.
                                if (dt.Rows[i][4].ToString() != "OL" && dt.Rows[i][4].ToString() != "-OL")
                                {
                                    {

                                        // Example: readings 3, 1 and 5 give min 1 and max 5.
                                        if (min_value > reading)
                                            min_value = reading;
                                        if (max_value < reading)
                                            max_value = reading;


                                        // Overload flags are cleared only when the label does not
                                        // already show an OL value, so an earlier overload stays
                                        // shown.
                                        if (Min_value1.Text != "-OL " + Yunit)
                                            min_ol = false;
                                        if (Max_Value1.Text != "OL " + Yunit)
                                            max_ol = false;

                                    }
                                }
                                else
                                {

                                    // Reached only when the first non-overload reading has not yet
                                    // been added to the average. Then min and max are overwritten
                                    // with ±6.3E+6 so the overload takes over the statistics
                                    // instead of mixing with one real value.
                                    if (avg_value == 0 && min_value == max_value && min_value != 0 && max_value != 0)
                                    {
                                        // Example: a log whose first row is OL seeds min and max
                                        // with that row's parsed value while avg_value is still 0,
                                        // so this branch runs.
                                        if (dt.Rows[i][4].ToString() == "OL")
                                        {
                                            // If min already holds -6.3E+6 from an earlier -OL,
                                            // keep it and raise only max, so both OL and -OL are
                                            // flagged.
                                            if (min_value != -6.3E+6)
                                            {
                                                min_ol = max_ol = true;
                                                min_ol_detected = false;
                                                max_ol_detected = true;
                                                min_value = 6.3E+6;
                                                max_value = 6.3E+6;

                                            }
                                            else
                                            {
                                                min_ol = max_ol = true;
                                                max_ol_detected = true;
                                                min_ol_detected = true;
                                                max_value = 6.3E+6;
                                            }

                                        }
                                        else
                                        {
                                            // Mirrors the OL case: an earlier OL that set max to
                                            // 6.3E+6 is kept, and only min is lowered.
                                            if (max_value != 6.3E+6)
                                            {
                                                min_ol = max_ol = true;
                                                min_ol_detected = true;
                                                max_ol_detected = false;
                                                min_value = -6.3E+6;
                                                max_value = -6.3E+6;

                                            }
                                            else
                                            {
                                                min_ol = max_ol = true;
                                                min_ol_detected = true;
                                                max_ol_detected = true;
                                                min_value = -6.3E+6;

                                            }
                                        }




                                    }



                                    else
                                    {
                                        // Later overloads only set flags and leave the numeric min
                                        // and max as they are.
                                        if (dt.Rows[i][4].ToString() == "OL")
                                        {
                                            // max_ol_detected is set only when the max label does
                                            // not already show "OL".
                                            max_ol = true;
                                            if (Max_Value1.Text != "OL " + Yunit)
                                                max_ol_detected = true;
                                        }

                                        else
                                        {
                                            min_ol = true;
                                            min_ol_detected = true;
                                        }

                                    }

                                }



                                // Numbers on the min and max labels use default double formatting,
                                // while the average is formatted with the invariant culture
                                // further down.
                                if (!min_ol)
                                {
                                    Min_value1.Text = min_value.ToString() + " " + Yunit;

                                }
                                else
                                {
                                    // min_ol_detected picks between "-OL" and "OL" on the min
                                    // label. The max label uses the opposite mapping.
                                    if (!min_ol_detected)
                                        Min_value1.Text = "OL " + Yunit;
                                    else
                                        Min_value1.Text = "-OL " + Yunit;
                                }
                                // For the max label, a clear max_ol_detected means "-OL" and a set
                                // one means "OL".
                                if (!max_ol)
                                {
                                    Max_Value1.Text = max_value.ToString() + " " + Yunit;

                                }
                                else
                                    if (!max_ol_detected)
                                        Max_Value1.Text = "-OL " + Yunit;
                                    else
                                        Max_Value1.Text = "OL " + Yunit;





                                // Overload rows are left out of the average. avg_count starts at 1
                                // and is incremented after dividing, so avg_valu1 is the mean so
                                // far. Example: readings 2 and 4 give 2/1, then 6/2 = 3.
                                if (dt.Rows[i][4].ToString() != "OL" && dt.Rows[i][4].ToString() != "-OL")
                                {
                                    avg_value += reading;
                                    avg_valu1 = avg_value / avg_count;
                                    avg_count++;

                                }
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                    }


                    // Binding happens once, after every row has been added. chart1 shows only
                    // dt2's ten newest rows, and chart2 shows all of dt1.
                    chart1.DataSource = dt2;
                    chart2.DataSource = dt1;
                    chart1.DataBind(); chart1.Update();
                    chart2.DataBind(); chart2.Update();

                    double Avg_ = 0; 
                    // Cleared so the next file selection reseeds min and max from its first
                    // reading.
                    ol_first_time = false;


                    try
                    {
                        // The decimals in ymax set both the Y-axis label format and the precision
                        // of the average. Example: "65.000" gives 3 decimals, so the format is
                        // "0.000". A ymax with no '.', such as "42000" or "1200", makes strArr[1]
                        // throw, and the catch falls back to "0".
                        string[] strArr = ymax.Split('.');
                        // avg_text stays empty for an empty fraction, or for 5 or more decimals.
                        // Then the label shows only the unit.
                        string avg_text = "";
                        try
                        {
                            switch (strArr[1].Length)
                            {
                                case 0:
                                    avg_text = "";

                                    break;
                                case 1:


                                    // The invariant culture always writes '.' as the decimal
                                    // separator, whatever the system settings.
                                    avg_text = avg_valu1.ToString("0.0",CultureInfo.InvariantCulture);
                                    chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
                                    break;
                                case 2:

                                    avg_text = avg_valu1.ToString("0.00",CultureInfo.InvariantCulture);
                                    chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                                    break;
                                case 3:

                                    avg_text = avg_valu1.ToString("0.000",CultureInfo.InvariantCulture);
                                    chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.000";
                                    break;
                                case 4:

                                    avg_text = avg_valu1.ToString("0.0000", CultureInfo.InvariantCulture);
                                    chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                                    break;
                            }
                        }
                        catch (Exception ex)
                        {
                            // Example: ymax "42000" with an average of 12345.6 gives "12346".
                            avg_text = avg_valu1.ToString("0",CultureInfo.InvariantCulture);
                            chart2.ChartAreas[0].AxisY.LabelStyle.Format = "0";
                        }
                        // The average label combines the formatted text with the last row's unit.
                        Avg_value1.Text = avg_text + " " + Yunit;
                    }
                    catch (Exception ex) { }


                    // The final legends use the label texts, so overload marks such as "OL V"
                    // appear in them. This check reads chart2_min_max, while the loop above read
                    // Chart_Min_max.
                    if (chart2_min_max.Checked)
                    {
                        series2.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + Yunit + " ] " + "\n Min:" + Min_value1.Text + " \n Max:" + Max_Value1.Text + " \nAvg.:" + Avg_value1.Text + " ";
                        chart2.Update();
                        // chart1's legend gets the same text, with one less space before the line
                        // break.
                        series1.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + Yunit + " ]" + "\n Min:" + Min_value1.Text + " \n Max:" + Max_Value1.Text + " \nAvg.:" + Avg_value1.Text + " ";
                        chart1.Update();
                    }
                    else
                    {
                        series2.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + Yunit + " ] ";
                        chart2.Update();
                        series1.LegendText = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + Yunit + " ] ";
                        chart1.Update();
                    }





                    // Both axis titles use the last row's mode and unit.
                    chart2.ChartAreas[0].AxisX.Title = "Time";
                    chart2.ChartAreas[0].AxisY.Title = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + Yunit + " ] ";
                    chart1.ChartAreas[0].AxisX.Title = "Time";

                    chart1.ChartAreas[0].AxisY.Title = dt.Rows[dt.Rows.Count - 1][3].ToString() + " [ " + Yunit + " ] ";
                    // The axis scale is recalculated once more, after the label format and titles
                    // have changed.
                    chart2.ChartAreas[0].RecalculateAxesScale();

                    // The file is read a second time, as an XmlDocument, so the report nodes can
                    // be reached by their position.
                    XmlDocument doc = new XmlDocument();
                    // A null resolver stops the document from fetching external DTDs or entities
                    // while loading.
                    doc.XmlResolver = null;
                    // Load throws on missing or malformed XML. That ends the handler through the
                    // outer catch, after the charts and statistics are already filled.
                    doc.Load(file_name);

                    // The last child of the root holds the report details. RNAME is expected to be
                    // followed by the date node and then the notes node. If they are missing, an
                    // error is raised and ignored.
                    int k = doc.DocumentElement.ChildNodes.Count - 1;
                    // If the root has no children, k is -1 and indexing throws to the outer catch.
                    // Start and stop times and the pass/fail marks are then never set.
                    for (int l = 0; l < (doc.DocumentElement.ChildNodes[k].ChildNodes.Count); l++)
                    {
                        // Each RNAME match overwrites all three fields, so the last match wins.
                        if (doc.DocumentElement.ChildNodes[k].ChildNodes[l].Name == "RNAME")
                        {
                            try
                            {
                                textBox7.Text = doc.DocumentElement.ChildNodes[k].ChildNodes[l].InnerText;
                                form_date1.Text = doc.DocumentElement.ChildNodes[k].ChildNodes[l + 1].InnerText;
                                richTextBox1.Text = doc.DocumentElement.ChildNodes[k].ChildNodes[l + 2].InnerText;
                            }
                            catch (Exception ex)
                            {
                            }
                        }

                    }


                    // Start and stop are the first and last rows' date and time text, as stored,
                    // without parsing.
                    start_time.Text = (dt.Rows[0][1].ToString() + " " + dt.Rows[0][2].ToString()).ToString();
                    stop_time.Text = (dt.Rows[dt.Rows.Count - 1][1].ToString() + " " + dt.Rows[dt.Rows.Count - 1][2].ToString()).ToString();
                    // The delete button is enabled only after a file has been loaded this far.
                    Delete_File.Enabled = true;

                    // The loop runs over the grid rows but indexes dt, which assumes the grid
                    // shows dt row for row. Each row keeps its own condition and limits. Limits
                    // look like "number unit", and only the number before the first space is
                    // parsed.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Each row has its own try. An unparsable limit or reading skips the
                        // highlight for that row only.
                        try
                        {
                            // Column 10 holds the condition name. An empty text means the row has
                            // no condition.
                            if ((dt.Rows[i][10].ToString() != ""))
                            {
                                NoGo_Panel.Visible = true;



                                // Both limits default to 0. OverFlow sets only second_limit, and
                                // UnderFlow sets only first_limit.
                                double first_limit = 0, second_limit = 0;

                                NoGo_Condition.Text = dt.Rows[i][10].ToString();
                                if (NoGo_Condition.Text == "In-Between")
                                {

                                    First_Value_Nogo.Text = dt.Rows[i][11].ToString();
                                    Sec_Value_Nogo.Text = dt.Rows[i][12].ToString();

                                    // Example: "1.5 V" splits to "1.5" and parses as 1.5.
                                    first_limit = double.Parse(First_Value_Nogo.Text.Split(' ')[0]);
                                    second_limit = double.Parse(Sec_Value_Nogo.Text.Split(' ')[0]);



                                }
                                else if (NoGo_Condition.Text == "Both")
                                {
                                    First_Value_Nogo.Text = dt.Rows[i][11].ToString();
                                    Sec_Value_Nogo.Text = dt.Rows[i][12].ToString();

                                    first_limit = double.Parse(First_Value_Nogo.Text.Split(' ')[0]);
                                    second_limit = double.Parse(Sec_Value_Nogo.Text.Split(' ')[0]);

                                }
                                else if (NoGo_Condition.Text == "OverFlow")
                                {
                                    // OverFlow uses only the upper limit from column 12 and blanks
                                    // the lower field.
                                    First_Value_Nogo.Text = "";
                                    Sec_Value_Nogo.Text = dt.Rows[i][12].ToString();

                                    second_limit = double.Parse(Sec_Value_Nogo.Text.Split(' ')[0]);

                                }

                                else if (NoGo_Condition.Text == "UnderFlow")
                                {
                                    // UnderFlow uses only the lower limit from column 11 and
                                    // blanks the upper field.
                                    First_Value_Nogo.Text = dt.Rows[i][11].ToString();
                                    Sec_Value_Nogo.Text = "";

                                    first_limit = double.Parse(First_Value_Nogo.Text.Split(' ')[0]);

                                }
                                // Rows matching the stored condition are highlighted Khaki.
                                // In-Between highlights values strictly inside the limits, Both
                                // highlights values outside them, OverFlow highlights values above
                                // the second limit, and UnderFlow highlights values below the
                                // first limit. Bounds themselves are never highlighted.
                                if (NoGo_Condition.Text == "In-Between")
                                {
                                    // The comparison parses column 6 as stored, without the
                                    // scaling used for the chart. Example: 500 on a "600 Hz" row
                                    // is compared as 500, not 0.5.
                                    if (double.Parse(dt.Rows[i][6].ToString()) > first_limit && double.Parse(dt.Rows[i][6].ToString()) < second_limit)
                                    {
                                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                                    }


                                }
                                else if (NoGo_Condition.Text == "Both")
                                {

                                    // Example: with limits 1 and 5, readings 0.5 and 6 are
                                    // coloured, while 1 and 5 are not.
                                    if (double.Parse(dt.Rows[i][6].ToString()) < first_limit || double.Parse(dt.Rows[i][6].ToString()) > second_limit)
                                    {
                                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                                    }


                                }
                                else if (NoGo_Condition.Text == "OverFlow")
                                {
                                    // Example: with an upper limit of 10, a reading of 10.01 is
                                    // coloured and 10 is not.
                                    if (double.Parse(dt.Rows[i][6].ToString()) > second_limit)
                                    {

                                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                                    }

                                }

                                else if (NoGo_Condition.Text == "UnderFlow")
                                {
                                    // Example: with a lower limit of 2, a reading of 1.9 is
                                    // coloured and 2 is not.
                                    if (double.Parse(dt.Rows[i][6].ToString()) < first_limit)
                                    {

                                        dataGridView1.Rows[i].DefaultCellStyle.BackColor = System.Drawing.Color.Khaki;
                                    }

                                }


                            }
                            else
                            {
                                // A row with no condition hides the pass/fail panel and clears its
                                // fields, even if earlier rows set them.
                                NoGo_Panel.Visible = false;
                                // panel3 is hidden together with the pass/fail panel.
                                panel3.Visible = false;
                                // The chained assignment clears all three fields in one statement.
                                NoGo_Condition.Text = First_Value_Nogo.Text = Sec_Value_Nogo.Text = "";
                            }
                        }
                        catch (Exception ex) { }

                    }


                }

            }
            catch (Exception ex)
            {
                // The message includes the exception's own text. Fields filled before the failure
                // keep their values.
                MessageBox.Show("Selected File could not be opened: " + ex.Message);
            }
        }
    }
}
