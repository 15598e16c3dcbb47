/*
 * Drives the ECG waveform editor through its file path box. Each test writes a temporary waveform
 * file and loads it by typing the path and pressing Enter. It then checks the preview curve, the
 * memory usage in the window title, and the message boxes that Save or an oversized file raise.
 * xUnit builds a fresh instance per test, so every test gets its own MainForm and editor.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZedGraph;

namespace DormeVia.Tests
{
    public class EcgEditorTests : IDisposable
    {
        /// <summary>
        /// Field initializers run in declaration order, so the MainForm exists before the editor is
        /// constructed.
        /// </summary>
        private readonly MainForm mainForm = new MainForm();
        private readonly ECGWaveformEditorForm editor = new ECGWaveformEditorForm();

        public EcgEditorTests()
        {
            editor.Show();
        }

        public void Dispose()
        {
            editor.Dispose();
            mainForm.Dispose();
        }

        private static string WriteWaveform(int rate, int count)
        {
            string path = Path.GetTempFileName();
            // Line one holds the rate, then one value per sample cycling from 0.00 to 0.99 every
            // 100 samples, so sample 99 is 0.99 and sample 100 is 0.00.
            File.WriteAllLines(path, new[] { rate.ToString() }.Concat(Enumerable.Range(0, count).Select(i => (i % 100 / 100.0).ToString("0.00"))));
            return path;
        }

        private void Load(string path)
        {
            TextBox textFilePath = Ui.Find<TextBox>(editor, "textFilePath");
            textFilePath.Text = path;
            // The editor loads on Enter, not on a text change.
            Ui.PressKey(textFilePath, '\r');
        }

        private IPointList Preview
        {
            get { return Ui.Find<ECGWaveformGraph>(editor, "ecgWaveformGraph").graph.GraphPane.CurveList[0].Points; }
        }

        [Fact]
        public void TypedPathIsDrawnWithItsMemoryUsage()
        {
            Assert.True(Ui.Find<Button>(editor, "btnSave").Enabled);
            Assert.True(Ui.Find<Button>(editor, "btnFileOpen").Enabled);

            Load(WriteWaveform(250, 2500));

            Assert.Equal(2500, Preview.Count);
            Assert.Equal(0, Preview[0].X);
            // X is the sample index divided by the rate, so the last point is at 2499 / 250 =
            // 9.996.
            Assert.Equal(2499 / 250.0, Preview[2499].X, 9);
            Assert.Equal(0.99, Preview[99].Y, 9);
            Assert.Equal("ECG Waveform Editor (Memory usage: 4%)", editor.Text);
        }

        [Fact]
        public void SaveWritesOnlyTheWaveformLoadedFromThePathShown()
        {
            Button save = Ui.Find<Button>(editor, "btnSave");
            Load(WriteWaveform(250, 2500));
            // Changing the path without pressing Enter leaves the 2500-sample waveform loaded, so
            // Save warns first.
            Ui.Find<TextBox>(editor, "textFilePath").Text = WriteWaveform(500, 5000);

            Assert.Equal(new[] { "Warning" }, Ui.ClosingMessageBoxes(save.PerformClick, DialogResult.Yes));

            Ui.PressKey(Ui.Find<TextBox>(editor, "textFilePath"), '\r');
            Assert.Equal(new[] { "Save" }, Ui.ClosingMessageBoxes(save.PerformClick, DialogResult.Yes));
            Assert.Equal(5000, Preview.Count);
        }

        [Fact]
        public void WaveformAtOrOverFullMemoryIsTurnedAway()
        {
            Load(WriteWaveform(250, 2500));

            string[] boxes = Ui.ClosingMessageBoxes(() => Load(WriteWaveform(250, 250 * 300)));

            Assert.Equal(new[] { "Warning" }, boxes);
            Assert.Equal(2500, Preview.Count);
            Assert.Equal("", Ui.Find<TextBox>(editor, "textFilePath").Text);
            Assert.Equal("ECG Waveform Editor (Memory usage: 4%)", editor.Text);
        }
    }
}
