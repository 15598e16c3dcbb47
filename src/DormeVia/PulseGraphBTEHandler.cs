/*
 * Formats the results of BTE and RBW pulse tests, whose result holds two phases and a delay
 * between them. ShowToGraph draws the raw curve through the base class and then puts a two-column
 * text block on the graph. GetResultDescription builds the lines that the base class writes to the
 * report file.
 */
using System;
using System.Collections;

namespace DormeVia
{
    public class PulseGraphBTEHandler : PulseGraphHandler
    {
        public PulseGraphBTEHandler(object testResult) : base(testResult) { }
        //show result to graph / control text panel
        public override void ShowToGraph(ReceivedWaveformGraph graph)
        {
            base.ShowToGraph(graph);
            // In current mode, values are divided by the resistance read when the handler was
            // built; for example, a 500 V maximum over 50 ohms shows as 10.00 A.
            String voltageCurrentPrefix = (MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage) ? "V" : "I";

            PelbeNor.TEST_RESULT_BTE result = (PelbeNor.TEST_RESULT_BTE)((PulseTestResultBTE)testResult).Result;
            // Slots 0 to 5 hold phase 1 and slots 6 to 11 hold phase 2 (index i*6+k), while slot
            // 12 holds the delay between the phases.
            string[] texts = new string[13];
            for (int i = 0; i < 2; ++i)
            {
                texts[i * 6 + 0] = String.Format(" {0}{1}max: {2:0.00} {3}", voltageCurrentPrefix, i + 1, (MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage) ? result.Phase[i].Max : result.Phase[i].Max / resistance, Unit);
                texts[i * 6 + 1] = String.Format(" {0}{1}avg: {2:0.00} {3}", voltageCurrentPrefix, i + 1, (MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage) ? result.Phase[i].Avg : result.Phase[i].Avg / resistance, Unit);
                texts[i * 6 + 2] = String.Format(" {0}{1}min: {2:0.00} {3}", voltageCurrentPrefix, i + 1, (MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage) ? result.Phase[i].Min : result.Phase[i].Min / resistance, Unit);
                // Tilt is stored as a fraction and shown as a percent; Time and TDelta are in
                // seconds and shown in milliseconds, so 0.004 becomes 4.00 ms.
                texts[i * 6 + 3] = String.Format(" Tilt{0}: {1:0.00} %", i + 1, result.Phase[i].Tilt * 100);
                texts[i * 6 + 4] = String.Format("Slope{0}: {1:0.00}  ", i + 1, result.Phase[i].Slope);
                texts[i * 6 + 5] = String.Format(" Time{0}: {1:0.00} ms", i + 1, result.Phase[i].Time * 1000);
            }
            texts[12] = String.Format(" T1-T2: {0:0.00} ms", result.TDelta * 1000);

            String text = "";
            // Each row pairs a phase 1 entry, padded to 17 characters, with the matching phase 2
            // entry, giving six rows followed by the delay line.
            for (int i = 0; i < 6; ++i)
            {
                text += String.Format("{0,-17}  {1:-17}\r\n", texts[i], texts[i + 6]);
            }
            text += texts[12];
            graph.UpdatePulseText(text);
        }
        //return result description
        public override string[] GetResultDescription()
        {
            PelbeNor.TEST_RESULT_BTE result = (PelbeNor.TEST_RESULT_BTE)((PulseTestResultBTE)testResult).Result;
            // Voltage and current are both listed for each phase, whatever display mode is
            // selected; 2 header lines, 9 lines per phase and the delay line give 21 lines.
            ArrayList lines = new ArrayList();
            lines.Add(String.Format("PulseType, {0}", PulseWaveTypeText));
            lines.Add(String.Format("Joule, {0:.00} J", Joule));
            for (int i = 0; i < 2; ++i)
            {
                lines.Add(String.Format("V{0}max, {1:0.00} V", i + 1, result.Phase[i].Max));
                lines.Add(String.Format("I{0}max, {1:0.00} A", i + 1, result.Phase[i].Max / resistance));
                lines.Add(String.Format("V{0}avg, {1:0.00} V", i + 1, result.Phase[i].Avg));
                lines.Add(String.Format("I{0}avg, {1:0.00} A", i + 1, result.Phase[i].Avg / resistance));
                lines.Add(String.Format("V{0}min, {1:0.00} V", i + 1, result.Phase[i].Min));
                lines.Add(String.Format("I{0}min, {1:0.00} A", i + 1, result.Phase[i].Min / resistance));
                lines.Add(String.Format("Tilt{0}, {1:0.00} %", i + 1, result.Phase[i].Tilt * 100));
                lines.Add(String.Format("Slope{0}, {1:0.00}", i + 1, result.Phase[i].Slope));
                lines.Add(String.Format("Time{0}, {1:0.00} ms", i + 1, result.Phase[i].Time * 1000));
            }
            lines.Add(String.Format("T1-T2, {0:0.00} ms", result.TDelta * 1000));
            return (String[])lines.ToArray(typeof(String));
        }
    }
}
