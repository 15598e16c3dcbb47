using System;
using System.IO;
using System.Windows.Forms;
using MivoZa;
using PelbeNor;

namespace DormeVia
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// The delegates are held in static fields so the garbage collector cannot reclaim them
        /// while the native library still holds their function pointers.
        /// </summary>
        private static ConnectedCallback connectedCb = null;
        private static TestResultCallback testResultCb = null;
        /// <summary>
        /// Handler of the last received pulse; Display and Save Result work on it.
        /// </summary>
        private PulseGraphHandler pulseGraphHandler = null;

        /// <summary>
        /// Raised when the device connects or disconnects; it may come on the device's thread.
        /// </summary>
        public event EventHandler<ConnectEventArgs> ConnectChanged;

        public MainForm()
        {
            // Set first: the controls built below read the connection state from it.
            Instance = this;
            InitializeComponent();
            FormControlEx.ControlEx.UpdateFormIcon(this);
            connectedCb = new ConnectedCallback(onConnected);
            testResultCb = new TestResultCallback(onTestResult);
            DFS100.Init(connectedCb);
        }

        public static MainForm Instance { get; private set; }

        public bool Connected { get; private set; }

        public ShockDisplay Display { get; set; }

        private void onConnected(int status)
        {
            Connected = status != 0;
            if (ConnectChanged != null)
            {
                ConnectChanged(this, new ConnectEventArgs(Connected));
            }
        }

        /// <summary>
        /// Called on the device's thread with a pointer that is valid only during the call, so the
        /// result is copied here and shown on the UI thread.
        /// </summary>
        private void onTestResult(int state, IntPtr testDataPtr, bool sessionResult)
        {
            PulseTestResult result = PulseTestResult.ConvertTo(testDataPtr);
            BeginInvoke(new Action<PulseTestResult>(ShowTestResult), result);
        }

        private void ShowTestResult(PulseTestResult result)
        {
            pulseGraphHandler = PulseGraphHandler.CreateHandler(result);
            double gain, offset;
            DFS100.GetRawToVoltageCalibrationData(out gain, out offset);
            pulseGraphHandler.VolGain = gain;
            pulseGraphHandler.VolOffset = offset;
            receivedWaveformGraph.SampleRate = DFS100.GetSampleRate();
            receivedWaveformGraph.SetCurveCount(1);
            saveResultToolStripMenuItem.Enabled = true;
            ShowPulse();
        }

        private void ShowPulse()
        {
            if (pulseGraphHandler == null)
            {
                return;
            }
            receivedWaveformGraph.YUnit = pulseGraphHandler.Unit;
            pulseGraphHandler.ShowToGraph(receivedWaveformGraph);
        }

        private void SetDisplay(ShockDisplay display)
        {
            Display = display;
            voltageToolStripMenuItem.Checked = display == ShockDisplay.ShockDisplayVoltage;
            currentToolStripMenuItem.Checked = display == ShockDisplay.ShockDisplayCurrent;
            ShowPulse();
        }

        private void onStartTestClick(object sender, EventArgs e)
        {
            // The test runs with the rhythm chosen in Standalone Setup.
            int pattern;
            DFS100.GetDefaultPattern(out pattern);
            DFS100.StartTest(pattern, 60000, testResultCb);
        }

        private void onSaveResultClick(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Title = "Save Result";
            dlg.Filter = "JPEG files (*.jpg)|*.jpg";
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            // The handlers add their own suffixes and extensions to the path.
            string filePath = Path.Combine(Path.GetDirectoryName(dlg.FileName), Path.GetFileNameWithoutExtension(dlg.FileName));
            pulseGraphHandler.SaveResultToFile(receivedWaveformGraph, filePath);
            pulseGraphHandler.SaveRawToFile(filePath);
        }

        private void onVoltageClick(object sender, EventArgs e)
        {
            SetDisplay(ShockDisplay.ShockDisplayVoltage);
        }

        private void onCurrentClick(object sender, EventArgs e)
        {
            SetDisplay(ShockDisplay.ShockDisplayCurrent);
        }

        private void onECGWaveformEditorClick(object sender, EventArgs e)
        {
            using (ECGWaveformEditorForm form = new ECGWaveformEditorForm())
            {
                form.ShowDialog(this);
            }
        }

        private void onStandaloneSetupClick(object sender, EventArgs e)
        {
            using (ConfigForm form = new ConfigForm())
            {
                form.ShowDialog(this);
            }
        }

        private void onUpdateFirmwareClick(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Title = "Firmware File";
            if (dlg.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            int mainVer = 0, subVer = 0;
            if (DFS100.UpdateFwLoadBinFile(dlg.FileName, ref mainVer, ref subVer) != 0)
            {
                Program.ShowMessageBox(this, "Load firmware file failed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (Program.ShowMessageBox(this, String.Format("Update the firmware to version {0}.{1}?", mainVer, subVer), "Update Firmware", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
            {
                return;
            }
            using (UpdateFWDlg form = new UpdateFWDlg())
            {
                form.ShowDialog(this);
            }
        }

        private void onFormClosed(object sender, FormClosedEventArgs e)
        {
            DFS100.Free();
        }
    }
}
