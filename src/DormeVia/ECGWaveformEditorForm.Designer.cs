namespace DormeVia
{
    partial class ECGWaveformEditorForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                MainForm.Instance.ConnectChanged -= new System.EventHandler<ConnectEventArgs>(onConnectChanged);
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ECGWaveformEditorForm));
            this.panelRight = new System.Windows.Forms.Panel();
            this.ecgWaveformGraph = new ECGWaveformGraph();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.btnSave = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panelText = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.panelToolbar = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.btnFileOpen = new System.Windows.Forms.Button();
            this.textFilePath = new System.Windows.Forms.TextBox();
            this.panelRight.SuspendLayout();
            this.panel5.SuspendLayout();
            this.panelText.SuspendLayout();
            this.panelToolbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelRight
            // 
            this.panelRight.Controls.Add(this.ecgWaveformGraph);
            this.panelRight.Controls.Add(this.panel7);
            this.panelRight.Controls.Add(this.panel6);
            this.panelRight.Controls.Add(this.panel5);
            this.panelRight.Controls.Add(this.panel1);
            resources.ApplyResources(this.panelRight, "panelRight");
            this.panelRight.Name = "panelRight";
            // 
            // ecgWaveformGraph
            // 
            resources.ApplyResources(this.ecgWaveformGraph, "ecgWaveformGraph");
            this.ecgWaveformGraph.Name = "ecgWaveformGraph";
            // 
            // panel7
            // 
            resources.ApplyResources(this.panel7, "panel7");
            this.panel7.Name = "panel7";
            // 
            // panel6
            // 
            resources.ApplyResources(this.panel6, "panel6");
            this.panel6.Name = "panel6";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.btnSave);
            resources.ApplyResources(this.panel5, "panel5");
            this.panel5.Name = "panel5";
            // 
            // btnSave
            // 
            resources.ApplyResources(this.btnSave, "btnSave");
            this.btnSave.Name = "btnSave";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.onSaveClick);
            // 
            // panel1
            // 
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // panel4
            // 
            resources.ApplyResources(this.panel4, "panel4");
            this.panel4.Name = "panel4";
            // 
            // panel3
            // 
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // panel2
            // 
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // panelText
            // 
            this.panelText.Controls.Add(this.label1);
            resources.ApplyResources(this.panelText, "panelText");
            this.panelText.Name = "panelText";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // panelToolbar
            // 
            this.panelToolbar.Controls.Add(this.label2);
            this.panelToolbar.Controls.Add(this.btnFileOpen);
            this.panelToolbar.Controls.Add(this.textFilePath);
            resources.ApplyResources(this.panelToolbar, "panelToolbar");
            this.panelToolbar.Name = "panelToolbar";
            // 
            // label2
            // 
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // btnFileOpen
            // 
            resources.ApplyResources(this.btnFileOpen, "btnFileOpen");
            this.btnFileOpen.Name = "btnFileOpen";
            this.btnFileOpen.UseVisualStyleBackColor = true;
            this.btnFileOpen.Click += new System.EventHandler(this.onFileOpenClick);
            // 
            // textFilePath
            // 
            resources.ApplyResources(this.textFilePath, "textFilePath");
            this.textFilePath.Name = "textFilePath";
            this.textFilePath.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.onFilePathTextKeyPress);
            this.textFilePath.TextChanged += new System.EventHandler(this.onFilePathTextChanged);
            // 
            // ECGWaveformEditorForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelRight);
            this.Controls.Add(this.panelToolbar);
            this.Name = "ECGWaveformEditorForm";
            this.Load += new System.EventHandler(this.onFormLoad);
            this.panelRight.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panelText.ResumeLayout(false);
            this.panelToolbar.ResumeLayout(false);
            this.panelToolbar.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelText;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panelToolbar;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Panel panelRight;
        private ECGWaveformGraph ecgWaveformGraph;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textFilePath;
        private System.Windows.Forms.Button btnFileOpen;
        private System.Windows.Forms.Panel panel7;
    }
}
