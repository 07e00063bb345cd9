/*
 * Loads one saved meter session from disk when a row is picked in a meter's file list, and
 * rebuilds that meter's table, chart and summary labels from it. The meter index comes from the
 * sending control's name, the file path from the picked row, and the XML is read into dt1[i]. A
 * single pass over the rows does the per-row work: it converts each reading into the display unit,
 * raises the chart's Y maximum to the largest range seen, applies go/no-go highlighting, appends
 * to dt[i] and the series, and tracks min, max, average and overload state. Axis format, labels,
 * legend and report details are set after the pass. The scalar fields i, temp_unit, avg3 and
 * avg_counter are shared by all meters, while the other state lives in arrays indexed by i.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;
using System.IO.Ports;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {
        #region File_Details Selection

        /// <summary>
        /// Works out which meter it serves from the sending control's name rather than from
        /// anything bound to the list, so its writes go to that one meter's controls and arrays. It
        /// also overwrites the shared scalar fields along the way.
        /// </summary>
        private void file_details_SelectedIndexChange(Object sender1, EventArgs args)
        {
            // Holds the latest reading after unit conversion. It is not reset per row, so a row
            // whose function matches none of the branches below is plotted and counted with the
            // previous row's value.
            double value = 0;
            // The sender is cast to ListView directly, and this happens before the try block, so a
            // sender of any other type throws out of the handler.
            ListView sender = (ListView)sender1;

            // Only the last character of the list's name is read, so the index runs 0 to 9; a name
            // ending in 3 selects meter 3. A non-digit there makes int.Parse throw, and since this
            // is still before the try block that case is not caught here.
            string substring = sender.Name.Substring(sender.Name.Length - 1, 1);
            // i is a field rather than a local, so the chosen index stays set after this handler
            // returns, and every indexed access below reads it.
            i = int.Parse(substring);

            // Every failure below ends in this catch, which stops the load and says so. That
            // includes a missing file, an empty table (Rows[0]), an unparsable reading and a bad
            // timestamp. Whatever labels and rows were already updated stay on screen.
            try
            {
                // Clears the report details before anything is read, so a failed or empty load
                // leaves them blank instead of showing the previous file's values.
                Test_Purpose[i].Text = "";
                Report_Date1[i].Text = "";
                Report_Name[i].Text = "";
                // avg3 and avg_counter are single fields shared by all meters. avg_counter starts
                // at 1 so that the first in-range reading is divided by 1; after n in-range
                // readings it holds n + 1.
                avg3 = 0;
                avg_counter = 1;
                // max_range[i] only ever grows during the pass, so it starts at the lowest code,
                // 0. Max_Axial_Value[i] starts empty; if no row sets it, parsing it for the Y
                // maximum throws and the load ends in the outer catch.
                max_range[i] = 0;
                Max_Axial_Value[i] = "";
                // DC_Rel[i] records whether a relative (REL) reading has set the DC axis scale;
                // clearing it makes each file start on the absolute scales.
                DC_Rel[i] = false;

                // Local array sized Port_count of which only slot i is used; it holds the range
                // code of the row being processed. An index i at or past Port_count throws here
                // and ends in the outer catch.
                double[] dc_current_range = new double[Port_count];
                dc_current_range[i] = 0;

                // With no row selected nothing is loaded and the labels cleared above stay blank.
                if (File_details[i].SelectedIndices.Count != 0)
                {
                    string folderpath1 = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // The file name is rebuilt from the first four columns of the picked row
                    // joined by spaces, with ':' and ' ' in the third column turned into '_'
                    // because ':' is not allowed in Windows file names. For example columns A, B,
                    // 10:15:30 AM and C give "A B 10_15_30_AM C.xml".
                    string File_temp = this.File_details[i].SelectedItems[0].SubItems[0].Text + " " + this.File_details[i].SelectedItems[0].SubItems[1].Text + " " + this.File_details[i].SelectedItems[0].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + this.File_details[i].SelectedItems[0].SubItems[3].Text + ".xml";
                    // Each meter's sessions sit in their own folder under the user's roaming
                    // application data, e.g. ...\DMM\TempData_M\Meter2\ for i = 2.
                    string str = folderpath1 + "\\DMM\\TempData_M\\Meter" + i + "\\" + File_temp;
                    // Recorded before the file is read, so it keeps the picked name even if
                    // reading fails.
                    this.selected_file[i] = File_temp;

                    // DataTable.ReadXml adds to the rows a table already holds, so the table is
                    // emptied first to keep the previous file's rows out. The no-go panel is
                    // hidden here and shown again only if some row carries a condition.
                    dt1[i].Rows.Clear();
                    nogo_panel[i].Visible = false;
                    // As the code below uses them, columns 1 and 2 hold the date and time text, 3
                    // the function name, 4 the overload or fuse text, 5 the range or temperature
                    // unit, 6 the reading, 7 the REL flag, 8 the clamp ratio, 10 the go/no-go
                    // condition, and 11 and 12 the thresholds. A file with no rows throws at the
                    // first Rows[0] access below.
                    dt1[i].ReadXml(str);
                    // dt[i] receives one row of timestamp and converted value for each file row
                    // during the pass; it is emptied here so a new load does not stack onto the
                    // last one.
                    dt[i].Rows.Clear();
                    Table_Data[i].Update();
                    // Counts every row, overloaded ones included.
                    total_readings[i].Text = dt1[i].Rows.Count.ToString();

                    double max = 0, min = 0, sum_avg = 0;
                    // ol_calc counts overload rows during the pass.
                    long ol_calc = 0;

                    // Stamped with the moment the file is opened, not with any time stored in the
                    // file.
                    Report_Date[i].Text = DateTime.Now.ToString();

                    // Points start out indexed, that is evenly spaced by position; the loop
                    // switches to time-based X once it reaches a fifth row, so files of up to four
                    // rows stay evenly spaced.
                    series[i].IsXValueIndexed = true;
                    // Overload flags for the Min and Max labels; overload rows raise them and
                    // later in-range rows may clear them.
                    min_ol[i] = max_ol[i] = false;

                    // Picks the display unit from the first row's function in column 3. && binds
                    // tighter than ||, so the second test reads as "Continuity whose range
                    // contains V". A function matching no branch leaves temp_unit with whatever
                    // the shared field already held, possibly from another meter. The loop makes
                    // this choice again for every row.
                    if (dt1[i].Rows[0][3].ToString() == "Diode" || dt1[i].Rows[0][5].ToString().Contains("V") && dt1[i].Rows[0][3].ToString() == "Continuity" || dt1[i].Rows[0][3].ToString() == "V AC 10M" || dt1[i].Rows[0][3].ToString() == "V AC 1M" || dt1[i].Rows[0][3].ToString() == "V AC 10M LPF" || dt1[i].Rows[0][3].ToString() == "V AC 1M LPF" || dt1[i].Rows[0][3].ToString() == "V AC DC" || dt1[i].Rows[0][3].ToString() == "V DC")
                    {
                        temp_unit = "V";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "mV AC DC" || dt1[i].Rows[0][3].ToString() == "mV DC")
                    {
                        temp_unit = "mV";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Frequency")
                    {
                        temp_unit = "KHz";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Duty")
                    {
                        temp_unit = "%";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Resistance")
                    {
                        temp_unit = "KOhm";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Continuity" && dt1[i].Rows[0][5].ToString().Contains("600 Ω"))
                    {
                        temp_unit = "Ohm";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "TC K" || dt1[i].Rows[0][3].ToString() == "TC J" || dt1[i].Rows[0][3].ToString() == "Pt 100" || dt1[i].Rows[0][3].ToString() == "Pt 1000")
                    {
                        if (dt1[i].Rows[0][5].ToString() == "Deg C")
                        {
                            this.temp_unit = "Deg C";
                        }
                        else if (dt1[i].Rows[0][5].ToString() == "Deg F")
                        {
                            this.temp_unit = "Deg F";
                        }
                        else
                        {
                            // Temperature functions take their unit from column 5 rather than from
                            // a range; any text other than Deg C or Deg F is shown as "k".
                            this.temp_unit = "k";
                        }
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Capacitance")
                    {
                        temp_unit = "uF";
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "mA DC" || dt1[i].Rows[0][3].ToString() == "mA AC" || dt1[i].Rows[0][3].ToString() == "mA AC DC" || dt1[i].Rows[0][3].ToString() == "Scale" || dt1[i].Rows[0][3].ToString() == "Clamp mA ACDC")
                    {
                        // Clamp mA shows mA only at a 1:1 ratio; any other ratio text shows A.
                        if (dt1[i].Rows[0][3].ToString() == "Clamp mA ACDC")
                        {
                            if (dt1[i].Rows[0][8].ToString() == "1:1")
                                temp_unit = "mA";
                            else
                                temp_unit = "A";
                        }
                        else
                        {
                            // Scale is grouped with the mA functions but shown in percent.
                            if (dt1[i].Rows[0][3].ToString() == "Scale")
                            {
                                temp_unit = "%";
                            }
                            else
                                temp_unit = "mA";
                        }
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "A DC" || dt1[i].Rows[0][3].ToString() == "A AC" || dt1[i].Rows[0][3].ToString() == "A AC DC" || dt1[i].Rows[0][3].ToString() == "Clamp A ACDC")
                    {
                        temp_unit = "A";
                    }

                    // Converts the first row's reading into the unit picked above. Dividing or
                    // multiplying by 1000 brings a smaller or larger range into that one unit; the
                    // loop repeats the same conversion for every row.
                    if (dt1[i].Rows[0][3].ToString() == "V AC 10M" || dt1[i].Rows[0][3].ToString() == "V AC 1M" || dt1[i].Rows[0][3].ToString() == "V AC 10M LPF" || dt1[i].Rows[0][3].ToString() == "V AC 1M LPF" || dt1[i].Rows[0][3].ToString() == "V AC DC" || dt1[i].Rows[0][3].ToString() == "V DC")
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Diode" || dt1[i].Rows[0][5].ToString().Contains("V") && dt1[i].Rows[0][3].ToString() == "Continuity")
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "mV AC DC" || dt1[i].Rows[0][3].ToString() == "mV DC")
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Frequency")
                    {
                        if (dt1[i].Rows[0][5].ToString() == "600 Hz")
                        {
                            // Example: 450 on the 600 Hz range becomes 0.45 against the KHz unit,
                            // and 0.5 on the 1 MHz range becomes 500.
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) / 1000;
                        }
                        else if (dt1[i].Rows[0][5].ToString() == "1 MHz")
                        {
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) * 1000;
                        }
                        else
                        {
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                        }
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Duty")
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Resistance")
                    {
                        if (dt1[i].Rows[0][5].ToString() == "600 Ohm")
                        {
                            // The 600 Ohm range is divided by 1000 and the mega-ohm ranges
                            // multiplied by 1000, so every resistance value lands in the KOhm unit
                            // chosen above.
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) / 1000;
                        }
                        else if (dt1[i].Rows[0][5].ToString() == "6 MOhm" || dt1[i].Rows[0][5].ToString() == "40 MOhm" || dt1[i].Rows[0][5].ToString() == "60 MOhm")
                        {
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) * 1000;
                        }
                        else
                        {
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                        }
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Continuity" && dt1[i].Rows[0][5].ToString().Contains("600 Ω"))
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "TC K" || dt1[i].Rows[0][3].ToString() == "TC J" || dt1[i].Rows[0][3].ToString() == "Pt 100" || dt1[i].Rows[0][3].ToString() == "Pt 1000")
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "Capacitance")
                    {
                        if (dt1[i].Rows[0][5].ToString() == "10 nF" || dt1[i].Rows[0][5].ToString() == "100 nF")
                        {
                            // Example: 47 on the 10 nF range becomes 0.047, matching the uF unit;
                            // other capacitance ranges are taken as read.
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) / 1000;
                        }
                        else
                        {
                            value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                        }
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "mA DC" || dt1[i].Rows[0][3].ToString() == "mA AC" || dt1[i].Rows[0][3].ToString() == "mA AC DC" || dt1[i].Rows[0][3].ToString() == "Scale" || dt1[i].Rows[0][3].ToString() == "Clamp mA ACDC")
                    {
                        if (dt1[i].Rows[0][3].ToString() == "Clamp mA ACDC")
                        {
                            // Only a 1:10 ratio on the 600 mA range is scaled down by 1000; with
                            // that ratio the unit chosen above is A.
                            if (dt1[i].Rows[0][8].ToString() == "1:10" && dt1[i].Rows[0][5].ToString() == "600 mA")
                                value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) / 1000;
                            else
                                value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                        }
                        else
                        {
                            // Example: 350 on the 600 uA range becomes 0.35 in mA.
                            if (dt1[i].Rows[0][5].ToString() == "600 uA")
                                value = System.Double.Parse(dt1[i].Rows[0][6].ToString()) / 1000;
                            else
                                value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                        }
                    }
                    else if (dt1[i].Rows[0][3].ToString() == "A DC" || dt1[i].Rows[0][3].ToString() == "A AC" || dt1[i].Rows[0][3].ToString() == "A AC DC" || dt1[i].Rows[0][3].ToString() == "Clamp A ACDC")
                    {
                        value = System.Double.Parse(dt1[i].Rows[0][6].ToString());
                    }

                    // An exact "OL" or "-OL" in column 4 marks an overload. Otherwise the locals
                    // max and min start at the first reading, and this also holds when column 4
                    // carries the fuse text with its three leading spaces.
                    if (dt1[i].Rows[0][4].ToString().CompareTo("OL") != 0 && dt1[i].Rows[0][4].ToString().CompareTo("-OL") != 0)
                    {
                        if (dt1[i].Rows[0][4].ToString().CompareTo("   FUSE") != 0)
                        {
                            max = value;
                            min = value;
                            sum_avg = 0;
                        }
                        else // if its FUSE
                        {
                            max = value;
                            min = value;
                            sum_avg = 0;
                        }
                    }
                    else
                    {
                        // An overloaded first row instead raises both overload flags.
                        min_ol[i] = max_ol[i] = true;
                    }

                    // Cleared before the loop so the chart holds only this file's points.
                    series[i].Points.Clear();

                    // Each row is handled in order: unit, converted value and range code, Y-axis
                    // maximum, go/no-go highlight, table row and chart point, then min, max and
                    // average. The order matters because the axis maximum set for a row is applied
                    // right after its point is added, and the no-go labels use the unit chosen for
                    // that same row.
                    for (int j = 0; j < dt1[i].Rows.Count; j++)
                    {
                        // From the fifth row on (j = 4) points are placed by their timestamps
                        // instead of by position.
                        if (j >= 4)
                        {
                            series[i].IsXValueIndexed = false;
                        }

                        #region Unit

                        // The unit is chosen again for each row, so in a file with mixed functions
                        // each no-go threshold label gets its own row's unit. The labels written
                        // after the loop use the unit of the last row that matched a branch.
                        if (dt1[i].Rows[j][3].ToString() == "Diode" || dt1[i].Rows[j][5].ToString().Contains("V") && dt1[i].Rows[j][3].ToString() == "Continuity" || dt1[i].Rows[j][3].ToString() == "V AC 10M" || dt1[i].Rows[j][3].ToString() == "V AC 1M" || dt1[i].Rows[j][3].ToString() == "V AC 10M LPF" || dt1[i].Rows[j][3].ToString() == "V AC 1M LPF" || dt1[i].Rows[j][3].ToString() == "V AC DC" || dt1[i].Rows[j][3].ToString() == "V DC")
                        {
                            temp_unit = "V";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "mV AC DC" || dt1[i].Rows[j][3].ToString() == "mV DC")
                        {
                            temp_unit = "mV";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Frequency")
                        {
                            temp_unit = "KHz";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Duty")
                        {
                            temp_unit = "%";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Resistance")
                        {
                            temp_unit = "KOhm";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Continuity" && dt1[i].Rows[j][5].ToString().Contains("600 Ω"))
                        {
                            temp_unit = "Ohm";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "TC K" || dt1[i].Rows[j][3].ToString() == "TC J" || dt1[i].Rows[j][3].ToString() == "Pt 100" || dt1[i].Rows[j][3].ToString() == "Pt 1000")
                        {
                            if (dt1[i].Rows[j][5].ToString() == "Deg C")
                            {
                                temp_unit = "Deg C";
                            }
                            else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                            {
                                temp_unit = "Deg F";
                            }
                            else
                            {
                                temp_unit = "k";
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Capacitance")
                        {
                            temp_unit = "uF";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "mA DC" || dt1[i].Rows[j][3].ToString() == "mA AC" || dt1[i].Rows[j][3].ToString() == "mA AC DC" || dt1[i].Rows[j][3].ToString() == "Scale" || dt1[i].Rows[j][3].ToString() == "Clamp mA ACDC")
                        {
                            if (dt1[i].Rows[j][3].ToString() == "Clamp mA ACDC")
                            {
                                if (dt1[i].Rows[j][8].ToString() == "1:1")
                                    temp_unit = "mA";
                                else
                                    temp_unit = "A";
                            }
                            else
                            {
                                if (dt1[i].Rows[j][3].ToString() == "Scale")
                                {
                                    temp_unit = "%";
                                }
                                else
                                    temp_unit = "mA";
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "A DC" || dt1[i].Rows[j][3].ToString() == "A AC" || dt1[i].Rows[j][3].ToString() == "A AC DC" || dt1[i].Rows[j][3].ToString() == "Clamp A ACDC")
                        {
                            temp_unit = "A";
                        }

                        #endregion

                        // Voltage functions. Range codes 0 to 3 stand for 6V, 60V, 600V and any
                        // other text; the range text here is written without a space, unlike the
                        // other functions.
                        if (dt1[i].Rows[j][3].ToString() == "V AC 10M" || dt1[i].Rows[j][3].ToString() == "V AC 1M" || dt1[i].Rows[j][3].ToString() == "V AC 10M LPF" || dt1[i].Rows[j][3].ToString() == "V AC 1M LPF" || dt1[i].Rows[j][3].ToString() == "V AC DC" || dt1[i].Rows[j][3].ToString() == "V DC")
                        {
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());

                            if (dt1[i].Rows[j][5].ToString() == "6V")
                                dc_current_range[i] = 0;
                            else if (dt1[i].Rows[j][5].ToString() == "60V")
                                dc_current_range[i] = 1;
                            else if (dt1[i].Rows[j][5].ToString() == "600V")
                                dc_current_range[i] = 2;
                            else
                                dc_current_range[i] = 3;

                            // For the AC and AC+DC voltage functions the axis only moves up. With
                            // max_range[i] at 1 from a 60V row, a later 6V row (code 0) leaves the
                            // axis at 65.000, and a 600V row (code 2) raises it to 650.00.
                            if (dt1[i].Rows[j][3].ToString() != "V DC")
                            {
                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "6.5000";
                                    else if (max_range[i] == 1)
                                        Max_Axial_Value[i] = "65.000";
                                    else if (max_range[i] == 2)
                                        Max_Axial_Value[i] = "650.00";
                                    else
                                        Max_Axial_Value[i] = "1150.0";
                                }
                            }

                            #region V DC

                            // V DC keeps two sets of axis scales. A normal row sets the usual
                            // headroom only while DC_Rel[i] is clear. A REL row at or above the
                            // current code sets DC_Rel[i] and the wider relative scale, e.g.
                            // 9.9999 instead of 6.5000 on the 6V range. Once DC_Rel[i] is set,
                            // later normal rows on the same or a lower range leave the relative
                            // scale in place.
                            if (dt1[i].Rows[j][3].ToString() == "V DC")
                            {
                                if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() != "REL" && !DC_Rel[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "6.5000";
                                    else if (max_range[i] == 1)
                                        Max_Axial_Value[i] = "65.000";
                                    else if (max_range[i] == 2)
                                        Max_Axial_Value[i] = "650.00";
                                    else
                                        Max_Axial_Value[i] = "1150.0";
                                }
                                else if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() == "REL")
                                {
                                    DC_Rel[i] = true;
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "9.9999";
                                    else if (max_range[i] == 1)
                                        Max_Axial_Value[i] = "99.999";
                                    else if (max_range[i] == 2)
                                        Max_Axial_Value[i] = "999.99";
                                    else
                                        Max_Axial_Value[i] = "3000.0";
                                }

                                // A higher range reaches this point only when a normal row follows
                                // a REL one, because both branches above were skipped. DC_Rel[i]
                                // is cleared, but max_range[i] and the axis stay unchanged for
                                // this row. Example: a REL row on 6V and then a normal 60V row
                                // leave the axis at 9.9999 with DC_Rel false; the next normal row
                                // then sets the absolute scale for its range.
                                if (dc_current_range[i] > max_range[i])
                                    DC_Rel[i] = false;
                            }

                            #endregion
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Diode" || dt1[i].Rows[j][5].ToString().Contains("V") && dt1[i].Rows[j][3].ToString() == "Continuity")
                        {
                            // Diode and voltage-range continuity use a fixed axis and leave
                            // max_range[i] untouched.
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());
                            Max_Axial_Value[i] = "6.5000";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "mV AC DC" || dt1[i].Rows[j][3].ToString() == "mV DC")
                        {
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());

                            // mV ranges: code 0 for 60 mV, code 1 for anything else.
                            if (dt1[i].Rows[j][5].ToString() == "60 mV")
                                dc_current_range[i] = 0;
                            else
                                dc_current_range[i] = 1;

                            // mV DC follows the same REL handling as V DC, with 99.999 and 999.99
                            // as its relative scales; mV AC DC only moves the axis up.
                            if (dt1[i].Rows[j][3].ToString() == "mV DC")
                            {
                                if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() != "REL" && !DC_Rel[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "65.000";
                                    else
                                        Max_Axial_Value[i] = "650.00";
                                }
                                else if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() == "REL")
                                {
                                    DC_Rel[i] = true;
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "99.999";
                                    else
                                        Max_Axial_Value[i] = "999.99";
                                }

                                if (dc_current_range[i] > max_range[i])
                                    DC_Rel[i] = false;
                            }
                            else
                            {
                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];
                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "65.000";
                                    else
                                        Max_Axial_Value[i] = "650.00";
                                }
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Frequency")
                        {
                            // Frequency conversion works as on the first row. Range codes 0 to 4
                            // then stand for 600 Hz, 6 kHz, 60 kHz, 600 kHz and any other text,
                            // and code 0 gets a 0.6500 axis to suit the scaled KHz values.
                            if (dt1[i].Rows[j][5].ToString() == "600 Hz")
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) / 1000;
                            }
                            else if (dt1[i].Rows[j][5].ToString() == "1 MHz")
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) * 1000;
                            }
                            else
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString());
                            }

                            if (dt1[i].Rows[j][5].ToString() == "600 Hz")
                                dc_current_range[i] = 0;
                            else if (dt1[i].Rows[j][5].ToString() == "6 kHz")
                                dc_current_range[i] = 1;
                            else if (dt1[i].Rows[j][5].ToString() == "60 kHz")
                                dc_current_range[i] = 2;
                            else if (dt1[i].Rows[j][5].ToString() == "600 kHz")
                                dc_current_range[i] = 3;
                            else
                                dc_current_range[i] = 4;

                            if (max_range[i] <= dc_current_range[i])
                            {
                                max_range[i] = dc_current_range[i];

                                if (max_range[i] == 0)
                                    Max_Axial_Value[i] = "0.6500";
                                else if (max_range[i] == 1)
                                    Max_Axial_Value[i] = "6.5000";
                                else if (max_range[i] == 2)
                                    Max_Axial_Value[i] = "65.000";
                                else if (max_range[i] == 3)
                                    Max_Axial_Value[i] = "650.00";
                                else
                                    Max_Axial_Value[i] = "1550.0";
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Duty")
                        {
                            // Duty cycle always uses a 100.00 axis, whatever the range.
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());
                            Max_Axial_Value[i] = "100.00";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Resistance")
                        {
                            if (dt1[i].Rows[j][5].ToString() == "600 Ohm")
                            {
                                // Example: 250 on the 600 Ohm range becomes 0.25, and 1.5 on the 6
                                // MOhm range becomes 1500, both in KOhm.
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) / 1000;
                            }
                            else if (dt1[i].Rows[j][5].ToString() == "6 MOhm" || dt1[i].Rows[j][5].ToString() == "40 MOhm" || dt1[i].Rows[j][5].ToString() == "60 MOhm")
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) * 1000;
                            }
                            else
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString());
                            }

                            // Codes 0 to 5 run from 600 Ohm up through 6 MOhm and then any other
                            // text, so 40 MOhm and 60 MOhm share code 5 and its 42000 axis.
                            if (dt1[i].Rows[j][5].ToString() == "600 Ohm")
                                dc_current_range[i] = 0;
                            else if (dt1[i].Rows[j][5].ToString() == "6 KOhm")
                                dc_current_range[i] = 1;
                            else if (dt1[i].Rows[j][5].ToString() == "60 KOhm")
                                dc_current_range[i] = 2;
                            else if (dt1[i].Rows[j][5].ToString() == "600 KOhm")
                                dc_current_range[i] = 3;
                            else if (dt1[i].Rows[j][5].ToString() == "6 MOhm")
                                dc_current_range[i] = 4;
                            else
                                dc_current_range[i] = 5;

                            if (max_range[i] <= dc_current_range[i])
                            {
                                max_range[i] = dc_current_range[i];

                                if (max_range[i] == 0)
                                    Max_Axial_Value[i] = "0.6500";
                                else if (max_range[i] == 1)
                                    Max_Axial_Value[i] = "6.5000";
                                else if (max_range[i] == 2)
                                    Max_Axial_Value[i] = "65.000";
                                else if (max_range[i] == 3)
                                    Max_Axial_Value[i] = "650.00";
                                else if (max_range[i] == 4)
                                    Max_Axial_Value[i] = "6500.0";
                                else
                                    Max_Axial_Value[i] = "42000";
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Continuity" && dt1[i].Rows[j][5].ToString().Contains("600 Ω"))
                        {
                            // Continuity on the 600 Ω range uses a fixed axis. This string has one
                            // decimal, so after the loop the average is also shown with one
                            // decimal place.
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());
                            Max_Axial_Value[i] = "650.0";
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "TC K" || dt1[i].Rows[j][3].ToString() == "TC J" || dt1[i].Rows[j][3].ToString() == "Pt 100" || dt1[i].Rows[j][3].ToString() == "Pt 1000")
                        {
                            // For temperature functions the range code reflects only the REL flag,
                            // 1 for relative and 0 otherwise, and the axis maximum also depends on
                            // the unit in column 5. Because codes only move up, a single REL row
                            // keeps the wider scale for the rest of the file.
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());

                            #region Thermo Couple

                            if (dt1[i].Rows[j][3].ToString() == "TC K")
                            {
                                if (dt1[i].Rows[j][7].ToString() == "REL")
                                    dc_current_range[i] = 1;
                                else
                                    dc_current_range[i] = 0;

                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    // Example: TC K in Deg C gives 1380.0 with no REL row and
                                    // 1600.0 after one; a unit other than Deg C or Deg F takes the
                                    // third value.
                                    if (max_range[i] == 0)
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "1380.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "2510.0";
                                        else
                                            Max_Axial_Value[i] = "1660.0";
                                    }
                                    else
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "1600.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "3010.0";
                                        else
                                            Max_Axial_Value[i] = "2510.0";
                                    }
                                }
                            }
                            else if (dt1[i].Rows[j][3].ToString() == "TC J")
                            {
                                if (dt1[i].Rows[j][7].ToString() == "REL")
                                    dc_current_range[i] = 1;
                                else
                                    dc_current_range[i] = 0;

                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];
                                    if (max_range[i] == 0)
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "1210.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "2210.0";
                                        else
                                            Max_Axial_Value[i] = "1500.0";
                                    }
                                    else
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "1510.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "2610.0";
                                        else
                                            Max_Axial_Value[i] = "2000.0";
                                    }
                                }
                            }
                            else if (dt1[i].Rows[j][3].ToString() == "Pt 100")
                            {
                                if (dt1[i].Rows[j][7].ToString() == "REL")
                                    dc_current_range[i] = 1;
                                else
                                    dc_current_range[i] = 0;

                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "860.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "1580.0";
                                        else
                                            Max_Axial_Value[i] = "1150.0";
                                    }
                                    else
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "1100.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "2010.0";
                                        else
                                            Max_Axial_Value[i] = "1200.0";
                                    }
                                }
                            }
                            else if (dt1[i].Rows[j][3].ToString() == "Pt 1000")
                            {
                                if (dt1[i].Rows[j][7].ToString() == "REL")
                                    dc_current_range[i] = 1;
                                else
                                    dc_current_range[i] = 0;

                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "860.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "1600.0";
                                        else
                                            Max_Axial_Value[i] = "1150.0";
                                    }
                                    else
                                    {
                                        if (dt1[i].Rows[j][5].ToString() == "Deg C")
                                            Max_Axial_Value[i] = "1100.0";
                                        else if (dt1[i].Rows[j][5].ToString() == "Deg F")
                                            Max_Axial_Value[i] = "2020.0";
                                        else
                                            Max_Axial_Value[i] = "1200.0";
                                    }
                                }
                            }

                            #endregion
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "Capacitance")
                        {
                            // Capacitance: readings on the nF ranges are scaled into uF. Codes 0
                            // to 5 run 10 nF, 100 nF, 1 uF, 10 uF, 100 uF and any other text.
                            if (dt1[i].Rows[j][5].ToString() == "10 nF" || dt1[i].Rows[j][5].ToString() == "100 nF")
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) / 1000;
                            }
                            else
                            {
                                value = System.Double.Parse(dt1[i].Rows[j][6].ToString());
                            }

                            if (dt1[i].Rows[j][5].ToString() == "10 nF")
                                dc_current_range[i] = 0;
                            else if (dt1[i].Rows[j][5].ToString() == "100 nF")
                                dc_current_range[i] = 1;
                            else if (dt1[i].Rows[j][5].ToString() == "1 uF")
                                dc_current_range[i] = 2;
                            else if (dt1[i].Rows[j][5].ToString() == "10 uF")
                                dc_current_range[i] = 3;
                            else if (dt1[i].Rows[j][5].ToString() == "100 uF")
                                dc_current_range[i] = 4;
                            else
                                dc_current_range[i] = 5;

                            if (max_range[i] <= dc_current_range[i])
                            {
                                max_range[i] = dc_current_range[i];

                                // The capacitance axis strings have three, two, one or no
                                // decimals. "1200" has no '.', which after the loop sends the
                                // average format through its catch to whole numbers.
                                if (max_range[i] == 0)
                                    Max_Axial_Value[i] = "0.012";
                                else if (max_range[i] == 1)
                                    Max_Axial_Value[i] = "0.120";
                                else if (max_range[i] == 2)
                                    Max_Axial_Value[i] = "1.200";
                                else if (max_range[i] == 3)
                                    Max_Axial_Value[i] = "12.00";
                                else if (max_range[i] == 4)
                                    Max_Axial_Value[i] = "120.0";
                                else
                                    Max_Axial_Value[i] = "1200";
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "mA DC" || dt1[i].Rows[j][3].ToString() == "mA AC" || dt1[i].Rows[j][3].ToString() == "mA AC DC" || dt1[i].Rows[j][3].ToString() == "Scale" || dt1[i].Rows[j][3].ToString() == "Clamp mA ACDC")
                        {
                            // Clamp mA: codes 0 to 4 stand for 60 mA, 600 mA, 6 A, 60 A and any
                            // other text.
                            if (dt1[i].Rows[j][3].ToString() == "Clamp mA ACDC")
                            {
                                // Example: 450 on the 600 mA range at a 1:10 ratio becomes 0.45,
                                // where the unit is A; at 1:1 it stays 450 in mA.
                                if (dt1[i].Rows[j][8].ToString() == "1:10" && dt1[i].Rows[j][5].ToString() == "600 mA")
                                    value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) / 1000;
                                else
                                    value = System.Double.Parse(dt1[i].Rows[j][6].ToString());

                                if (dt1[i].Rows[j][5].ToString() == "60 mA")
                                    dc_current_range[i] = 0;
                                else if (dt1[i].Rows[j][5].ToString() == "600 mA")
                                    dc_current_range[i] = 1;
                                else if (dt1[i].Rows[j][5].ToString() == "6 A")
                                    dc_current_range[i] = 2;
                                else if (dt1[i].Rows[j][5].ToString() == "60 A")
                                    dc_current_range[i] = 3;
                                else
                                    dc_current_range[i] = 4;

                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "65.000";
                                    else if (max_range[i] == 1)
                                    {
                                        // At a 1:10 ratio code 1 uses 0.6500, which matches the
                                        // value divided by 1000 above.
                                        Max_Axial_Value[i] = "650.00";
                                        if (dt1[i].Rows[j][8].ToString() == "1:10")
                                            Max_Axial_Value[i] = "0.6500";
                                    }
                                    else if (max_range[i] == 2)
                                        Max_Axial_Value[i] = "6.5000";
                                    else if (max_range[i] == 3)
                                        Max_Axial_Value[i] = "65.000";
                                    else
                                        Max_Axial_Value[i] = "650.00";
                                }
                            }
                            else
                            {
                                // Other mA functions: readings on the 600 uA range are scaled into
                                // mA. Codes 0 to 3 stand for 600 uA, 6 mA, 60 mA and any other
                                // text.
                                if (dt1[i].Rows[j][5].ToString() == "600 uA")
                                    value = System.Double.Parse(dt1[i].Rows[j][6].ToString()) / 1000;
                                else
                                    value = System.Double.Parse(dt1[i].Rows[j][6].ToString());

                                if (dt1[i].Rows[j][5].ToString() == "600 uA")
                                    dc_current_range[i] = 0;
                                else if (dt1[i].Rows[j][5].ToString() == "6 mA")
                                    dc_current_range[i] = 1;
                                else if (dt1[i].Rows[j][5].ToString() == "60 mA")
                                    dc_current_range[i] = 2;
                                else
                                    dc_current_range[i] = 3;

                                // Scale has a fixed 140.00 axis and leaves max_range[i] unchanged.
                                // mA DC repeats the V DC REL handling with relative scales from
                                // 0.9999 to 999.99, and mA AC and mA AC DC only move the axis up.
                                if (dt1[i].Rows[j][3].ToString() == "Scale")
                                    Max_Axial_Value[i] = "140.00";
                                else if (dt1[i].Rows[j][3].ToString() == "mA DC")
                                {
                                    if (max_range[i] <= dc_current_range[i] && !DC_Rel[i] && dt1[i].Rows[j][7].ToString() != "REL")
                                    {
                                        max_range[i] = dc_current_range[i];

                                        if (max_range[i] == 0)
                                            Max_Axial_Value[i] = "0.6500";
                                        else if (max_range[i] == 1)
                                            Max_Axial_Value[i] = "6.5000";
                                        else if (max_range[i] == 2)
                                            Max_Axial_Value[i] = "65.000";
                                        else
                                            Max_Axial_Value[i] = "650.00";
                                    }
                                    else if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() == "REL")
                                    {
                                        DC_Rel[i] = true;
                                        max_range[i] = dc_current_range[i];

                                        if (max_range[i] == 0)
                                            Max_Axial_Value[i] = "0.9999";
                                        else if (max_range[i] == 1)
                                            Max_Axial_Value[i] = "9.9999";
                                        else if (max_range[i] == 2)
                                            Max_Axial_Value[i] = "99.999";
                                        else
                                            Max_Axial_Value[i] = "999.99";
                                    }

                                    if (dc_current_range[i] > max_range[i])
                                        DC_Rel[i] = false;
                                }
                                else
                                {
                                    if (max_range[i] <= dc_current_range[i])
                                    {
                                        max_range[i] = dc_current_range[i];

                                        if (max_range[i] == 0)
                                            Max_Axial_Value[i] = "0.6500";
                                        else if (max_range[i] == 1)
                                            Max_Axial_Value[i] = "6.5000";
                                        else if (max_range[i] == 2)
                                            Max_Axial_Value[i] = "65.000";
                                        else
                                            Max_Axial_Value[i] = "650.00";
                                    }
                                }
                            }
                        }
                        else if (dt1[i].Rows[j][3].ToString() == "A DC" || dt1[i].Rows[j][3].ToString() == "A AC" || dt1[i].Rows[j][3].ToString() == "A AC DC" || dt1[i].Rows[j][3].ToString() == "Clamp A ACDC")
                        {
                            // Amp functions: code 0 for the 6 A range, 1 for anything else. Amp
                            // readings are not scaled.
                            value = System.Double.Parse(dt1[i].Rows[j][6].ToString());

                            if (dt1[i].Rows[j][5].ToString() == "6 A")
                                dc_current_range[i] = 0;
                            else
                                dc_current_range[i] = 1;

                            // Clamp A ignores the range codes and sizes the axis from how many
                            // digits follow the '.' in the reading text: "1.2345" gives 6.5000 and
                            // "12.345" gives 65.000. Text without a '.' has no second part, so
                            // indexing it throws and the catch picks 65000. Five or more decimals
                            // leave the previous axis unchanged.
                            if (dt1[i].Rows[j][3].ToString() == "Clamp A ACDC")
                            {
                                try
                                {
                                    string[] dec_split = dt1[i].Rows[j][6].ToString().Split('.');

                                    if (dec_split[1].Length == 4)
                                        Max_Axial_Value[i] = "6.5000";
                                    else if (dec_split[1].Length == 3)
                                        Max_Axial_Value[i] = "65.000";
                                    else if (dec_split[1].Length == 2)
                                        Max_Axial_Value[i] = "650.00";
                                    else if (dec_split[1].Length == 1)
                                        Max_Axial_Value[i] = "6500.0";
                                }
                                catch (Exception ex)
                                {
                                    this.Max_Axial_Value[i] = "65000";
                                }
                            }
                            else if (dt1[i].Rows[j][3].ToString() == "A DC")
                            {
                                // A DC on code 1 starts at 11.000 and widens to 22.000 when the
                                // reading is above 10.5; in REL mode it starts at 22.000 and
                                // widens to 45.000 above 21.5. The check parses the column 6 text
                                // again, which for amps equals value because amp readings are not
                                // scaled.
                                if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() != "REL" && !DC_Rel[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "6.5000";
                                    else
                                    {
                                        Max_Axial_Value[i] = "11.000";
                                        if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) > 10.5)
                                            Max_Axial_Value[i] = "22.000";
                                    }
                                }
                                else if (max_range[i] <= dc_current_range[i] && dt1[i].Rows[j][7].ToString() == "REL")
                                {
                                    DC_Rel[i] = true;
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "9.9999";
                                    else
                                    {
                                        Max_Axial_Value[i] = "22.000";
                                        if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) > 21.5)
                                            Max_Axial_Value[i] = "45.000";
                                    }
                                }

                                // As for V DC, a normal row on a higher range that follows a REL
                                // row only clears DC_Rel[i].
                                if (dc_current_range[i] > max_range[i])
                                    DC_Rel[i] = false;
                            }
                            else
                            {
                                // A AC and A AC DC use the same axis rule as normal A DC rows and
                                // only move the axis up.
                                if (max_range[i] <= dc_current_range[i])
                                {
                                    max_range[i] = dc_current_range[i];

                                    if (max_range[i] == 0)
                                        Max_Axial_Value[i] = "6.5000";
                                    else
                                    {
                                        Max_Axial_Value[i] = "11.000";
                                        if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) > 10.5)
                                            Max_Axial_Value[i] = "22.000";
                                    }
                                }
                            }
                        }

                        // A non-empty column 10 means the row carries a go/no-go condition. The
                        // condition and thresholds are stored per meter, so the last such row
                        // decides what the no-go labels show.
                        if (dt1[i].Rows[j][10].ToString() != "")
                        {
                            #region NoGolCheck

                            Condion_[i] = dt1[i].Rows[j][10].ToString();
                            // Once shown, the panel stays visible for the rest of this load.
                            nogo_panel[i].Visible = true;

                            try
                            {
                                // A threshold is the text before its first space, e.g. "1.5 V"
                                // gives 1.5. A value that fails to parse is skipped silently,
                                // leaving whatever threshold the meter held from an earlier row or
                                // file.
                                first_The[i] = System.Double.Parse(dt1[i].Rows[j][11].ToString().Split(' ')[0]);
                            }
                            catch (Exception ex)
                            { }

                            try
                            {
                                Second_The[i] = System.Double.Parse(dt1[i].Rows[j][12].ToString().Split(' ')[0]);
                            }
                            catch (Exception ex)
                            {
                            }

                            NoGo_Cond[i].Text = Condion_[i];

                            // These checks compare the raw column 6 reading, not the converted
                            // value, so thresholds are matched in the file's own scale. In-Between
                            // marks readings strictly inside the pair: with thresholds 1 and 2, a
                            // reading of 1.5 is marked and a reading of exactly 2 is not.
                            if (Condion_[i] == "In-Between")
                            {
                                if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) > first_The[i] && System.Double.Parse(dt1[i].Rows[j][6].ToString()) < Second_The[i])
                                {
                                    // Colors the grid row that has the same index j as the file
                                    // row.
                                    Table_Data[i].Rows[j].DefaultCellStyle.BackColor = Color.Khaki;
                                }

                                NoGo_First[i].Text = first_The[i].ToString() + " " + temp_unit;
                                NoGo_Sec[i].Text = Second_The[i].ToString() + " " + temp_unit;
                            }
                            else if (Condion_[i] == "Both")
                            {
                                // Both marks readings strictly outside the pair; a reading equal
                                // to either threshold is not marked.
                                if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) < first_The[i] || System.Double.Parse(dt1[i].Rows[j][6].ToString()) > Second_The[i])
                                {
                                    this.Table_Data[i].Rows[j].DefaultCellStyle.BackColor = Color.Khaki;
                                }
                                NoGo_First[i].Text = first_The[i].ToString() + " " + temp_unit;
                                NoGo_Sec[i].Text = Second_The[i].ToString() + " " + temp_unit;
                            }
                            else if (Condion_[i] == "OverFlow")
                            {
                                // OverFlow marks readings above the second threshold and blanks
                                // the first-threshold label. If the reading text does not parse,
                                // the catch marks the row only when the text is exactly "OL" and
                                // the second threshold is zero or more.
                                try
                                {
                                    if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) > Second_The[i])
                                    {
                                        Table_Data[i].Rows[j].DefaultCellStyle.BackColor = Color.Khaki;
                                    }
                                }
                                catch (Exception ex)
                                {
                                    if (Second_The[i] >= 0 && dt1[i].Rows[j][6].ToString() == "OL")
                                        Table_Data[i].Rows[j].DefaultCellStyle.BackColor = Color.Khaki;
                                }
                                NoGo_First[i].Text = "";
                                NoGo_Sec[i].Text = Second_The[i].ToString() + " " + temp_unit;
                            }
                            else if (Condion_[i] == "UnderFlow")
                            {
                                // UnderFlow marks readings below the first threshold and blanks
                                // the second-threshold label.
                                if (System.Double.Parse(dt1[i].Rows[j][6].ToString()) < first_The[i])
                                {
                                    this.Table_Data[i].Rows[j].DefaultCellStyle.BackColor = Color.Khaki;
                                }

                                NoGo_First[i].Text = first_The[i].ToString() + " " + temp_unit;
                                NoGo_Sec[i].Text = "";
                            }
                            else if (Condion_[i] == "")
                            {
                                NoGo_Label[i].Text = "";
                            }
                            #endregion

                        }

                        // The date and time columns are joined with a space and parsed with the
                        // current culture. Text that does not parse throws to the outer catch, and
                        // the rows already added stay in the table and chart. The table and the
                        // series get the same timestamp and converted value.
                        dt[i].Rows.Add(System.DateTime.Parse(dt1[i].Rows[j][1] + " " + dt1[i].Rows[j][2]), value);
                        series[i].Points.AddXY(System.DateTime.Parse(dt1[i].Rows[j][1] + " " + dt1[i].Rows[j][2]), value);

                        // Set on every row from the latest axis string. It is parsed with the
                        // invariant culture so the '.' in strings like "65.000" reads as a decimal
                        // point under any system locale. An empty string throws to the outer
                        // catch.
                        chart[i].ChartAreas[0].AxisY.Maximum = System.Double.Parse(Max_Axial_Value[i], CultureInfo.InvariantCulture);
                        // Failures in the min/max bookkeeping are swallowed row by row, so the
                        // row's point and table entry, already added, remain.
                        try
                        {
                            // ol_first_time[i] is false only for the first row of a load, because
                            // it is reset after the loop. That row's value seeds min and max, and
                            // the running sum starts again.
                            if (!ol_first_time[i])
                            {
                                min_value[i] = max_value[i] = value;
                                sum_avg = 0;
                                ol_first_time[i] = true;
                            }

                            // In-range rows update min, max and the running average, and overload
                            // rows are left out of the average. Example: readings 2 then 4 give
                            // avg3 = 2 / 1 = 2, then 6 / 2 = 3, with avg_counter ending at 3.
                            if (dt1[i].Rows[j][4].ToString().CompareTo("OL") != 0 && dt1[i].Rows[j][4].ToString().CompareTo("-OL") != 0)
                            {
                                if (min_value[i] > value)
                                    min_value[i] = value;
                                if (max_value[i] < value)
                                    max_value[i] = value;

                                // An in-range row clears a raised overload flag only when the
                                // label does not already show the matching overload text, so a min
                                // label reading "-OL" plus unit keeps min_ol set. These labels are
                                // not reset when a load starts, so text left from the previous
                                // file counts here too.
                                if (Min_value1[i].Text != "-OL " + temp_unit)
                                    min_ol[i] = false;

                                if (Max_Value1[i].Text != "OL " + temp_unit)
                                    max_ol[i] = false;
                                sum_avg = value + sum_avg;
                                avg3 = (sum_avg / avg_counter);
                                avg_counter++;
                            }
                            else
                            {
                                // An overload row is counted here, and its sign is recorded
                                // through min_ol, max_ol, md_min_ol_detected and
                                // md_max_ol_detected.
                                ol_calc++;

                                // When avg_value[i] is 0 and every reading so far equals one
                                // non-zero value, an overload replaces min and max with the
                                // sentinel ±6300000. Example: a seed of 5 then "OL" sets both to
                                // 6300000 and both labels read "OL". A following "-OL" takes the
                                // else path because max is 6300000; it sets min to -6300000, and
                                // the labels then read "-OL" and "OL".
                                if (avg_value[i] == 0 && min_value[i] == max_value[i] && min_value[i] != 0 && max_value[i] != 0)
                                {
                                    if (dt1[i].Rows[j][4].ToString() == "OL")
                                    {
                                        if (min_value[i] != -6300000)
                                        {
                                            min_ol[i] = max_ol[i] = true;
                                            md_min_ol_detected[i] = false;
                                            md_max_ol_detected[i] = true;

                                            min_value[i] = 6300000;
                                            max_value[i] = 6300000;
                                        }
                                        else
                                        {
                                            min_ol[i] = max_ol[i] = true;
                                            md_min_ol_detected[i] = true;
                                            md_max_ol_detected[i] = true;
                                            max_value[i] = 6300000;
                                        }
                                    }
                                    else
                                    {
                                        if (max_value[i] != 6300000)
                                        {
                                            min_ol[i] = max_ol[i] = true;
                                            md_min_ol_detected[i] = true;
                                            md_max_ol_detected[i] = false;

                                            min_value[i] = -6300000;
                                            max_value[i] = -6300000;
                                        }
                                        else
                                        {
                                            min_ol[i] = max_ol[i] = true;
                                            md_min_ol_detected[i] = true;
                                            md_max_ol_detected[i] = true;

                                            min_value[i] = -6300000;
                                        }
                                    }
                                }
                                else
                                {
                                    // Otherwise "OL" raises only the max flag, and any other
                                    // overload text ("-OL") raises only the min flag.
                                    // md_max_ol_detected[i] is set only when the max label does
                                    // not already read "OL".
                                    if (dt1[i].Rows[j][4].ToString() == "OL")
                                    {
                                        max_ol[i] = true;
                                        if (Max_Value1[i].Text != "OL " + temp_unit)
                                            md_max_ol_detected[i] = true;
                                    }
                                    else
                                    {
                                        min_ol[i] = true;
                                        md_min_ol_detected[i] = true;
                                    }
                                }
                            }

                            // The min label shows a number while min_ol[i] is clear. Once it is
                            // set, the label shows "OL", or "-OL" when md_min_ol_detected[i] is
                            // set. md_min_ol_detected and md_max_ol_detected are not reset in this
                            // method, so values left from an earlier load can decide the sign.
                            if (!min_ol[i])
                                Min_value1[i].Text = min_value[i].ToString() + " " + temp_unit;
                            else
                            {
                                if (!md_min_ol_detected[i])
                                    Min_value1[i].Text = "OL " + temp_unit;
                                else
                                    Min_value1[i].Text = "-OL " + temp_unit;
                            }

                            // Max mirrors this: "-OL" unless md_max_ol_detected[i] is set, which
                            // makes it "OL".
                            if (!max_ol[i])
                                Max_Value1[i].Text = max_value[i].ToString() + " " + temp_unit;
                            else
                            {
                                if (!md_max_ol_detected[i])
                                    Max_Value1[i].Text = "-OL " + temp_unit;
                                else
                                    Max_Value1[i].Text = "OL " + temp_unit;
                            }

                        }
                        catch (Exception ex)
                        {

                        }
                    }

                    // Reset so the next load seeds min and max again from its own first row.
                    ol_first_time[i] = false;

                    chart[i].Update();

                    string avg_text = "";
                    try
                    {
                        // The Y labels and the average get as many decimals as the axis string has
                        // after its '.': "65.000" gives the format "0.000", so an average of 3
                        // shows as 3.000. A string without '.', such as "42000" or "1200", has no
                        // second part, so indexing it throws and the catch falls back to whole
                        // numbers.
                        if (Max_Axial_Value[i].Split('.')[1].Length == 0)
                            chart[i].ChartAreas[0].AxisY.LabelStyle.Format = "0";
                        else if (Max_Axial_Value[i].Split('.')[1].Length == 1)
                        {
                            chart[i].ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
                            // The invariant culture keeps '.' as the decimal separator in the
                            // average text whatever the system locale.
                            avg_text = avg3.ToString("0.0", CultureInfo.InvariantCulture);
                        }
                        else if (Max_Axial_Value[i].Split('.')[1].Length == 2)
                        {
                            chart[i].ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                            avg_text = avg3.ToString("0.00", CultureInfo.InvariantCulture);
                        }
                        else if (Max_Axial_Value[i].Split('.')[1].Length == 3)
                        {
                            chart[i].ChartAreas[0].AxisY.LabelStyle.Format = "0.000";
                            avg_text = avg3.ToString("0.000", CultureInfo.InvariantCulture);
                        }
                        else if (Max_Axial_Value[i].Split('.')[1].Length == 4)
                        {
                            chart[i].ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                            avg_text = avg3.ToString("0.0000", CultureInfo.InvariantCulture);
                        }
                    }
                    catch (Exception ex)
                    {
                        chart[i].ChartAreas[0].AxisY.LabelStyle.Format = "0";
                        avg_text = avg3.ToString("0", CultureInfo.InvariantCulture);
                    }

                    // Uses the unit of the last processed row.
                    Avg_value1[i].Text = avg_text + " " + temp_unit;

                    // Start and stop show the stored date and time text of the first and last
                    // rows, without parsing it.
                    start_time[i].Text = (dt1[i].Rows[0][1].ToString() + " " + dt1[i].Rows[0][2].ToString()).ToString();
                    stop_time[i].Text = (dt1[i].Rows[dt1[i].Rows.Count - 1][1].ToString() + " " + dt1[i].Rows[dt1[i].Rows.Count - 1][2].ToString()).ToString();

                    try
                    {
                        // With the checkbox ticked, the legend also repeats the Min, Max and Avg
                        // label texts; the function name comes from the last row. Legend failures
                        // are ignored and the load goes on.
                        if (Min_Max_Checkbox[i].Checked)
                        {
                            series[i].LegendText = dt1[i].Rows[dt1[i].Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] " + "\n Min:" + Min_value1[i].Text + "\n Max:" + Max_Value1[i].Text + "\nAvg.:" + Avg_value1[i].Text;
                            chart[i].Update();
                        }
                        else
                        {
                            series[i].LegendText = dt1[i].Rows[dt1[i].Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] ";
                            chart[i].Update();
                        }
                    }
                    catch (Exception ex)
                    {
                    }

                    chart[i].ChartAreas[0].AxisX.Title = "Time";
                    // The Y title names the last row's function with the final unit.
                    chart[i].ChartAreas[0].AxisY.Title = dt1[i].Rows[dt1[i].Rows.Count - 1][3].ToString() + " [ " + temp_unit + " ] ";

                    // Keeps the final unit for this meter in Unit_temp, apart from the shared
                    // temp_unit field that the next load overwrites.
                    Unit_temp[i] = temp_unit;

                    // Reads the same file a second time as an XmlDocument to take the report
                    // details straight from its last top-level element.
                    XmlDocument doc = new XmlDocument();
                    doc.Load(str);

                    // Only the last child of the root element is searched. Inside it, the element
                    // named RNAME gives the report name, and the next two siblings by position
                    // give the report date and the test purpose. If those siblings are missing,
                    // the inner catch keeps whichever labels were already set.
                    int count = doc.DocumentElement.ChildNodes.Count - 1;
                    for (int j = 0; j < doc.DocumentElement.ChildNodes[count].ChildNodes.Count; j++)
                    {
                        if (doc.DocumentElement.ChildNodes[count].ChildNodes[j].Name == "RNAME")
                        {
                            try
                            {
                                Report_Name[i].Text = doc.DocumentElement.ChildNodes[count].ChildNodes[j].InnerText;
                                Report_Date1[i].Text = doc.DocumentElement.ChildNodes[count].ChildNodes[j + 1].InnerText;
                                Test_Purpose[i].Text = doc.DocumentElement.ChildNodes[count].ChildNodes[j + 2].InnerText;
                            }
                            catch (Exception ex)
                            {

                            }

                        }
                    }

                }


            }
            catch (Exception ex)
            {
                // The only message shown for a failed load. Errors swallowed by the inner try
                // blocks never get here.
                MessageBox.Show("Selected File could not be opened: " + ex.Message);
            }
        }

        #endregion
    }
}
