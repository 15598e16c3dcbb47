namespace DormeVia
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.testToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startTestToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveResultToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.displayToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.voltageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.currentToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ecgWaveformEditorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.standaloneSetupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.updateFirmwareToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.receivedWaveformGraph = new ReceivedWaveformGraph();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItem,
            this.displayToolStripMenuItem,
            this.toolsToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(900, 24);
            this.menuStrip1.TabIndex = 0;
            // 
            // testToolStripMenuItem
            // 
            this.testToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startTestToolStripMenuItem,
            this.saveResultToolStripMenuItem});
            this.testToolStripMenuItem.Name = "testToolStripMenuItem";
            this.testToolStripMenuItem.Text = "&Test";
            // 
            // startTestToolStripMenuItem
            // 
            this.startTestToolStripMenuItem.Name = "startTestToolStripMenuItem";
            this.startTestToolStripMenuItem.Text = "&Start Test";
            this.startTestToolStripMenuItem.Click += new System.EventHandler(this.onStartTestClick);
            // 
            // saveResultToolStripMenuItem
            // 
            this.saveResultToolStripMenuItem.Enabled = false;
            this.saveResultToolStripMenuItem.Name = "saveResultToolStripMenuItem";
            this.saveResultToolStripMenuItem.Text = "Save &Result...";
            this.saveResultToolStripMenuItem.Click += new System.EventHandler(this.onSaveResultClick);
            // 
            // displayToolStripMenuItem
            // 
            this.displayToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.voltageToolStripMenuItem,
            this.currentToolStripMenuItem});
            this.displayToolStripMenuItem.Name = "displayToolStripMenuItem";
            this.displayToolStripMenuItem.Text = "&Display";
            // 
            // voltageToolStripMenuItem
            // 
            this.voltageToolStripMenuItem.Checked = true;
            this.voltageToolStripMenuItem.Name = "voltageToolStripMenuItem";
            this.voltageToolStripMenuItem.Text = "&Voltage";
            this.voltageToolStripMenuItem.Click += new System.EventHandler(this.onVoltageClick);
            // 
            // currentToolStripMenuItem
            // 
            this.currentToolStripMenuItem.Name = "currentToolStripMenuItem";
            this.currentToolStripMenuItem.Text = "&Current";
            this.currentToolStripMenuItem.Click += new System.EventHandler(this.onCurrentClick);
            // 
            // toolsToolStripMenuItem
            // 
            this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ecgWaveformEditorToolStripMenuItem,
            this.standaloneSetupToolStripMenuItem,
            this.updateFirmwareToolStripMenuItem});
            this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
            this.toolsToolStripMenuItem.Text = "&Tools";
            // 
            // ecgWaveformEditorToolStripMenuItem
            // 
            this.ecgWaveformEditorToolStripMenuItem.Name = "ecgWaveformEditorToolStripMenuItem";
            this.ecgWaveformEditorToolStripMenuItem.Text = "&ECG Waveform Editor...";
            this.ecgWaveformEditorToolStripMenuItem.Click += new System.EventHandler(this.onECGWaveformEditorClick);
            // 
            // standaloneSetupToolStripMenuItem
            // 
            this.standaloneSetupToolStripMenuItem.Name = "standaloneSetupToolStripMenuItem";
            this.standaloneSetupToolStripMenuItem.Text = "&Standalone Setup...";
            this.standaloneSetupToolStripMenuItem.Click += new System.EventHandler(this.onStandaloneSetupClick);
            // 
            // updateFirmwareToolStripMenuItem
            // 
            this.updateFirmwareToolStripMenuItem.Name = "updateFirmwareToolStripMenuItem";
            this.updateFirmwareToolStripMenuItem.Text = "&Update Firmware...";
            this.updateFirmwareToolStripMenuItem.Click += new System.EventHandler(this.onUpdateFirmwareClick);
            // 
            // receivedWaveformGraph
            // 
            this.receivedWaveformGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.receivedWaveformGraph.Location = new System.Drawing.Point(0, 24);
            this.receivedWaveformGraph.Name = "receivedWaveformGraph";
            this.receivedWaveformGraph.Size = new System.Drawing.Size(900, 496);
            this.receivedWaveformGraph.TabIndex = 1;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(900, 520);
            this.Controls.Add(this.receivedWaveformGraph);
            this.Controls.Add(this.menuStrip1);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "MainForm";
            this.Text = "DormeVia";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.onFormClosed);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem testToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startTestToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveResultToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem displayToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem voltageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem currentToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ecgWaveformEditorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem standaloneSetupToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem updateFirmwareToolStripMenuItem;
        private ReceivedWaveformGraph receivedWaveformGraph;
    }
}
