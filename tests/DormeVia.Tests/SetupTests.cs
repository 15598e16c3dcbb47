/*
 * Drives the setup form: which settings the selected rhythm enables, the link between BPM and
 * frequency, and how amplitude snaps to half steps. It also checks that closing stores the rhythm
 * on the device, and runs a firmware update through to its final message. A MainForm is created
 * first for each test and disposed after the setup form.
 */
using System;
using System.IO;
using System.Windows.Forms;
using MivoZa;
using PelbeNor;
using Xunit;

namespace DormeVia.Tests
{
    public class SetupTests : IDisposable
    {
        private readonly MainForm mainForm = new MainForm();
        private readonly ConfigForm setup = new ConfigForm();

        public SetupTests()
        {
            setup.Show();
        }

        public void Dispose()
        {
            setup.Dispose();
            mainForm.Dispose();
        }

        private NumericUpDown Number(string name)
        {
            return Ui.Find<NumericUpDown>(setup, name);
        }

        [Fact]
        public void OnlyNSREnablesItsSettingsAndBPMFollowsFrequency()
        {
            ComboBox rhythm = Ui.Find<ComboBox>(setup, "comboBeforePattern");
            Assert.True(rhythm.Enabled);
            Assert.False(Number("numBPM").Enabled);

            // Index 2 enables the three settings, and index 4 below disables them again.
            rhythm.SelectedIndex = 2;
            Assert.True(Number("numBPM").Enabled && Number("numFrequency").Enabled && Number("numAmplitude").Enabled);

            Number("numBPM").Value = 90;
            // Frequency is BPM / 60, so 90 gives 1.5, and setting 2.0 gives 120 back.
            Assert.Equal(1.5m, Number("numFrequency").Value);
            Number("numFrequency").Value = 2.0m;
            Assert.Equal(120, Number("numBPM").Value);

            rhythm.SelectedIndex = 4;
            Assert.False(Number("numBPM").Enabled || Number("numFrequency").Enabled || Number("numAmplitude").Enabled);
        }

        [Theory]
        [InlineData(1.5, 1.2, 1.0)]
        [InlineData(2.0, 1.7, 1.5)]
        [InlineData(1.0, 1.2, 1.5)]
        [InlineData(0.5, 0.6, 1.0)]
        public void AmplitudeSnapsToHalvesInTheDirectionOfTheChange(double from, double typed, double expected)
        {
            // Setting the start value first makes the second assignment a change up or down: 1.5 →
            // 1.2 goes down to 1.0, while 1.0 → 1.2 goes up to 1.5.
            Number("numAmplitude").Value = (decimal)from;
            Number("numAmplitude").Value = (decimal)typed;

            Assert.Equal((decimal)expected, Number("numAmplitude").Value);
        }

        [Fact]
        public void ClosingWritesTheRhythmToTheDevice()
        {
            Ui.Find<ComboBox>(setup, "comboBeforePattern").SelectedIndex = 5;

            setup.Close();

            int pattern;
            // The rhythm index is read back from the device after Close.
            DFS100.GetDefaultPattern(out pattern);
            Assert.Equal(5, pattern);
        }

        [Fact]
        public void FirmwareUpdateReachesTheRestartMessage()
        {
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, new byte[4096]);
            int mainVer = 0, subVer = 0;
            // A 4096-byte zero-filled file must be accepted, returning 0, before the dialog is
            // shown.
            Assert.Equal(0, DFS100.UpdateFwLoadBinFile(path, ref mainVer, ref subVer));

            using (UpdateFWDlg dialog = new UpdateFWDlg())
            {
                dialog.Show();
                Label state = Ui.Find<Label>(dialog, "labelState");
                Ui.PumpUntil(() => state.Text.StartsWith("Please restart"));

                Assert.True(Ui.Find<Button>(dialog, "buttonOK").Visible);
            }
        }
    }
}
