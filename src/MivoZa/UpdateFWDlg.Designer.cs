namespace MivoZa {
    partial class UpdateFWDlg {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing ) {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UpdateFWDlg ) );
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.labelState = new System.Windows.Forms.Label();
            this.labelPercent = new System.Windows.Forms.Label();
            this.buttonOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // progressBar1
            // 
            this.progressBar1.BackColor = System.Drawing.SystemColors.Control;
            this.progressBar1.ForeColor = System.Drawing.SystemColors.GradientActiveCaption;
            this.progressBar1.Location = new System.Drawing.Point( 12, 58 );
            this.progressBar1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size( 530, 22 );
            this.progressBar1.TabIndex = 0;
            // 
            // labelState
            // 
            this.labelState.Font = new System.Drawing.Font( "Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelState.Location = new System.Drawing.Point( 12, 21 );
            this.labelState.Name = "labelState";
            this.labelState.Size = new System.Drawing.Size( 531, 21 );
            this.labelState.TabIndex = 1;
            this.labelState.Text = "Status - Initialize";
            // 
            // labelPercent
            // 
            this.labelPercent.AutoSize = true;
            this.labelPercent.BackColor = System.Drawing.Color.Transparent;
            this.labelPercent.Font = new System.Drawing.Font( "Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.labelPercent.Location = new System.Drawing.Point( 12, 92 );
            this.labelPercent.Name = "labelPercent";
            this.labelPercent.Size = new System.Drawing.Size( 32, 21 );
            this.labelPercent.TabIndex = 2;
            this.labelPercent.Text = "0%";
            this.labelPercent.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.labelPercent.Visible = false;
            // 
            // buttonOK
            // 
            this.buttonOK.Font = new System.Drawing.Font( "Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.buttonOK.Location = new System.Drawing.Point( 240, 92 );
            this.buttonOK.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new System.Drawing.Size( 90, 31 );
            this.buttonOK.TabIndex = 4;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = true;
            this.buttonOK.Visible = false;
            this.buttonOK.Click += new System.EventHandler( this.onOKClick );
            // 
            // UpdateFWDlg
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 7F, 15F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 554, 136 );
            this.ControlBox = false;
            this.Controls.Add( this.labelPercent );
            this.Controls.Add( this.labelState );
            this.Controls.Add( this.buttonOK );
            this.Controls.Add( this.progressBar1 );
            this.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UpdateFWDlg";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Update Firmware";
            this.Shown += new System.EventHandler( this.onFormShown );
            this.ResumeLayout( false );
            this.PerformLayout();
        }

        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Label labelState;
        private System.Windows.Forms.Label labelPercent;
        private System.Windows.Forms.Button buttonOK;
    }
}
