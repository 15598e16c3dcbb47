namespace DormeVia
{
    partial class ReceivedWaveformGraph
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
            this.labelFootNote = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFootNote
            // 
            this.labelFootNote.AutoSize = true;
            this.labelFootNote.BackColor = System.Drawing.Color.White;
            this.labelFootNote.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFootNote.Name = "labelFootNote";
            this.labelFootNote.TabIndex = 0;
            // 
            // ReceivedWaveformGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelFootNote);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "ReceivedWaveformGraph";
            this.Size = new System.Drawing.Size(359, 206);
            this.Load += new System.EventHandler(this.onLoad);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label labelFootNote;
    }
}
