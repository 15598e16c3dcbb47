/*
 * Provides a panel for picking an ECG pattern and, only for the NSR pattern, its rate and
 * amplitude. The panel follows the main form's connection state. Connection changes and pattern
 * changes both decide which inputs are enabled. The BPM and frequency spinners update each other,
 * and amplitude edits snap to steps of 0.5 in the direction the user moved.
 */
using System;
using System.Windows.Forms;
using FormControlEx;

namespace DormeVia
{
    public partial class WaveformControl : UserControl
    {
        /// <summary>
        /// Index of NSR in the designer's item list. Only that pattern enables the BPM, frequency
        /// and amplitude inputs and their labels.
        /// </summary>
        private int indexNSR = 2;

        /// <summary>
        /// Last amplitude that the snapping handler or the Amplitude setter accepted. The handler
        /// compares it with the spinner to tell whether the value went up or down.
        /// </summary>
        private double amplitude;
        public WaveformControl()
        {
            InitializeComponent();

            // Dispose in the designer file removes this handler. Selecting index 0 last fires
            // onWaveformSelectedChanged, which disables the NSR inputs. This overrides whatever
            // EnableChildControls set while no pattern was selected yet.
            MainForm.Instance.ConnectChanged += new EventHandler<ConnectEventArgs>(onConnectChanged);
            this.EnableChildControls(MainForm.Instance.Connected);
            this.comboBeforePattern.SelectedIndex = 0;
        }

        public int BPM
        {
            get { return (int)this.numBPM.Value; }
        }

        public double Amplitude
        {
            get { return (double)this.numAmplitude.Value; }
            set
            {
                this.amplitude = value;
                this.numAmplitude.SafeSetValue((decimal)value);
            }
        }

        public int PatternIndex
        {
            get
            {
                return this.comboBeforePattern.SelectedIndex;
            }
        }

        private delegate void AsyncEnableControls(bool enable);

        /// <summary>
        /// Off the UI thread, this method queues itself with BeginInvoke and returns before the
        /// change is applied. The NSR inputs are toggled only while NSR is selected, so connecting
        /// with another pattern leaves them disabled.
        /// </summary>
        public void EnableChildControls(bool enable)
        {
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncEnableControls(this.EnableChildControls), new object[] { enable });
                return;
            }
            foreach (Control c in this.Controls)
            {
                if (this.PatternIndex == this.indexNSR || 
                    (c.Name != "numBPM" && 
                    c.Name != "numFrequency" &&
                    c.Name != "numAmplitude" &&
                    c.Name != "textAmp" &&
                    c.Name != "textBpm" &&
                    c.Name != "textFreq" &&
                    c.Name != "textHz" &&
                    c.Name != "textMv"))
                {
                    c.Enabled = enable;
                }
            }
        }

        private void EnableNSRSetting(bool enable)
        {
            this.numBPM.Enabled = enable;
            this.numAmplitude.Enabled = enable;
            this.numFrequency.Enabled = enable;
            this.textAmp.Enabled = enable;
            this.textBpm.Enabled = enable;
            this.textFreq.Enabled = enable;
            this.textHz.Enabled = enable;
            this.textMv.Enabled = enable;
        }
        private void onWaveformSelectedChanged(Object sender, EventArgs e)
        {
            if (this.comboBeforePattern.SelectedIndex == this.indexNSR)
            {
                this.EnableNSRSetting(true);
            }
            else {
                this.EnableNSRSetting(false);
            }
        }

        private void onFrequencyValueChanged(Object sender, EventArgs e)
        {
            // Trace: 1.2 Hz gives 1.2 × 60 + 0.05 = 72.05 BPM.
            this.numBPM.SafeSetValue(this.numFrequency.Value * 60 + 0.05m);
        }

        private void onBPMValueChanged(Object sender, EventArgs e)
        {
            // BPM 30–240 maps to 0.5–4 Hz, the frequency spinner's range set in the designer. For
            // example, 72 BPM gives 1.2 Hz.
            this.numFrequency.Value = this.numBPM.Value / 60.0m;
        }

        private void onConnectChanged(Object sender, ConnectEventArgs e)
        {
            if (!e.IsConnect)
            {
                EnableChildControls(false);
            }
            else
            {
                EnableChildControls(true);
            }
        }
        private void onNumAmplitudeValueChanged(object sender, EventArgs e)
        {
            // Rounds the input to one decimal, with midpoints rounded away from zero, so 1.25
            // becomes 1.3.
            this.numAmplitude.Value = decimal.Round(this.numAmplitude.Value, 1, MidpointRounding.AwayFromZero);
            if (this.amplitude == this.Amplitude)
            {
                return;
            }
            // Snaps to the next multiple of 0.5 in the direction of the change. From 1.0, typing
            // 1.2 steps through 1.3 and 1.4 and stores 1.5. Going down from 2.0 to 1.7 steps to
            // 1.5.
            if (this.amplitude < this.Amplitude)
            {
                this.amplitude = this.Amplitude;
                // Adding 0.1 as a double can give values like 1.4999, so the tenths are rounded,
                // not truncated, before the test.
                while ((int)Math.Round(amplitude * 10d) % 5 != 0)
                {
                    this.amplitude += 0.1;
                }
                // The setter updates the field before writing the spinner, so the field and the
                // display carry the snapped value.
                this.Amplitude = amplitude;
            }
            else
            {
                this.amplitude = this.Amplitude;
                while ((int)Math.Round(amplitude * 10d) % 5 != 0)
                {
                    this.amplitude -= 0.1;
                }
                this.Amplitude = amplitude;
            }
        }
    }
}
