using System;
using System.IO;
using System.IO.Ports;
using System.Threading;
using System.Windows.Forms;

namespace Final_DMM
{
    /// <summary>
    /// The program's main window. It finds the meters on the serial ports and opens each form of
    /// the program as an MDI child with the meters it found.
    /// </summary>
    public partial class MDIParent1 : Form
    {
        /// <summary>
        /// A reading is stored every timer_value-th reading (1 = every reading).
        /// </summary>
        public static int timer_value = 1;

        /// <summary>
        /// One entry per meter found, in port order. 13 is the 20 A model, any other value the
        /// 10 A model.
        /// </summary>
        public static int[] Model_Version = new int[0];

        private string[] connected_port = new string[0];
        private int Port_count = 0;

        public MDIParent1()
        {
            InitializeComponent();
        }

        private void MDIParent1_Load(object sender, EventArgs e)
        {
            // First run: the app-data logo folder is made and seeded from the logo folder beside
            // the executable, as X_Y_Graph does on its first opening.
            string logo_folder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\DMM\\logo\\";
            if (!Directory.Exists(logo_folder))
            {
                Directory.CreateDirectory(logo_folder);
                string[] logo_files = Directory.GetFiles(Application.StartupPath + "\\logo\\");
                if (logo_files.Length > 0)
                    File.Copy(logo_files[0], logo_folder + "logo" + Path.GetExtension(logo_files[0]));
            }
            Scan_Meters();
        }

        /// <summary>
        /// Finds the meters as X_Y_Graph's constructor does: each port gets the start request and
        /// counts as a meter when, 300 ms later, it has answered with a frame that starts with 36
        /// and carries a valid checksum. The stream is stopped and the port closed again.
        /// </summary>
        private void Scan_Meters()
        {
            string[] ports = SerialPort.GetPortNames();
            connected_port = new string[ports.Length];
            Port_count = 0;
            byte[] start_frame = new byte[18];
            start_frame[0] = 0x5E;
            start_frame[1] = 0x01;
            start_frame[17] = Convert.ToByte(256 - (start_frame[0] + start_frame[1]) % 256);
            for (int count = 0; count < ports.Length; count++)
            {
                SerialPort port = new SerialPort(ports[count]);
                try
                {
                    port.Open();
                    port.Write(start_frame, 0, 18);
                    Thread.Sleep(300);
                    if (port.BytesToRead > 0)
                    {
                        byte[] data_in = new byte[port.BytesToRead];
                        port.Read(data_in, 0, data_in.Length);
                        int sum = 0;
                        for (int x = 0; x < 17; x++)
                            sum += data_in[x];
                        if (data_in[0] == 36 && data_in[17] == Convert.ToByte(256 - sum % 256))
                            connected_port[Port_count++] = ports[count];
                    }
                    byte[] stop_frame = new byte[18];
                    stop_frame[0] = 0x5E;
                    stop_frame[17] = Convert.ToByte(256 - stop_frame[0] % 256);
                    port.Write(stop_frame, 0, 18);
                    Thread.Sleep(50);
                    port.DiscardInBuffer();
                }
                catch (Exception ex) { }
                finally
                {
                    if (port.IsOpen)
                        port.Close();
                }
            }
            Array.Resize(ref connected_port, Port_count);
            Model_Version = new int[Port_count];
            Meters_Label.Text = Port_count == 0 ? "No Meter Found!" : "Meters: " + string.Join(", ", connected_port);
        }

        private void noGoSettingsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Port_count == 0)
            {
                MessageBox.Show("No Meter Found!");
                return;
            }
            NoGo_Settings nogo = new NoGo_Settings(connected_port, Port_count);
            nogo.MdiParent = this;
            nogo.Show();
        }

        private void multipleDMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // With no meter found, the form's own connect() says so.
            Multiple_DMM multiple = new Multiple_DMM(connected_port, Port_count);
            multiple.MdiParent = this;
            multiple.Show();
        }

        private void shortLoggingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Short_Logging_Form f = new Short_Logging_Form();
            f.MdiParent = this;
            f.Show();
        }

        private void twoDMMToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Port_count == 0)
            {
                MessageBox.Show("No Meter Found!");
                return;
            }
            Two_DMM two = new Two_DMM(connected_port, Port_count);
            two.MdiParent = this;
            two.Show();
        }

        /// <summary>
        /// X_Y_Graph finds the meters itself and, with more than two, asks for the X and Y meter;
        /// cancelling that closes it before it is shown.
        /// </summary>
        private void xYGraphToolStripMenuItem_Click(object sender, EventArgs e)
        {
            X_Y_Graph xy = new X_Y_Graph();
            if (xy.IsDisposed)
                return;
            xy.MdiParent = this;
            xy.Show();
        }

        /// <summary>
        /// Opens the single-meter logger on the first meter found, titled "DMM 1". With no meter
        /// it opens all the same, to view the saved sessions.
        /// </summary>
        private void singleMeterToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Form1 single = new Form1(connected_port, Port_count, 0);
            single.MdiParent = this;
            single.Show();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
    }
}
