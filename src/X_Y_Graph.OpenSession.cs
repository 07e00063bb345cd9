/*
 * Loads one two-channel meter log chosen in the File_details list into dt1, plots each row's
 * channel 1 value against its channel 2 value, and fits both chart axes to the ranges the log
 * used. A single pass over the rows carries per-channel state from row to row: the rank in
 * max_range, the REL latch in DC_Rel, the limit text in value, the minimum in max_initial_range
 * and the 10.5 step flag. Because of this, the limits applied after the loop reflect the whole
 * file rather than one row. After the loop the axes, titles and label formats are set from that
 * state, and the same file is opened again as an XmlDocument for the report name, date and
 * purpose. The start and stop times come from the first and last rows. The fields max_range and
 * DC_Rel and the tables dt1 and dt are shared with the rest of the form, are reset here before
 * use, and the grid ends up bound to dt1.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Xml;

namespace Final_DMM
{
    public partial class X_Y_Graph : Form
    {
        /// <summary>
        /// Loads the log picked in File_details, plots channel 1 readings (X) against channel 2
        /// readings (Y) and fills in the table, counts, times and report fields. Channel 1 uses row
        /// columns 3 (function), 4 (display text), 5 (range), 6 (raw value), 7 (value with unit)
        /// and 13 (REL flag). Channel 2 uses columns 8, 9, 10, 11, 12 and 14 in the same roles. Any
        /// exception ends the handler at the outer catch, which says that the file could not be
        /// opened.
        /// </summary>
        private void Goto_DetailsList(object sender1, EventArgs args)
        {
            // Index 0 holds channel 1 and index 1 holds channel 2 in all four arrays. norm is the
            // range rank of the current row, value is the axis maximum as text, and
            // max_initial_range is the axis minimum.
            double[] norm = new double[2];
            // Starting at 0 matters, because every REL test below reads a minimum of exactly 0 as
            // meaning no negative minimum yet. Each channel therefore begins with a 0-based axis
            // until a REL row or a symmetric DC function makes it negative. Temperature functions
            // write their minimum directly, and for an unknown unit they can set it back to 0.
            double[] max_initial_range = new double[2];
            // value starts with null entries. If a channel's function text matches none of the
            // branches on any row, value stays null and double.Parse on it after the loop throws.
            // The outer catch then shows the could-not-open message, although the points have
            // already been added to the chart.
            string[] value = new string[2];
            // Set once a 10 A range reading reaches 10.5 or more. After that the wider A limits
            // stay for the rest of the file.
            bool[] reached_10_5A = new bool[2];

            // Everything below runs inside one try, so the first failing step (unreadable file,
            // bad number, empty log) stops the rest and the catch shows why.
            try
            {
                // The report fields are blanked first, so a file without report details does not
                // show the previous file's text.
                Test_Purpose.Text = "";
                // Report_Date1 receives the date stored in the file's report details. Report_Date
                // is a separate control that is set further down to the time of this load.
                Report_Date1.Text = "";
                Report_Name.Text = "";

                // max_range and DC_Rel are fields but are reset on every load. The per-row ranking
                // below only lets the rank grow, so leftovers from an earlier file would keep its
                // wider limits.
                max_range[0] = 0;
                max_range[1] = 0;
                max_initial_range[0] = 0;
                max_initial_range[1] = 0;
                reached_10_5A[0] = false;
                reached_10_5A[1] = false;
                // DC_Rel must start false. While it is true, plain DC rows on the same or a lower
                // rank cannot write value, so a latch left from the previous file would keep its
                // REL limits on a file with no REL rows at all.
                DC_Rel[0] = false;
                DC_Rel[1] = false;

                // Nothing happens when no list item is selected. The previous plot and table stay
                // on screen.
                if (File_details.SelectedIndices.Count > 0)
                {
                    // GetFolderPath with SpecialFolder.ApplicationData returns the current user's
                    // roaming application data folder, so the full path built below differs for
                    // each Windows user.
                    string strFilePath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
                    // Rebuilds the file name from the four list columns joined by spaces. In the
                    // third column ':' and ' ' become '_' so that it can be part of a Windows file
                    // name. For example, "12:30:05 PM" becomes "12_30_05_PM".
                    string selected_item = File_details.SelectedItems[0].SubItems[0].Text + " " + File_details.SelectedItems[0].SubItems[1].Text + " " + File_details.SelectedItems[0].SubItems[2].Text.Replace(':', '_').Replace(' ', '_') + " " + File_details.SelectedItems[0].SubItems[3].Text + ".xml";
                    // Logs are read from the DMM\TempData_M1 folder under the user's roaming
                    // application data folder.
                    string selected_file_path = strFilePath + "\\" + "DMM" + "\\" + "TempData_M1" + "\\" + selected_item;

                    // selected_file holds only the file name, without the folder. It is assigned
                    // before the file is read, so it names the chosen log even when ReadXml below
                    // throws and the load is abandoned.
                    selected_file = selected_item;

                    // ReadXml adds rows to whatever the table already holds, so it is cleared
                    // first to keep rows from an earlier file out of the plot.
                    dt1.Rows.Clear();

                    // From here on, columns are reached only by position. The table must have at
                    // least 15 columns in the order given above the method. With fewer columns,
                    // Rows[i][14] throws and the outer catch ends the load part way through.
                    dt1.ReadXml(selected_file_path);

                    // dt receives one (X, Y) pair per row in the loop below and is emptied so the
                    // pairs match this file only.
                    dt.Rows.Clear();

                    // Control.Update only repaints regions of the grid that are already
                    // invalidated. The grid is not bound to the new rows until DataSource is set
                    // after the loop.
                    Table_Data.Update();
                   
                    // The count includes overloaded rows, because every row is plotted.
                    total_readings.Text = dt1.Rows.Count.ToString();

                    // The counter is local to this load, so it restarts at 0 for every file
                    // opened. It is raised inside the per-row try near the end of the loop.
                    long overload_count = 0;

                    // DateTime.Now is formatted with the current culture, so this field records
                    // when the log was opened, not any time stored in the file.
                    Report_Date.Text = DateTime.Now.ToString();

                    // Both series are emptied so points from the previous file do not stay on the
                    // chart.
                    series.Points.Clear();
                    // The loop adds points to series only. series1 is emptied here and gets no new
                    // points from this handler.
                    series1.Points.Clear();

                    // Each pass updates the running axis limits for both channels from the row's
                    // function, range and REL flag. Because the ranks only rise, the final limits
                    // fit the widest range seen anywhere in the log, not only the last row.
                    for (int i = 0; i < dt1.Rows.Count; i++)
                    {
                        // Voltage functions share the ranks 6 V=0, 60 V=1, 600 V=2, and any other
                        // range text=3.
                        if (dt1.Rows[i][3].ToString() == "V AC 10M" || dt1.Rows[i][3].ToString() == "V AC 1M" || dt1.Rows[i][3].ToString() == "V AC 10M LPF" || dt1.Rows[i][3].ToString() == "V AC 1M LPF" || dt1.Rows[i][3].ToString() == "V AC DC" || dt1.Rows[i][3].ToString() == "V DC")
                        {
                            // Range matching is exact and case-sensitive. Voltage ranges are
                            // written without a space ("6V"), unlike the mV and current ranges. A
                            // text such as "6 V" therefore falls through to rank 3 and gives the
                            // 1150.0 limit.
                            if (dt1.Rows[i][5].ToString() == "6V")
                                norm[0] = 0;
                            else if (dt1.Rows[i][5].ToString() == "60V")
                                norm[0] = 1;
                            else if (dt1.Rows[i][5].ToString() == "600V")
                                norm[0] = 2;
                            else
                                norm[0] = 3;

                            // AC voltage readings are shown from 0 upward. DC voltage, handled in
                            // the else branch, can go negative and always gets a symmetric axis.
                            if (dt1.Rows[i][3].ToString() != "V DC")
                            {
                                // Uses <= so that a row on the same rank still writes value. The
                                // limit only grows with the rank and never shrinks.
                                if (max_range[0] <= norm[0])
                                {
                                    // Example for an AC channel: rows on 6V, then 600V, then 60V
                                    // give ranks 0, 2 and 1. The first two pass the test and write
                                    // 6.5000 and then 650.00. The third fails because 2 is not <=
                                    // 1, so the axis ends at 650.00.
                                    max_range[0] = norm[0];
                                    // The limit strings also act as format hints, because the
                                    // digits after '.' later choose the label format. "65.000"
                                    // yields "0.000" labels and "1150.0" yields "0.0".
                                    if (max_range[0] == 0)
                                        value[0] = "6.5000";
                                    else if (max_range[0] == 1)
                                        value[0] = "65.000";
                                    else if (max_range[0] == 2)
                                        value[0] = "650.00";
                                    else
                                        value[0] = "1150.0";
                                }

                                // The minimum stays 0 only while no REL row has been seen. Once it
                                // has gone negative, the condition fails on every later row, so
                                // the axis stays symmetric around 0 at the current maximum. For
                                // example, on the 60 V rank with a REL row, the axis runs from -65
                                // to 65.
                                if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                    max_initial_range[0] = 0;
                                else
                                    max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                 // A non-REL DC row may set the normal limits only when no REL DC
                                 // limit is in force. Without the DC_Rel check, a later plain row
                                 // on the same range would shrink a REL axis back from 99.999 to
                                 // 65.000.
                                 if ((max_range[0] <= norm[0]) && !(DC_Rel[0]) && (dt1.Rows[i][13].ToString() != "REL"))
                                 {
                                     // Trace on one channel: a plain V DC 6V row writes 6.5000,
                                     // giving an axis from -6.5 to 6.5. A REL 6V row then takes
                                     // the next branch, sets DC_Rel and writes 9.9999. A later
                                     // plain 6V row fails both tests and its norm is not above
                                     // max_range, so the axis stays at -9.9999 to 9.9999.
                                     max_range[0] = norm[0];
                                     if (max_range[0] == 0)
                                     {
                                         value[0] = "6.5000";
                                     }
                                     else if (max_range[0] == 1)
                                     {
                                         value[0] = "65.000";
                                     }
                                     else if (max_range[0] == 2)
                                     {
                                         value[0] = "650.00";
                                     }
                                     else
                                     {
                                         value[0] = "1150.0";
                                     }
                                 }
                                 else if ((max_range[0] <= norm[0]) && (dt1.Rows[i][13].ToString() == "REL"))
                                 {
                                     // The REL branch does not check DC_Rel. REL rows on the same
                                     // or a higher rank keep updating value, and a REL row on a
                                     // higher rank replaces a plain limit at once. A REL row on a
                                     // rank below max_range changes nothing.
                                     DC_Rel[0] = true;
                                     max_range[0] = norm[0];
                                     if (max_range[0] == 0)
                                     {
                                         value[0] = "9.9999";
                                     }
                                     else if (max_range[0] == 1)
                                     {
                                         value[0] = "99.999";
                                     }
                                     else if (max_range[0] == 2)
                                     {
                                         value[0] = "999.99";
                                     }
                                     else
                                     {
                                         // Rank 3 REL gives 3000.0, while the plain rank 3 limit
                                         // is 1150.0, so the REL axis is much wider at the top
                                         // rank.
                                         value[0] = "3000.0";
                                     }
                                 }

                                 // After the two branches above, norm can only exceed max_range
                                 // when a plain row on a higher range was blocked by DC_Rel.
                                 // Clearing the flag lets the next such row widen the limits.
                                 if (norm[0] > max_range[0])
                                     DC_Rel[0] = false;

                                 // DC voltage is always symmetric, so the minimum mirrors whatever
                                 // maximum is current, REL or not.
                                 max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                             }
                        }
                        else if(dt1.Rows[i][3].ToString() == "Diode" || dt1.Rows[i][3].ToString() == "Continuity")
                        {
                            // Diode and continuity readings are never negative, so the minimum is
                            // forced to 0 whatever the REL flag says.
                            max_initial_range[0] = 0;

                            // Diode and continuity rows never touch max_range or norm, so a later
                            // ranked row on the same channel still compares against the rank that
                            // earlier ranked rows left. Each diode or continuity row overwrites
                            // value. Continuity's "650.0" gives one-decimal labels and Diode's
                            // "6.5000" gives four.
                            if (dt1.Rows[i][3].ToString() == "Diode")
                                value[0] = "6.5000";
                            else
                                value[0] = "650.0";
                        }
                        else if (dt1.Rows[i][3].ToString() == "mV AC DC")
                        {
                            // The mV ranks are 60 mV=0 and any other range=1.
                            if (dt1.Rows[i][5].ToString() == "60 mV")
                                norm[0] = 0;
                            else
                                norm[0] = 1;

                            // Example: a "60 mV" row and then a "600 mV" row give ranks 0 and 1
                            // and write 65.000 and then 650.00. Any range text other than exactly
                            // "60 mV" counts as rank 1.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];
                                if (max_range[0] == 0)
                                    value[0] = "65.000";
                                else
                                    value[0] = "650.00";
                            }

                            // Same rule as for voltage: the minimum stays 0 until a REL row
                            // appears, and after that it is the negated maximum.
                            if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                max_initial_range[0] = 0;
                            else
                                max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][3].ToString() == "mV DC")
                        {
                            // mV DC has only two ranks, so the latch here switches between the
                            // plain limits 65.000/650.00 and the REL limits 99.999/999.99.
                            if (dt1.Rows[i][5].ToString() == "60 mV")
                                norm[0] = 0;
                            else
                                norm[0] = 1;

                            // Same REL latch as for V DC, with 65.000/650.00 for plain readings
                            // and 99.999/999.99 for REL.
                            if ((max_range[0] <= norm[0]) && !(DC_Rel[0]) && (dt1.Rows[i][13].ToString() != "REL"))
                            {
                                max_range[0] = norm[0];
                                if (max_range[0] == 0)
                                {
                                    value[0] = "65.000";
                                }
                                else
                                {
                                    value[0] = "650.00";
                                }
                            }
                            else if ((max_range[0] <= norm[0]) && (dt1.Rows[i][13].ToString() == "REL"))
                            {
                                // Example: a REL row at "60 mV" sets the latch and gives -99.999
                                // to 99.999. A plain "600 mV" row afterwards fails the first test
                                // because of DC_Rel and the second because it is not REL, and then
                                // clears the latch because rank 1 is above 0. The next plain 600
                                // mV row then writes 650.00.
                                DC_Rel[0] = true;
                                max_range[0] = norm[0];
                                if (max_range[0] == 0)
                                {
                                    value[0] = "99.999";
                                }
                                else
                                {
                                    value[0] = "999.99";
                                }
                            }

                            // A plain row on a higher range than the latched REL one clears the
                            // latch so the next plain row can widen the limits.
                            if (norm[0] > max_range[0])
                                DC_Rel[0] = false;

                            // Unlike the AC branches, this minimum ignores both the REL flag and
                            // the previous minimum and follows the current maximum. A plain 600 mV
                            // limit gives an axis from -650 to 650.
                            max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][3].ToString() == "Frequency")
                        {
                            // Frequency ranks run 600 Hz=0 up to 600 kHz=3, and any other range
                            // text=4.
                            if (dt1.Rows[i][5].ToString() == "600 Hz")
                                norm[0] = 0;
                            else if (dt1.Rows[i][5].ToString() == "6 kHz")
                                norm[0] = 1;
                            else if (dt1.Rows[i][5].ToString() == "60 kHz")
                                norm[0] = 2;
                            else if (dt1.Rows[i][5].ToString() == "600 kHz")
                                norm[0] = 3;
                            else
                                norm[0] = 4;

                            // Any frequency range text other than the four listed, including a
                            // different spelling, gives rank 4 and the 1550.0 limit.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];
                                if (max_range[0] == 0)
                                    value[0] = "0.6500";
                                else if (max_range[0] == 1)
                                    value[0] = "6.5000";
                                else if (max_range[0] == 2)
                                    value[0] = "65.000";
                                else if (max_range[0] == 3)
                                    value[0] = "650.00";
                                else
                                    value[0] = "1550.0";
                            }

                            // max_initial_range is shared by every function on the channel. If an
                            // earlier row, such as a V DC row, already made it negative, a plain
                            // frequency row takes the else branch here. The axis then becomes
                            // symmetric around the frequency maximum, for example -650 to 650 at
                            // 600 kHz.
                            if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                max_initial_range[0] = 0;
                            else
                                max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][3].ToString() == "Duty")
                        {
                            // Duty is plotted from 0 to 100. The minimum becomes -100 once a REL
                            // row is seen or once it is already nonzero.
                            if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                max_initial_range[0] = 0;
                            else
                                max_initial_range[0] = -100;

                            // Duty leaves max_range alone and writes value on every duty row.
                            // After a duty row the maximum is 100 with two-decimal labels,
                            // whatever rank earlier rows reached.
                            value[0] = "100.00";
                        }
                        else if (dt1.Rows[i][3].ToString() == "Resistance")
                        {
                            // Resistance ranks run 600 Ohm=0 up to 6 MOhm=4, and any other range
                            // text=5 with a 42000 maximum.
                            if (dt1.Rows[i][5].ToString() == "600 Ohm")
                                norm[0] = 0;
                            else if (dt1.Rows[i][5].ToString() == "6 KOhm")
                                norm[0] = 1;
                            else if (dt1.Rows[i][5].ToString() == "60 KOhm")
                                norm[0] = 2;
                            else if (dt1.Rows[i][5].ToString() == "600 KOhm")
                                norm[0] = 3;
                            else if (dt1.Rows[i][5].ToString() == "6 MOhm")
                                norm[0] = 4;
                            else
                                norm[0] = 5;

                            // Example: a "60 KOhm" row and then a "6 KOhm" row give ranks 2 and 1.
                            // Only the first writes value, so the axis keeps 65.000.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];
                                // Rank 5 gives "42000", which has no '.', so the label formatting
                                // after the loop falls back to whole numbers.
                                if (max_range[0] == 0)
                                    value[0] = "0.6500";
                                else if (max_range[0] == 1)
                                    value[0] = "6.5000";
                                else if (max_range[0] == 2)
                                    value[0] = "65.000";
                                else if (max_range[0] == 3)
                                    value[0] = "650.00";
                                else if (max_range[0] == 4)
                                    value[0] = "6500.0";
                                else
                                    value[0] = "42000";
                            }

                            // A REL row on the top rank gives an axis from -42000 to 42000. Once
                            // the minimum is negative, it stays negative for later plain rows,
                            // because the test needs it to be exactly 0.
                            if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                max_initial_range[0] = 0;
                            else
                                max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][3].ToString() == "TC K")
                        {
                            // For temperature functions the rank only says whether the row is REL
                            // (1) or not (0), and column 5 holds the unit. Because the rank never
                            // falls, the wider symmetric REL limits stay once any REL row has been
                            // seen.
                            if (dt1.Rows[i][13].ToString() == "REL")
                                norm[0] = 1;
                            else
                                norm[0] = 0;

                            // max_range is shared with the ranked functions. If an earlier row on
                            // this channel left it at 2, for example from a 600V row, neither 0
                            // nor 1 passes this test, and value and the minimum keep what the
                            // earlier function set.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];

                                // Plain temperature limits depend on the unit: one pair of numbers
                                // for "Deg C", one for "Deg F", and a minimum of 0 for any other
                                // unit text. The minimum is written together with the maximum
                                // here, unlike the ranged functions above.
                                if (max_range[0] == 0)
                                {
                                    // The unit text must be exactly "Deg C" or "Deg F". Any other
                                    // text uses the third pair, which has a 0 minimum.
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -210;
                                        value[0] = "1380.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -350;
                                        value[0] = "2600.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = 0;
                                        value[0] = "1660.0";
                                    }
                                }
                                else
                                {
                                    // The REL limits are symmetric, for example -1600 to 1600 in
                                    // Deg C. Rank 1 stays once reached, so later plain rows on
                                    // this channel keep these limits.
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -1600;
                                        value[0] = "1600.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -3010;
                                        value[0] = "3010.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = -2510;
                                        value[0] = "2510.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][3].ToString() == "TC J")
                        {
                            // Same scheme as TC K with its own numbers: rank 1 for REL, limits
                            // chosen by the unit in column 5.
                            if (dt1.Rows[i][13].ToString() == "REL")
                                norm[0] = 1;
                            else
                                norm[0] = 0;

                            // Plain TC J in Deg C runs from -220 to 1210.0, and a REL row widens
                            // it to -1510 to 1510.0.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];

                                if (max_range[0] == 0)
                                {
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -220;
                                        value[0] = "1210.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -360;
                                        value[0] = "2210.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = 0;
                                        value[0] = "1500.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -1510;
                                        value[0] = "1510.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -2610;
                                        value[0] = "2610.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = -2000;
                                        value[0] = "2000.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][3].ToString() == "Pt 100")
                        {
                            // Same scheme as TC K with Pt 100 numbers.
                            if (dt1.Rows[i][13].ToString() == "REL")
                                norm[0] = 1;
                            else
                                norm[0] = 0;

                            // Plain Pt 100 in Deg F runs from -340 to 1580.0, and the REL pair is
                            // -2010 to 2010.0.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];

                                if (max_range[0] == 0)
                                {
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -210;
                                        value[0] = "860.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -340;
                                        value[0] = "1580.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = 0;
                                        value[0] = "1140.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -1100;
                                        value[0] = "1100.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -2010;
                                        value[0] = "2010.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = -1200;
                                        value[0] = "1200.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][3].ToString() == "Pt 1000")
                        {
                            // Same scheme as TC K with Pt 1000 numbers.
                            if (dt1.Rows[i][13].ToString() == "REL")
                                norm[0] = 1;
                            else
                                norm[0] = 0;

                            // Pt 1000 uses the same Deg C numbers as Pt 100 except for the plain
                            // minimum, which is -200 instead of -210.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];

                                if (max_range[0] == 0)
                                {
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -200;
                                        value[0] = "860.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -250;
                                        value[0] = "1600.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = 0;
                                        value[0] = "1150.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][5].ToString() == "Deg C")
                                    {
                                        max_initial_range[0] = -1100;
                                        value[0] = "1100.0";
                                    }
                                    else if (dt1.Rows[i][5].ToString() == "Deg F")
                                    {
                                        max_initial_range[0] = -2020;
                                        value[0] = "2020.0";
                                    }
                                    else
                                    {
                                        max_initial_range[0] = -1200;
                                        value[0] = "1200.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][3].ToString() == "Capacitance")
                        {
                            // Capacitance ranks run 10 nF=0 up to 100 uF=4, and any other range=5.
                            // The maximum text also fixes the label precision. For example,
                            // "0.012" gives three decimals.
                            if (dt1.Rows[i][5].ToString() == "10 nF")
                                norm[0] = 0;
                            else if (dt1.Rows[i][5].ToString() == "100 nF")
                                norm[0] = 1;
                            else if (dt1.Rows[i][5].ToString() == "1 uF")
                                norm[0] = 2;
                            else if (dt1.Rows[i][5].ToString() == "10 uF")
                                norm[0] = 3;
                            else if (dt1.Rows[i][5].ToString() == "100 uF")
                                norm[0] = 4;
                            else
                                norm[0] = 5;

                            // Example: a "1 uF" row gives rank 2 and "1.200", so that axis gets
                            // three-decimal labels. The range texts use a plain "u", so any other
                            // spelling lands on rank 5.
                            if (max_range[0] <= norm[0])
                            {
                                max_range[0] = norm[0];
                                // Rank 5 writes "1200", which has no '.', so the labels become
                                // whole numbers.
                                if (max_range[0] == 0)
                                    value[0] = "0.012";
                                else if (max_range[0] == 1)
                                    value[0] = "0.120";
                                else if (max_range[0] == 2)
                                    value[0] = "1.200";
                                else if (max_range[0] == 3)
                                    value[0] = "12.00";
                                else if (max_range[0] == 4)
                                    value[0] = "120.0";
                                else
                                    value[0] = "1200";
                            }

                            // The minimum stays 0 until a REL row appears, and after that it is
                            // the negated maximum.
                            if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                max_initial_range[0] = 0;
                            else
                                max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][3].ToString() == "mA DC" || dt1.Rows[i][3].ToString() == "mA AC" || dt1.Rows[i][3].ToString() == "mA AC DC" || dt1.Rows[i][3].ToString() == "Scale" || dt1.Rows[i][3].ToString() == "Clamp mA ACDC")
                        {
                            // Clamp mA uses its own ranks from 60 mA=0 up to 60 A=3, and any other
                            // range text=4.
                            if (dt1.Rows[i][3].ToString() == "Clamp mA ACDC")
                            {
                                // The Clamp mA ranks differ from the mA ranks further down, but
                                // both write the same max_range entry. Switching between them on
                                // one channel therefore compares ranks taken from different
                                // tables.
                                if (dt1.Rows[i][5].ToString() == "60 mA")
                                    norm[0] = 0;
                                else if (dt1.Rows[i][5].ToString() == "600 mA")
                                    norm[0] = 1;
                                else if (dt1.Rows[i][5].ToString() == "6 A")
                                    norm[0] = 2;
                                else if (dt1.Rows[i][5].ToString() == "60 A")
                                    norm[0] = 3;
                                else
                                    norm[0] = 4;

                                if (max_range[0] <= norm[0])
                                {
                                    max_range[0] = norm[0];
                                    // Rank 0 and rank 3 both give 65.000, so the labels have three
                                    // decimals in either case.
                                    if (max_range[0] == 0)
                                        value[0] = "65.000";
                                    else if (max_range[0] == 1)
                                    {
                                        // At rank 1 the maximum depends on the unit in column 7:
                                        // the 1:10 ratio logs the 600 mA range in A, the others in mA.
                                        if (dt1.Rows[i][7].ToString().EndsWith(" A"))
                                            value[0] = "0.6500";
                                        else
                                            value[0] = "650.00";
                                    }
                                    else if (max_range[0] == 2)
                                        value[0] = "6.5000";
                                    else if (max_range[0] == 3)
                                        value[0] = "65.000";
                                    else
                                        value[0] = "650.00";
                                }

                                // The minimum stays 0 until a REL row appears, and after that it
                                // is the negated maximum.
                                if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                    max_initial_range[0] = 0;
                                else
                                    max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                // "Scale" has no range ranks. It gets fixed limits in the else
                                // branch further down.
                                if (dt1.Rows[i][3].ToString() != "Scale")
                                {
                                    // mA ranks are 600 uA=0, 6 mA=1, 60 mA=2, and any other
                                    // range=3.
                                    if (dt1.Rows[i][5].ToString() == "600 uA")
                                        norm[0] = 0;
                                    else if (dt1.Rows[i][5].ToString() == "6 mA")
                                        norm[0] = 1;
                                    else if (dt1.Rows[i][5].ToString() == "60 mA")
                                        norm[0] = 2;
                                    else
                                        norm[0] = 3;

                                    // AC and AC+DC current follow the plain rule. mA DC uses the
                                    // REL latch in the else branch.
                                    if (dt1.Rows[i][3].ToString() != "mA DC")
                                    {
                                        // Example for mA AC: a "600 uA" row writes 0.6500, giving
                                        // four-decimal labels, and a later "60 mA" row raises it
                                        // to 65.000. A later "600 uA" row cannot lower it again.
                                        if (max_range[0] <= norm[0])
                                        {
                                            max_range[0] = norm[0];
                                            if (max_range[0] == 0)
                                                value[0] = "0.6500";
                                            else if (max_range[0] == 1)
                                                value[0] = "6.5000";
                                            else if (max_range[0] == 2)
                                                value[0] = "65.000";
                                            else
                                                value[0] = "650.00";
                                        }

                                        // The minimum stays 0 until a REL row appears, and after
                                        // that it is the negated maximum.
                                        if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                            max_initial_range[0] = 0;
                                        else
                                            max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                                    }
                                    else
                                    {
                                        // Same REL latch as for V DC. Plain mA DC limits run from
                                        // 0.6500 to 650.00, and REL limits from 0.9999 to 999.99.
                                        if ((max_range[0] <= norm[0]) && !(DC_Rel[0]) && (dt1.Rows[i][13].ToString() != "REL"))
                                        {
                                            // Plain mA DC ranks give the same limits as mA AC, but
                                            // only while no REL mA DC row holds the latch.
                                            max_range[0] = norm[0];
                                            if (max_range[0] == 0)
                                            {
                                                value[0] = "0.6500";
                                            }
                                            else if (max_range[0] == 1)
                                            {
                                                value[0] = "6.5000";
                                            }
                                            else if (max_range[0] == 2)
                                            {
                                                value[0] = "65.000";
                                            }
                                            else
                                            {
                                                value[0] = "650.00";
                                            }
                                        }
                                        else if ((max_range[0] <= norm[0]) && (dt1.Rows[i][13].ToString() == "REL"))
                                        {
                                            // The REL mA DC limits step by powers of ten in the
                                            // same way as the plain ones, from 0.9999 on rank 0 to
                                            // 999.99 on rank 3.
                                            DC_Rel[0] = true;
                                            max_range[0] = norm[0];
                                            if (max_range[0] == 0)
                                            {
                                                value[0] = "0.9999";
                                            }
                                            else if (max_range[0] == 1)
                                            {
                                                value[0] = "9.9999";
                                            }
                                            else if (max_range[0] == 2)
                                            {
                                                value[0] = "99.999";
                                            }
                                            else
                                            {
                                                value[0] = "999.99";
                                            }
                                        }

                                        // Clears the latch when a plain row on a higher range was
                                        // blocked by it.
                                        if (norm[0] > max_range[0])
                                            DC_Rel[0] = false;

                                        // mA DC is always symmetric around 0.
                                        max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                                    }
                                }
                                else
                                {
                                    // A "0-20" scale starts at 0, and any other scale text starts
                                    // at -30. The maximum is fixed at 140.00.
                                    if (dt1.Rows[i][5].ToString() == "0-20")
                                        max_initial_range[0] = 0;
                                    else
                                        max_initial_range[0] = -30;

                                    // Scale leaves max_range unchanged and overwrites both value
                                    // and the minimum on every scale row, so a later scale row
                                    // replaces an earlier row's choice between the 0 and -30
                                    // minimum.
                                    value[0] = "140.00";
                                }
                            }
                        }
                        else if (dt1.Rows[i][3].ToString() == "A DC" || dt1.Rows[i][3].ToString() == "A AC" || dt1.Rows[i][3].ToString() == "A AC DC" || dt1.Rows[i][3].ToString() == "Clamp A ACDC")
                        {
                            // 6 A is rank 0 and any other range is rank 1. On rank 1 the limit
                            // also depends on the raw reading in column 6.
                            if (dt1.Rows[i][3].ToString() != "Clamp A ACDC")
                            {
                                // Only the exact text "6 A" is rank 0. Every other A range text is
                                // rank 1 and goes through the 10.5 step on column 6.
                                if (dt1.Rows[i][5].ToString() == "6 A")
                                    norm[0] = 0;
                                else
                                    norm[0] = 1;

                                if (dt1.Rows[i][3].ToString() != "A DC")
                                {
                                    // While max_range is not above 1, every rank-1 row passes this
                                    // test and reads column 6 again. That is how a single reading
                                    // of 10.5 or more anywhere in the file raises the limit.
                                    if (max_range[0] <= norm[0])
                                    {
                                        max_range[0] = norm[0];
                                        if (max_range[0] == 0)
                                            value[0] = "6.5000";
                                        else
                                        {
                                            // The rank-1 limit is 11.000 until one reading reaches
                                            // 10.5. From then on reached_10_5A keeps it at 22.000, even
                                            // if later readings drop below 10.5. Column 6 must
                                            // parse as a number here. If it does not, the outer
                                            // catch ends the whole load.
                                            if (double.Parse(dt1.Rows[i][6].ToString()) < 10.5 && reached_10_5A[0] == false)
                                                value[0] = "11.000";
                                            else
                                            {
                                                // The check uses the signed number, so a reading of
                                                // -12 is below 10.5 and keeps 11.000, while exactly
                                                // 10.5 takes this branch and gives 22.000. Column 6
                                                // is parsed with the current culture, unlike the
                                                // limit strings, which use the invariant culture.
                                                reached_10_5A[0] = true;
                                                value[0] = "22.000";
                                            }
                                        }
                                    }

                                    // The minimum stays 0 until a REL row appears, and after that
                                    // it is the negated maximum.
                                    if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                        max_initial_range[0] = 0;
                                    else
                                        max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    // Same REL latch as for V DC, with the 11/22 step applied to
                                    // the plain limits.
                                    if ((max_range[0] <= norm[0]) && !(DC_Rel[0]) && (dt1.Rows[i][13].ToString() != "REL"))
                                    {
                                        max_range[0] = norm[0];
                                        if (max_range[0] == 0)
                                            value[0] = "6.5000";
                                        else
                                        {
                                            // This is the same 10.5 step as in the AC branch.
                                            // Column 6 is parsed here only for plain rank-1 rows
                                            // that pass the latch test.
                                            if (double.Parse(dt1.Rows[i][6].ToString()) < 10.5 && reached_10_5A[0] == false)
                                                value[0] = "11.000";
                                            else
                                            {
                                                reached_10_5A[0] = true;
                                                value[0] = "22.000";
                                            }
                                        }
                                    }
                                    else if ((max_range[0] <= norm[0]) && (dt1.Rows[i][13].ToString() == "REL"))
                                    {
                                        // Example: a REL rank-1 A DC row reading 3.2 gives -22.000
                                        // to 22.000 and sets the latch. A later REL row reading 11
                                        // sets reached_10_5A and gives -45.000 to 45.000, and
                                        // plain rows after that cannot shrink it while the latch
                                        // holds.
                                        DC_Rel[0] = true;
                                        max_range[0] = norm[0];
                                        if (max_range[0] == 0)
                                            value[0] = "9.9999";
                                        else
                                        {
                                            // REL on the higher A range doubles the plain limits,
                                            // giving 22.000, or 45.000 once reached_10_5A is set.
                                            if (double.Parse(dt1.Rows[i][6].ToString()) < 10.5 && reached_10_5A[0] == false)
                                                value[0] = "22.000";
                                            else
                                            {
                                                // The plain and REL branches on a channel share
                                                // reached_10_5A. Once either branch sets it, both
                                                // give their wider limit from then on.
                                                reached_10_5A[0] = true;
                                                value[0] = "45.000";
                                            }
                                        }
                                    }

                                    // Clears the latch when a plain row on a higher range was
                                    // blocked by it.
                                    if (norm[0] > max_range[0])
                                        DC_Rel[0] = false;

                                    // A DC is always symmetric around 0.
                                    max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                                }
                            }
                            else
                            {
                                // Clamp A has no range ranks. The maximum is taken from how many
                                // decimals the raw reading shows. For example, "12.345" has three
                                // decimals and gives 65.000. This is worked out again on every
                                // row, so the last row decides.
                                string check_number_0 = dt1.Rows[i][6].ToString();
                                // Split('.') turns "12.345" into "12" and "345", and "12" into
                                // just "12". "1.2.3" gives three parts, and the second part, "2",
                                // selects 6500.0.
                                string[] check_number_array_0 = check_number_0.Split('.');
                                // The minimum is reset on every Clamp A row, so it depends only on
                                // this row's flag. A REL row gives the negated maximum and a plain
                                // row gives 0, even after earlier REL rows.
                                max_initial_range[0] = 0;

                                // Catching here keeps a whole-number reading from ending the load.
                                // Such a reading only selects the widest Clamp A limit.
                                try
                                {
                                    // A reading with no '.' has no second part. The index then
                                    // throws, and the catch chooses 65000. A decimal count outside
                                    // 1–4 leaves value as it was.
                                    if (check_number_array_0[1].Length == 4)
                                        value[0] = "6.5000";
                                    else if (check_number_array_0[1].Length == 3)
                                        value[0] = "65.000";
                                    else if (check_number_array_0[1].Length == 2)
                                        value[0] = "650.00";
                                    else if (check_number_array_0[1].Length == 1)
                                        value[0] = "6500.0";
                                }
                                catch (Exception)
                                {
                                    // "65000" has no '.', so whole-number axis labels follow for
                                    // this channel.
                                    value[0] = "65000";
                                }
                                // Resetting the minimum to 0 just above means this test only ever
                                // picks the REL case.
                                if (dt1.Rows[i][13].ToString() != "REL" && max_initial_range[0] == 0)
                                    max_initial_range[0] = 0;
                                else
                                    max_initial_range[0] = -(double.Parse(value[0], CultureInfo.InvariantCulture));
                            }
                        }

                        // Channel 2 repeats the same rules using columns 8, 10, 11 and 14, and
                        // keeps its state in index 1 of each array.
                        if (dt1.Rows[i][8].ToString() == "V AC 10M" || dt1.Rows[i][8].ToString() == "V AC 1M" || dt1.Rows[i][8].ToString() == "V AC 10M LPF" || dt1.Rows[i][8].ToString() == "V AC 1M LPF" || dt1.Rows[i][8].ToString() == "V AC DC" || dt1.Rows[i][8].ToString() == "V DC")
                        {
                            // Channel 2 reads its range from column 10. The same exact-match rule
                            // applies, so "6 V" with a space is rank 3 here too.
                            if (dt1.Rows[i][10].ToString() == "6V")
                                norm[1] = 0;
                            else if (dt1.Rows[i][10].ToString() == "60V")
                                norm[1] = 1;
                            else if (dt1.Rows[i][10].ToString() == "600V")
                                norm[1] = 2;
                            else
                                norm[1] = 3;

                            // max_range[1] and value[1] do not depend on channel 1, so the two
                            // axes can end on different ranks and functions.
                            if (dt1.Rows[i][8].ToString() != "V DC")
                            {
                                if (max_range[1] <= norm[1])
                                {
                                    max_range[1] = norm[1];
                                    if (max_range[1] == 0)
                                        value[1] = "6.5000";
                                    else if (max_range[1] == 1)
                                        value[1] = "65.000";
                                    else if (max_range[1] == 2)
                                        value[1] = "650.00";
                                    else
                                        value[1] = "1150.0";
                                }

                                // This is the same REL minimum rule as on channel 1, driven by
                                // column 14. The Y minimum stays 0 until a REL row appears on this
                                // channel or an earlier row has made it negative.
                                if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                    max_initial_range[1] = 0;
                                else
                                    max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                // Same REL latch as for channel 1 V DC.
                                if ((max_range[1] <= norm[1]) && dt1.Rows[i][14].ToString() != "REL" && !(DC_Rel[1]))
                                {
                                    // The latch test lists its conditions in a different order
                                    // from channel 1, but with && the result is the same: the rank
                                    // is not above, the row is not REL and the latch is clear.
                                    max_range[1] = norm[1];
                                    if (max_range[1] == 0)
                                    {
                                        value[1] = "6.5000";
                                    }
                                    else if (max_range[1] == 1)
                                    {
                                        value[1] = "65.000";
                                    }
                                    else if (max_range[1] == 2)
                                    {
                                        value[1] = "650.00";
                                    }
                                    else
                                    {
                                        value[1] = "1150.0";
                                    }
                                }
                                else if ((max_range[1] <= norm[1]) && (dt1.Rows[i][14].ToString() == "REL"))
                                {
                                    // Setting DC_Rel[1] affects channel 2 only. A REL flag in
                                    // column 13 has no effect here.
                                    DC_Rel[1] = true;
                                    max_range[1] = norm[1];
                                    if (max_range[1] == 0)
                                    {
                                        value[1] = "9.9999";
                                    }
                                    else if (max_range[1] == 1)
                                    {
                                        value[1] = "99.999";
                                    }
                                    else if (max_range[1] == 2)
                                    {
                                        value[1] = "999.99";
                                    }
                                    else
                                    {
                                        value[1] = "3000.0";
                                    }
                                }

                                // Clears the latch when a plain row on a higher range was blocked
                                // by it.
                                if (norm[1] > max_range[1])
                                    DC_Rel[1] = false;

                                // As on channel 1, every V DC row makes the Y axis symmetric
                                // around 0, whether it is REL or not.
                                max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                            }
                        }
                        else if (dt1.Rows[i][8].ToString() == "Diode" || dt1.Rows[i][8].ToString() == "Continuity")
                        {
                            // Diode and continuity on channel 2 set the Y minimum to 0, even if
                            // earlier rows had made it negative.
                            max_initial_range[1] = 0;

                            if (dt1.Rows[i][8].ToString() == "Diode")
                                value[1] = "6.5000";
                            else
                                value[1] = "650.0";
                        }
                        else if (dt1.Rows[i][8].ToString() == "mV AC DC")
                        {
                            // For channel 2 mV AC DC, rank 0 is used only for exactly "60 mV" in
                            // column 10.
                            if (dt1.Rows[i][10].ToString() == "60 mV")
                                norm[1] = 0;
                            else
                                norm[1] = 1;

                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];
                                if (max_range[1] == 0)
                                    value[1] = "65.000";
                                else
                                    value[1] = "650.00";
                            }

                            if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                max_initial_range[1] = 0;
                            else
                                max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][8].ToString() == "mV DC")
                        {
                            if (dt1.Rows[i][10].ToString() == "60 mV")
                                norm[1] = 0;
                            else
                                norm[1] = 1;

                            // Same REL latch as for channel 1 mV DC.
                            if ((max_range[1] <= norm[1]) && dt1.Rows[i][14].ToString() != "REL" && !(DC_Rel[1]))
                            {
                                // Plain channel 2 mV DC limits are 65.000 on rank 0 and 650.00
                                // otherwise.
                                max_range[1] = norm[1];
                                if (max_range[1] == 0)
                                {
                                    value[1] = "65.000";
                                }
                                else
                                {
                                    value[1] = "650.00";
                                }
                            }
                            else if ((max_range[1] <= norm[1]) && (dt1.Rows[i][14].ToString() == "REL"))
                            {
                                // A REL row on channel 2 mV DC latches DC_Rel[1] and gives 99.999
                                // or 999.99.
                                DC_Rel[1] = true;
                                max_range[1] = norm[1];
                                if (max_range[1] == 0)
                                {
                                    value[1] = "99.999";
                                }
                                else
                                {
                                    value[1] = "999.99";
                                }
                            }

                            if (norm[1] > max_range[1])
                                DC_Rel[1] = false;

                            // The Y minimum mirrors value[1] on every channel 2 mV DC row.
                            max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][8].ToString() == "Frequency")
                        {
                            // Channel 2 frequency uses the same range texts as channel 1, read
                            // from column 10.
                            if (dt1.Rows[i][10].ToString() == "600 Hz")
                                norm[1] = 0;
                            else if (dt1.Rows[i][10].ToString() == "6 kHz")
                                norm[1] = 1;
                            else if (dt1.Rows[i][10].ToString() == "60 kHz")
                                norm[1] = 2;
                            else if (dt1.Rows[i][10].ToString() == "600 kHz")
                                norm[1] = 3;
                            else
                                norm[1] = 4;

                            // Channel 2 frequency maxima run from 0.6500 on rank 0 to 1550.0 on
                            // rank 4.
                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];
                                if (max_range[1] == 0)
                                    value[1] = "0.6500";
                                else if (max_range[1] == 1)
                                    value[1] = "6.5000";
                                else if (max_range[1] == 2)
                                    value[1] = "65.000";
                                else if (max_range[1] == 3)
                                    value[1] = "650.00";
                                else
                                    value[1] = "1550.0";
                            }

                            if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                max_initial_range[1] = 0;
                            else
                                max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][8].ToString() == "Duty")
                        {
                            // The channel 2 duty minimum is either 0 or -100. The maximum is fixed
                            // at 100 below.
                            if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                max_initial_range[1] = 0;
                            else
                                max_initial_range[1] = -100;

                            value[1] = "100.00";
                        }
                        else if (dt1.Rows[i][8].ToString() == "Resistance")
                        {
                            // Channel 2 resistance ranks come from column 10 and use the same
                            // texts as channel 1.
                            if (dt1.Rows[i][10].ToString() == "600 Ohm")
                                norm[1] = 0;
                            else if (dt1.Rows[i][10].ToString() == "6 KOhm")
                                norm[1] = 1;
                            else if (dt1.Rows[i][10].ToString() == "60 KOhm")
                                norm[1] = 2;
                            else if (dt1.Rows[i][10].ToString() == "600 KOhm")
                                norm[1] = 3;
                            else if (dt1.Rows[i][10].ToString() == "6 MOhm")
                                norm[1] = 4;
                            else
                                norm[1] = 5;

                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];
                                if (max_range[1] == 0)
                                    value[1] = "0.6500";
                                else if (max_range[1] == 1)
                                    value[1] = "6.5000";
                                else if (max_range[1] == 2)
                                    value[1] = "65.000";
                                else if (max_range[1] == 3)
                                    value[1] = "650.00";
                                else if (max_range[1] == 4)
                                    value[1] = "6500.0";
                                else
                                    value[1] = "42000";
                            }

                            if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                max_initial_range[1] = 0;
                            else
                                max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][8].ToString() == "TC K")
                        {
                            // Temperature rank for channel 2: 1 for REL and 0 otherwise, with the
                            // unit in column 10.
                            if (dt1.Rows[i][14].ToString() == "REL")
                                norm[1] = 1;
                            else
                                norm[1] = 0;

                            // max_range[1] is shared with channel 2's ranked functions. A TC K row
                            // that follows a higher-ranked row on this channel leaves the Y limits
                            // unchanged.
                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];

                                if (max_range[1] == 0)
                                {
                                    // Plain TC K in Deg C runs from -210 to 1380.0 on Y. The unit
                                    // text must be exactly "Deg C" or "Deg F".
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -210;
                                        value[1] = "1380.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -350;
                                        value[1] = "2600.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = 0;
                                        value[1] = "1660.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -1600;
                                        value[1] = "1600.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -3010;
                                        value[1] = "3010.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = -2510;
                                        value[1] = "2510.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][8].ToString() == "TC J")
                        {
                            // Channel 2 TC J takes its rank from the column 14 REL flag and its
                            // numbers from the column 10 unit.
                            if (dt1.Rows[i][14].ToString() == "REL")
                                norm[1] = 1;
                            else
                                norm[1] = 0;

                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];

                                if (max_range[1] == 0)
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -220;
                                        value[1] = "1210.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -360;
                                        value[1] = "2210.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = 0;
                                        value[1] = "1500.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -1510;
                                        value[1] = "1510.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -2610;
                                        value[1] = "2610.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = -2000;
                                        value[1] = "2000.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][8].ToString() == "Pt 100")
                        {
                            // Channel 2 Pt 100 uses the same numbers as channel 1.
                            if (dt1.Rows[i][14].ToString() == "REL")
                                norm[1] = 1;
                            else
                                norm[1] = 0;

                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];

                                if (max_range[1] == 0)
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -210;
                                        value[1] = "860.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -340;
                                        value[1] = "1580.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = 0;
                                        value[1] = "1140.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -1100;
                                        value[1] = "1100.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -2010;
                                        value[1] = "2010.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = -1200;
                                        value[1] = "1200.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][8].ToString() == "Pt 1000")
                        {
                            // Channel 2 Pt 1000 uses the same numbers as channel 1.
                            if (dt1.Rows[i][14].ToString() == "REL")
                                norm[1] = 1;
                            else
                                norm[1] = 0;

                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];

                                if (max_range[1] == 0)
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -200;
                                        value[1] = "860.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -250;
                                        value[1] = "1600.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = 0;
                                        value[1] = "1150.0";
                                    }
                                }
                                else
                                {
                                    if (dt1.Rows[i][10].ToString() == "Deg C")
                                    {
                                        max_initial_range[1] = -1100;
                                        value[1] = "1100.0";
                                    }
                                    else if (dt1.Rows[i][10].ToString() == "Deg F")
                                    {
                                        max_initial_range[1] = -2020;
                                        value[1] = "2020.0";
                                    }
                                    else
                                    {
                                        max_initial_range[1] = -1200;
                                        value[1] = "1200.0";
                                    }
                                }
                            }
                        }
                        else if (dt1.Rows[i][8].ToString() == "Capacitance")
                        {
                            // Channel 2 capacitance ranks come from column 10. Rank 0 writes
                            // "0.012", which gives three-decimal Y labels.
                            if (dt1.Rows[i][10].ToString() == "10 nF")
                                norm[1] = 0;
                            else if (dt1.Rows[i][10].ToString() == "100 nF")
                                norm[1] = 1;
                            else if (dt1.Rows[i][10].ToString() == "1 uF")
                                norm[1] = 2;
                            else if (dt1.Rows[i][10].ToString() == "10 uF")
                                norm[1] = 3;
                            else if (dt1.Rows[i][10].ToString() == "100 uF")
                                norm[1] = 4;
                            else
                                norm[1] = 5;

                            // Channel 2 capacitance maxima follow the same table as channel 1.
                            if (max_range[1] <= norm[1])
                            {
                                max_range[1] = norm[1];
                                if (max_range[1] == 0)
                                    value[1] = "0.012";
                                else if (max_range[1] == 1)
                                    value[1] = "0.120";
                                else if (max_range[1] == 2)
                                    value[1] = "1.200";
                                else if (max_range[1] == 3)
                                    value[1] = "12.00";
                                else if (max_range[1] == 4)
                                    value[1] = "120.0";
                                else
                                    value[1] = "1200";
                            }

                            if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                max_initial_range[1] = 0;
                            else
                                max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                        }
                        else if (dt1.Rows[i][8].ToString() == "mA DC" || dt1.Rows[i][8].ToString() == "mA AC" || dt1.Rows[i][8].ToString() == "mA AC DC" || dt1.Rows[i][8].ToString() == "Scale" || dt1.Rows[i][8].ToString() == "Clamp mA ACDC")
                        {
                            // Channel 2 clamp mA ranks. At rank 1 the unit comes from column 12
                            // instead of column 7.
                            if (dt1.Rows[i][8].ToString() == "Clamp mA ACDC")
                            {
                                if (dt1.Rows[i][10].ToString() == "60 mA")
                                    norm[1] = 0;
                                else if (dt1.Rows[i][10].ToString() == "600 mA")
                                    norm[1] = 1;
                                else if (dt1.Rows[i][10].ToString() == "6 A")
                                    norm[1] = 2;
                                else if (dt1.Rows[i][10].ToString() == "60 A")
                                    norm[1] = 3;
                                else
                                    norm[1] = 4;

                                if (max_range[1] <= norm[1])
                                {
                                    max_range[1] = norm[1];
                                    if (max_range[1] == 0)
                                        value[1] = "65.000";
                                    else if (max_range[1] == 1)
                                    {
                                        // EndsWith(" A") needs a space before the A, so "0.123 A"
                                        // gives 0.6500 and "123.4 mA" gives 650.00.
                                        if (dt1.Rows[i][12].ToString().EndsWith(" A"))
                                            value[1] = "0.6500";
                                        else
                                            value[1] = "650.00";
                                    }
                                    else if (max_range[1] == 2)
                                        value[1] = "6.5000";
                                    else if (max_range[1] == 3)
                                        value[1] = "65.000";
                                    else
                                        value[1] = "650.00";
                                }

                                if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                    max_initial_range[1] = 0;
                                else
                                    max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                            }
                            else
                            {
                                // On channel 2, Scale skips the ranks and uses the fixed limits
                                // below.
                                if (dt1.Rows[i][8].ToString() != "Scale")
                                {
                                    if (dt1.Rows[i][10].ToString() == "600 uA")
                                        norm[1] = 0;
                                    else if (dt1.Rows[i][10].ToString() == "6 mA")
                                        norm[1] = 1;
                                    else if (dt1.Rows[i][10].ToString() == "60 mA")
                                        norm[1] = 2;
                                    else
                                        norm[1] = 3;

                                    // On channel 2, mA AC and mA AC DC use the plain rule, and mA
                                    // DC takes the latch branch.
                                    if (dt1.Rows[i][8].ToString() != "mA DC")
                                    {
                                        if (max_range[1] <= norm[1])
                                        {
                                            max_range[1] = norm[1];
                                            if (max_range[1] == 0)
                                                value[1] = "0.6500";
                                            else if (max_range[1] == 1)
                                                value[1] = "6.5000";
                                            else if (max_range[1] == 2)
                                                value[1] = "65.000";
                                            else
                                                value[1] = "650.00";
                                        }

                                        if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                            max_initial_range[1] = 0;
                                        else
                                            max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                                    }
                                    else
                                    {
                                        // Same REL latch as for channel 1 mA DC.
                                        if ((max_range[1] <= norm[1]) && !(DC_Rel[1]) && (dt1.Rows[i][14].ToString() != "REL"))
                                        {
                                            // Plain channel 2 mA DC limits mirror those of channel
                                            // 1.
                                            max_range[1] = norm[1];
                                            if (max_range[1] == 0)
                                            {
                                                value[1] = "0.6500";
                                            }
                                            else if (max_range[1] == 1)
                                            {
                                                value[1] = "6.5000";
                                            }
                                            else if (max_range[1] == 2)
                                            {
                                                value[1] = "65.000";
                                            }
                                            else
                                            {
                                                value[1] = "650.00";
                                            }
                                        }
                                        else if ((max_range[1] <= norm[1]) && (dt1.Rows[i][14].ToString() == "REL"))
                                        {
                                            // A REL row on channel 2 mA DC latches DC_Rel[1].
                                            DC_Rel[1] = true;
                                            max_range[1] = norm[1];
                                            if (max_range[1] == 0)
                                            {
                                                value[1] = "0.9999";
                                            }
                                            else if (max_range[1] == 1)
                                            {
                                                value[1] = "9.9999";
                                            }
                                            else if (max_range[1] == 2)
                                            {
                                                value[1] = "99.999";
                                            }
                                            else
                                            {
                                                value[1] = "999.99";
                                            }
                                        }

                                        if (norm[1] > max_range[1])
                                            DC_Rel[1] = false;

                                        // Every channel 2 mA DC row makes the Y axis symmetric
                                        // around the current maximum.
                                        max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                                    }
                                }
                                else
                                {
                                    // The exact text "0-20" in column 10 keeps the Y minimum at 0.
                                    // Any other scale text gives -30.
                                    if (dt1.Rows[i][10].ToString() == "0-20")
                                        max_initial_range[1] = 0;
                                    else
                                        max_initial_range[1] = -30;

                                    value[1] = "140.00";
                                }
                            }
                        }
                        else if (dt1.Rows[i][8].ToString() == "A DC" || dt1.Rows[i][8].ToString() == "A AC" || dt1.Rows[i][8].ToString() == "A AC DC" || dt1.Rows[i][8].ToString() == "Clamp A ACDC")
                        {
                            // Channel 2 A functions take their rank from column 10 and the 10.5
                            // step from column 11.
                            if (dt1.Rows[i][8].ToString() != "Clamp A ACDC")
                            {
                                if (dt1.Rows[i][10].ToString() == "6 A")
                                    norm[1] = 0;
                                else
                                    norm[1] = 1;

                                // On channel 2, A AC and A AC DC follow the plain rule with the
                                // 11/22 step, and A DC takes the latch branch.
                                if (dt1.Rows[i][8].ToString() != "A DC")
                                {
                                    if (max_range[1] <= norm[1])
                                    {
                                        max_range[1] = norm[1];
                                        if (max_range[1] == 0)
                                            value[1] = "6.5000";
                                        else
                                        {
                                            // Same 10.5 step as for channel 1, using the raw value
                                            // in column 11.
                                            if (double.Parse(dt1.Rows[i][11].ToString()) < 10.5 && reached_10_5A[1] == false)
                                                value[1] = "11.000";
                                            else
                                            {
                                                reached_10_5A[1] = true;
                                                value[1] = "22.000";
                                            }
                                        }
                                    }

                                    if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                        max_initial_range[1] = 0;
                                    else
                                        max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                                }
                                else
                                {
                                    // The channel 2 A DC latch mirrors channel 1, using columns 11
                                    // and 14.
                                    if ((max_range[1] <= norm[1]) && !(DC_Rel[1]) && (dt1.Rows[i][14].ToString() != "REL"))
                                    {
                                        max_range[1] = norm[1];
                                        if (max_range[1] == 0)
                                            value[1] = "6.5000";
                                        else
                                        {
                                            if (double.Parse(dt1.Rows[i][11].ToString()) < 10.5 && reached_10_5A[1] == false)
                                                value[1] = "11.000";
                                            else
                                            {
                                                reached_10_5A[1] = true;
                                                value[1] = "22.000";
                                            }
                                        }
                                    }
                                    else if ((max_range[1] <= norm[1]) && (dt1.Rows[i][14].ToString() == "REL"))
                                    {
                                        // Example on channel 2: a REL rank-1 row reading 10.7 sets
                                        // reached_10_5A[1] and gives -45.000 to 45.000.
                                        DC_Rel[1] = true;
                                        max_range[1] = norm[1];
                                        if (max_range[1] == 0)
                                            value[1] = "9.9999";
                                        else
                                        {
                                            if (double.Parse(dt1.Rows[i][11].ToString()) < 10.5 && reached_10_5A[1] == false)
                                                value[1] = "22.000";
                                            else
                                            {
                                                reached_10_5A[1] = true;
                                                value[1] = "45.000";
                                            }
                                        }
                                    }

                                    // This releases DC_Rel[1] when a plain channel 2 A DC row on
                                    // rank 1 was blocked by a REL latch held at rank 0.
                                    if (norm[1] > max_range[1])
                                        DC_Rel[1] = false;

                                    // Every channel 2 A DC row makes the Y axis symmetric around
                                    // value[1].
                                    max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                                }
                            }
                            else
                            {
                                // Decimal count of the channel 2 raw reading sets the Clamp A
                                // maximum, and the last row decides.
                                string check_number_0 = dt1.Rows[i][11].ToString();
                                // Column 11 holds the channel 2 raw reading, and Split('.') works
                                // on it as it does for channel 1.
                                string[] check_number_array_0 = check_number_0.Split('.');
                                // The minimum is reset on every Clamp A row, so the Y minimum
                                // follows only this row's column 14 flag.
                                max_initial_range[1] = 0;

                                // Only the missing second part of a whole-number reading is caught
                                // here, which selects 65000 as the Y maximum.
                                try
                                {
                                    // Decimal counts map as on channel 1: four gives 6.5000 and
                                    // one gives 6500.0. Five or more leaves value[1] unchanged.
                                    if (check_number_array_0[1].Length == 4)
                                        value[1] = "6.5000";
                                    else if (check_number_array_0[1].Length == 3)
                                        value[1] = "65.000";
                                    else if (check_number_array_0[1].Length == 2)
                                        value[1] = "650.00";
                                    else if (check_number_array_0[1].Length == 1)
                                        value[1] = "6500.0";
                                }
                                catch (Exception)
                                {
                                    // A whole-number channel 2 reading gives the 65000 Y maximum.
                                    value[1] = "65000";
                                }
                                if (dt1.Rows[i][14].ToString() != "REL" && max_initial_range[1] == 0)
                                    max_initial_range[1] = 0;
                                else
                                    max_initial_range[1] = -(double.Parse(value[1], CultureInfo.InvariantCulture));
                            }
                        }

                        // Columns 7 and 12 hold "number unit". Only the text before the first
                        // space is parsed. Text that is not a number, such as an overload display,
                        // makes double.Parse throw and ends the load at the outer catch.
                        dt.Rows.Add(double.Parse(dt1.Rows[i][7].ToString().Split(' ')[0]), double.Parse(dt1.Rows[i][12].ToString().Split(' ')[0]));
                        // The same pair is added to the chart, so the table and the plot have the
                        // same number of points in the same order.
                        series.Points.AddXY(double.Parse(dt1.Rows[i][7].ToString().Split(' ')[0]), double.Parse(dt1.Rows[i][12].ToString().Split(' ')[0]));
                        // This try wraps only the overload check and the tooltip. The parsing and
                        // point adding above sit outside it, so a failure there goes to the outer
                        // catch.
                        try
                        {
                            // A row counts as overloaded when either channel's display text is
                            // "OL" or "-OL".
                            if ((dt1.Rows[i][4].ToString().CompareTo("OL") == 0) || (dt1.Rows[i][4].ToString().CompareTo("-OL") == 0) || (dt1.Rows[i][9].ToString().CompareTo("OL") == 0) || (dt1.Rows[i][9].ToString().CompareTo("-OL") == 0))
                            {
                                // Each overloaded row adds one, even when both channels show OL.
                                overload_count += 1;

                                // Gives the newest point of chart.Series[0] a tooltip with X, Y
                                // and the channel 1 display text, so overloaded points can be
                                // picked out. The empty catch means a failure here only loses the
                                // tooltip, and the loop goes on.
                                chart.Series[0].Points[chart.Series[0].Points.Count - 1].ToolTip = "#VALX \n #VALY" + "(" + dt1.Rows[i][4].ToString() + ")";
                                // chart.Update repaints the chart once for each overloaded row.
                                chart.Update();
                            }
                        }
                        catch(Exception)
                        {

                        }
                    }

                    // The grid shows the full log rows from dt1, not the X/Y pairs in dt.
                    Table_Data.DataSource = dt1;

                    // The axis titles come from the last row's function and the unit after the
                    // first space in columns 7 and 12. An empty log makes Rows[Count - 1] throw
                    // here, so a file without rows leaves the axes and times unset.
                    chart.ChartAreas[0].AxisX.Title = dt1.Rows[dt1.Rows.Count - 1][3].ToString() + " [ " + dt1.Rows[dt1.Rows.Count - 1][7].ToString().Split(' ')[1] + " ]";
                    // Split(' ')[1] takes the word after the first space, so "1.234 V" with a V DC
                    // function gives "V DC [ V ]". A column 12 text without a space throws, and
                    // the outer catch then skips the limits, the report details and the times.
                    chart.ChartAreas[0].AxisY.Title = dt1.Rows[dt1.Rows.Count - 1][8].ToString() + " [ " + dt1.Rows[dt1.Rows.Count - 1][12].ToString().Split(' ')[1] + " ]";

                    // The limits are the state left after the last row, so they cover the widest
                    // rank reached in the file.
                    chart.ChartAreas[0].AxisX.Minimum = max_initial_range[0];
                    // The X limits are parsed from the value text with the invariant culture, so
                    // "650.00" is read as 650 whatever the system culture.
                    chart.ChartAreas[0].AxisX.Maximum = double.Parse(value[0], CultureInfo.InvariantCulture);

                    // The Y limits come from the channel 2 state in the same way.
                    chart.ChartAreas[0].AxisY.Minimum = max_initial_range[1];
                    chart.ChartAreas[0].AxisY.Maximum = double.Parse(value[1], CultureInfo.InvariantCulture);

                    // Label precision follows the decimals in the maximum text. For example,
                    // "650.00" has two decimals and gives "0.00".
                    string check_number_value_0 = value[0];
                    // Example: "0.012" splits into "0" and "012", which has length 3 and gives
                    // "0.000". "42000" has only one part, so the index throws and the catch uses
                    // "0".
                    string[] check_number_array_0_1 = check_number_value_0.Split('.');

                    // A maximum without '.', such as "42000" or "1200", has no second part. The
                    // index then throws, and the catch uses whole-number labels.
                    try
                    {
                        // The switch keys on the number of digits after the first '.'. The limit
                        // strings that contain a '.' carry between one and four such digits.
                        switch (check_number_array_0_1[1].Length)
                        {
                            case 0:
                                chart.ChartAreas[0].AxisX.LabelStyle.Format = "0";
                                break;
                            case 1:
                                chart.ChartAreas[0].AxisX.LabelStyle.Format = "0.0";
                                break;
                            case 2:
                                chart.ChartAreas[0].AxisX.LabelStyle.Format = "0.00";
                                break;
                            case 3:
                                chart.ChartAreas[0].AxisX.LabelStyle.Format = "0.000";
                                break;
                            case 4:
                                chart.ChartAreas[0].AxisX.LabelStyle.Format = "0.0000";
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // This falls back to whole-number X labels, as for "42000" or "1200".
                        chart.ChartAreas[0].AxisX.LabelStyle.Format = "0";
                    }

                    // Same precision rule for the Y axis.
                    string check_number_array_1 = value[1];
                    string[] check_number_array_1_1 = check_number_array_1.Split('.');

                    try
                    {
                        // Example: a value[1] of "99.999" from a REL mV DC row has three decimals
                        // and gives "0.000" on Y.
                        switch (check_number_array_1_1[1].Length)
                        {
                            case 0:
                                chart.ChartAreas[0].AxisY.LabelStyle.Format = "0";
                                break;
                            case 1:
                                chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.0";
                                break;
                            case 2:
                                chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.00";
                                break;
                            case 3:
                                chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.000";
                                break;
                            case 4:
                                chart.ChartAreas[0].AxisY.LabelStyle.Format = "0.0000";
                                break;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Whole-number Y labels are used for maximum texts without a decimal
                        // point.
                        chart.ChartAreas[0].AxisY.LabelStyle.Format = "0";
                    }
                    
                    // The scale is recalculated after the new limits and formats are set, so the
                    // chart draws with them straight away.
                    chart.ChartAreas[0].RecalculateAxesScale();

                    // The chart is repainted with the new scale before the report details are
                    // read.
                    chart.Update();

                    // The report details are read from the file again as plain XML, because they
                    // are stored outside the reading rows.
                    XmlDocument xmlDoc1 = new XmlDocument();

                    // Load parses the whole file a second time with XmlDocument. If this throws,
                    // the plot and grid stay filled, the catch shows the message, and the report
                    // fields and times are not set.
                    xmlDoc1.Load(selected_file_path);

                    // The report details are expected in the last child of the root element.
                    XmlNode n = xmlDoc1.DocumentElement.ChildNodes[xmlDoc1.DocumentElement.ChildNodes.Count - 1];
                    // If the last child of the root has no RNAME child, the loop finds nothing and
                    // the report fields stay as they were blanked at the start.
                    for (int i = 0; i < n.ChildNodes.Count; i++)
                    {
                        // Name matching is exact and case-sensitive. If there are several RNAME
                        // nodes, the values from the last one are left in the fields.
                        if (n.ChildNodes[i].Name == "RNAME")
                        {
                            try
                            {
                                Report_Name.Text = n.ChildNodes[i].InnerText;
                                // The date and test purpose are taken by position: the two nodes
                                // straight after RNAME. If they are missing, the catch leaves the
                                // fields that were not reached blank.
                                Report_Date1.Text = n.ChildNodes[i + 1].InnerText;
                                // Example: children RNAME, a date node and a purpose node fill all
                                // three fields. With only RNAME and one more node, the purpose
                                // lookup throws and the catch ignores it, so Test_Purpose stays
                                // blank while the name and date are kept.
                                Test_Purpose.Text = n.ChildNodes[i + 2].InnerText;
                            }
                            catch (Exception)
                            { 

                            }
                        }
                    }

                    // The start time is the first row's date and time columns (1 and 2), and the
                    // stop time is the last row's. An empty log throws here and the outer catch
                    // ends the handler.
                    start_time.Text = (dt1.Rows[0][1].ToString() +" "+ dt1.Rows[0][2].ToString()).ToString();
                    // Rows are taken in file order, so the stop time is whatever the last row
                    // holds, even if the rows are not sorted by time.
                    stop_time.Text = (dt1.Rows[dt1.Rows.Count - 1][1].ToString() + " " + dt1.Rows[dt1.Rows.Count - 1][2].ToString()).ToString();
                }
            }
            catch (Exception ex)
            {
                // The same message appears for any failure in the handler, not only for a file
                // that cannot be read. This includes a reading that is not a number, a unit
                // missing after the number, or an empty log, and ex.Message gives the specific
                // reason.
                MessageBox.Show("Selected File could not be opened: " + ex.Message);
            }
        }
    }
}
