/*
 * Lets the user control two live measurement charts and the serial ports of up to three meters.
 * The chart handlers change chart1 and chart2 through series1 and series2: plot type, marker size,
 * palette, point labels, legend statistics, grid lines, and export to file, clipboard, print or a
 * modal full view. Start handlers open a port if needed, clear its stop flag and reset that
 * meter's tables, grid, row counter and statistics. Stop handlers send a 16-byte '^' frame and set
 * the stop flag but leave the port open. Closing the form sends the same frame, closes each open
 * port and empties the tables. The toolStripMenuItem2/3 and allToolStripMenuItem handlers point
 * chart1 at dt, dt20 or dtall.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO.Ports;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;

namespace Final_DMM
{
    public partial class Two_DMM : Form           //Using this interface we can use multiple port at same time
    {
        /// <summary>
        /// Builds the legend from the values of min_value, max_value and avg_valu1 at the moment
        /// the box changes, so the text is a snapshot. The average is formatted with four decimals,
        /// so 2.5 shows as "Avg.:2.5000". Unchecking restores the plain "function(unit)" legend.
        /// </summary>
        private void Chart_Min_max_CheckedChanged(object sender, EventArgs e)   //to show min and max value of for first chart
        {
            if (Chart_Min_max.Checked == true)
            {
                series1.LegendText = Prim_Fun0 + "(" + Main_unit_display.Text + ")" + "\n Min:" + min_value + "\n Max:" + max_value + "\nAvg.:" + avg_valu1.ToString("0.0000");
                chart1.Update();
            }
            else
            {
                series1.LegendText = Prim_Fun0 + "(" + Main_unit_display.Text + ")";
                chart1.Update();
            }
        }

        /// <summary>
        /// The combo index maps directly to a chart type, so the order of the combo items must
        /// match cases 0 to 7. The choice is also kept in c. Any other index, such as -1 when the
        /// selection is cleared, matches no case and leaves the series unchanged.
        /// </summary>
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)   //to change the view of the plot by using combo box for first chart
        {
            switch (comboBox1.SelectedIndex)
            {
                case 0:
                    c = SeriesChartType.Point;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
 
                case 1:
                    c = SeriesChartType.Line;
                    series1.ChartType = c;
                    chart1.Update();
                    break;

                case 2:
                    c = SeriesChartType.Column;
                    series1.ChartType = c;
                    chart1.Update();
                    break;

                case 3:
                    c = SeriesChartType.Area;
                    series1.ChartType = c;
                    chart1.Update();
                    break;

                case 4:
                    c = SeriesChartType.FastLine;
                    series1.ChartType = c;
                    chart1.Update();
                    break;

                case 5:
                    c = SeriesChartType.FastPoint;
                    series1.ChartType = c;
                    chart1.Update();
                    break;

                case 6:
                    c = SeriesChartType.Spline;
                    series1.ChartType = c;
                    chart1.Update();
                    break;

                case 7:
                    c = SeriesChartType.StepLine;
                    series1.ChartType = c;
                    chart1.Update();
                    break;
            }
        }

        private void Marker_CheckedChanged(object sender, EventArgs e)            //to show marker of plot for first chart
        {
            // A marker size of 10 draws a marker at each point; 0 hides them without changing the
            // chart type.
            if (Marker.Checked == true)
            {
                series1.MarkerSize = 10;
                chart1.Update();
            }
            else
            {
                series1.MarkerSize = 0;
                chart1.Update();
            }
        }

        /// <summary>
        /// Cases 0 to 12 give thirteen palettes, so the Paellet items must be listed in this order.
        /// An index outside that range leaves the current palette in place.
        /// </summary>
        private void Paellet_SelectedIndexChanged(object sender, EventArgs e)    //to change the color of chart of Marker  for first chart
        {
            switch (Paellet.SelectedIndex)
            {
                case 0:
                    series1.Palette = ChartColorPalette.None;
                    chart1.Update();
                    break;

                case 1:
                    series1.Palette = ChartColorPalette.Bright;
                    chart1.Update();
                    break;

                case 2:
                    series1.Palette = ChartColorPalette.Excel;
                    chart1.Update();
                    break;

                case 3:
                    series1.Palette = ChartColorPalette.Grayscale;
                    chart1.Update();
                    break;

                case 4:
                    series1.Palette = ChartColorPalette.Light;
                    chart1.Update();
                    break;

                case 5:
                    series1.Palette = ChartColorPalette.Pastel;
                    chart1.Update();
                    break;

                case 6:
                    series1.Palette = ChartColorPalette.EarthTones;
                    chart1.Update();
                    break;

                case 7:
                    series1.Palette = ChartColorPalette.SemiTransparent;
                    chart1.Update();
                    break;

                case 8:
                    series1.Palette = ChartColorPalette.Berry;
                    chart1.Update();
                    break;

                case 9:
                    series1.Palette = ChartColorPalette.Chocolate;
                    chart1.Update();
                    break;

                case 10:
                    series1.Palette = ChartColorPalette.Fire;
                    chart1.Update();
                    break;

                case 11:
                    series1.Palette = ChartColorPalette.SeaGreen;
                    chart1.Update();
                    break;

                case 12:
                    series1.Palette = ChartColorPalette.BrightPastel;
                    chart1.Update();
                    break;
            }
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)          //to show data value on chart  for first chart
        {
            // "#VALY" is the chart keyword that labels each point with its Y value; an empty label
            // string removes the labels.
            if (checkBox2.Checked == true)
            {
                series1.Label = "#VALY";
            }
            else
            {
                series1.Label = "";
            }
        }

        //Chart 2 start
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)      //to change the view of the plot by using combo box for 2nd chart
        {
            // Works like the chart_1 combo handler but stores the choice in c1 and applies it to
            // series2 on chart2. Only indexes 0 to 7 change anything.
            switch (comboBox2.SelectedIndex)
            {
                case 0:
                    c1 = SeriesChartType.Point;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 1:
                    c1 = SeriesChartType.Line;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 2:
                    c1 = SeriesChartType.Column;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 3:
                    c1 = SeriesChartType.Area;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 4:
                    c1 = SeriesChartType.FastLine;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 5:
                    c1 = SeriesChartType.FastPoint;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 6:
                    c1 = SeriesChartType.Spline;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;

                case 7:
                    c1 = SeriesChartType.StepLine;
                    series2.ChartType = c1;
                    chart2.Update();
                    break;
            }
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)              //to show marker of plot for 2nd chart
        {
            // As for chart_1: size 10 shows markers on series2, size 0 hides them.
            if (checkBox1.Checked == true)
            {
                series2.MarkerSize = 10;
                chart2.Update();
            }
            else
            {
                series2.MarkerSize = 0;
                chart2.Update();
            }
        }

        private void Paellete1_SelectedIndexChanged(object sender, EventArgs e)       //to change the color of chart of Marker  for 2nd chart
        {
            // Same thirteen-entry mapping as Paellet, applied to series2. The Paellete1 items must
            // follow the same order for the names to match the colors.
            switch (Paellete1.SelectedIndex)
            {
                case 0:
                    series2.Palette = ChartColorPalette.None;
                    chart2.Update();
                    break;

                case 1:
                    series2.Palette = ChartColorPalette.Bright;
                    chart2.Update();
                    break;

                case 2:
                    series2.Palette = ChartColorPalette.Excel;
                    chart2.Update();
                    break;

                case 3:
                    series2.Palette = ChartColorPalette.Grayscale;
                    chart2.Update();
                    break;

                case 4:
                    series2.Palette = ChartColorPalette.Light;
                    chart2.Update();
                    break;

                case 5:
                    series2.Palette = ChartColorPalette.Pastel;
                    chart2.Update();
                    break;

                case 6:
                    series2.Palette = ChartColorPalette.EarthTones;
                    chart2.Update();
                    break;

                case 7:
                    series2.Palette = ChartColorPalette.SemiTransparent;
                    chart2.Update();
                    break;

                case 8:
                    series2.Palette = ChartColorPalette.Berry;
                    chart2.Update();
                    break;

                case 9:
                    series2.Palette = ChartColorPalette.Chocolate;
                    chart2.Update();
                    break;

                case 10:
                    series2.Palette = ChartColorPalette.Fire;
                    chart2.Update();
                    break;

                case 11:
                    series2.Palette = ChartColorPalette.SeaGreen;
                    chart2.Update();
                    break;

                case 12:
                    series2.Palette = ChartColorPalette.BrightPastel;
                    chart2.Update();
                    break;
            }
        }

        private void checkBox3_CheckedChanged(object sender, EventArgs e)            //to show data value on chart  for 2nd chart
        {
            // "#VALY" labels every point of series2 with its Y value; the empty string turns
            // labels off.
            if (checkBox3.Checked == true)
            {
                series2.Label = "#VALY";
            }
            else
            {
                series2.Label = "";
            }
        }
       
        private void Two_DMM_FormClosing(object sender, FormClosingEventArgs e)  //Handling during closing of the form
        {
            // Every step sits in one try block whose catch is empty. Any exception, from a port
            // write, a close or the table clears, ends the cleanup at that point and the form
            // still closes.
            try
            {   
                // stoping the port1 operation
                byte[] sent_byte = new byte[16];                
                // The stop frame is 16 bytes: '^' followed by zeros. Byte 15 is never written and
                // stays zero from the array's creation. The frame is written before Close so the
                // meter gets it while the port is still open.
                if (port1.IsOpen == true)
                {
                    sent_byte[0] = Convert.ToByte('^');
                    sent_byte[1] = Convert.ToByte(0);
                    for (int i = 2; i < 15; i++)
                    {
                        sent_byte[i] =0; 
                    }
                    port1.Write(sent_byte, 0, 16);
                    port1.Close();                    
                }
                //stoping the port2 operation

                if (port2.IsOpen == true)
                {
                    // The same buffer is rebuilt for port2, so port2 gets the identical '^' frame.
                    sent_byte[0] = Convert.ToByte('^');
                    sent_byte[1] = Convert.ToByte(0);
                    for (int i = 2; i < 15; i++)
                    {
                        sent_byte[i] = 0;
                    }
                    port2.Write(sent_byte, 0, 16);
                    port2.Close();
                }

                // DataTable.Clear removes all rows of dt, dt1, dt20 and dtall. These clears run
                // after both ports are closed.
                dt.Clear();
                dt1.Clear();
                dt20.Clear();
                dtall.Clear();

                //stoping the third port's operation; with fewer than three meters there is no
                // third port, and the catch below ends the closing here, after the tables.
                if (myPort2[2].IsOpen == true)
                {
                    // The third port gets the same buffer, still holding the '^' frame built
                    // above.
                    myPort2[2].Write(sent_byte, 0, 16);
                    myPort2[2].Close();
                }
            }
            catch (Exception)
            {
            }
        }

        //to start the port1 operation
        private void button1_Click(object sender, EventArgs e)
        {
            // Opens port1 only when it is closed, because a Stop leaves it open. If Open throws,
            // the handler ends before the flag and the tables are reset.
            if (!port1.IsOpen == true)
                port1.Open();
            // Clearing port1_flag_stop undoes what button2 sets, so the two buttons toggle the
            // same flag.
            port1_flag_stop = false;
            // Each Start wipes the tables and grid for meter 1, restarts the row counter at 1 and
            // its statistics, so a new run never mixes with old readings.
            dt.Rows.Clear();
            // dt20 and dtall are the tables that chart1 can be switched to, so clearing them here
            // empties every chart_1 view.
            dt20.Rows.Clear();
            dtall.Rows.Clear();
            dataGridView1.Rows.Clear();
            // The row counter restarts at 1 and avg_count restarts at 1, so the next reading
            // becomes row 1 of a new run.
            id = 1;
            first_time = false;
            avg_count = 1;
        }

        //to stop the port1 operation
        private void button2_Click(object sender, EventArgs e)
        {
            // Stop clears first and sets port1_flag_stop but does not close port1. A later Start
            // therefore skips Open and only resets state.
            first = false;
            // stoping the port1 operation
            byte[] sent_byte = new byte[16];
            // Builds the same 16-byte '^' frame that the closing handler sends.
            sent_byte[0] = Convert.ToByte('^');
            sent_byte[1] = Convert.ToByte(0);
            for (int i = 2; i < 15; i++)
            {
                sent_byte[i] = 0;
            }
            // The frame is written only when port1 is open. Clicking Stop before any Start still
            // sets the stop flag without touching the port.
            if (port1.IsOpen)
                port1.Write(sent_byte, 0, 16);
            port1_flag_stop = true;         
        }

        //to start the port2 operation
        private void button3_Click(object sender, EventArgs e)
        {
            // This is the same start sequence as button1, applied to port2, dt1, dataGridView2,
            // id1 and meter 2's statistics.
            if (!port2.IsOpen == true)
                port2.Open();
            // Only dt1 is cleared for meter 2. dt20 and dtall feed chart1 and stay untouched.
            port2_flag_stop = false;
            dt1.Rows.Clear();
            dataGridView2.Rows.Clear();
            id1 = 1;
            first_time1 = false;
            avg_count1 = 1;
        }

        //to stop the port2 operation
        private void button4_Click(object sender, EventArgs e)
        {
            // Mirrors button2 for port2: it clears first1, sends the '^' frame if the port is
            // open, sets port2_flag_stop and leaves the port open.
            first1 = false;
            byte[] sent_byte = new byte[16];
            sent_byte[0] = Convert.ToByte('^');
            sent_byte[1] = Convert.ToByte(0);
            for (int i = 2; i < 15; i++)
            {
                sent_byte[i] = 0;
            }
            if (port2.IsOpen)
                port2.Write(sent_byte, 0, 16);
            port2_flag_stop = true;     
        }

        /// <summary>
        /// Same snapshot legend as chart_1, using min_value1, max_value1 and avg_valu2 with
        /// Prim_Fun1 and meter 2's unit text.
        /// </summary>
        private void chart2_min_max_CheckedChanged(object sender, EventArgs e)    //to show min and max value of for 2nd chart
        {
            if (chart2_min_max.Checked == true)
            {
                series2.LegendText = Prim_Fun1 + "(" + Main_unit_display1.Text + ")" + "\n Min:" + min_value1 + "\n Max:" + max_value1 + "\nAvg.:" + avg_valu2.ToString("0.0000");
                chart2.Update();
            }
            else
            {
                series2.LegendText = Prim_Fun1 + "(" + Main_unit_display1.Text + ")";
                chart2.Update();
            }
        }

        /// <summary>
        /// Acts only when the item ends up checked. It then turns off both major grids and unchecks
        /// the other three grid items, so the four items behave like radio choices. Clicking it
        /// while unchecked changes nothing.
        /// </summary>
        private void NoneToolStripMenuItem_Click(object sender, EventArgs e)            //None for axis-grid of chart_1
        {
            if(NoneToolStripMenuItem.Checked==true)
            {
                this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                bothToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
            }
            
        }           

        /// <summary>
        /// A horizontal grid is drawn by the Y axis's major grid, so "horizontal" enables AxisY and
        /// disables AxisX.
        /// </summary>
        private void horizontalToolStripMenuItem_Click(object sender, EventArgs e)       //horizontal for axis-grid of chart_1
        {
            if (horizontalToolStripMenuItem.Checked == true)
            {
                this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                NoneToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
                bothToolStripMenuItem.Checked = false;
            }
            else
            {
                // When unchecked, this branch switches off only AxisX's grid and clears the other
                // three items.
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                bothToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
                NoneToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Vertical grid lines come from the X axis's major grid, so this enables AxisX and
        /// disables AxisY.
        /// </summary>
        private void verticalToolStripMenuItem_Click(object sender, EventArgs e)     //vertical for axis-grid for chart_1
        {
            if (verticalToolStripMenuItem.Checked == true)
            {
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                NoneToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                bothToolStripMenuItem.Checked = false;
            }
            else
            {
                // When unchecked, only AxisY's grid is switched off and the other items are
                // cleared.
                this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                bothToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                NoneToolStripMenuItem.Checked = false;
            }
        }

        /// <summary>
        /// Enables both major grids and unchecks the other three items. It does nothing when the
        /// click leaves it unchecked.
        /// </summary>
        private void bothToolStripMenuItem_Click(object sender, EventArgs e)       //both for axis-grid of chart_1
        {
            if(bothToolStripMenuItem.Checked==true)
            {
                this.chart1.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                this.chart1.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                NoneToolStripMenuItem.Checked = false;
                horizontalToolStripMenuItem.Checked = false;
                verticalToolStripMenuItem.Checked = false;
            }
        }

        private void MaximizeToolStripMenuItem_Click(object sender, EventArgs e)          //For maximizing chart_1 window
        {
            // Always hands dt and the function name to Full_graph, whichever of the 10, 20 or all
            // views chart1 shows. ShowDialog blocks this form until the full view is closed.
            Full_graph obj = new Full_graph(dt,Prim_Fun0);
            obj.ShowDialog();
        }

        private void SaveToolStripMenuItem_Click(object sender, EventArgs e)              //For Saving chart_1 window
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            // FilterIndex is 1-based, so 2 preselects the JPEG entry.
            sfd.FilterIndex = 2;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                // Bitmap is the fallback. A name whose ending matches none of the checks below is
                // saved as BMP data.
                ChartImageFormat format = ChartImageFormat.Bmp;

                // EndsWith here compares case-sensitively, so "trace.jpg" saves as JPEG while
                // "trace.JPG" falls through to the BMP default.
                if (sfd.FileName.EndsWith("bmp"))
                {
                    format = ChartImageFormat.Bmp;


                }
                else if (sfd.FileName.EndsWith("jpg"))
                {
                    format = ChartImageFormat.Jpeg;
                }
                else if (sfd.FileName.EndsWith("emf"))
                {
                    format = ChartImageFormat.Emf;
                }
                else if (sfd.FileName.EndsWith("gif"))
                {
                    format = ChartImageFormat.Gif;
                }
                else if (sfd.FileName.EndsWith("png"))
                {
                    format = ChartImageFormat.Png;
                }
                else if (sfd.FileName.EndsWith("tif"))
                {
                    format = ChartImageFormat.Tiff;
                }

                chart1.SaveImage(sfd.FileName, format);
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)              //For copying chart_1 window
        {
            // The chart is rendered as BMP into memory and a Bitmap is built from that stream. The
            // stream is not disposed here, because a Bitmap read from a stream needs it for the
            // Bitmap's lifetime.
            MemoryStream ms = new MemoryStream();
            chart1.SaveImage(ms, ImageFormat.Bmp);
            Bitmap bm = new Bitmap(ms);
            // SetDataObject with one argument places the image on the clipboard for other programs
            // to paste.
            Clipboard.SetDataObject(bm);
        }

        private void printToolStripMenuItem_Click(object sender, EventArgs e)              //For printing chart_1 window
        {
            // Walks the printer's listed resolutions and, for each one of kind High, applies it
            // and opens a preview. No High entry means no preview; two High entries would open two
            // previews one after the other.
            foreach (PrinterResolution pr in chart1.Printing.PrintDocument.PrinterSettings.PrinterResolutions)
            {
                // Choose High resolution
                if (pr.Kind.ToString() == "High")
                {
                    chart1.Printing.PrintDocument.DefaultPageSettings.PrinterResolution = pr;
                   
                    // Show native UI Print preview dialog
                    chart1.Printing.PrintPreview();
                }
            }
        }

        /// <summary>
        /// Same radio-style logic as the chart_1 None item, applied to chart2's grids and the
        /// chart_2 menu items. It also sets its own check explicitly.
        /// </summary>
        private void none1ToolStripMenuItem1_Click(object sender, EventArgs e)           //None for axis-grid of chart_2
        {
            if (none1ToolStripMenuItem1.Checked == true)
            {
                this.chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                this.chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                both1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
                none1ToolStripMenuItem1.Checked = true;
            }
        }

        /// <summary>
        /// As for chart_1: checked enables only chart2's AxisY grid, giving horizontal lines.
        /// </summary>
        private void horizontal1ToolStripMenuItem1_Click(object sender, EventArgs e)     //horizontal for axis-grid of chart_2
        {
            if (horizontal1ToolStripMenuItem1.Checked == true)
            {
                this.chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                this.chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                none1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
                both1ToolStripMenuItem1.Checked = false;
            }
            else
            {
                this.chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = false;
                both1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
                none1ToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// Checked enables only chart2's AxisX grid for vertical lines. Unchecked turns AxisY's
        /// grid off.
        /// </summary>
        private void vertical1ToolStripMenuItem1_Click(object sender, EventArgs e)      //for vertical axis-grid of chart_2
        {
            if (vertical1ToolStripMenuItem1.Checked == true)
            {
                this.chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                this.chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                none1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                both1ToolStripMenuItem1.Checked = false;
            }
            else
            {
                this.chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = false;
                both1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                none1ToolStripMenuItem1.Checked = false;
            }
        }

        /// <summary>
        /// Turns both chart2 grids on and clears the other chart_2 grid items. It does nothing when
        /// left unchecked.
        /// </summary>
        private void both1ToolStripMenuItem1_Click(object sender, EventArgs e)              //both for axis-grid of chart_2
        {
            if (both1ToolStripMenuItem1.Checked == true)
            {
                this.chart2.ChartAreas[0].AxisY.MajorGrid.Enabled = true;
                this.chart2.ChartAreas[0].AxisX.MajorGrid.Enabled = true;
                none1ToolStripMenuItem1.Checked = false;
                horizontal1ToolStripMenuItem1.Checked = false;
                vertical1ToolStripMenuItem1.Checked = false;
            }
        }

        private void maximize1ToolStripMenuItem1_Click(object sender, EventArgs e)        //For maximizing chart_2  window
        {
            // Opens the modal full view with meter 2's table dt1 and its function name.
            Full_graph obj = new Full_graph(dt1,Prim_Fun1);
            obj.ShowDialog();
        }

        private void save1ToolStripMenuItem1_Click(object sender, EventArgs e)            //For saving chart_2 window
        {
            SaveFileDialog sfd = new SaveFileDialog();
            sfd.Filter = "Bitmap (*.bmp)|*.bmp|JPEG (*.jpg)|*.jpg|EMF (*.emf)|*.emf|PNG (*.png)|*.png|GIF (*.gif)|*.gif|TIFF (*.tif)|*.tif";
            // Same dialog setup as for chart_1: JPEG is preselected through the 1-based
            // FilterIndex.
            sfd.FilterIndex = 2;
            sfd.RestoreDirectory = true;

            if (sfd.ShowDialog() == DialogResult.OK)
            {
                ChartImageFormat format = ChartImageFormat.Bmp;

                // The same case-sensitive ending checks apply, with Bmp used when nothing matches.
                if (sfd.FileName.EndsWith("bmp"))
                {
                    format = ChartImageFormat.Bmp;
                }
                else if (sfd.FileName.EndsWith("jpg"))
                {
                    format = ChartImageFormat.Jpeg;
                }
                else if (sfd.FileName.EndsWith("emf"))
                {
                    format = ChartImageFormat.Emf;
                }
                else if (sfd.FileName.EndsWith("gif"))
                {
                    format = ChartImageFormat.Gif;
                }
                else if (sfd.FileName.EndsWith("png"))
                {
                    format = ChartImageFormat.Png;
                }
                else if (sfd.FileName.EndsWith("tif"))
                {
                    format = ChartImageFormat.Tiff;
                }
                chart2.SaveImage(sfd.FileName, format);
            }
        } 

        private void copyToolStripMenuItem1_Click(object sender, EventArgs e)             //For copying chart_2 window
        {
            // Same clipboard path as chart_1: BMP into a MemoryStream, then a Bitmap kept alive on
            // that stream.
            MemoryStream ms = new MemoryStream();
            chart2.SaveImage(ms, ImageFormat.Bmp);
            Bitmap bm = new Bitmap(ms);
            Clipboard.SetDataObject(bm);
        }

        private void printToolStripMenuItem1_Click(object sender, EventArgs e)            //For printing chart_2 window
        {
            // Loops over the resolution list reported by chart1's print document, applies each
            // High entry to chart2's page settings and shows chart2's preview each time.
            foreach (PrinterResolution pr in chart1.Printing.PrintDocument.PrinterSettings.PrinterResolutions)
            {
                // Choose High resolution
                if (pr.Kind.ToString() == "High")
                {
                    chart2.Printing.PrintDocument.DefaultPageSettings.PrinterResolution = pr;

                    // Show native UI Print preview dialog
                    chart2.Printing.PrintPreview();
                }
            }
        }

        private void toolStripMenuItem2_Click(object sender, EventArgs e)             // for swiching upto 10 sample at a time
        {
            // DataBind makes chart1 re-read the newly assigned table at once, and Update repaints
            // it.
            chart1.DataSource = dt;
            chart1.DataBind();
            chart1.Update();
            // After any of the three view handlers runs, exactly one of flag_10, flag_20 and
            // flag_all is true. The other two menu items are unchecked, so the three items act as
            // one choice.
            flag_10 = true;
            flag_20 = false;
            flag_all = false;
            toolStripMenuItem3.Checked = false;
            allToolStripMenuItem.Checked = false;
        }

        private void toolStripMenuItem3_Click(object sender, EventArgs e)            // for swiching upto 20 sample at a time
        {
            // Points chart1 at dt20 and marks the 20-sample view as active, clearing the other two
            // flags and checks.
            chart1.DataSource = dt20;
            chart1.DataBind();
            chart1.Update();
            flag_20 = true;
            flag_10 = false;
            flag_all = false;
            toolStripMenuItem2.Checked = false;
            allToolStripMenuItem.Checked = false;
        }

        private void allToolStripMenuItem_Click(object sender, EventArgs e)          // for swiching for all sample
        {
            // Points chart1 at dtall, which button1 clears on each Start, so "all" covers only the
            // current run.
            chart1.DataSource = dtall;
            chart1.DataBind();
            chart1.Update();
            flag_20 = false;
            flag_10 = false;
            flag_all = true;
            toolStripMenuItem2.Checked = false;
            toolStripMenuItem3.Checked = false;
        }

        private void Two_DMM_Load(object sender, EventArgs e)
        {

        }

        //to start the port3 operation
        private void Connect3_Click(object sender, EventArgs e)
        {
            // This is the same start sequence as button1, applied to the third port, dt3,
            // dataGridView3, id3 and meter 3's statistics.
            if (!myPort2[2].IsOpen == true)
                myPort2[2].Open();
            // Clearing port3_flag_stop here matches what button1 and button3 do for their ports.
            port3_flag_stop = false;
            dt3.Rows.Clear();
            dataGridView3.Rows.Clear();
            // id3 and avg_count3 restart at 1, and dt3 with dataGridView3 is emptied, so the third
            // meter's run starts fresh.
            id3 = 1;
            first_time3 = false;
            avg_count3 = 1;
        }

        private void reset_Zoom_Click(object sender, EventArgs e)
        {

        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer's components only on an explicit dispose, not when called from
            // a finalizer. The base Form is then disposed in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
