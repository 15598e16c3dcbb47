/*
 * Formats a MUD pulse result, which carries two peak levels, V1Max and V2Max, plus T50, T10 and
 * Tr. ShowToGraph first lets the base handler draw the curve and then writes the peaks, in volts
 * or as amperes, and the three times onto the graph; GetResultDescription returns every figure,
 * voltage and current alike, as "name, value" strings.
 */
using System.Collections;
using PelbeNor;

namespace DormeVia
{
    public class PulseGraphMUDHandler : PulseGraphHandler
    {
        public PulseGraphMUDHandler(object testResult)
            : base(testResult)
        {

        }

        public override void ShowToGraph(ReceivedWaveformGraph graph)
        {
            base.ShowToGraph(graph);
            string text = "";
            // SetDisplay in MainForm calls this method again after changing Display, so the text
            // is rebuilt in the new unit.
            string prefix = MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? "V" : "I";
            TEST_RESULT_MUD mud = (TEST_RESULT_MUD)((PulseTestResultMUD)this.testResult).Result;
            text += string.Format("{0}1max: {1:0.00} {2}\r\n", prefix,
                MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mud.V1Max : mud.V1Max / this.resistance, this.Unit);
            text += string.Format("{0}2max: {1:0.00} {2}\r\n", prefix,
              MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mud.V2Max : mud.V2Max / this.resistance, this.Unit);
            text += string.Format(" T50: {0:0.00} ms\r\n", mud.T50 * 1000d);
            text += string.Format(" T10: {0:0.00} ms\r\n", mud.T10 * 1000d);
            text += string.Format("  Tr: {0:0.00} ms\r\n", mud.Tr * 1000d);
            graph.UpdatePulseText(text);
        }

        public override string[] GetResultDescription()
        {
            TEST_RESULT_MUD mud = (TEST_RESULT_MUD)((PulseTestResultMUD)this.testResult).Result;
            ArrayList items = new ArrayList();
            items.Add(string.Format("PulseType, {0}", this.PulseWaveTypeText));
            items.Add(string.Format("Joule, {0:.00} J", Joule));
            items.Add(string.Format("V1max, {0:0.00} V", mud.V1Max));
            // Current is voltage over the resistance field: a V1Max of 300 with a resistance of 50
            // is written as "I1max, 6.00 A".
            items.Add(string.Format("I1max, {0:0.00} A", mud.V1Max / this.resistance));
            items.Add(string.Format("V2max, {0:0.00} V", mud.V2Max));
            items.Add(string.Format("I2max, {0:0.00} A", mud.V2Max / this.resistance));
            // A T50 of 0.0031 is scaled to "T50, 3.10 ms".
            items.Add(string.Format("T50, {0:0.00} ms", mud.T50 * 1000));
            items.Add(string.Format("T10, {0:0.00} ms", mud.T10 * 1000));
            items.Add(string.Format("Tr, {0:0.00} ms", mud.Tr * 1000));

            return (string[])items.ToArray(typeof(string));
        }
    }
}
