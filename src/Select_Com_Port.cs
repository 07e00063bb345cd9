using System;
using System.Windows.Forms;

namespace Final_DMM
{
    /// <summary>
    /// Asks which two meters to plot: comboBox1 picks meter X and comboBox2 meter Y. Both list
    /// the meters in connected_port order, so SelectedIndex is an index into connected_port.
    /// </summary>
    public partial class Select_Com_Port : Form
    {
        public Select_Com_Port(string[] connected_port)
        {
            InitializeComponent();
            int n = 0;
            foreach (string port in connected_port)
            {
                // Only the first entries are filled; the rest are null.
                if (port == null)
                    continue;
                n++;
                comboBox1.Items.Add("DMM " + n + " (" + port + ")");
                comboBox2.Items.Add("DMM " + n + " (" + port + ")");
            }
            comboBox1.SelectedIndex = 0;
            comboBox2.SelectedIndex = n > 1 ? 1 : 0;
        }

        private void OK_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.OK;
            this.Close();
        }
    }
}
