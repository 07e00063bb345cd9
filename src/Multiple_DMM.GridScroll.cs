using System;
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

        }

    }
}
