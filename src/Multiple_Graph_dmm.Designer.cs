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
            int clz1 = 0;

            for (; clz1 < Port_count; clz1++)
            {
                if (myPort2[clz1].IsOpen)
                {
                    byte[] data1 = new byte[18];

                    data1[0] = (byte)0x5e;
                    data1[1] = (byte)0x00;
                    int i = 2;
                    for (; i < 18; i++)
                        data1[i] = (byte)0x00;

                    string parity = (data1[0] + data1[1] + data1[2]).ToString();

                    long paraty = System.Convert.ToInt64(parity);
                    paraty = (paraty % 256);
                    paraty = 256 - paraty;
                    data1[17] = System.Convert.ToByte(paraty);
                    myPort2[clz1].Write(data1, 0, 18);

                    myPort2[clz1].Close();

                }
            }
            int cur_dmdisp_cnt_ = 1, fz_s = 0;
            Form fm_clz;

            for (; fz_s < Application.OpenForms.Count; fz_s++)
            {
                fm_clz = Application.OpenForms[fz_s];
                if ((fm_clz.Text.Contains("Meter_Display"))  && (fm_clz.Name == "Multiple1"))
                {
                    cur_dmdisp_cnt_++;
                }
            }

            int t7_ = 0;
            for (; t7_ < cur_dmdisp_cnt_; t7_++)
            {
                fz_s = 0;
                for (; fz_s < Application.OpenForms.Count; fz_s++)
                {
                    fm_clz = Application.OpenForms[fz_s];
                    if ((fm_clz.Text.Contains("Meter_Display")) && (fm_clz.Name == "Multiple1"))
                    {
                        fm_clz.Close();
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
