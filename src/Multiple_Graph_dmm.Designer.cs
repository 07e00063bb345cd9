namespace Final_DMM
{
    using System;
    using System.Windows.Forms;
    using System.Drawing.Printing;
    using System.IO.Ports;
    using Microsoft.Win32;

    public partial class Multiple_DMM : Form
    {
        private void Multiple_Graph_dmm_FormClosing(object sender, FormClosingEventArgs e)
        {
            int meter = 0;

            for (; meter < Port_count; meter++)
            {
                if (myPort2[meter].IsOpen)
                {
                    byte[] stop_frame = new byte[18];

                    stop_frame[0] = 0x5e;
                    stop_frame[1] = 0x00;
                    int i = 2;
                    for (; i < 18; i++)
                        stop_frame[i] = 0x00;

                    long checksum = stop_frame[0] + stop_frame[1] + stop_frame[2];
                    checksum = (checksum % 256);
                    checksum = 256 - checksum;
                    stop_frame[17] = System.Convert.ToByte(checksum);
                    myPort2[meter].Write(stop_frame, 0, 18);

                    myPort2[meter].Close();

                }
            }
            int display_count = 1, form_index = 0;
            Form open_form;

            for (; form_index < Application.OpenForms.Count; form_index++)
            {
                open_form = Application.OpenForms[form_index];
                if ((open_form.Text.Contains("Meter_Display"))  && (open_form.Name == "Multiple1"))
                {
                    display_count++;
                }
            }

            int pass = 0;
            for (; pass < display_count; pass++)
            {
                form_index = 0;
                for (; form_index < Application.OpenForms.Count; form_index++)
                {
                    open_form = Application.OpenForms[form_index];
                    if ((open_form.Text.Contains("Meter_Display")) && (open_form.Name == "Multiple1"))
                    {
                        open_form.Close();
                        break;
                    }
                }
            }
        }
        
        /// <summary>
         /// Clean up any resources being used.
         /// </summary>
         /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            // 
            // Multiple_Graph_dmm
            // 
            this.SuspendLayout();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
             this.AutoScroll = true;
            this.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ClientSize = new System.Drawing.Size(1668, 927);
            this.MinimizeBox = false;
            this.Name = "Multiple_Graph_dmm";
            this.Text = "Multiple_Graph_dmm";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Multiple_Graph_dmm_FormClosing);
              this.Load += new EventHandler(this.Multiple_Graph_dmm_Load);
            this.ResumeLayout(false);
        }
        #endregion

        static long sign = 0, sub_sign = 0;

        static string hr = "";

        static string min = "";

        static string sec = "";

        static string dat = "";

        static string month = "";

        static string year = "";

        static string ten_thu = "";

        static string thu_hun = "";

        static string ten_uni = "";

        static string pre_rng = "", sub_pre_rng = "";

        static string scale_factor = "";

        static string sub_dp_disp = "";
        static string sub_ten_thu = "";
        static string sub_thu_hun = "";
        static string sub_ten_uni = "";

        static string fun_code = "";

        static string fun_coun = "";

        static string min_max_avg = "";

        static string hold = "";

        static string rel_key = "";

        static string auto_man = "";

        static string mma_dis_flag = "";

        static string flag_sub_data = "";

        static string clamp_ratio = "";

        static string Prim_Fun = "";

        static string Prim_Range = "";

        static string Prim_Resuln = "";

        static string Prim_Reading = "";

        static string Prim_Fun1 = "";

        static string Prim_Range1 = "";

        static string Prim_Resuln1 = "";

        static string Prim_Reading1 = "";

        static string Sec_Fun = "";

        static string Sec_Range = "";

        static string Sec_Resuln = "";

        static string Sec_Reading = "";

        static string Sec_Fun1 = "";

        static string Sec_Range1 = "";

        static string Sec_Resuln1 = "";

        static string Sec_Reading1 = "";
    }
   }
