namespace DormeVia
{
    partial class WaveformControl
    {
        /// <summary> 
        /// 設計工具所需的變數。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label textHz;
        private System.Windows.Forms.Label textMv;
        private System.Windows.Forms.NumericUpDown numFrequency;
        private System.Windows.Forms.NumericUpDown numAmplitude;
        private System.Windows.Forms.NumericUpDown numBPM;
        private System.Windows.Forms.Label textFreq;
        private System.Windows.Forms.Label textAmp;
        private System.Windows.Forms.Label textBpm;
        private System.Windows.Forms.Label textWaveform;
        private System.Windows.Forms.ComboBox comboBeforePattern;
        /// <summary> 
        /// 清除任何使用中的資源。
        /// </summary>
        /// <param name="disposing">如果應該處置 Managed 資源則為 true，否則為 false。</param>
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

        #region 元件設計工具產生的程式碼

        /// <summary> 
        /// 此為設計工具支援所需的方法 - 請勿使用程式碼編輯器修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.textHz = new System.Windows.Forms.Label();
            this.textMv = new System.Windows.Forms.Label();
            this.numFrequency = new System.Windows.Forms.NumericUpDown();
            this.numAmplitude = new System.Windows.Forms.NumericUpDown();
            this.numBPM = new System.Windows.Forms.NumericUpDown();
            this.textFreq = new System.Windows.Forms.Label();
            this.textAmp = new System.Windows.Forms.Label();
            this.textBpm = new System.Windows.Forms.Label();
            this.textWaveform = new System.Windows.Forms.Label();
            this.comboBeforePattern = new System.Windows.Forms.ComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.numFrequency)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPM)).BeginInit();
            this.SuspendLayout();
            // 
            // textHz
            // 
            this.textHz.Location = new System.Drawing.Point(376, 79);
            this.textHz.Name = "textHz";
            this.textHz.Size = new System.Drawing.Size(22, 23);
            this.textHz.TabIndex = 26;
            this.textHz.Text = "Hz";
            this.textHz.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // textMv
            // 
            this.textMv.Location = new System.Drawing.Point(180, 125);
            this.textMv.Name = "textMv";
            this.textMv.Size = new System.Drawing.Size(58, 23);
            this.textMv.TabIndex = 27;
            this.textMv.Text = "mV";
            this.textMv.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // numFrequency
            // 
            this.numFrequency.DecimalPlaces = 1;
            this.numFrequency.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.numFrequency.Location = new System.Drawing.Point(310, 79);
            this.numFrequency.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numFrequency.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.numFrequency.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numFrequency.Name = "numFrequency";
            this.numFrequency.Size = new System.Drawing.Size(58, 23);
            this.numFrequency.TabIndex = 23;
            this.numFrequency.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numFrequency.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numFrequency.ValueChanged += new System.EventHandler(this.onFrequencyValueChanged);
            // 
            // numAmplitude
            // 
            this.numAmplitude.DecimalPlaces = 1;
            this.numAmplitude.Increment = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numAmplitude.Location = new System.Drawing.Point(114, 125);
            this.numAmplitude.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numAmplitude.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numAmplitude.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numAmplitude.Name = "numAmplitude";
            this.numAmplitude.Size = new System.Drawing.Size(58, 23);
            this.numAmplitude.TabIndex = 24;
            this.numAmplitude.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numAmplitude.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            this.numAmplitude.ValueChanged += new System.EventHandler(this.onNumAmplitudeValueChanged);
            // 
            // numBPM
            // 
            this.numBPM.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numBPM.Location = new System.Drawing.Point(114, 79);
            this.numBPM.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.numBPM.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numBPM.Minimum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numBPM.Name = "numBPM";
            this.numBPM.Size = new System.Drawing.Size(58, 23);
            this.numBPM.TabIndex = 25;
            this.numBPM.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numBPM.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numBPM.ValueChanged += new System.EventHandler(this.onBPMValueChanged);
            // 
            // textFreq
            // 
            this.textFreq.Location = new System.Drawing.Point(238, 79);
            this.textFreq.Name = "textFreq";
            this.textFreq.Size = new System.Drawing.Size(65, 23);
            this.textFreq.TabIndex = 22;
            this.textFreq.Text = "Frequency";
            this.textFreq.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textAmp
            // 
            this.textAmp.Location = new System.Drawing.Point(14, 125);
            this.textAmp.Name = "textAmp";
            this.textAmp.Size = new System.Drawing.Size(93, 23);
            this.textAmp.TabIndex = 21;
            this.textAmp.Text = "Amplitude";
            this.textAmp.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textBpm
            // 
            this.textBpm.Location = new System.Drawing.Point(14, 79);
            this.textBpm.Name = "textBpm";
            this.textBpm.Size = new System.Drawing.Size(93, 23);
            this.textBpm.TabIndex = 20;
            this.textBpm.Text = "BPM";
            this.textBpm.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // textWaveform
            // 
            this.textWaveform.Location = new System.Drawing.Point(14, 32);
            this.textWaveform.Name = "textWaveform";
            this.textWaveform.Size = new System.Drawing.Size(93, 23);
            this.textWaveform.TabIndex = 18;
            this.textWaveform.Text = " ECG Waveform";
            this.textWaveform.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // comboBeforePattern
            // 
            this.comboBeforePattern.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBeforePattern.FormattingEnabled = true;
            this.comboBeforePattern.Items.AddRange(new object[] {
            "Ventricular Tachycardia",
            "Ventricular Fibrillation - Coarse",
            "NSR",
            "Ventricular Fibrillation - FINE",
            "Atrial Fibrillation",
            "Asystole",
            "Ventricular Tachycardia Plus",
            "Custom"});
            this.comboBeforePattern.Location = new System.Drawing.Point(114, 32);
            this.comboBeforePattern.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.comboBeforePattern.Name = "comboBeforePattern";
            this.comboBeforePattern.Size = new System.Drawing.Size(284, 23);
            this.comboBeforePattern.TabIndex = 17;
            this.comboBeforePattern.SelectedIndexChanged += new System.EventHandler(this.onWaveformSelectedChanged);
            // 
            // WaveformControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.textHz);
            this.Controls.Add(this.textMv);
            this.Controls.Add(this.numFrequency);
            this.Controls.Add(this.numAmplitude);
            this.Controls.Add(this.numBPM);
            this.Controls.Add(this.textFreq);
            this.Controls.Add(this.textAmp);
            this.Controls.Add(this.textBpm);
            this.Controls.Add(this.textWaveform);
            this.Controls.Add(this.comboBeforePattern);
            this.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "WaveformControl";
            this.Size = new System.Drawing.Size(468, 190);
            ((System.ComponentModel.ISupportInitialize)(this.numFrequency)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numAmplitude)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numBPM)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
