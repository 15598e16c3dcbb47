using System.Collections;
using PelbeNor;

namespace DormeVia
{
    /// <summary>
    /// Result handler for the pulsed biphasic waveform, which reports two phases with the same six
    /// figures each plus the timing between them.
    /// </summary>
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

            // Current figures are the measured voltages divided by the handler's resistance, so
            // with 200 V and 50 ohm the display reads 4.00 in the chosen unit.
            string prefix = MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? "V" : "I";
            TEST_RESULT_PBW pbw = (TEST_RESULT_PBW)((PulseTestResultPBW)this.testResult).Result;

            // Fifteen slots: indices 0 to 5 hold phase 1, 6 to 11 hold phase 2, and 12 to 14 hold
            // the figures shared by both phases.
            string[] keys = new string[15];
            // The loop reads Phase[0] and Phase[1], so the result structure must carry at least
            // two phases.
            for (int i = 0; i < 2; i++)
            {
                keys[i * 6] = string.Format(" {0}{1}max: {2:0.00} {3}", prefix, i + 1,
                    MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? pbw.Phase[i].Max : pbw.Phase[i].Max / this.resistance, this.Unit);
                keys[i * 6 + 1] = string.Format(" {0}{1}avg: {2:0.00} {3}", prefix, i + 1,
                    MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? pbw.Phase[i].Avg : pbw.Phase[i].Avg / this.resistance, this.Unit);
                keys[i * 6 + 2] = string.Format(" {0}{1}min: {2:0.00} {3}", prefix, i + 1,
                    MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? pbw.Phase[i].Min : pbw.Phase[i].Min / this.resistance, this.Unit);
                // Tilt comes as a fraction and is shown as a percentage, so 0.45 becomes 45.00 %.
                keys[i * 6 + 3] = string.Format(" Tilt{0}: {1:0.00} %", i + 1, pbw.Phase[i].Tilt * 100);
                keys[i * 6 + 4] = string.Format("Slope{0}: {1:0.00}  ", i + 1, pbw.Phase[i].Slope); ;
                // Time values come in seconds and are shown in milliseconds, so 0.0045 becomes
                // 4.50 ms.
                keys[i * 6 + 5] = string.Format(" Time{0}: {1:0.00} ms", i + 1, pbw.Phase[i].Time * 1000);
            }

            keys[12] = string.Format(" T1-T2: {0:0.00} ms", pbw.TDelta * 1000);
            keys[13] = string.Format("DutyCycle: {0:0.00} %", pbw.DutyCycle);
            keys[14] = string.Format("Frequency: {0:0.00} Hz", pbw.Frequency);

            string text = "";
            // Each row pairs a phase 1 entry with the matching phase 2 entry six slots later.
            for (int i = 0; i < 6; i++)
            {
                // The left column is padded to 17 characters so that the phase 2 column lines up.
                text += string.Format("{0,-17}  {1:-17}\r\n", keys[i], keys[i + 6]);
            }
            text += string.Format("{0,-17}\r\n", keys[12]);
            text += string.Format("{0}  \r\n", keys[13]);
            text += string.Format("{0}  \r\n", keys[14]);
            graph.UpdatePulseText(text);
        }

        /// <summary>
        /// Export rows in "name, value" form that always list voltage and current side by side,
        /// whatever the current display setting.
        /// </summary>
        public override string[] GetResultDescription()
        {
            TEST_RESULT_PBW pbw = (TEST_RESULT_PBW)((PulseTestResultPBW)this.testResult).Result;
            ArrayList items = new ArrayList();
            items.Add(string.Format("PulseType, {0}", this.PulseWaveTypeText));
            // The ".00" format leaves out the leading zero, so 0.5 J reads ".50 J".
            items.Add(string.Format("Joule, {0:.00} J", Joule));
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
    /// <summary>
    /// Result handler for the monophasic damped waveform, which has a single peak and three timing
    /// figures.
    /// </summary>
    public class PulseGraphMDPHandler : PulseGraphHandler
    {
        public PulseGraphMDPHandler(object testResult)
            : base(testResult)
        {

        }

        public override void ShowToGraph(ReceivedWaveformGraph graph)
        {
            base.ShowToGraph(graph);

            string prefix = MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? "V" : "I";
            string text = "";
            // The cast only succeeds when the handler was built from a PulseTestResultMDP, because
            // Result holds the MDP structure only for that type.
            TEST_RESULT_MDP mdp = (TEST_RESULT_MDP)((PulseTestResultMDP)this.testResult).Result;
            text += string.Format("{0}max: {1:0.00} {2}\r\n", prefix,
                MainForm.Instance.Display == ShockDisplay.ShockDisplayVoltage ? mdp.VMax : mdp.VMax / this.resistance, this.Unit);
            // T50, T10 and Tr come in seconds and are multiplied by 1000 to give milliseconds.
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
            items.Add(string.Format("T50, {0:0.00} ms", mdp.T50 * 1000));
            items.Add(string.Format("T10, {0:0.00} ms", mdp.T10 * 1000));
            items.Add(string.Format("Tr, {0:0.00} ms", mdp.Tr * 1000));

            return (string[])items.ToArray(typeof(string));
        }
    }
    /// <summary>
    /// Result handler for the monophasic under-damped waveform, which reports two peaks, V1Max and
    /// V2Max.
    /// </summary>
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
            items.Add(string.Format("I1max, {0:0.00} A", mud.V1Max / this.resistance));
            items.Add(string.Format("V2max, {0:0.00} V", mud.V2Max));
            items.Add(string.Format("I2max, {0:0.00} A", mud.V2Max / this.resistance));
            items.Add(string.Format("T50, {0:0.00} ms", mud.T50 * 1000));
            items.Add(string.Format("T10, {0:0.00} ms", mud.T10 * 1000));
            items.Add(string.Format("Tr, {0:0.00} ms", mud.Tr * 1000));

            return (string[])items.ToArray(typeof(string));
        }
    }
    /// <summary>
    /// Result handler for the monophasic truncated exponential waveform, which reports the figures
    /// of one phase only.
    /// </summary>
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
            TEST_RESULT_MTE mte = (TEST_RESULT_MTE)((PulseTestResultMTE)this.testResult).Result;
            ArrayList items = new ArrayList();
            items.Add(string.Format("PulseType, {0}", this.PulseWaveTypeText));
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
