/*
 * Formats a single-phase MTE pulse result: ShowToGraph lets the base handler draw the curve, then
 * shows the phase's maximum, average and minimum, tilt, slope and duration as a text block, and
 * GetResultDescription returns the same figures as "name, value" strings. In current mode each
 * level is divided by the resistance field, and tilt is scaled by 100 into percent, so 0.25 shows
 * as 25.00 %.
 */
using System.Collections;
using PelbeNor;

namespace DormeVia
{
    public class PulseGraphMTEHandler : PulseGraphHandler
    {
        public PulseGraphMTEHandler(object testResult)
            : base(testResult)
        {

        }

        public override void ShowToGraph(ReceivedWaveformGraph graph)
        {
            base.ShowToGraph(graph);

            string prefix = MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? "V" : "I";
            string text = "";
            // The handler expects an MTE result in testResult; with a stored result of any other
            // type these casts fail.
            TEST_RESULT_MTE mte = (TEST_RESULT_MTE)((PulseTestResultMTE)this.testResult).Result;
            text += string.Format(" {0}max: {1:0.00} {2}\r\n", prefix,
                MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mte.Phase.Max : mte.Phase.Max / this.resistance, this.Unit);
            text += string.Format(" {0}avg: {1:0.00} {2}\r\n", prefix,
                MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mte.Phase.Avg : mte.Phase.Avg / this.resistance, this.Unit);
            text += string.Format(" {0}min: {1:0.00} {2}\r\n", prefix,
                MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mte.Phase.Min : mte.Phase.Min / this.resistance, this.Unit);
            text += string.Format(" Tilt: {0:0.00}  %\r\n", mte.Phase.Tilt * 100);
            text += string.Format("Slope: {0:0.00}  \r\n", mte.Phase.Slope);
            text += string.Format(" Time: {0:0.00} ms\r\n", mte.Phase.Time * 1000d);
            graph.UpdatePulseText(text);
        }

        public override string[] GetResultDescription()
        {
            // Both the voltage and the current form of each level are listed here whatever Display
            // is set to, so this list does not change with the menu.
            TEST_RESULT_MTE mte = (TEST_RESULT_MTE)((PulseTestResultMTE)this.testResult).Result;
            ArrayList items = new ArrayList();
            items.Add(string.Format("PulseType, {0}", this.PulseWaveTypeText));
            // The ".00" format drops the leading zero, so 0.5 J is written as ".50 J", while 150 J
            // is written as "150.00 J".
            items.Add(string.Format("Joule, {0:.00} J", Joule));
            items.Add(string.Format("Vmax, {0:0.00} V", mte.Phase.Max));
            items.Add(string.Format("Imax, {0:0.00} A", mte.Phase.Max / this.resistance));
            items.Add(string.Format("Vavg, {0:0.00} V", mte.Phase.Avg));
            items.Add(string.Format("Iavg, {0:0.00} A", mte.Phase.Avg / this.resistance));
            items.Add(string.Format("Vmin, {0:0.00} V", mte.Phase.Min));
            items.Add(string.Format("Imin, {0:0.00} A", mte.Phase.Min / this.resistance));
            items.Add(string.Format("Tilt, {0:0.00} %", mte.Phase.Tilt * 100));
            items.Add(string.Format("Slope, {0:0.00}", mte.Phase.Slope));
            items.Add(string.Format("Time, {0:0.00} ms", mte.Phase.Time * 1000));

            return (string[])items.ToArray(typeof(string));
        }
    }
}
