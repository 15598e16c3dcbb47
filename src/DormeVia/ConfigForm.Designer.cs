namespace DormeVia
{
    partial class ConfigForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) ) {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( ConfigForm ) );
            this.settingControl1 = new WaveformControl();
            this.SuspendLayout();
            // 
            // settingControl1
            // 
            this.settingControl1.Amplitude = 0.5D;
            this.settingControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingControl1.Font = new System.Drawing.Font( "Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ( ( byte )( 0 ) ) );
            this.settingControl1.Location = new System.Drawing.Point( 0, 0 );
            this.settingControl1.Margin = new System.Windows.Forms.Padding( 3, 4, 3, 4 );
            this.settingControl1.Name = "settingControl1";
            this.settingControl1.Size = new System.Drawing.Size( 424, 175 );
            this.settingControl1.TabIndex = 0;
            // 
            // ConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 12F );
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size( 424, 175 );
            this.Controls.Add( this.settingControl1 );
            this.Icon = ( ( System.Drawing.Icon )( resources.GetObject( "$this.Icon" ) ) );
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size( 340, 214 );
            this.Name = "ConfigForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Standalone Setup";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.onFormClosed );
            this.ResumeLayout( false );
        }

        private WaveformControl settingControl1;
    }
}
