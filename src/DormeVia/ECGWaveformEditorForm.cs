/*
 * Lets the user pick an ECG waveform file, loads its samples, checks how much device memory they
 * would take, plots them and, on request, writes them to the connected device. A load starts from
 * the open-file dialog or from Enter in the path box, runs through EditWaveform, and leaves the
 * result in customWaveform, which CheckUsage, the graph and the save handler all read. Any edit to
 * the path text discards that waveform, so saving needs a fresh load first. The open and save
 * buttons follow the main window's connection events, and Dispose drops that subscription again.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using PelbeNor;

namespace DormeVia
{
    public partial class ECGWaveformEditorForm : Form
    {
        /// <summary>
        /// Ticks once a second while a save is running, animating the window title.
        /// </summary>
        private Timer progressTimer = new Timer();
        /// <summary>
        /// Base caption captured in the constructor; status suffixes are always appended to this
        /// and never to the current Text, so they don't pile up.
        /// </summary>
        private String title = null;
        private int progressCounter = 0;
        /// <summary>
        /// Counts 0 to 4, giving one to five dots in the progress animation.
        /// </summary>
        private int dotCounter = 0;
        private String action;
        /// <summary>
        /// Last percentage the device library returned for customWaveform; 100 or more means it
        /// doesn't fit.
        /// </summary>
        private int usagePercent;
        private ECGWaveform customWaveform;

        public ECGWaveformEditorForm()
        {
            InitializeComponent();
            // The connection can change at any time, and the EnableControls call below covers the
            // state before the first event arrives.
            MainForm.Instance.ConnectChanged += new EventHandler<ConnectEventArgs>(onConnectChanged);
            EnableControls(MainForm.Instance.Connected);
            title = this.Text;
            progressTimer.Interval = 1000;
            progressTimer.Tick += new EventHandler(onProgressTimer);
        }
        private void CheckUsage()
        {
            // The library takes arrays of counts and rates; here each holds one entry, for the
            // single custom waveform.
            int[] pointCount = new int[1] { customWaveform.Data.Length };
            int[] sampleRate = new int[1] { (int)customWaveform.SampleRate };
            usagePercent = DFS100.GetVariableECGWaveformUsagePercent(pointCount, sampleRate);
            // At 100% or more the caption is left as it was, and the callers decide what to do
            // with the result.
            if (usagePercent < 100)
            {
                this.Text = String.Format("{0} (Memory usage: {1}%)", title, usagePercent.ToString());
            }
        }

        private delegate void AsyncEnableControls(bool enable);

        private void EnableControls(bool enable)
        {
            // ConnectChanged may arrive on a non-UI thread, so the call is re-posted to the UI
            // thread with BeginInvoke, which returns without waiting.
            if (this.InvokeRequired)
            {
                this.BeginInvoke(new AsyncEnableControls(EnableControls), new object[] { enable });
                return;
            }

            btnSave.Enabled = enable;
            btnFileOpen.Enabled = enable;
        }
        private void EditWaveform()
        {
            if (String.IsNullOrEmpty(this.textFilePath.Text))
            {
                return;
            }
            if (!String.IsNullOrEmpty(this.textFilePath.Text) && !System.IO.File.Exists(this.textFilePath.Text))
            {
                Program.ShowMessageBox(this, "The file doesn't exist", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                // Clearing the text also fires onFilePathTextChanged, which sets customWaveform to
                // null.
                this.textFilePath.Text = null;
                return;
            }
            uint sampleRate;
            // Returns the samples and sets sampleRate through the out parameter; a null or empty
            // result counts as a failed read.
            double[] rawData = ECGRaw.GetWaveformRawData(RawFormat.MivoZa, this.textFilePath.Text, 0, 800, out sampleRate);
            if (rawData == null || rawData.Length == 0)
            {
                this.customWaveform = null;
                Program.ShowMessageBox(this, "Load data failed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            this.customWaveform = new ECGWaveform("Custom", sampleRate, rawData);
            CheckUsage();
            // If the waveform is too large, clearing the path discards customWaveform through
            // TextChanged, and the graph keeps whatever it showed before.
            if (usagePercent >= 100)
            {
                Program.ShowMessageBox(this, "Reach the length limit!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                textFilePath.Text = null;
                return;
            }
            // UpdateGraph appends points, so the old curve has to be cleared first.
            this.ecgWaveformGraph.Clear();
            this.ecgWaveformGraph.UpdateGraph(customWaveform.SampleRate, customWaveform.Data);
        }


        private void onFormLoad(object sender, EventArgs e)
        {

        }

        private void onSaveClick(object sender, EventArgs e)
        {
            if (String.IsNullOrEmpty(textFilePath.Text))
            {
                MessageBox.Show("The file path is empty ", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // customWaveform is null when nothing was loaded, the load failed, or the path was
            // edited after loading.
            if (customWaveform == null)
            {
                MessageBox.Show("The waveform file isn't loaded", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            DialogResult result = MessageBox.Show("Save to device?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result != DialogResult.Yes)
            {
                return;
            }
            this.action = "updating";
            this.progressTimer.Enabled = true;
            // Refreshes usagePercent so the caption shown during and after the save matches the
            // waveform being written.
            CheckUsage();
            // Sends the samples together with their peak, trough, count and rate; the first
            // element is passed as an out argument, so the call gets a reference into the array
            // itself.
            if (!DFS100.SavePatternRawData(7, customWaveform.Data.Max(), customWaveform.Data.Min(), out customWaveform.Data[0], (uint)(customWaveform.Data.Length), (int)(customWaveform.SampleRate)))
            {
                this.progressTimer.Enabled = false;
                MessageBox.Show("Save to device failed", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // The timer is stopped on both result paths, and here the caption drops its progress
            // part.
            this.progressTimer.Enabled = false;
            this.Text = String.Format("{0} (Memory usage: {1}%)", title, usagePercent.ToString());
        }

        //Display a simple progress
        private void onProgressTimer(object sender, EventArgs e)
        {
            // {3,-5} left-aligns the dots in a five-character field so the caption length stays
            // steady; with dotCounter 2 it shows three dots followed by two spaces.
            this.Text = String.Format("{0} (Memory usage: {1}%) ({2}{3,-5}{4}%)", title, usagePercent.ToString(), action, new String('.', dotCounter + 1), progressCounter);
            dotCounter = (dotCounter + 1) % 5;
        }

        private void onFileOpenClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                dlg.Title = "ECG Waveform File";
                dlg.Filter = "text files (*.*)|*.txt";
                if (dlg.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // Setting the path fires TextChanged and nulls customWaveform before EditWaveform
                // loads the new file.
                this.textFilePath.Text = dlg.FileName;
                EditWaveform();
            }
        }

        private void onFilePathTextKeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter in the path box loads the typed path the same way the dialog does.
            if (e.KeyChar == '\r')
            {
                EditWaveform();
            }
        }

        private void onFilePathTextChanged(object sender, EventArgs e)
        {
            // The loaded waveform belongs to the path it came from, so editing the path drops it
            // until the new path is loaded.
            this.customWaveform = null;
        }
        private void onConnectChanged(object sender, ConnectEventArgs e)
        {
            // The buttons are usable only while the device is connected.
            if (!e.IsConnect)
            {
                EnableControls(false); return;
            }
            EnableControls(true);
        }

    }
}
