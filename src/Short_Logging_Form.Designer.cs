namespace Final_DMM
{
    using System;
    using System.Data;
    using System.Windows.Forms;

    partial class Short_Logging_Form
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Readings shown on the charts: the last ten rows of the selected recording.
        /// </summary>
        private DataTable dt;
        /// <summary>
        /// The whole selected recording, read from its file.
        /// </summary>
        private DataTable dt1;
        private string folderPath;
        /// <summary>
        /// Number given to the next listed recording (column 0); Delete All sets it back to 1.
        /// </summary>
        private int file_counter = 1;
        private int id;

        public Short_Logging_Form()
        {
            InitializeComponent();
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.pDFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteAllToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.listView1 = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.start_time_label = new System.Windows.Forms.Label();
            this.start_time1 = new System.Windows.Forms.TextBox();
            this.stop_time_label = new System.Windows.Forms.Label();
            this.stop_time = new System.Windows.Forms.TextBox();
            this.total_readings_label = new System.Windows.Forms.Label();
            this.total_readings = new System.Windows.Forms.TextBox();
            this.Min_value1_label = new System.Windows.Forms.Label();
            this.Min_value1 = new System.Windows.Forms.TextBox();
            this.Max_Value1_label = new System.Windows.Forms.Label();
            this.Max_Value1 = new System.Windows.Forms.TextBox();
            this.Avg_value1_label = new System.Windows.Forms.Label();
            this.Avg_value1 = new System.Windows.Forms.TextBox();
            this.test_label = new System.Windows.Forms.Label();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.main_digit_lbl = new System.Windows.Forms.Label();
            this.Main_unit_display = new System.Windows.Forms.Label();
            this.sub_digit_lbl = new System.Windows.Forms.Label();
            this.sub_unit_display = new System.Windows.Forms.Label();
            this.AC_DC = new System.Windows.Forms.Label();
            this.LPF = new System.Windows.Forms.Label();
            this.db_U = new System.Windows.Forms.Label();
            this.MAN_Auto = new System.Windows.Forms.Label();
            this.MIN_MAX_AVG = new System.Windows.Forms.Label();
            this.chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            this.series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dt
            // 
            // Same schema as the recordings (see Short_Logging_Form_Load): the charts bind X to
            // DateTime and Y to Reading, and dt1.ReadXml needs the table name "DMM".
            this.dt = new System.Data.DataTable();
            this.dt.TableName = "DMM";
            this.dt.Columns.Add("DateTime", typeof(System.DateTime));
            this.dt.Columns.Add("Reading", typeof(System.Double));
            // 
            // dt1
            // 
            this.dt1 = new System.Data.DataTable();
            this.dt1.TableName = "DMM";
            this.dt1.Columns.Add("DateTime", typeof(System.DateTime));
            this.dt1.Columns.Add("Reading", typeof(System.Double));
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.pDFToolStripMenuItem,
            this.deleteAllToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(984, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // pDFToolStripMenuItem
            // 
            this.pDFToolStripMenuItem.Name = "pDFToolStripMenuItem";
            this.pDFToolStripMenuItem.Size = new System.Drawing.Size(40, 20);
            this.pDFToolStripMenuItem.Text = "PDF";
            this.pDFToolStripMenuItem.Click += new System.EventHandler(this.pDFToolStripMenuItem_Click);
            // 
            // deleteAllToolStripMenuItem
            // 
            this.deleteAllToolStripMenuItem.Name = "deleteAllToolStripMenuItem";
            this.deleteAllToolStripMenuItem.Size = new System.Drawing.Size(70, 20);
            this.deleteAllToolStripMenuItem.Text = "Delete All";
            this.deleteAllToolStripMenuItem.Click += new System.EventHandler(this.deleteAllToolStripMenuItem_Click);
            // 
            // listView1
            // 
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.listView1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.listView1.FullRowSelect = true;
            this.listView1.GridLines = true;
            this.listView1.HideSelection = false;
            this.listView1.Location = new System.Drawing.Point(12, 32);
            this.listView1.MultiSelect = false;
            this.listView1.Name = "listView1";
            this.listView1.Size = new System.Drawing.Size(960, 200);
            this.listView1.TabIndex = 1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.listView1_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sr. No.";
            this.columnHeader1.Width = 60;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "File";
            this.columnHeader2.Width = 90;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "First Reading";
            this.columnHeader3.Width = 180;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date Time";
            this.columnHeader4.Width = 180;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Function";
            this.columnHeader5.Width = 120;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Field 3";
            this.columnHeader6.Width = 100;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Field 4";
            this.columnHeader7.Width = 100;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Field 5";
            this.columnHeader8.Width = 100;
            // 
            // start_time_label
            // 
            this.start_time_label.AutoSize = true;
            this.start_time_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.start_time_label.Location = new System.Drawing.Point(12, 245);
            this.start_time_label.Name = "start_time_label";
            this.start_time_label.Size = new System.Drawing.Size(90, 19);
            this.start_time_label.TabIndex = 2;
            this.start_time_label.Text = "Start Time :-";
            // 
            // start_time1
            // 
            this.start_time1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.start_time1.Location = new System.Drawing.Point(120, 242);
            this.start_time1.Name = "start_time1";
            this.start_time1.Size = new System.Drawing.Size(180, 26);
            this.start_time1.TabIndex = 3;
            // 
            // stop_time_label
            // 
            this.stop_time_label.AutoSize = true;
            this.stop_time_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stop_time_label.Location = new System.Drawing.Point(12, 277);
            this.stop_time_label.Name = "stop_time_label";
            this.stop_time_label.Size = new System.Drawing.Size(88, 19);
            this.stop_time_label.TabIndex = 4;
            this.stop_time_label.Text = "Stop Time :-";
            // 
            // stop_time
            // 
            this.stop_time.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.stop_time.Location = new System.Drawing.Point(120, 274);
            this.stop_time.Name = "stop_time";
            this.stop_time.Size = new System.Drawing.Size(180, 26);
            this.stop_time.TabIndex = 5;
            // 
            // total_readings_label
            // 
            this.total_readings_label.AutoSize = true;
            this.total_readings_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_readings_label.Location = new System.Drawing.Point(12, 309);
            this.total_readings_label.Name = "total_readings_label";
            this.total_readings_label.Size = new System.Drawing.Size(104, 19);
            this.total_readings_label.TabIndex = 6;
            this.total_readings_label.Text = "Total Readings :-";
            // 
            // total_readings
            // 
            this.total_readings.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.total_readings.Location = new System.Drawing.Point(120, 306);
            this.total_readings.Name = "total_readings";
            this.total_readings.Size = new System.Drawing.Size(180, 26);
            this.total_readings.TabIndex = 7;
            // 
            // Min_value1_label
            // 
            this.Min_value1_label.AutoSize = true;
            this.Min_value1_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Min_value1_label.Location = new System.Drawing.Point(320, 245);
            this.Min_value1_label.Name = "Min_value1_label";
            this.Min_value1_label.Size = new System.Drawing.Size(46, 19);
            this.Min_value1_label.TabIndex = 8;
            this.Min_value1_label.Text = "Min :-";
            // 
            // Min_value1
            // 
            this.Min_value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Min_value1.Location = new System.Drawing.Point(380, 242);
            this.Min_value1.Name = "Min_value1";
            this.Min_value1.Size = new System.Drawing.Size(128, 26);
            this.Min_value1.TabIndex = 9;
            // 
            // Max_Value1_label
            // 
            this.Max_Value1_label.AutoSize = true;
            this.Max_Value1_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Max_Value1_label.Location = new System.Drawing.Point(320, 277);
            this.Max_Value1_label.Name = "Max_Value1_label";
            this.Max_Value1_label.Size = new System.Drawing.Size(50, 19);
            this.Max_Value1_label.TabIndex = 10;
            this.Max_Value1_label.Text = "Max :-";
            // 
            // Max_Value1
            // 
            this.Max_Value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Max_Value1.Location = new System.Drawing.Point(380, 274);
            this.Max_Value1.Name = "Max_Value1";
            this.Max_Value1.Size = new System.Drawing.Size(128, 26);
            this.Max_Value1.TabIndex = 11;
            // 
            // Avg_value1_label
            // 
            this.Avg_value1_label.AutoSize = true;
            this.Avg_value1_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Avg_value1_label.Location = new System.Drawing.Point(320, 309);
            this.Avg_value1_label.Name = "Avg_value1_label";
            this.Avg_value1_label.Size = new System.Drawing.Size(48, 19);
            this.Avg_value1_label.TabIndex = 12;
            this.Avg_value1_label.Text = "Avg :-";
            // 
            // Avg_value1
            // 
            this.Avg_value1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Avg_value1.Location = new System.Drawing.Point(380, 306);
            this.Avg_value1.Name = "Avg_value1";
            this.Avg_value1.Size = new System.Drawing.Size(128, 26);
            this.Avg_value1.TabIndex = 13;
            // 
            // test_label
            // 
            this.test_label.AutoSize = true;
            this.test_label.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.test_label.Location = new System.Drawing.Point(530, 245);
            this.test_label.Name = "test_label";
            this.test_label.Size = new System.Drawing.Size(104, 19);
            this.test_label.TabIndex = 14;
            this.test_label.Text = "Test Purpose :-";
            // 
            // richTextBox1
            // 
            this.richTextBox1.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.richTextBox1.Location = new System.Drawing.Point(640, 242);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.Size = new System.Drawing.Size(332, 90);
            this.richTextBox1.TabIndex = 15;
            this.richTextBox1.Text = "";
            // 
            // main_digit_lbl
            // 
            this.main_digit_lbl.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.main_digit_lbl.Location = new System.Drawing.Point(12, 342);
            this.main_digit_lbl.Name = "main_digit_lbl";
            this.main_digit_lbl.Size = new System.Drawing.Size(120, 24);
            this.main_digit_lbl.TabIndex = 16;
            // 
            // Main_unit_display
            // 
            this.Main_unit_display.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Main_unit_display.Location = new System.Drawing.Point(138, 342);
            this.Main_unit_display.Name = "Main_unit_display";
            this.Main_unit_display.Size = new System.Drawing.Size(70, 24);
            this.Main_unit_display.TabIndex = 17;
            // 
            // sub_digit_lbl
            // 
            this.sub_digit_lbl.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_digit_lbl.Location = new System.Drawing.Point(214, 342);
            this.sub_digit_lbl.Name = "sub_digit_lbl";
            this.sub_digit_lbl.Size = new System.Drawing.Size(100, 24);
            this.sub_digit_lbl.TabIndex = 18;
            // 
            // sub_unit_display
            // 
            this.sub_unit_display.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_unit_display.Location = new System.Drawing.Point(320, 342);
            this.sub_unit_display.Name = "sub_unit_display";
            this.sub_unit_display.Size = new System.Drawing.Size(70, 24);
            this.sub_unit_display.TabIndex = 19;
            // 
            // AC_DC
            // 
            this.AC_DC.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.AC_DC.Location = new System.Drawing.Point(396, 342);
            this.AC_DC.Name = "AC_DC";
            this.AC_DC.Size = new System.Drawing.Size(70, 24);
            this.AC_DC.TabIndex = 20;
            // 
            // LPF
            // 
            this.LPF.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.LPF.Location = new System.Drawing.Point(472, 342);
            this.LPF.Name = "LPF";
            this.LPF.Size = new System.Drawing.Size(50, 24);
            this.LPF.TabIndex = 21;
            // 
            // db_U
            // 
            this.db_U.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.db_U.Location = new System.Drawing.Point(528, 342);
            this.db_U.Name = "db_U";
            this.db_U.Size = new System.Drawing.Size(50, 24);
            this.db_U.TabIndex = 22;
            // 
            // MAN_Auto
            // 
            this.MAN_Auto.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MAN_Auto.Location = new System.Drawing.Point(584, 342);
            this.MAN_Auto.Name = "MAN_Auto";
            this.MAN_Auto.Size = new System.Drawing.Size(60, 24);
            this.MAN_Auto.TabIndex = 23;
            // 
            // MIN_MAX_AVG
            // 
            this.MIN_MAX_AVG.Font = new System.Drawing.Font("Times New Roman", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MIN_MAX_AVG.Location = new System.Drawing.Point(650, 342);
            this.MIN_MAX_AVG.Name = "MIN_MAX_AVG";
            this.MIN_MAX_AVG.Size = new System.Drawing.Size(60, 24);
            this.MIN_MAX_AVG.TabIndex = 24;
            // 
            // chartArea1
            // 
            this.chartArea1.Name = "ChartArea1";
            // 
            // series1
            // 
            this.series1.ChartArea = "ChartArea1";
            this.series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            this.series1.Name = "Reading";
            this.series1.XValueMember = "DateTime";
            this.series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.series1.YValueMembers = "Reading";
            this.series1.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            // 
            // chart1
            // 
            this.chart1.BorderlineColor = System.Drawing.Color.Black;
            this.chart1.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart1.ChartAreas.Add(this.chartArea1);
            this.chart1.Series.Add(this.series1);
            // Bound to dt once; the selection handler refills dt and rebinds.
            this.chart1.DataSource = this.dt;
            this.chart1.Location = new System.Drawing.Point(12, 376);
            this.chart1.Name = "chart1";
            this.chart1.Size = new System.Drawing.Size(476, 300);
            this.chart1.TabIndex = 25;
            this.chart1.Text = "chart1";
            // 
            // chartArea2
            // 
            this.chartArea2.Name = "ChartArea1";
            // 
            // series2
            // 
            this.series2.ChartArea = "ChartArea1";
            this.series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Column;
            this.series2.Name = "Reading";
            this.series2.XValueMember = "DateTime";
            this.series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.series2.YValueMembers = "Reading";
            this.series2.YValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.Double;
            // 
            // chart2
            // 
            this.chart2.BorderlineColor = System.Drawing.Color.Black;
            this.chart2.BorderlineDashStyle = System.Windows.Forms.DataVisualization.Charting.ChartDashStyle.Solid;
            this.chart2.ChartAreas.Add(this.chartArea2);
            this.chart2.Series.Add(this.series2);
            this.chart2.DataSource = this.dt;
            this.chart2.Location = new System.Drawing.Point(496, 376);
            this.chart2.Name = "chart2";
            this.chart2.Size = new System.Drawing.Size(476, 300);
            this.chart2.TabIndex = 26;
            this.chart2.Text = "chart2";
            // 
            // Short_Logging_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(984, 688);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.MIN_MAX_AVG);
            this.Controls.Add(this.MAN_Auto);
            this.Controls.Add(this.db_U);
            this.Controls.Add(this.LPF);
            this.Controls.Add(this.AC_DC);
            this.Controls.Add(this.sub_unit_display);
            this.Controls.Add(this.sub_digit_lbl);
            this.Controls.Add(this.Main_unit_display);
            this.Controls.Add(this.main_digit_lbl);
            this.Controls.Add(this.richTextBox1);
            this.Controls.Add(this.test_label);
            this.Controls.Add(this.Avg_value1);
            this.Controls.Add(this.Avg_value1_label);
            this.Controls.Add(this.Max_Value1);
            this.Controls.Add(this.Max_Value1_label);
            this.Controls.Add(this.Min_value1);
            this.Controls.Add(this.Min_value1_label);
            this.Controls.Add(this.total_readings);
            this.Controls.Add(this.total_readings_label);
            this.Controls.Add(this.stop_time);
            this.Controls.Add(this.stop_time_label);
            this.Controls.Add(this.start_time1);
            this.Controls.Add(this.start_time_label);
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Short_Logging_Form";
            this.Text = "Short Logging";
            this.Load += new System.EventHandler(this.Short_Logging_Form_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem pDFToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem deleteAllToolStripMenuItem;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Label start_time_label;
        private System.Windows.Forms.TextBox start_time1;
        private System.Windows.Forms.Label stop_time_label;
        private System.Windows.Forms.TextBox stop_time;
        private System.Windows.Forms.Label total_readings_label;
        private System.Windows.Forms.TextBox total_readings;
        private System.Windows.Forms.Label Min_value1_label;
        private System.Windows.Forms.TextBox Min_value1;
        private System.Windows.Forms.Label Max_Value1_label;
        private System.Windows.Forms.TextBox Max_Value1;
        private System.Windows.Forms.Label Avg_value1_label;
        private System.Windows.Forms.TextBox Avg_value1;
        private System.Windows.Forms.Label test_label;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.Label main_digit_lbl;
        private System.Windows.Forms.Label Main_unit_display;
        private System.Windows.Forms.Label sub_digit_lbl;
        private System.Windows.Forms.Label sub_unit_display;
        private System.Windows.Forms.Label AC_DC;
        private System.Windows.Forms.Label LPF;
        private System.Windows.Forms.Label db_U;
        private System.Windows.Forms.Label MAN_Auto;
        private System.Windows.Forms.Label MIN_MAX_AVG;
        private System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1;
        private System.Windows.Forms.DataVisualization.Charting.Series series1;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2;
        private System.Windows.Forms.DataVisualization.Charting.Series series2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
    }
}
