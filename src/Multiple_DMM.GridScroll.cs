using System;
using System.IO;
using System.Windows.Forms;
using System.Net.Sockets;
using iTextSharp.text;
using iTextSharp.text.pdf;
using iTextSharp.text.xml;
using System.Windows.Forms.DataVisualization.Charting;
using System.Security.Cryptography;

namespace Final_DMM
{
    public partial class Multiple_DMM : Form
    {

        private void Multiple_DMM_Scroll(object sender, ScrollEventArgs e)
        {
            DataGridView x = (DataGridView)sender;

            // The grid index is the last character of the control's name, so each grid's name must
            // end in a single digit from 0 to 9.
            String y = x.Name.Substring(x.Name.Length - 1, 1);

            i = Int32.Parse(y);

            // The flag is cleared only when id[i] lies strictly between NewValue+10 and
            // NewValue+20. For example, with NewValue 100, id 115 clears it and id 120 sets it.
            if ((e.NewValue + 20) > id[i] && (e.NewValue + 10) < id[i])
            {
                datagrid_flag[i] = false;

            }

            else
            {

                datagrid_flag[i] = true;

            }
        }


        private void Exprt_to_Excel(object sender, EventArgs e)
        {

            ToolStripMenuItem t = (ToolStripMenuItem)sender;
            // As in Export_Multiple, the last character of the item's name is the meter index.
            int k = int.Parse(t.Name.Substring(t.Name.Length - 1, 1));
            try
            {
                SaveFileDialog dlg = new SaveFileDialog();
                dlg.Filter = "Excel (*.xls)|*.xls";
                dlg.FilterIndex = 2;
                dlg.RestoreDirectory = true;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    // A tab-separated text file with an .xls name, as X-Y Graph and Single Meter
                    // write it: the report lines, then the table's header and rows.
                    StreamWriter strw = new StreamWriter(dlg.FileName, false);
                    string head = "";

                    head = "\tReport Name:\t" + Report_Name[k].Text + "\t\tDate:-\t" + Report_Date1[k].Text + "\n";
                    strw.WriteLine(head);
                    head = "\tStart Time\t'" + start_time[k].Text + "\n\tStop Time\t'" + stop_time[k].Text + "\n\tTotal Readings\t" + total_readings[k].Text + "\n";
                    strw.WriteLine(head);
                    head = "\tTest Purpose\t" + Test_Purpose[k].Text.Replace('\n', ' ');
                    strw.WriteLine(head);

                    head = "";
                    for (int j = 0; j < Table_Data[k].Columns.Count; j++)
                    {
                        // The shown columns but those the PDF leaves out: column 6 and the NoGo
                        // columns. The row loop below leaves out the same ones.
                        if (iColumns[k][j] == 1)
                        {
                            if (Table_Data[k].Columns[j].HeaderText == "Primary Readings1" || Table_Data[k].Columns[j].HeaderText == "NoGo Condition" || Table_Data[k].Columns[j].HeaderText == "NoGo 1st Value" || Table_Data[k].Columns[j].HeaderText == "NoGo 2nd Value") { }
                            else
                                head = head + Table_Data[k].Columns[j].HeaderText + "\t";
                        }
                    }
                    strw.WriteLine(head);
                    for (int r = 0; r < Table_Data[k].Rows.Count; r++)
                    {
                        head = "";
                        for (int j = 0; j < Table_Data[k].Rows[r].Cells.Count; j++)
                        {
                            if (iColumns[k][j] == 1)
                            {
                                if (Table_Data[k].Columns[j].HeaderText == "Primary Readings1" || Table_Data[k].Columns[j].HeaderText == "NoGo Condition" || Table_Data[k].Columns[j].HeaderText == "NoGo 1st Value" || Table_Data[k].Columns[j].HeaderText == "NoGo 2nd Value") { }
                                else
                                {
                                    // A null cell is written as an empty one.
                                    string cell = Convert.ToString(Table_Data[k].Rows[r].Cells[j].Value);
                                    // A leading apostrophe keeps "-OL" and the ratios such as
                                    // "1:10" as text in a spreadsheet; an empty cell is a space.
                                    if (cell == "-OL" && (j == 4 || j == 8))
                                        head += "'-OL\t";
                                    else if (j == 8 && (cell == "1:1" || cell == "1:10" || cell == "1:100" || cell == "1:1000"))
                                        head = head + "'" + cell + "\t";
                                    else if (cell.Trim() == string.Empty)
                                        head += " " + "\t";
                                    else
                                        head = head + cell + "\t";
                                }
                            }
                        }
                        strw.WriteLine(head);
                    }
                    strw.Close();
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Selected File is already Open! Please Close File and Try again!");
            }
        }

    }
}
