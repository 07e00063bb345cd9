/*
 * Handles the Disconnect button of the logging form. It resets the session flags, stops the meter
 * over the serial port and closes it. When readings were taken, it saves the data table as an XML
 * file, reopens it as an XmlDocument to append operator, date and notes, and lists the file in
 * listView1 and selected_file. Session state shared with the rest of the class, such as id,
 * timer1, Time1, Date1 and folderPath, is read or reset here.
 */
using System;
using System.Windows.Forms;
using System.IO;
using Microsoft.Win32;
using iTextSharp.text;
using iTextSharp.text.pdf;
using System.IO.Ports;
using System.Threading;
using System.Xml;

namespace Final_DMM
{
    public partial class Form1 : Form
    {
		/// <summary>
		/// Ends a logging session: sends the stop frame three times and closes the port; with readings,
		/// writes them to an XML file with operator, date and notes, lists it, and empties the Cur
		/// folder. Every exception is reported to the user and the Connect button is enabled again.
		/// </summary>
		public void DisConnect_Click(object sender, EventArgs e)
        {
            try
            {
                // Session flags are cleared before any port work, so even a failed write below
                // leaves the form out of logging mode and listView1 usable.
                wrong_data = 0;
                timer1.Stop();
                old_data_present = false;
                listView1.Enabled = true;
                sub_ol_flag = false;
                Error_Flag = true;
                label19.Text = "";
                // The meter is stopped and the port closed as X_Y_Graph's DisConnect does, also
                // before the first stored reading.
                if (myPort.IsOpen)
                {
                    Date_Time_Counter = 0;
                    Form_Date.Text = DateTime.Now.ToString();
                    byte[] stop_frame = new byte[18];
                    stop_frame[0] = 94;
                    stop_frame[1] = 0;
                    for (int ik = 2; ik < 18; ik++)
                        stop_frame[ik] = 0;
                    // The last byte is a checksum: the first three bytes are summed, reduced
                    // modulo 256 and subtracted from 256, so 94, 0, 0 gives 256 - 94 = 162.
                    Int64 s = stop_frame[0] + stop_frame[1] + stop_frame[2];
                    s %= 256;
                    s = 256 - s;
                    // The chained assignment clears first, nogo_first_time and ol_first_time and
                    // sets data_saved to false, so the save below depends only on id.
                    bool data_saved = first = nogo_first_time = ol_first_time = false;
                    stop_frame[17] = Convert.ToByte(s);
                    if (myPort.IsOpen)
                    {
                        // The stop frame is sent three times, 50 ms apart, and any bytes already
                        // waiting from the meter are read and discarded before the port is closed.
                        myPort.Write(stop_frame, 0, 18);

                        Thread.Sleep(50);
                        myPort.Write(stop_frame, 0, 18);
                        Thread.Sleep(50);
                        myPort.Write(stop_frame, 0, 18);
                        Thread.Sleep(50);
                        byte[] port_empty = new byte[myPort.BytesToRead];
                        if (port_empty.Length > 0)
                            myPort.Read(port_empty, 0, port_empty.Length);
                        if (myPort.IsOpen)
                            myPort.Close();
                        Connect.Enabled = true;
                        DisConnect.Enabled = false;
                        // id counts up from 1, so id - 1 is the number of readings taken; with
                        // none there is nothing to save.
                        if (!data_saved && id > 1)
                        {
                            // If Time1 or Date1 was never filled, cells 2 and 1 of the grid's last
                            // row are used instead; an empty grid makes that index -1, and the
                            // exception goes to the catch.
                            if (Time1.Text.CompareTo("") == 0)
                            {
                                Time1.Text = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[2].Value.ToString();


                            }
                            if (Date1.Text.CompareTo("") == 0)
                            {
                                Date1.Text = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells[1].Value.ToString();
                            }
                            string[] row = { "File", first_function_name.Replace(' ', '_'), Time1.Text, (id - 1).ToString(), null };
                            var listViewItem = new ListViewItem(row);
                            listView1.Items.Add(listViewItem);
                            listView1.Update();

                            // The name pattern is "File <function> <time> <readings>.xml", with
                            // spaces and colons turned into underscores: function "DC V", time
                            // "10:05:30 AM" and id 26 give "File DC_V 10_05_30_AM 25.xml". Without
                            // a space in the time, split[0] is the whole text, so both branches
                            // build the same name.
                            string[] split = Time1.Text.Split(' ');
                            string pathString;
                            if (split.Length > 1)
                            {
                                selected_file = row[0] + " " + first_function_name.Replace(' ', '_') + " " + Time1.Text.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                                // folderPath is joined by plain concatenation, so it has to end
                                // with a path separator.
                                pathString = (folderPath) + row[0] + " " + first_function_name.Replace(' ', '_') + " " + Time1.Text.Replace(' ', '_').Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                            }
                            else
                            {
                                selected_file = row[0] + " " + first_function_name.Replace(' ', '_') + " " + split[0].Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                                pathString = (folderPath) + row[0] + " " + first_function_name.Replace(' ', '_') + " " + split[0].Replace(':', '_') + " " + (id - 1).ToString() + ".xml";
                            }

                            dt.WriteXml(pathString, true);
                            // The file is reloaded so RNAME, DTEXT and TESTP can be appended to
                            // the root's last child, the final element that WriteXml produced.
                            XmlDocument document = new XmlDocument();
                            document.Load(pathString);
                            int i = document.DocumentElement.ChildNodes.Count;



                            XmlElement author = document.CreateElement("RNAME");
                            author.InnerText = textBox7.Text;

                            document.DocumentElement.ChildNodes[i - 1].AppendChild(author);


                            XmlElement author1 = document.CreateElement("DTEXT");
                            author1.InnerText = form_date1.Text;
                            document.DocumentElement.ChildNodes[i - 1].AppendChild(author1);


                            XmlElement author2 = document.CreateElement("TESTP");
                            author2.InnerText = richTextBox1.Text;
                            document.DocumentElement.ChildNodes[i - 1].AppendChild(author2);

                            document.Save(pathString);
                            total_readings.Text = (id - 1).ToString();
                            timer1.Enabled = false;
                            Timer_Enable = false;

                            // Resetting id marks the session as saved, so a second Disconnect
                            // without new readings fails the id > 1 check and writes nothing.
                            id = 1;

                            // The file is already saved at this point, so a Date1 and Time1 pair
                            // that does not parse skips the Cur clean-up below.
                            DateTime dt1 = DateTime.Parse((Date1.Text + " " + Time1.Text.ToString()));
                            stop_time.Text = dt1.ToString();

                            string folder = folderPath + @"Cur\";
                            // A missing Cur folder gives an empty list, so nothing is deleted.
                            string[] fileNames = Directory.Exists(folder) ? Directory.GetFiles(folder) : new string[0];
                            for (int i1 = 0; i1 < fileNames.Length; i1++)
                            {
                                if (File.Exists(fileNames[i1]))
                                    File.Delete(fileNames[i1]);
                            }
                        }



                    }
                }


            }
            catch (Exception ex)
            {
                // Whichever step failed, the buttons are set back so the user can connect again.
                MessageBox.Show(ex.Message, "Disconnect", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Connect.Enabled = true;
                DisConnect.Enabled = false;
            }
        }
    }
}
