namespace PMV_Pro
{
    partial class FormMain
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
            this.components = new System.ComponentModel.Container();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayResistanceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.lblSurfaceResistanceReading = new System.Windows.Forms.Label();
            this.lblSurfaceDisplayUnits = new System.Windows.Forms.Label();
            this.lblBulkResistanceReading = new System.Windows.Forms.Label();
            this.lblBulkDisplayUnits = new System.Windows.Forms.Label();
            this.lblBarDifferenceWarning = new System.Windows.Forms.Label();
            this.timerMeter = new System.Windows.Forms.Timer(this.components);
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.viewToolStripMenuItem,
            this.helpToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(784, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.displayResistanceToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            this.viewToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.viewToolStripMenuItem.Text = "View";
            // 
            // displayResistanceToolStripMenuItem
            // 
            this.displayResistanceToolStripMenuItem.Checked = true;
            this.displayResistanceToolStripMenuItem.CheckOnClick = true;
            this.displayResistanceToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.displayResistanceToolStripMenuItem.Name = "displayResistanceToolStripMenuItem";
            this.displayResistanceToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.displayResistanceToolStripMenuItem.Text = "Display Resistance";
            this.displayResistanceToolStripMenuItem.Click += new System.EventHandler(this.displayResistanceToolStripMenuItem_Click);
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            this.helpToolStripMenuItem.Size = new System.Drawing.Size(44, 20);
            this.helpToolStripMenuItem.Text = "Help";
            // 
            // manualToolStripMenuItem
            // 
            this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
            this.manualToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
            this.manualToolStripMenuItem.Text = "Manual";
            this.manualToolStripMenuItem.Click += new System.EventHandler(this.manualToolStripMenuItem_Click);
            // 
            // lblSurfaceResistanceReading
            // 
            this.lblSurfaceResistanceReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSurfaceResistanceReading.Location = new System.Drawing.Point(585, 140);
            this.lblSurfaceResistanceReading.Name = "lblSurfaceResistanceReading";
            this.lblSurfaceResistanceReading.Size = new System.Drawing.Size(190, 30);
            this.lblSurfaceResistanceReading.TabIndex = 1;
            this.lblSurfaceResistanceReading.Visible = false;
            // 
            // lblSurfaceDisplayUnits
            // 
            this.lblSurfaceDisplayUnits.AutoSize = true;
            this.lblSurfaceDisplayUnits.Location = new System.Drawing.Point(585, 175);
            this.lblSurfaceDisplayUnits.Name = "lblSurfaceDisplayUnits";
            this.lblSurfaceDisplayUnits.Size = new System.Drawing.Size(0, 13);
            this.lblSurfaceDisplayUnits.TabIndex = 2;
            // 
            // lblBulkResistanceReading
            // 
            this.lblBulkResistanceReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBulkResistanceReading.Location = new System.Drawing.Point(585, 275);
            this.lblBulkResistanceReading.Name = "lblBulkResistanceReading";
            this.lblBulkResistanceReading.Size = new System.Drawing.Size(190, 30);
            this.lblBulkResistanceReading.TabIndex = 3;
            this.lblBulkResistanceReading.Visible = false;
            // 
            // lblBulkDisplayUnits
            // 
            this.lblBulkDisplayUnits.AutoSize = true;
            this.lblBulkDisplayUnits.Location = new System.Drawing.Point(585, 310);
            this.lblBulkDisplayUnits.Name = "lblBulkDisplayUnits";
            this.lblBulkDisplayUnits.Size = new System.Drawing.Size(0, 13);
            this.lblBulkDisplayUnits.TabIndex = 4;
            // 
            // lblBarDifferenceWarning
            // 
            this.lblBarDifferenceWarning.AutoSize = true;
            this.lblBarDifferenceWarning.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblBarDifferenceWarning.ForeColor = System.Drawing.Color.Red;
            this.lblBarDifferenceWarning.Location = new System.Drawing.Point(225, 60);
            this.lblBarDifferenceWarning.Name = "lblBarDifferenceWarning";
            this.lblBarDifferenceWarning.Size = new System.Drawing.Size(262, 20);
            this.lblBarDifferenceWarning.TabIndex = 5;
            this.lblBarDifferenceWarning.Text = "Surface and bulk readings differ";
            this.lblBarDifferenceWarning.Visible = false;
            // 
            // timerMeter
            // 
            this.timerMeter.Enabled = true;
            this.timerMeter.Tick += new System.EventHandler(this.timerMeter_Tick);
            // 
            // FormMain
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Size = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.lblBarDifferenceWarning);
            this.Controls.Add(this.lblBulkDisplayUnits);
            this.Controls.Add(this.lblBulkResistanceReading);
            this.Controls.Add(this.lblSurfaceDisplayUnits);
            this.Controls.Add(this.lblSurfaceResistanceReading);
            this.Controls.Add(this.menuStrip1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "FormMain";
            this.Text = "PMV Pro";
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.FormMain_Paint);
            this.Resize += new System.EventHandler(this.FormMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayResistanceToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem manualToolStripMenuItem;
        public System.Windows.Forms.Label lblSurfaceResistanceReading;
        private System.Windows.Forms.Label lblSurfaceDisplayUnits;
        public System.Windows.Forms.Label lblBulkResistanceReading;
        private System.Windows.Forms.Label lblBulkDisplayUnits;
        public System.Windows.Forms.Label lblBarDifferenceWarning;
        private System.Windows.Forms.Timer timerMeter;
    }
}
