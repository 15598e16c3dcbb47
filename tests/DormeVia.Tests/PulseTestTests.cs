/*
 * Exercises pulse test results from end to end: a full test run through MainForm's menus, with its
 * graph, footnote figures and saved files. It also covers converting a result laid out in
 * unmanaged memory into the typed result class for its waveform, and showing and saving a result
 * with no samples. The last test checks the description lines each graph handler produces. Private
 * members of MainForm are reached by reflection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using PelbeNor;
using Xunit;
using ZedGraph;

namespace DormeVia.Tests
{
    public class PulseTestTests
    {
        [Fact]
        public void StartTestShowsTheStandInPulseAndSavesIt()
        {
            // This is set before MainForm is created; it is process-wide and never cleared here,
            // so it stays set for the tests that follow.
            Environment.SetEnvironmentVariable("DFS100_WAVEFORM", "BTE");
            using (MainForm form = new MainForm())
            {
                form.Show();
                ReceivedWaveformGraph graph = Ui.Find<ReceivedWaveformGraph>(form, "receivedWaveformGraph");
                System.Windows.Forms.Label figures = Ui.Find<System.Windows.Forms.Label>(graph, "labelFootNote");

                Ui.ClickMenu(form, "&Start Test");
                // The result arrives while the message loop is pumped, and PumpUntil fails the
                // test after 15 seconds.
                Ui.PumpUntil(() => graph.graph.GraphPane.CurveList.Count == 1 && graph.graph.GraphPane.CurveList[0].Points.Count > 0);

                IPointList points = graph.graph.GraphPane.CurveList[0].Points;
                Assert.Equal(3600, points.Count);
                // Points are 1000 / 120000 ≈ 0.00833 apart on X, so the 3600 points span about 30.
                Assert.Equal(1000.0 / 120000, points[1].X, 9);
                Assert.Equal(1500, Enumerable.Range(0, points.Count).Max(i => points[i].Y));
                Assert.Contains("V1max: 1500.00 V", figures.Text);
                Assert.Contains("T1-T2: 0.40 ms", figures.Text);
                // The footnote label must sit inside the graph's width and start in its upper
                // half.
                Assert.True(figures.Right <= graph.Width && figures.Top < graph.Height / 2);

                Ui.ClickMenu(form, "&Current");
                // Current is voltage divided by 50 throughout these tests: a 1500 V peak becomes
                // 30 A, and the axis title switches to A.
                Assert.Equal(30, Enumerable.Range(0, points.Count).Max(i => points[i].Y), 9);
                Assert.Contains("I1max: 30.00 A", figures.Text);
                Assert.Equal("A", graph.graph.GraphPane.YAxis.Title.Text);
                Ui.ClickMenu(form, "&Voltage");
                Assert.Contains("V1max: 1500.00 V", figures.Text);

                PulseGraphHandler handler = (PulseGraphHandler)typeof(MainForm)
                    .GetField("pulseGraphHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // SaveResultToFile writes path.jpg and path.csv, and SaveRawToFile writes
                // path_raw.csv. The raw file is saved twice, so the single-header check below
                // shows that a second save overwrites rather than appends.
                handler.SaveResultToFile(graph, path);
                handler.SaveRawToFile(path);
                handler.SaveRawToFile(path);

                Assert.True(new FileInfo(path + ".jpg").Length > 0);
                Assert.Contains("V1max, 1500.00 V", File.ReadAllLines(path + ".csv"));
                string[] raw = File.ReadAllLines(path + "_raw.csv");
                // The file has 3601 lines: the Time,ADC header plus one row per plotted point.
                Assert.Equal(3601, raw.Length);
                Assert.Equal(1, raw.Count(line => line == "Time,ADC"));
                form.Close();
            }
        }

        /// <summary>
        /// Lays out a test result in unmanaged memory as the device library hands it over.
        /// </summary>
        private static IntPtr NativeResult(PulseWaveformType type, object body = null)
        {
            // The buffer is sized for TEST_RESULT_PBW whatever body is passed. The body is written
            // first, then TEST_RESULT at the same address, so its WaveformType and J overwrite the
            // start of the body while the rest of the body stays as written.
            IntPtr ptr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(TEST_RESULT_PBW)));
            // The default body carries two zeroed phases.
            TEST_RESULT_PBW empty = new TEST_RESULT_PBW { Phase = new PHASE_RESULT[2] };
            Marshal.StructureToPtr(body ?? empty, ptr, false);
            Marshal.StructureToPtr(new TEST_RESULT { WaveformType = (int)type, J = 0.5 }, ptr, false);
            return ptr;
        }

        [Theory]
        [InlineData(PulseWaveformType.PulseWaveformMDP, typeof(PulseTestResultMDP))]
        [InlineData(PulseWaveformType.PulseWaveformMUD, typeof(PulseTestResultMUD))]
        [InlineData(PulseWaveformType.PulseWaveformMTE, typeof(PulseTestResultMTE))]
        [InlineData(PulseWaveformType.PulseWaveformBTE, typeof(PulseTestResultBTE))]
        [InlineData(PulseWaveformType.PulseWaveformPBW, typeof(PulseTestResultPBW))]
        [InlineData(PulseWaveformType.PulseWaveformRBW, typeof(PulseTestResultRBW))]
        [InlineData((PulseWaveformType)99, typeof(PulseTestResult))]
        public void ConvertToPicksTheResultTypeOfTheWaveform(PulseWaveformType type, Type expected)
        {
            // An unknown type such as 99 yields the base PulseTestResult, and with no samples laid
            // out, Data is empty.
            PulseTestResult result = PulseTestResult.ConvertTo(NativeResult(type));

            Assert.Equal(expected, result.GetType());
            Assert.Equal((int)type, result.TestResult.WaveformType);
            Assert.Empty(result.Data);
        }

        [Fact]
        public void AResultWithoutSamplesIsShownAndSavedWithoutRows()
        {
            using (MainForm form = new MainForm())
            {
                // Invokes the private ShowTestResult with a BTE result that has no samples.
                typeof(MainForm).GetMethod("ShowTestResult", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(form, new object[] { PulseTestResult.ConvertTo(NativeResult(PulseWaveformType.PulseWaveformBTE)) });
                PulseGraphHandler handler = (PulseGraphHandler)typeof(MainForm)
                    .GetField("pulseGraphHandler", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);

                string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
                // SaveRawToFile returns the path it wrote, and with no samples the file holds only
                // the header.
                Assert.Equal(new[] { "Time,ADC" }, File.ReadAllLines(handler.SaveRawToFile(path)));
            }
        }

        public static TheoryData<PulseWaveformType, object, string[]> Descriptions()
        {
            // This phase is shared by both phases of the biphasic bodies, and the expected lines
            // follow from it. Times in seconds print as ms (0.006 → 6.00 ms), Tilt 0.5 prints as
            // 50.00 %, and amperes are volts / 50 (100 V → 2.00 A, 75 V → 1.50 A). J 0.5 from
            // NativeResult prints as .50 J.
            PHASE_RESULT phase = new PHASE_RESULT { Max = 100, Avg = 75, Min = 50, Tilt = 0.5, Slope = -8, Time = 0.006 };
            PHASE_RESULT[] phases = { phase, phase };
            return new TheoryData<PulseWaveformType, object, string[]>
            {
                { PulseWaveformType.PulseWaveformMDP, new TEST_RESULT_MDP { VMax = 100, T50 = 0.004, T10 = 0.008, Tr = 0.001 },
                    new[] { "PulseType, Monophasic Damped", "Joule, .50 J", "Vmax, 100.00 V", "Imax, 2.00 A", "T50, 4.00 ms", "T10, 8.00 ms", "Tr, 1.00 ms" } },
                { PulseWaveformType.PulseWaveformMUD, new TEST_RESULT_MUD { V1Max = 100, V2Max = 50, T50 = 0.004, T10 = 0.008, Tr = 0.001 },
                    new[] { "V1max, 100.00 V", "I1max, 2.00 A", "V2max, 50.00 V", "I2max, 1.00 A", "Tr, 1.00 ms" } },
                { PulseWaveformType.PulseWaveformMTE, new TEST_RESULT_MTE { Phase = phase },
                    new[] { "Vmax, 100.00 V", "Imax, 2.00 A", "Vavg, 75.00 V", "Iavg, 1.50 A", "Vmin, 50.00 V", "Imin, 1.00 A", "Tilt, 50.00 %", "Slope, -8.00", "Time, 6.00 ms" } },
                { PulseWaveformType.PulseWaveformBTE, new TEST_RESULT_BTE { Phase = phases, TDelta = 0.0004 },
                    new[] { "PulseType, Biphasic Truncated Exponential", "V2max, 100.00 V", "I2avg, 1.50 A", "Tilt2, 50.00 %", "Time2, 6.00 ms", "T1-T2, 0.40 ms" } },
                { PulseWaveformType.PulseWaveformRBW, new TEST_RESULT_BTE { Phase = phases, TDelta = 0.0004 },
                    new[] { "PulseType, Rectilinear Biphasic Waveform", "I1min, 1.00 A" } },
                { PulseWaveformType.PulseWaveformPBW, new TEST_RESULT_PBW { Phase = phases, TDelta = 0.0004, DutyCycle = 50, Frequency = 2500 },
                    new[] { "V1max, 100.00 V", "I2min, 1.00 A", "T1-T2, 0.40 ms", "DutyCycle, 50.00 %", "Frequency, 2500.00 Hz" } },
            };
        }

        [Theory]
        [MemberData(nameof(Descriptions))]
        public void EachHandlerDescribesItsFiguresInVoltsAndAmperes(PulseWaveformType type, object body, string[] expected)
        {
            PulseGraphHandler handler = PulseGraphHandler.CreateHandler(PulseTestResult.ConvertTo(NativeResult(type, body)));

            string[] lines = handler.GetResultDescription();

            // Only presence is checked; order and extra lines are not.
            foreach (string line in expected)
            {
                Assert.Contains(line, lines);
            }
        }
    }
}
