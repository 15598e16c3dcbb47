using System.Windows.Forms;
using PelbeNor;

namespace DormeVia
{
    public partial class ConfigForm : Form
    {
        /// <summary>
        /// The settings UI lives entirely inside the docked setting control.
        /// </summary>
        public ConfigForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The chosen rhythm and NSR settings are written to the device when the form closes.
        /// </summary>
        private void onFormClosed(object sender, FormClosedEventArgs e)
        {
            if (!MainForm.Instance.Connected)
            {
                return;
            }
            DFS100.SetDefaultPattern(settingControl1.PatternIndex);
            DFS100.SetNSRWaveform(settingControl1.BPM, settingControl1.Amplitude);
        }
    }
}
