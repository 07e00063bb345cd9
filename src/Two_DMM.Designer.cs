using System;
using System.Data;
using System.IO.Ports;
using System.Windows.Forms.DataVisualization.Charting;

namespace Final_DMM
{
    partial class Two_DMM
    {
        /// <summary>
        /// Opens the view for the meters the main window found: connected holds their port names,
        /// count how many there are.
        /// </summary>
        public Two_DMM(string[] connected, int count)
        {
            InitializeComponent();
            // The tick polls myPort2[0..2] and Start/Stop/FormClosing use port1/port2: they are the
            // same ports, one per meter found. Start opens them.
            myPort2 = new SerialPort[Math.Max(3, count)];
            for (int k = 0; k < count; k++)
                myPort2[k] = new SerialPort(connected[k]);
            port1 = myPort2[0];
            port2 = myPort2[1];
            // A meter that was not found has no port: its Start/Stop (meter 2) or Connect (meter 3)
            // stays disabled.
            button3.Enabled = button4.Enabled = count > 1;
            Connect3.Enabled = count > 2;
            // Rows are (time, primary reading) or (time, primary, secondary); the charts plot the
            // first two columns.
            foreach (DataTable table in new DataTable[] { dt, dt1, dt20, dtall, dt3 })
            {
                table.Columns.Add("DateTime", typeof(DateTime));
                table.Columns.Add("Reading", typeof(double));
                table.Columns.Add("Sub_Reading", typeof(double));
            }
            chart1.DataSource = dt;
            chart2.DataSource = dt1;
            chart3.DataSource = dt3;
        }

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.NoneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.verticalToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bothToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLinesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripMenuItem();
            this.allToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.samplesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.MaximizeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.none1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.horizontal1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.vertical1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.both1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.gridLines1ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.maximize1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.save1ToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.copyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.printToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip2 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.label1 = new System.Windows.Forms.Label();
            this.Date1 = new System.Windows.Forms.Label();
            this.Time1 = new System.Windows.Forms.Label();
            this.MAN_Auto = new System.Windows.Forms.Label();
            this.AC_DC = new System.Windows.Forms.Label();
            this.MIN_MAX_AVG1 = new System.Windows.Forms.Label();
            this.LPF = new System.Windows.Forms.Label();
            this.db_U = new System.Windows.Forms.Label();
            this.main_digit_lbl = new System.Windows.Forms.Label();
            this.Main_unit_display = new System.Windows.Forms.Label();
            this.sub_digit_lbl = new System.Windows.Forms.Label();
            this.sub_unit_display = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.Min_value1 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.Max_Value1 = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.Avg_value1 = new System.Windows.Forms.TextBox();
            this.button1 = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.Paellet = new System.Windows.Forms.ComboBox();
            this.Marker = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.Chart_Min_max = new System.Windows.Forms.CheckBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label7 = new System.Windows.Forms.Label();
            this.Date2 = new System.Windows.Forms.Label();
            this.Time2 = new System.Windows.Forms.Label();
            this.MAN_Auto1 = new System.Windows.Forms.Label();
            this.AC_DC1 = new System.Windows.Forms.Label();
            this.MIN_MAX_AVG2 = new System.Windows.Forms.Label();
            this.LPF1 = new System.Windows.Forms.Label();
            this.db_U1 = new System.Windows.Forms.Label();
            this.main_digit_lbl1 = new System.Windows.Forms.Label();
            this.Main_unit_display1 = new System.Windows.Forms.Label();
            this.sub_digit_lbl1 = new System.Windows.Forms.Label();
            this.sub_unit_display1 = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.Min_Value2 = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.Max_Value2 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.Avg_Value2 = new System.Windows.Forms.TextBox();
            this.button3 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.chart2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.label11 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.Paellete1 = new System.Windows.Forms.ComboBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.chart2_min_max = new System.Windows.Forms.CheckBox();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn9 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn10 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn11 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn12 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn13 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn14 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label13 = new System.Windows.Forms.Label();
            this.Date3 = new System.Windows.Forms.Label();
            this.Time3 = new System.Windows.Forms.Label();
            this.MAN_Auto3 = new System.Windows.Forms.Label();
            this.AC_DC3 = new System.Windows.Forms.Label();
            this.MIN_MAX_AVG3 = new System.Windows.Forms.Label();
            this.LPF3 = new System.Windows.Forms.Label();
            this.db_U3 = new System.Windows.Forms.Label();
            this.main_digit_lbl3 = new System.Windows.Forms.Label();
            this.Main_unit_display3 = new System.Windows.Forms.Label();
            this.Sub_digit_lbl3 = new System.Windows.Forms.Label();
            this.sub_unit_display3 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.label14 = new System.Windows.Forms.Label();
            this.Min_Value3 = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.Max_Value3 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.Avg_Value3 = new System.Windows.Forms.TextBox();
            this.Connect3 = new System.Windows.Forms.Button();
            this.chart3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.reset_Zoom = new System.Windows.Forms.Button();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn15 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn21 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1.SuspendLayout();
            this.contextMenuStrip2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            this.SuspendLayout();
            // 
            // NoneToolStripMenuItem
            // 
            this.NoneToolStripMenuItem.CheckOnClick = true;
            this.NoneToolStripMenuItem.Name = "NoneToolStripMenuItem";
            this.NoneToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.NoneToolStripMenuItem.Text = "None";
            this.NoneToolStripMenuItem.Click += new System.EventHandler(this.NoneToolStripMenuItem_Click);
            // 
            // horizontalToolStripMenuItem
            // 
            this.horizontalToolStripMenuItem.CheckOnClick = true;
            this.horizontalToolStripMenuItem.Name = "horizontalToolStripMenuItem";
            this.horizontalToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.horizontalToolStripMenuItem.Text = "Horizontal";
            this.horizontalToolStripMenuItem.Click += new System.EventHandler(this.horizontalToolStripMenuItem_Click);
            // 
            // verticalToolStripMenuItem
            // 
            this.verticalToolStripMenuItem.CheckOnClick = true;
            this.verticalToolStripMenuItem.Name = "verticalToolStripMenuItem";
            this.verticalToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.verticalToolStripMenuItem.Text = "Vertical";
            this.verticalToolStripMenuItem.Click += new System.EventHandler(this.verticalToolStripMenuItem_Click);
            // 
            // bothToolStripMenuItem
            // 
            this.bothToolStripMenuItem.Checked = true;
            this.bothToolStripMenuItem.CheckOnClick = true;
            this.bothToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.bothToolStripMenuItem.Name = "bothToolStripMenuItem";
            this.bothToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.bothToolStripMenuItem.Text = "Both";
            this.bothToolStripMenuItem.Click += new System.EventHandler(this.bothToolStripMenuItem_Click);
            // 
            // gridLinesToolStripMenuItem
            // 
            this.gridLinesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.NoneToolStripMenuItem,
            this.horizontalToolStripMenuItem,
            this.verticalToolStripMenuItem,
            this.bothToolStripMenuItem});
            this.gridLinesToolStripMenuItem.Name = "gridLinesToolStripMenuItem";
            this.gridLinesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.gridLinesToolStripMenuItem.Text = "Grid Lines";
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Checked = true;
            this.toolStripMenuItem2.CheckOnClick = true;
            this.toolStripMenuItem2.CheckState = System.Windows.Forms.CheckState.Checked;
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem2.Text = "10";
            this.toolStripMenuItem2.Click += new System.EventHandler(this.toolStripMenuItem2_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.CheckOnClick = true;
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(160, 22);
            this.toolStripMenuItem3.Text = "20";
            this.toolStripMenuItem3.Click += new System.EventHandler(this.toolStripMenuItem3_Click);
            // 
            // allToolStripMenuItem
            // 
            this.allToolStripMenuItem.CheckOnClick = true;
            this.allToolStripMenuItem.Name = "allToolStripMenuItem";
            this.allToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.allToolStripMenuItem.Text = "All";
            this.allToolStripMenuItem.Click += new System.EventHandler(this.allToolStripMenuItem_Click);
            // 
            // samplesToolStripMenuItem
            // 
            this.samplesToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItem2,
            this.toolStripMenuItem3,
            this.allToolStripMenuItem});
            this.samplesToolStripMenuItem.Name = "samplesToolStripMenuItem";
            this.samplesToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.samplesToolStripMenuItem.Text = "Samples";
            // 
            // MaximizeToolStripMenuItem
            // 
            this.MaximizeToolStripMenuItem.Name = "MaximizeToolStripMenuItem";
            this.MaximizeToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.MaximizeToolStripMenuItem.Text = "Maximize";
            this.MaximizeToolStripMenuItem.Click += new System.EventHandler(this.MaximizeToolStripMenuItem_Click);
            // 
            // SaveToolStripMenuItem
            // 
            this.SaveToolStripMenuItem.Name = "SaveToolStripMenuItem";
            this.SaveToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.SaveToolStripMenuItem.Text = "Save";
            this.SaveToolStripMenuItem.Click += new System.EventHandler(this.SaveToolStripMenuItem_Click);
            // 
            // copyToolStripMenuItem
            // 
            this.copyToolStripMenuItem.Name = "copyToolStripMenuItem";
            this.copyToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.copyToolStripMenuItem.Text = "Copy";
            this.copyToolStripMenuItem.Click += new System.EventHandler(this.copyToolStripMenuItem_Click);
            // 
            // printToolStripMenuItem
            // 
            this.printToolStripMenuItem.Name = "printToolStripMenuItem";
            this.printToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.printToolStripMenuItem.Text = "Print";
            this.printToolStripMenuItem.Click += new System.EventHandler(this.printToolStripMenuItem_Click);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridLinesToolStripMenuItem,
            this.samplesToolStripMenuItem,
            this.MaximizeToolStripMenuItem,
            this.SaveToolStripMenuItem,
            this.copyToolStripMenuItem,
            this.printToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 136);
            // 
            // none1ToolStripMenuItem1
            // 
            this.none1ToolStripMenuItem1.CheckOnClick = true;
            this.none1ToolStripMenuItem1.Name = "none1ToolStripMenuItem1";
            this.none1ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.none1ToolStripMenuItem1.Text = "None";
            this.none1ToolStripMenuItem1.Click += new System.EventHandler(this.none1ToolStripMenuItem1_Click);
            // 
            // horizontal1ToolStripMenuItem1
            // 
            this.horizontal1ToolStripMenuItem1.CheckOnClick = true;
            this.horizontal1ToolStripMenuItem1.Name = "horizontal1ToolStripMenuItem1";
            this.horizontal1ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.horizontal1ToolStripMenuItem1.Text = "Horizontal";
            this.horizontal1ToolStripMenuItem1.Click += new System.EventHandler(this.horizontal1ToolStripMenuItem1_Click);
            // 
            // vertical1ToolStripMenuItem1
            // 
            this.vertical1ToolStripMenuItem1.CheckOnClick = true;
            this.vertical1ToolStripMenuItem1.Name = "vertical1ToolStripMenuItem1";
            this.vertical1ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.vertical1ToolStripMenuItem1.Text = "Vertical";
            this.vertical1ToolStripMenuItem1.Click += new System.EventHandler(this.vertical1ToolStripMenuItem1_Click);
            // 
            // both1ToolStripMenuItem1
            // 
            this.both1ToolStripMenuItem1.Checked = true;
            this.both1ToolStripMenuItem1.CheckOnClick = true;
            this.both1ToolStripMenuItem1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.both1ToolStripMenuItem1.Name = "both1ToolStripMenuItem1";
            this.both1ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.both1ToolStripMenuItem1.Text = "Both";
            this.both1ToolStripMenuItem1.Click += new System.EventHandler(this.both1ToolStripMenuItem1_Click);
            // 
            // gridLines1ToolStripMenuItem
            // 
            this.gridLines1ToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.none1ToolStripMenuItem1,
            this.horizontal1ToolStripMenuItem1,
            this.vertical1ToolStripMenuItem1,
            this.both1ToolStripMenuItem1});
            this.gridLines1ToolStripMenuItem.Name = "gridLines1ToolStripMenuItem";
            this.gridLines1ToolStripMenuItem.Size = new System.Drawing.Size(160, 22);
            this.gridLines1ToolStripMenuItem.Text = "Grid Lines";
            // 
            // maximize1ToolStripMenuItem1
            // 
            this.maximize1ToolStripMenuItem1.Name = "maximize1ToolStripMenuItem1";
            this.maximize1ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.maximize1ToolStripMenuItem1.Text = "Maximize";
            this.maximize1ToolStripMenuItem1.Click += new System.EventHandler(this.maximize1ToolStripMenuItem1_Click);
            // 
            // save1ToolStripMenuItem1
            // 
            this.save1ToolStripMenuItem1.Name = "save1ToolStripMenuItem1";
            this.save1ToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.save1ToolStripMenuItem1.Text = "Save";
            this.save1ToolStripMenuItem1.Click += new System.EventHandler(this.save1ToolStripMenuItem1_Click);
            // 
            // copyToolStripMenuItem1
            // 
            this.copyToolStripMenuItem1.Name = "copyToolStripMenuItem1";
            this.copyToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.copyToolStripMenuItem1.Text = "Copy";
            this.copyToolStripMenuItem1.Click += new System.EventHandler(this.copyToolStripMenuItem1_Click);
            // 
            // printToolStripMenuItem1
            // 
            this.printToolStripMenuItem1.Name = "printToolStripMenuItem1";
            this.printToolStripMenuItem1.Size = new System.Drawing.Size(160, 22);
            this.printToolStripMenuItem1.Text = "Print";
            this.printToolStripMenuItem1.Click += new System.EventHandler(this.printToolStripMenuItem1_Click);
            // 
            // contextMenuStrip2
            // 
            this.contextMenuStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.gridLines1ToolStripMenuItem,
            this.maximize1ToolStripMenuItem1,
            this.save1ToolStripMenuItem1,
            this.copyToolStripMenuItem1,
            this.printToolStripMenuItem1});
            this.contextMenuStrip2.Name = "contextMenuStrip2";
            this.contextMenuStrip2.Size = new System.Drawing.Size(161, 114);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(6, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(150, 18);
            this.label1.TabIndex = 0;
            this.label1.Text = "Meter 1";
            // 
            // Date1
            // 
            this.Date1.ForeColor = System.Drawing.Color.Lime;
            this.Date1.Location = new System.Drawing.Point(5, 4);
            this.Date1.Name = "Date1";
            this.Date1.Size = new System.Drawing.Size(80, 15);
            this.Date1.TabIndex = 1;
            this.Date1.Text = "";
            // 
            // Time1
            // 
            this.Time1.ForeColor = System.Drawing.Color.Lime;
            this.Time1.Location = new System.Drawing.Point(90, 4);
            this.Time1.Name = "Time1";
            this.Time1.Size = new System.Drawing.Size(70, 15);
            this.Time1.TabIndex = 2;
            this.Time1.Text = "";
            // 
            // MAN_Auto
            // 
            this.MAN_Auto.ForeColor = System.Drawing.Color.Lime;
            this.MAN_Auto.Location = new System.Drawing.Point(250, 4);
            this.MAN_Auto.Name = "MAN_Auto";
            this.MAN_Auto.Size = new System.Drawing.Size(65, 15);
            this.MAN_Auto.TabIndex = 3;
            this.MAN_Auto.Text = "";
            // 
            // AC_DC
            // 
            this.AC_DC.ForeColor = System.Drawing.Color.Lime;
            this.AC_DC.Location = new System.Drawing.Point(5, 22);
            this.AC_DC.Name = "AC_DC";
            this.AC_DC.Size = new System.Drawing.Size(50, 15);
            this.AC_DC.TabIndex = 4;
            this.AC_DC.Text = "";
            // 
            // MIN_MAX_AVG1
            // 
            this.MIN_MAX_AVG1.ForeColor = System.Drawing.Color.Lime;
            this.MIN_MAX_AVG1.Location = new System.Drawing.Point(60, 22);
            this.MIN_MAX_AVG1.Name = "MIN_MAX_AVG1";
            this.MIN_MAX_AVG1.Size = new System.Drawing.Size(70, 15);
            this.MIN_MAX_AVG1.TabIndex = 5;
            this.MIN_MAX_AVG1.Text = "";
            // 
            // LPF
            // 
            this.LPF.ForeColor = System.Drawing.Color.Lime;
            this.LPF.Location = new System.Drawing.Point(135, 22);
            this.LPF.Name = "LPF";
            this.LPF.Size = new System.Drawing.Size(40, 15);
            this.LPF.TabIndex = 6;
            this.LPF.Text = "";
            // 
            // db_U
            // 
            this.db_U.ForeColor = System.Drawing.Color.Lime;
            this.db_U.Location = new System.Drawing.Point(180, 22);
            this.db_U.Name = "db_U";
            this.db_U.Size = new System.Drawing.Size(60, 15);
            this.db_U.TabIndex = 7;
            this.db_U.Text = "";
            // 
            // main_digit_lbl
            // 
            this.main_digit_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.main_digit_lbl.ForeColor = System.Drawing.Color.Lime;
            this.main_digit_lbl.Location = new System.Drawing.Point(5, 40);
            this.main_digit_lbl.Name = "main_digit_lbl";
            this.main_digit_lbl.Size = new System.Drawing.Size(225, 40);
            this.main_digit_lbl.TabIndex = 8;
            this.main_digit_lbl.Text = "";
            this.main_digit_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Main_unit_display
            // 
            this.Main_unit_display.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Main_unit_display.ForeColor = System.Drawing.Color.Lime;
            this.Main_unit_display.Location = new System.Drawing.Point(235, 50);
            this.Main_unit_display.Name = "Main_unit_display";
            this.Main_unit_display.Size = new System.Drawing.Size(80, 24);
            this.Main_unit_display.TabIndex = 9;
            this.Main_unit_display.Text = "";
            // 
            // sub_digit_lbl
            // 
            this.sub_digit_lbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_digit_lbl.ForeColor = System.Drawing.Color.Lime;
            this.sub_digit_lbl.Location = new System.Drawing.Point(5, 86);
            this.sub_digit_lbl.Name = "sub_digit_lbl";
            this.sub_digit_lbl.Size = new System.Drawing.Size(225, 28);
            this.sub_digit_lbl.TabIndex = 10;
            this.sub_digit_lbl.Text = "";
            this.sub_digit_lbl.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sub_unit_display
            // 
            this.sub_unit_display.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_unit_display.ForeColor = System.Drawing.Color.Lime;
            this.sub_unit_display.Location = new System.Drawing.Point(235, 92);
            this.sub_unit_display.Name = "sub_unit_display";
            this.sub_unit_display.Size = new System.Drawing.Size(80, 20);
            this.sub_unit_display.TabIndex = 11;
            this.sub_unit_display.Text = "";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.Date1);
            this.panel1.Controls.Add(this.Time1);
            this.panel1.Controls.Add(this.MAN_Auto);
            this.panel1.Controls.Add(this.AC_DC);
            this.panel1.Controls.Add(this.MIN_MAX_AVG1);
            this.panel1.Controls.Add(this.LPF);
            this.panel1.Controls.Add(this.db_U);
            this.panel1.Controls.Add(this.main_digit_lbl);
            this.panel1.Controls.Add(this.Main_unit_display);
            this.panel1.Controls.Add(this.sub_digit_lbl);
            this.panel1.Controls.Add(this.sub_unit_display);
            this.panel1.Location = new System.Drawing.Point(6, 22);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(322, 120);
            this.panel1.TabIndex = 12;
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 149);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(28, 15);
            this.label2.TabIndex = 13;
            this.label2.Text = "Min";
            // 
            // Min_value1
            // 
            this.Min_value1.Location = new System.Drawing.Point(34, 146);
            this.Min_value1.Name = "Min_value1";
            this.Min_value1.ReadOnly = true;
            this.Min_value1.Size = new System.Drawing.Size(72, 20);
            this.Min_value1.TabIndex = 14;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(112, 149);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(28, 15);
            this.label3.TabIndex = 15;
            this.label3.Text = "Max";
            // 
            // Max_Value1
            // 
            this.Max_Value1.Location = new System.Drawing.Point(140, 146);
            this.Max_Value1.Name = "Max_Value1";
            this.Max_Value1.ReadOnly = true;
            this.Max_Value1.Size = new System.Drawing.Size(72, 20);
            this.Max_Value1.TabIndex = 16;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(218, 149);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(28, 15);
            this.label4.TabIndex = 17;
            this.label4.Text = "Avg";
            // 
            // Avg_value1
            // 
            this.Avg_value1.Location = new System.Drawing.Point(246, 146);
            this.Avg_value1.Name = "Avg_value1";
            this.Avg_value1.ReadOnly = true;
            this.Avg_value1.Size = new System.Drawing.Size(82, 20);
            this.Avg_value1.TabIndex = 18;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(6, 172);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(80, 25);
            this.button1.TabIndex = 19;
            this.button1.Text = "Start";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(91, 172);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(80, 25);
            this.button2.TabIndex = 20;
            this.button2.Text = "Stop";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // chart1
            // 
            chartArea1.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            this.chart1.ContextMenuStrip = this.contextMenuStrip1;
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(6, 202);
            this.chart1.Name = "chart1";
            this.series1.ChartArea = "ChartArea1";
            this.series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.series1.Legend = "Legend1";
            this.series1.MarkerSize = 10;
            this.series1.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            this.series1.Name = "Series1";
            this.series1.XValueMember = "DateTime";
            this.series1.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.series1.YValueMembers = "Reading";
            this.chart1.Series.Add(this.series1);
            this.chart1.Size = new System.Drawing.Size(322, 230);
            this.chart1.TabIndex = 21;
            this.chart1.Text = "chart1";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 441);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(60, 15);
            this.label5.TabIndex = 22;
            this.label5.Text = "Chart type";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "Point",
            "Line",
            "Column",
            "Area",
            "FastLine",
            "FastPoint",
            "Spline",
            "StepLine"});
            this.comboBox1.Location = new System.Drawing.Point(68, 438);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(95, 21);
            this.comboBox1.TabIndex = 23;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(171, 441);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(45, 15);
            this.label6.TabIndex = 24;
            this.label6.Text = "Palette";
            // 
            // Paellet
            // 
            this.Paellet.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Paellet.FormattingEnabled = true;
            this.Paellet.Items.AddRange(new object[] {
            "None",
            "Bright",
            "Excel",
            "Grayscale",
            "Light",
            "Pastel",
            "EarthTones",
            "SemiTransparent",
            "Berry",
            "Chocolate",
            "Fire",
            "SeaGreen",
            "BrightPastel"});
            this.Paellet.Location = new System.Drawing.Point(218, 438);
            this.Paellet.Name = "Paellet";
            this.Paellet.Size = new System.Drawing.Size(110, 21);
            this.Paellet.TabIndex = 25;
            this.Paellet.SelectedIndexChanged += new System.EventHandler(this.Paellet_SelectedIndexChanged);
            // 
            // Marker
            // 
            this.Marker.AutoSize = true;
            this.Marker.Checked = true;
            this.Marker.CheckState = System.Windows.Forms.CheckState.Checked;
            this.Marker.Location = new System.Drawing.Point(6, 466);
            this.Marker.Name = "Marker";
            this.Marker.Size = new System.Drawing.Size(65, 17);
            this.Marker.TabIndex = 26;
            this.Marker.Text = "Markers";
            this.Marker.UseVisualStyleBackColor = true;
            this.Marker.CheckedChanged += new System.EventHandler(this.Marker_CheckedChanged);
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(86, 466);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(57, 17);
            this.checkBox2.TabIndex = 27;
            this.checkBox2.Text = "Values";
            this.checkBox2.UseVisualStyleBackColor = true;
            this.checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
            // 
            // Chart_Min_max
            // 
            this.Chart_Min_max.AutoSize = true;
            this.Chart_Min_max.Location = new System.Drawing.Point(166, 466);
            this.Chart_Min_max.Name = "Chart_Min_max";
            this.Chart_Min_max.Size = new System.Drawing.Size(130, 17);
            this.Chart_Min_max.TabIndex = 28;
            this.Chart_Min_max.Text = "Min/Max/Avg in legend";
            this.Chart_Min_max.UseVisualStyleBackColor = true;
            this.Chart_Min_max.CheckedChanged += new System.EventHandler(this.Chart_Min_max_CheckedChanged);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7});
            this.dataGridView1.Location = new System.Drawing.Point(6, 490);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.Size = new System.Drawing.Size(322, 180);
            this.dataGridView1.TabIndex = 29;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.FillWeight = 35F;
            this.dataGridViewTextBoxColumn1.HeaderText = "Sr. No.";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.FillWeight = 85F;
            this.dataGridViewTextBoxColumn2.HeaderText = "Date";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.FillWeight = 65F;
            this.dataGridViewTextBoxColumn3.HeaderText = "Time";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.FillWeight = 75F;
            this.dataGridViewTextBoxColumn4.HeaderText = "Function";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.FillWeight = 60F;
            this.dataGridViewTextBoxColumn5.HeaderText = "Reading";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.FillWeight = 55F;
            this.dataGridViewTextBoxColumn6.HeaderText = "Range";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.FillWeight = 40F;
            this.dataGridViewTextBoxColumn7.HeaderText = "Resolution";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            // 
            // label7
            // 
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(336, 4);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(150, 18);
            this.label7.TabIndex = 30;
            this.label7.Text = "Meter 2";
            // 
            // Date2
            // 
            this.Date2.ForeColor = System.Drawing.Color.Lime;
            this.Date2.Location = new System.Drawing.Point(5, 4);
            this.Date2.Name = "Date2";
            this.Date2.Size = new System.Drawing.Size(80, 15);
            this.Date2.TabIndex = 31;
            this.Date2.Text = "";
            // 
            // Time2
            // 
            this.Time2.ForeColor = System.Drawing.Color.Lime;
            this.Time2.Location = new System.Drawing.Point(90, 4);
            this.Time2.Name = "Time2";
            this.Time2.Size = new System.Drawing.Size(70, 15);
            this.Time2.TabIndex = 32;
            this.Time2.Text = "";
            // 
            // MAN_Auto1
            // 
            this.MAN_Auto1.ForeColor = System.Drawing.Color.Lime;
            this.MAN_Auto1.Location = new System.Drawing.Point(250, 4);
            this.MAN_Auto1.Name = "MAN_Auto1";
            this.MAN_Auto1.Size = new System.Drawing.Size(65, 15);
            this.MAN_Auto1.TabIndex = 33;
            this.MAN_Auto1.Text = "";
            // 
            // AC_DC1
            // 
            this.AC_DC1.ForeColor = System.Drawing.Color.Lime;
            this.AC_DC1.Location = new System.Drawing.Point(5, 22);
            this.AC_DC1.Name = "AC_DC1";
            this.AC_DC1.Size = new System.Drawing.Size(50, 15);
            this.AC_DC1.TabIndex = 34;
            this.AC_DC1.Text = "";
            // 
            // MIN_MAX_AVG2
            // 
            this.MIN_MAX_AVG2.ForeColor = System.Drawing.Color.Lime;
            this.MIN_MAX_AVG2.Location = new System.Drawing.Point(60, 22);
            this.MIN_MAX_AVG2.Name = "MIN_MAX_AVG2";
            this.MIN_MAX_AVG2.Size = new System.Drawing.Size(70, 15);
            this.MIN_MAX_AVG2.TabIndex = 35;
            this.MIN_MAX_AVG2.Text = "";
            // 
            // LPF1
            // 
            this.LPF1.ForeColor = System.Drawing.Color.Lime;
            this.LPF1.Location = new System.Drawing.Point(135, 22);
            this.LPF1.Name = "LPF1";
            this.LPF1.Size = new System.Drawing.Size(40, 15);
            this.LPF1.TabIndex = 36;
            this.LPF1.Text = "";
            // 
            // db_U1
            // 
            this.db_U1.ForeColor = System.Drawing.Color.Lime;
            this.db_U1.Location = new System.Drawing.Point(180, 22);
            this.db_U1.Name = "db_U1";
            this.db_U1.Size = new System.Drawing.Size(60, 15);
            this.db_U1.TabIndex = 37;
            this.db_U1.Text = "";
            // 
            // main_digit_lbl1
            // 
            this.main_digit_lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.main_digit_lbl1.ForeColor = System.Drawing.Color.Lime;
            this.main_digit_lbl1.Location = new System.Drawing.Point(5, 40);
            this.main_digit_lbl1.Name = "main_digit_lbl1";
            this.main_digit_lbl1.Size = new System.Drawing.Size(225, 40);
            this.main_digit_lbl1.TabIndex = 38;
            this.main_digit_lbl1.Text = "";
            this.main_digit_lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Main_unit_display1
            // 
            this.Main_unit_display1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Main_unit_display1.ForeColor = System.Drawing.Color.Lime;
            this.Main_unit_display1.Location = new System.Drawing.Point(235, 50);
            this.Main_unit_display1.Name = "Main_unit_display1";
            this.Main_unit_display1.Size = new System.Drawing.Size(80, 24);
            this.Main_unit_display1.TabIndex = 39;
            this.Main_unit_display1.Text = "";
            // 
            // sub_digit_lbl1
            // 
            this.sub_digit_lbl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_digit_lbl1.ForeColor = System.Drawing.Color.Lime;
            this.sub_digit_lbl1.Location = new System.Drawing.Point(5, 86);
            this.sub_digit_lbl1.Name = "sub_digit_lbl1";
            this.sub_digit_lbl1.Size = new System.Drawing.Size(225, 28);
            this.sub_digit_lbl1.TabIndex = 40;
            this.sub_digit_lbl1.Text = "";
            this.sub_digit_lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sub_unit_display1
            // 
            this.sub_unit_display1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_unit_display1.ForeColor = System.Drawing.Color.Lime;
            this.sub_unit_display1.Location = new System.Drawing.Point(235, 92);
            this.sub_unit_display1.Name = "sub_unit_display1";
            this.sub_unit_display1.Size = new System.Drawing.Size(80, 20);
            this.sub_unit_display1.TabIndex = 41;
            this.sub_unit_display1.Text = "";
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.Color.Black;
            this.panel2.Controls.Add(this.Date2);
            this.panel2.Controls.Add(this.Time2);
            this.panel2.Controls.Add(this.MAN_Auto1);
            this.panel2.Controls.Add(this.AC_DC1);
            this.panel2.Controls.Add(this.MIN_MAX_AVG2);
            this.panel2.Controls.Add(this.LPF1);
            this.panel2.Controls.Add(this.db_U1);
            this.panel2.Controls.Add(this.main_digit_lbl1);
            this.panel2.Controls.Add(this.Main_unit_display1);
            this.panel2.Controls.Add(this.sub_digit_lbl1);
            this.panel2.Controls.Add(this.sub_unit_display1);
            this.panel2.Location = new System.Drawing.Point(336, 22);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(322, 120);
            this.panel2.TabIndex = 42;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(336, 149);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(28, 15);
            this.label8.TabIndex = 43;
            this.label8.Text = "Min";
            // 
            // Min_Value2
            // 
            this.Min_Value2.Location = new System.Drawing.Point(364, 146);
            this.Min_Value2.Name = "Min_Value2";
            this.Min_Value2.ReadOnly = true;
            this.Min_Value2.Size = new System.Drawing.Size(72, 20);
            this.Min_Value2.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(442, 149);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(28, 15);
            this.label9.TabIndex = 45;
            this.label9.Text = "Max";
            // 
            // Max_Value2
            // 
            this.Max_Value2.Location = new System.Drawing.Point(470, 146);
            this.Max_Value2.Name = "Max_Value2";
            this.Max_Value2.ReadOnly = true;
            this.Max_Value2.Size = new System.Drawing.Size(72, 20);
            this.Max_Value2.TabIndex = 46;
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(548, 149);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(28, 15);
            this.label10.TabIndex = 47;
            this.label10.Text = "Avg";
            // 
            // Avg_Value2
            // 
            this.Avg_Value2.Location = new System.Drawing.Point(576, 146);
            this.Avg_Value2.Name = "Avg_Value2";
            this.Avg_Value2.ReadOnly = true;
            this.Avg_Value2.Size = new System.Drawing.Size(82, 20);
            this.Avg_Value2.TabIndex = 48;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(336, 172);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(80, 25);
            this.button3.TabIndex = 49;
            this.button3.Text = "Start";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // button4
            // 
            this.button4.Location = new System.Drawing.Point(421, 172);
            this.button4.Name = "button4";
            this.button4.Size = new System.Drawing.Size(80, 25);
            this.button4.TabIndex = 50;
            this.button4.Text = "Stop";
            this.button4.UseVisualStyleBackColor = true;
            this.button4.Click += new System.EventHandler(this.button4_Click);
            // 
            // chart2
            // 
            chartArea2.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea2.Name = "ChartArea1";
            this.chart2.ChartAreas.Add(chartArea2);
            this.chart2.ContextMenuStrip = this.contextMenuStrip2;
            legend2.Name = "Legend1";
            this.chart2.Legends.Add(legend2);
            this.chart2.Location = new System.Drawing.Point(336, 202);
            this.chart2.Name = "chart2";
            this.series2.ChartArea = "ChartArea1";
            this.series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            this.series2.Legend = "Legend1";
            this.series2.MarkerSize = 10;
            this.series2.MarkerStyle = System.Windows.Forms.DataVisualization.Charting.MarkerStyle.Circle;
            this.series2.Name = "Series1";
            this.series2.XValueMember = "DateTime";
            this.series2.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            this.series2.YValueMembers = "Reading";
            this.chart2.Series.Add(this.series2);
            this.chart2.Size = new System.Drawing.Size(322, 230);
            this.chart2.TabIndex = 51;
            this.chart2.Text = "chart2";
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(336, 441);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 15);
            this.label11.TabIndex = 52;
            this.label11.Text = "Chart type";
            // 
            // comboBox2
            // 
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Items.AddRange(new object[] {
            "Point",
            "Line",
            "Column",
            "Area",
            "FastLine",
            "FastPoint",
            "Spline",
            "StepLine"});
            this.comboBox2.Location = new System.Drawing.Point(398, 438);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(95, 21);
            this.comboBox2.TabIndex = 53;
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(501, 441);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(45, 15);
            this.label12.TabIndex = 54;
            this.label12.Text = "Palette";
            // 
            // Paellete1
            // 
            this.Paellete1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Paellete1.FormattingEnabled = true;
            this.Paellete1.Items.AddRange(new object[] {
            "None",
            "Bright",
            "Excel",
            "Grayscale",
            "Light",
            "Pastel",
            "EarthTones",
            "SemiTransparent",
            "Berry",
            "Chocolate",
            "Fire",
            "SeaGreen",
            "BrightPastel"});
            this.Paellete1.Location = new System.Drawing.Point(548, 438);
            this.Paellete1.Name = "Paellete1";
            this.Paellete1.Size = new System.Drawing.Size(110, 21);
            this.Paellete1.TabIndex = 55;
            this.Paellete1.SelectedIndexChanged += new System.EventHandler(this.Paellete1_SelectedIndexChanged);
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Checked = true;
            this.checkBox1.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBox1.Location = new System.Drawing.Point(336, 466);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(65, 17);
            this.checkBox1.TabIndex = 56;
            this.checkBox1.Text = "Markers";
            this.checkBox1.UseVisualStyleBackColor = true;
            this.checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(416, 466);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(57, 17);
            this.checkBox3.TabIndex = 57;
            this.checkBox3.Text = "Values";
            this.checkBox3.UseVisualStyleBackColor = true;
            this.checkBox3.CheckedChanged += new System.EventHandler(this.checkBox3_CheckedChanged);
            // 
            // chart2_min_max
            // 
            this.chart2_min_max.AutoSize = true;
            this.chart2_min_max.Location = new System.Drawing.Point(496, 466);
            this.chart2_min_max.Name = "chart2_min_max";
            this.chart2_min_max.Size = new System.Drawing.Size(130, 17);
            this.chart2_min_max.TabIndex = 58;
            this.chart2_min_max.Text = "Min/Max/Avg in legend";
            this.chart2_min_max.UseVisualStyleBackColor = true;
            this.chart2_min_max.CheckedChanged += new System.EventHandler(this.chart2_min_max_CheckedChanged);
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn11,
            this.dataGridViewTextBoxColumn12,
            this.dataGridViewTextBoxColumn13,
            this.dataGridViewTextBoxColumn14});
            this.dataGridView2.Location = new System.Drawing.Point(336, 490);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.ReadOnly = true;
            this.dataGridView2.RowHeadersVisible = false;
            this.dataGridView2.Size = new System.Drawing.Size(322, 180);
            this.dataGridView2.TabIndex = 59;
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 35F;
            this.dataGridViewTextBoxColumn8.HeaderText = "Sr. No.";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            this.dataGridViewTextBoxColumn8.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn9
            // 
            this.dataGridViewTextBoxColumn9.FillWeight = 85F;
            this.dataGridViewTextBoxColumn9.HeaderText = "Date";
            this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
            this.dataGridViewTextBoxColumn9.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn10
            // 
            this.dataGridViewTextBoxColumn10.FillWeight = 65F;
            this.dataGridViewTextBoxColumn10.HeaderText = "Time";
            this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
            this.dataGridViewTextBoxColumn10.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn11
            // 
            this.dataGridViewTextBoxColumn11.FillWeight = 75F;
            this.dataGridViewTextBoxColumn11.HeaderText = "Function";
            this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
            this.dataGridViewTextBoxColumn11.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn12
            // 
            this.dataGridViewTextBoxColumn12.FillWeight = 60F;
            this.dataGridViewTextBoxColumn12.HeaderText = "Reading";
            this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
            this.dataGridViewTextBoxColumn12.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn13
            // 
            this.dataGridViewTextBoxColumn13.FillWeight = 55F;
            this.dataGridViewTextBoxColumn13.HeaderText = "Range";
            this.dataGridViewTextBoxColumn13.Name = "dataGridViewTextBoxColumn13";
            this.dataGridViewTextBoxColumn13.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn14
            // 
            this.dataGridViewTextBoxColumn14.FillWeight = 40F;
            this.dataGridViewTextBoxColumn14.HeaderText = "Resolution";
            this.dataGridViewTextBoxColumn14.Name = "dataGridViewTextBoxColumn14";
            this.dataGridViewTextBoxColumn14.ReadOnly = true;
            // 
            // label13
            // 
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label13.Location = new System.Drawing.Point(666, 4);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(150, 18);
            this.label13.TabIndex = 60;
            this.label13.Text = "Meter 3";
            // 
            // Date3
            // 
            this.Date3.ForeColor = System.Drawing.Color.Lime;
            this.Date3.Location = new System.Drawing.Point(5, 4);
            this.Date3.Name = "Date3";
            this.Date3.Size = new System.Drawing.Size(80, 15);
            this.Date3.TabIndex = 61;
            this.Date3.Text = "";
            // 
            // Time3
            // 
            this.Time3.ForeColor = System.Drawing.Color.Lime;
            this.Time3.Location = new System.Drawing.Point(90, 4);
            this.Time3.Name = "Time3";
            this.Time3.Size = new System.Drawing.Size(70, 15);
            this.Time3.TabIndex = 62;
            this.Time3.Text = "";
            // 
            // MAN_Auto3
            // 
            this.MAN_Auto3.ForeColor = System.Drawing.Color.Lime;
            this.MAN_Auto3.Location = new System.Drawing.Point(250, 4);
            this.MAN_Auto3.Name = "MAN_Auto3";
            this.MAN_Auto3.Size = new System.Drawing.Size(65, 15);
            this.MAN_Auto3.TabIndex = 63;
            this.MAN_Auto3.Text = "";
            // 
            // AC_DC3
            // 
            this.AC_DC3.ForeColor = System.Drawing.Color.Lime;
            this.AC_DC3.Location = new System.Drawing.Point(5, 22);
            this.AC_DC3.Name = "AC_DC3";
            this.AC_DC3.Size = new System.Drawing.Size(50, 15);
            this.AC_DC3.TabIndex = 64;
            this.AC_DC3.Text = "";
            // 
            // MIN_MAX_AVG3
            // 
            this.MIN_MAX_AVG3.ForeColor = System.Drawing.Color.Lime;
            this.MIN_MAX_AVG3.Location = new System.Drawing.Point(60, 22);
            this.MIN_MAX_AVG3.Name = "MIN_MAX_AVG3";
            this.MIN_MAX_AVG3.Size = new System.Drawing.Size(70, 15);
            this.MIN_MAX_AVG3.TabIndex = 65;
            this.MIN_MAX_AVG3.Text = "";
            // 
            // LPF3
            // 
            this.LPF3.ForeColor = System.Drawing.Color.Lime;
            this.LPF3.Location = new System.Drawing.Point(135, 22);
            this.LPF3.Name = "LPF3";
            this.LPF3.Size = new System.Drawing.Size(40, 15);
            this.LPF3.TabIndex = 66;
            this.LPF3.Text = "";
            // 
            // db_U3
            // 
            this.db_U3.ForeColor = System.Drawing.Color.Lime;
            this.db_U3.Location = new System.Drawing.Point(180, 22);
            this.db_U3.Name = "db_U3";
            this.db_U3.Size = new System.Drawing.Size(60, 15);
            this.db_U3.TabIndex = 67;
            this.db_U3.Text = "";
            // 
            // main_digit_lbl3
            // 
            this.main_digit_lbl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.main_digit_lbl3.ForeColor = System.Drawing.Color.Lime;
            this.main_digit_lbl3.Location = new System.Drawing.Point(5, 40);
            this.main_digit_lbl3.Name = "main_digit_lbl3";
            this.main_digit_lbl3.Size = new System.Drawing.Size(225, 40);
            this.main_digit_lbl3.TabIndex = 68;
            this.main_digit_lbl3.Text = "";
            this.main_digit_lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // Main_unit_display3
            // 
            this.Main_unit_display3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Main_unit_display3.ForeColor = System.Drawing.Color.Lime;
            this.Main_unit_display3.Location = new System.Drawing.Point(235, 50);
            this.Main_unit_display3.Name = "Main_unit_display3";
            this.Main_unit_display3.Size = new System.Drawing.Size(80, 24);
            this.Main_unit_display3.TabIndex = 69;
            this.Main_unit_display3.Text = "";
            // 
            // Sub_digit_lbl3
            // 
            this.Sub_digit_lbl3.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Sub_digit_lbl3.ForeColor = System.Drawing.Color.Lime;
            this.Sub_digit_lbl3.Location = new System.Drawing.Point(5, 86);
            this.Sub_digit_lbl3.Name = "Sub_digit_lbl3";
            this.Sub_digit_lbl3.Size = new System.Drawing.Size(225, 28);
            this.Sub_digit_lbl3.TabIndex = 70;
            this.Sub_digit_lbl3.Text = "";
            this.Sub_digit_lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sub_unit_display3
            // 
            this.sub_unit_display3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sub_unit_display3.ForeColor = System.Drawing.Color.Lime;
            this.sub_unit_display3.Location = new System.Drawing.Point(235, 92);
            this.sub_unit_display3.Name = "sub_unit_display3";
            this.sub_unit_display3.Size = new System.Drawing.Size(80, 20);
            this.sub_unit_display3.TabIndex = 71;
            this.sub_unit_display3.Text = "";
            // 
            // panel3
            // 
            this.panel3.BackColor = System.Drawing.Color.Black;
            this.panel3.Controls.Add(this.Date3);
            this.panel3.Controls.Add(this.Time3);
            this.panel3.Controls.Add(this.MAN_Auto3);
            this.panel3.Controls.Add(this.AC_DC3);
            this.panel3.Controls.Add(this.MIN_MAX_AVG3);
            this.panel3.Controls.Add(this.LPF3);
            this.panel3.Controls.Add(this.db_U3);
            this.panel3.Controls.Add(this.main_digit_lbl3);
            this.panel3.Controls.Add(this.Main_unit_display3);
            this.panel3.Controls.Add(this.Sub_digit_lbl3);
            this.panel3.Controls.Add(this.sub_unit_display3);
            this.panel3.Location = new System.Drawing.Point(666, 22);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(322, 120);
            this.panel3.TabIndex = 72;
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(666, 149);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(28, 15);
            this.label14.TabIndex = 73;
            this.label14.Text = "Min";
            // 
            // Min_Value3
            // 
            this.Min_Value3.Location = new System.Drawing.Point(694, 146);
            this.Min_Value3.Name = "Min_Value3";
            this.Min_Value3.ReadOnly = true;
            this.Min_Value3.Size = new System.Drawing.Size(72, 20);
            this.Min_Value3.TabIndex = 74;
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(772, 149);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(28, 15);
            this.label15.TabIndex = 75;
            this.label15.Text = "Max";
            // 
            // Max_Value3
            // 
            this.Max_Value3.Location = new System.Drawing.Point(800, 146);
            this.Max_Value3.Name = "Max_Value3";
            this.Max_Value3.ReadOnly = true;
            this.Max_Value3.Size = new System.Drawing.Size(72, 20);
            this.Max_Value3.TabIndex = 76;
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(878, 149);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(28, 15);
            this.label16.TabIndex = 77;
            this.label16.Text = "Avg";
            // 
            // Avg_Value3
            // 
            this.Avg_Value3.Location = new System.Drawing.Point(906, 146);
            this.Avg_Value3.Name = "Avg_Value3";
            this.Avg_Value3.ReadOnly = true;
            this.Avg_Value3.Size = new System.Drawing.Size(82, 20);
            this.Avg_Value3.TabIndex = 78;
            // 
            // Connect3
            // 
            this.Connect3.Location = new System.Drawing.Point(666, 172);
            this.Connect3.Name = "Connect3";
            this.Connect3.Size = new System.Drawing.Size(80, 25);
            this.Connect3.TabIndex = 79;
            this.Connect3.Text = "Connect";
            this.Connect3.UseVisualStyleBackColor = true;
            this.Connect3.Click += new System.EventHandler(this.Connect3_Click);
            // 
            // chart3
            // 
            chartArea3.AxisX.LabelStyle.Format = "HH:mm:ss";
            chartArea3.Name = "ChartArea1";
            this.chart3.ChartAreas.Add(chartArea3);
            legend3.Name = "Legend1";
            this.chart3.Legends.Add(legend3);
            this.chart3.Location = new System.Drawing.Point(666, 202);
            this.chart3.Name = "chart3";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Legend = "Legend1";
            series3.Name = "Series1";
            series3.XValueMember = "DateTime";
            series3.XValueType = System.Windows.Forms.DataVisualization.Charting.ChartValueType.DateTime;
            series3.YValueMembers = "Reading";
            this.chart3.Series.Add(series3);
            this.chart3.Size = new System.Drawing.Size(322, 230);
            this.chart3.TabIndex = 80;
            this.chart3.Text = "chart3";
            // 
            // reset_Zoom
            // 
            this.reset_Zoom.Location = new System.Drawing.Point(666, 438);
            this.reset_Zoom.Name = "reset_Zoom";
            this.reset_Zoom.Size = new System.Drawing.Size(80, 25);
            this.reset_Zoom.TabIndex = 81;
            this.reset_Zoom.Text = "Reset Zoom";
            this.reset_Zoom.UseVisualStyleBackColor = true;
            this.reset_Zoom.Click += new System.EventHandler(this.reset_Zoom_Click);
            // 
            // dataGridView3
            // 
            this.dataGridView3.AllowUserToAddRows = false;
            this.dataGridView3.AllowUserToDeleteRows = false;
            this.dataGridView3.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dataGridView3.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView3.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn15,
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20,
            this.dataGridViewTextBoxColumn21});
            this.dataGridView3.Location = new System.Drawing.Point(666, 490);
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.ReadOnly = true;
            this.dataGridView3.RowHeadersVisible = false;
            this.dataGridView3.Size = new System.Drawing.Size(322, 180);
            this.dataGridView3.TabIndex = 82;
            // 
            // dataGridViewTextBoxColumn15
            // 
            this.dataGridViewTextBoxColumn15.FillWeight = 35F;
            this.dataGridViewTextBoxColumn15.HeaderText = "Sr. No.";
            this.dataGridViewTextBoxColumn15.Name = "dataGridViewTextBoxColumn15";
            this.dataGridViewTextBoxColumn15.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.FillWeight = 85F;
            this.dataGridViewTextBoxColumn16.HeaderText = "Date";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.FillWeight = 65F;
            this.dataGridViewTextBoxColumn17.HeaderText = "Time";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.FillWeight = 75F;
            this.dataGridViewTextBoxColumn18.HeaderText = "Function";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.FillWeight = 60F;
            this.dataGridViewTextBoxColumn19.HeaderText = "Reading";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.FillWeight = 55F;
            this.dataGridViewTextBoxColumn20.HeaderText = "Range";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ReadOnly = true;
            // 
            // dataGridViewTextBoxColumn21
            // 
            this.dataGridViewTextBoxColumn21.FillWeight = 40F;
            this.dataGridViewTextBoxColumn21.HeaderText = "Resolution";
            this.dataGridViewTextBoxColumn21.Name = "dataGridViewTextBoxColumn21";
            this.dataGridViewTextBoxColumn21.ReadOnly = true;
            // 
            // Two_DMM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(996, 676);
            this.Controls.Add(this.dataGridView3);
            this.Controls.Add(this.reset_Zoom);
            this.Controls.Add(this.chart3);
            this.Controls.Add(this.Connect3);
            this.Controls.Add(this.Avg_Value3);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.Max_Value3);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.Min_Value3);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.chart2_min_max);
            this.Controls.Add(this.checkBox3);
            this.Controls.Add(this.checkBox1);
            this.Controls.Add(this.Paellete1);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.chart2);
            this.Controls.Add(this.button4);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.Avg_Value2);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.Max_Value2);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.Min_Value2);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.Chart_Min_max);
            this.Controls.Add(this.checkBox2);
            this.Controls.Add(this.Marker);
            this.Controls.Add(this.Paellet);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.Avg_value1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.Max_Value1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.Min_value1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.label1);
            this.Name = "Two_DMM";
            this.Text = "Two DMM";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Two_DMM_FormClosing);
            this.Load += new System.EventHandler(this.Two_DMM_Load);
            this.contextMenuStrip1.ResumeLayout(false);
            this.contextMenuStrip2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chart3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem NoneToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem horizontalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem verticalToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bothToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem gridLinesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem allToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem samplesToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem MaximizeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SaveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem none1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem horizontal1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem vertical1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem both1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem gridLines1ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem maximize1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem save1ToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem copyToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem printToolStripMenuItem1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip2;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label Date1;
        private System.Windows.Forms.Label Time1;
        private System.Windows.Forms.Label MAN_Auto;
        private System.Windows.Forms.Label AC_DC;
        private System.Windows.Forms.Label MIN_MAX_AVG1;
        private System.Windows.Forms.Label LPF;
        private System.Windows.Forms.Label db_U;
        private System.Windows.Forms.Label main_digit_lbl;
        private System.Windows.Forms.Label Main_unit_display;
        private System.Windows.Forms.Label sub_digit_lbl;
        private System.Windows.Forms.Label sub_unit_display;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox Min_value1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox Max_Value1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox Avg_value1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.DataVisualization.Charting.Series series1;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox Paellet;
        private System.Windows.Forms.CheckBox Marker;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox Chart_Min_max;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label Date2;
        private System.Windows.Forms.Label Time2;
        private System.Windows.Forms.Label MAN_Auto1;
        private System.Windows.Forms.Label AC_DC1;
        private System.Windows.Forms.Label MIN_MAX_AVG2;
        private System.Windows.Forms.Label LPF1;
        private System.Windows.Forms.Label db_U1;
        private System.Windows.Forms.Label main_digit_lbl1;
        private System.Windows.Forms.Label Main_unit_display1;
        private System.Windows.Forms.Label sub_digit_lbl1;
        private System.Windows.Forms.Label sub_unit_display1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox Min_Value2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox Max_Value2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox Avg_Value2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart2;
        private System.Windows.Forms.DataVisualization.Charting.Series series2;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox Paellete1;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox chart2_min_max;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn13;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label Date3;
        private System.Windows.Forms.Label Time3;
        private System.Windows.Forms.Label MAN_Auto3;
        private System.Windows.Forms.Label AC_DC3;
        private System.Windows.Forms.Label MIN_MAX_AVG3;
        private System.Windows.Forms.Label LPF3;
        private System.Windows.Forms.Label db_U3;
        private System.Windows.Forms.Label main_digit_lbl3;
        private System.Windows.Forms.Label Main_unit_display3;
        private System.Windows.Forms.Label Sub_digit_lbl3;
        private System.Windows.Forms.Label sub_unit_display3;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox Min_Value3;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox Max_Value3;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox Avg_Value3;
        private System.Windows.Forms.Button Connect3;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart3;
        private System.Windows.Forms.Button reset_Zoom;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn15;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn21;

        // Output of rec_data/display_fun_c for the meter just polled, copied to its labels by the tick.
        private string main_display = "";
        private string sub_main_display = "";
        private string db_u2 = "";
        private string MIN_MAX_ = "";
        private string Manual_Auto = "";
        private string sub_unit_display2 = "";
        private string Main_unit_display2 = "";
        private string LPF2 = "";
        private string AC_DC2 = "";
        private string final_date = "";
        private string final_time = "";
        private SerialPort[] myPort2;
        private SerialPort port1;
        private SerialPort port2;
        private bool port1_flag_stop = false;
        private bool port2_flag_stop = false;
        private bool first1 = false;
        private int i = 0;
        // dt: meter 1's last 10 readings (chart1), dt20 its last 20, dtall all of them; dt1: meter
        // 2's last 10 (chart2); dt3: meter 3's last 10 (chart3).
        private DataTable dt = new DataTable();
        private DataTable dt1 = new DataTable();
        private DataTable dt20 = new DataTable();
        private DataTable dtall = new DataTable();
        private DataTable dt3 = new DataTable();
        private SeriesChartType c;
        private SeriesChartType c1;
        // Statistics, static like avg_count and first_time (Two_DMM.Fields.cs) that go with them.
        static double min_value = 0;
        static double max_value = 0;
        static double avg_value = 0;
        static double avg_valu1 = 0;
        static double min_value1 = 0;
        static double max_value1 = 0;
        static double avg_value1 = 0;
        static double avg_valu2 = 0;
        static double min_value3 = 0;
        static double max_value3 = 0;
        static double avg_value3 = 0;
        static double avg_valu3 = 0;
        static long avg_count1 = 1;
        static long avg_count3 = 1;
    }
}
