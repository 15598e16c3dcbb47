namespace DormeVia
{
    partial class ECGWaveformGraph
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
            this.SuspendLayout();
            // 
            // ECGWaveformGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ECGWaveformGraph";
            this.SizeChanged += new System.EventHandler(this.onSizeChanged);
            this.ResumeLayout(false);
        }
    }
}
