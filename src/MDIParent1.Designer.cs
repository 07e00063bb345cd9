namespace Final_DMM
{
    partial class MDIParent1
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.metersMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.noGoSettingsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.multipleDMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.shortLoggingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.twoDMMToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.xYGraphToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.singleMeterToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.windowsMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.Meters_Label = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuStrip.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.metersMenu,
            this.windowsMenu});
            this.menuStrip.Location = new System.Drawing.Point(0, 0);
            this.menuStrip.MdiWindowListItem = this.windowsMenu;
            this.menuStrip.Name = "menuStrip";
            this.menuStrip.Size = new System.Drawing.Size(1024, 24);
            this.menuStrip.TabIndex = 0;
            this.menuStrip.Text = "MenuStrip";
            // 
            // fileMenu
            // 
            this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exitToolStripMenuItem});
            this.fileMenu.Name = "fileMenu";
            this.fileMenu.Size = new System.Drawing.Size(37, 20);
            this.fileMenu.Text = "&File";
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // metersMenu
            // 
            this.metersMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.noGoSettingsToolStripMenuItem,
            this.shortLoggingToolStripMenuItem,
            this.twoDMMToolStripMenuItem,
            this.multipleDMMToolStripMenuItem,
            this.xYGraphToolStripMenuItem,
            this.singleMeterToolStripMenuItem});
            this.metersMenu.Name = "metersMenu";
            this.metersMenu.Size = new System.Drawing.Size(55, 20);
            this.metersMenu.Text = "&Meters";
            // 
            // noGoSettingsToolStripMenuItem
            // 
            this.noGoSettingsToolStripMenuItem.Name = "noGoSettingsToolStripMenuItem";
            this.noGoSettingsToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.noGoSettingsToolStripMenuItem.Text = "&NoGo Settings";
            this.noGoSettingsToolStripMenuItem.Click += new System.EventHandler(this.noGoSettingsToolStripMenuItem_Click);
            // 
            // multipleDMMToolStripMenuItem
            // 
            this.multipleDMMToolStripMenuItem.Name = "multipleDMMToolStripMenuItem";
            this.multipleDMMToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.multipleDMMToolStripMenuItem.Text = "M&ultiple DMM";
            this.multipleDMMToolStripMenuItem.Click += new System.EventHandler(this.multipleDMMToolStripMenuItem_Click);
            // 
            // shortLoggingToolStripMenuItem
            // 
            this.shortLoggingToolStripMenuItem.Name = "shortLoggingToolStripMenuItem";
            this.shortLoggingToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.shortLoggingToolStripMenuItem.Text = "&Short Logging";
            this.shortLoggingToolStripMenuItem.Click += new System.EventHandler(this.shortLoggingToolStripMenuItem_Click);
            // twoDMMToolStripMenuItem
            // 
            this.twoDMMToolStripMenuItem.Name = "twoDMMToolStripMenuItem";
            this.twoDMMToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.twoDMMToolStripMenuItem.Text = "&Two DMM";
            this.twoDMMToolStripMenuItem.Click += new System.EventHandler(this.twoDMMToolStripMenuItem_Click);
            // 
            // xYGraphToolStripMenuItem
            // 
            this.xYGraphToolStripMenuItem.Name = "xYGraphToolStripMenuItem";
            this.xYGraphToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.xYGraphToolStripMenuItem.Text = "&X-Y Graph";
            this.xYGraphToolStripMenuItem.Click += new System.EventHandler(this.xYGraphToolStripMenuItem_Click);
            // 
            // singleMeterToolStripMenuItem
            // 
            this.singleMeterToolStripMenuItem.Name = "singleMeterToolStripMenuItem";
            this.singleMeterToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
            this.singleMeterToolStripMenuItem.Text = "&Single Meter";
            this.singleMeterToolStripMenuItem.Click += new System.EventHandler(this.singleMeterToolStripMenuItem_Click);
            // 
            // windowsMenu
            // 
            this.windowsMenu.Name = "windowsMenu";
            this.windowsMenu.Size = new System.Drawing.Size(68, 20);
            this.windowsMenu.Text = "&Windows";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.Meters_Label});
            this.statusStrip.Location = new System.Drawing.Point(0, 746);
            this.statusStrip.Name = "statusStrip";
            this.statusStrip.Size = new System.Drawing.Size(1024, 22);
            this.statusStrip.TabIndex = 2;
            this.statusStrip.Text = "StatusStrip";
            // 
            // Meters_Label
            // 
            this.Meters_Label.Name = "Meters_Label";
            this.Meters_Label.Size = new System.Drawing.Size(39, 17);
            this.Meters_Label.Text = "Status";
            // 
            // MDIParent1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1024, 768);
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.menuStrip);
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip;
            this.Name = "MDIParent1";
            this.Text = "DMM Data Logger";
            this.Load += new System.EventHandler(this.MDIParent1_Load);
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileMenu;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem metersMenu;
        private System.Windows.Forms.ToolStripMenuItem noGoSettingsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem multipleDMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem shortLoggingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem twoDMMToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem xYGraphToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem singleMeterToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem windowsMenu;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel Meters_Label;
    }
}
