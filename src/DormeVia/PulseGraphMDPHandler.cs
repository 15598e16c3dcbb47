/*
 * Turns a finished MDP pulse result into text: ShowToGraph lets the base handler draw the pulse,
 * then writes Vmax or Imax, T50, T10 and Tr on the graph, and GetResultDescription lists the same
 * figures as "name, value" lines. Current is the voltage divided by the handler's resistance
 * field, so a VMax of 200 over a resistance of 50 gives 4.00 A.
 */
using System.Collections;
using PelbeNor;

namespace DormeVia
{
    public class PulseGraphMDPHandler : PulseGraphHandler
    {
        public PulseGraphMDPHandler(object testResult)
            : base(testResult)
        {

        }

        public override void ShowToGraph(ReceivedWaveformGraph graph)
        {
            base.ShowToGraph(graph);

            // The Display chosen through MainForm's Voltage and Current menu picks both the letter
            // and whether the value is divided into current.
            string prefix = MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? "V" : "I";
            string text = "";
            TEST_RESULT_MDP mdp = (TEST_RESULT_MDP)((PulseTestResultMDP)this.testResult).Result;
            text += string.Format("{0}max: {1:0.00} {2}\r\n", prefix,
                MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mdp.VMax : mdp.VMax / this.resistance, this.Unit);
            text += string.Format(" T50: {0:0.00} ms\r\n", mdp.T50 * 1000d);
            text += string.Format(" T10: {0:0.00} ms\r\n", mdp.T10 * 1000d);
            text += string.Format("  Tr: {0:0.00} ms\r\n", mdp.Tr * 1000d);
            graph.UpdatePulseText(text);
        }

        public override string[] GetResultDescription()
        {
            TEST_RESULT_MDP mdp = (TEST_RESULT_MDP)((PulseTestResultMDP)this.testResult).Result;
            ArrayList items = new ArrayList();
            items.Add(string.Format("PulseType, {0}", this.PulseWaveTypeText));
            items.Add(string.Format("Joule, {0:.00} J", Joule));
            items.Add(string.Format("Vmax, {0:0.00} V", mdp.VMax));
            items.Add(string.Format("Imax, {0:0.00} A", mdp.VMax / this.resistance));
            // Times are scaled by 1000 to print as ms, so a T50 of 0.0042 prints as 4.20.
            items.Add(string.Format("T50, {0:0.00} ms", mdp.T50 * 1000));
            items.Add(string.Format("T10, {0:0.00} ms", mdp.T10 * 1000));
            items.Add(string.Format("Tr, {0:0.00} ms", mdp.Tr * 1000));

            return (string[])items.ToArray(typeof(string));
        }
    }
}
