/*
 * Formats a two-phase PBW pulse result. ShowToGraph lets the base handler draw the curve, then
 * fills a fixed 15-slot array with six figures per phase plus the phase gap, duty cycle and
 * frequency, and lays them out as text on the graph; GetResultDescription writes the same figures,
 * with both voltage and current for each level, as "name, value" strings.
 */
using System.Collections;
using PelbeNor;

namespace DormeVia
{
    public class PulseGraphPBWHandler : PulseGraphHandler
    {
        public PulseGraphPBWHandler(object testResult)
            : base(testResult)
        {

        }

        /// <summary>
        /// Builds a two-column text block of phase 1 and phase 2 figures and shows it on the
        /// graph.
        /// </summary>
        public override void ShowToGraph(ReceivedWaveformGraph graph)
        {
            base.ShowToGraph(graph);

            string prefix = MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? "V" : "I";
            TEST_RESULT_PBW pbw = (TEST_RESULT_PBW)((PulseTestResultPBW)this.testResult).Result;

            // Slots 0 to 5 hold phase 1, 6 to 11 phase 2 and 12 to 14 the whole-pulse figures;
            // figure k of phase i sits at i*6+k, so Tilt2 (i=1, k=3) lands in slot 9.
            string[] keys = new string[15];
            for (int i = 0; i < 2; i++)
            {
                // Phase[0] and Phase[1] are both read, so the indexing needs at least two phases
                // in the result.
                keys[i * 6] = string.Format(" {0}{1}max: {2:0.00} {3}", prefix, i + 1,
                    MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? pbw.Phase[i].Max : pbw.Phase[i].Max / this.resistance, this.Unit);
                keys[i * 6 + 1] = string.Format(" {0}{1}avg: {2:0.00} {3}", prefix, i + 1,
                    MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? pbw.Phase[i].Avg : pbw.Phase[i].Avg / this.resistance, this.Unit);
                keys[i * 6 + 2] = string.Format(" {0}{1}min: {2:0.00} {3}", prefix, i + 1,
                    MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? pbw.Phase[i].Min : pbw.Phase[i].Min / this.resistance, this.Unit);
                keys[i * 6 + 3] = string.Format(" Tilt{0}: {1:0.00} %", i + 1, pbw.Phase[i].Tilt * 100);
                keys[i * 6 + 4] = string.Format("Slope{0}: {1:0.00}  ", i + 1, pbw.Phase[i].Slope);
                keys[i * 6 + 5] = string.Format(" Time{0}: {1:0.00} ms", i + 1, pbw.Phase[i].Time * 1000);
            }

            keys[12] = string.Format(" T1-T2: {0:0.00} ms", pbw.TDelta * 1000);
            // DutyCycle is printed as stored with no scaling, unlike tilt, which is multiplied by
            // 100.
            keys[13] = string.Format("DutyCycle: {0:0.00} %", pbw.DutyCycle);
            keys[14] = string.Format("Frequency: {0:0.00} Hz", pbw.Frequency);

            string text = "";
            // Row k pairs figure k of phase 1 with figure k of phase 2; the left entry is padded
            // with spaces to 17 characters, so the 16-character " V1max: 200.00 V" gets one
            // trailing space.
            for (int i = 0; i < 6; i++)
            {
                text += string.Format("{0,-17}  {1:-17}\r\n", keys[i], keys[i + 6]);
            }
            // The three whole-pulse figures follow, each on a line of its own.
            text += string.Format("{0,-17}\r\n", keys[12]);
            text += string.Format("{0}  \r\n", keys[13]);
            text += string.Format("{0}  \r\n", keys[14]);
            graph.UpdatePulseText(text);
        }

        public override string[] GetResultDescription()
        {
            TEST_RESULT_PBW pbw = (TEST_RESULT_PBW)((PulseTestResultPBW)this.testResult).Result;
            ArrayList items = new ArrayList();
            items.Add(string.Format("PulseType, {0}", this.PulseWaveTypeText));
            items.Add(string.Format("Joule, {0:.00} J", Joule));
            // Each phase adds nine lines, so the list has 2 + 18 + 3 = 23 entries.
            for (int i = 0; i < 2; i++)
            {
                items.Add(string.Format("V{0}max, {1:0.00} V", i + 1, pbw.Phase[i].Max));
                items.Add(string.Format("I{0}max, {1:0.00} A", i + 1, pbw.Phase[i].Max / this.resistance));
                items.Add(string.Format("V{0}avg, {1:0.00} V", i + 1, pbw.Phase[i].Avg));
                items.Add(string.Format("I{0}avg, {1:0.00} A", i + 1, pbw.Phase[i].Avg / this.resistance));
                items.Add(string.Format("V{0}min, {1:0.00} V", i + 1, pbw.Phase[i].Min));
                items.Add(string.Format("I{0}min, {1:0.00} A", i + 1, pbw.Phase[i].Min / this.resistance));
                items.Add(string.Format("Tilt{0}, {1:0.00} %", i + 1, pbw.Phase[i].Tilt * 100));
                items.Add(string.Format("Slope{0}, {1:0.00}", i + 1, pbw.Phase[i].Slope));
                items.Add(string.Format("Time{0}, {1:0.00} ms", i + 1, pbw.Phase[i].Time * 1000));
            }
            items.Add(string.Format("T1-T2, {0:0.00} ms", pbw.TDelta * 1000));
            items.Add(string.Format("DutyCycle, {0:0.00} %", pbw.DutyCycle));
            items.Add(string.Format("Frequency, {0:0.00} Hz", pbw.Frequency));

            return (string[])items.ToArray(typeof(string));
        }
    }
}
