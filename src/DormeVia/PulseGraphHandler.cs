/*
 * Base for the per-waveform pulse result handlers: CreateHandler picks a subclass from the
 * waveform type in the test result, and every handler shares the raw-curve drawing and the file
 * saving. The resistance is read from the device library once, in the constructor, and is used
 * wherever voltage is turned into current. Saving writes an image and a report under the same base
 * path; the report content comes from GetResultDescription, which subclasses override.
 */
using System;
using System.Text;

namespace DormeVia
{
    public class PulseGraphHandler
    {
        /// <summary>
        /// Held as object, and each member that reads it casts it to PulseTestResult or a subclass.
        /// </summary>
        protected object testResult;
        protected double resistance;
        public static PulseGraphHandler CreateHandler(PulseTestResult testResult)
        {
            PelbeNor.TEST_RESULT result = testResult.TestResult;
            switch ((PelbeNor.PulseWaveformType)result.WaveformType)
            {
                case PelbeNor.PulseWaveformType.PulseWaveformMDP:
                    return new PulseGraphMDPHandler(testResult);
                case PelbeNor.PulseWaveformType.PulseWaveformMUD:
                    return new PulseGraphMUDHandler(testResult);
                case PelbeNor.PulseWaveformType.PulseWaveformMTE:
                    return new PulseGraphMTEHandler(testResult);
                case PelbeNor.PulseWaveformType.PulseWaveformBTE:
                case PelbeNor.PulseWaveformType.PulseWaveformRBW:
                    return new PulseGraphBTEHandler(testResult);
                case PelbeNor.PulseWaveformType.PulseWaveformPBW:                
                    return new PulseGraphPBWHandler(testResult);
            }
            return new PulseGraphHandler(testResult);
        }

        public PulseGraphHandler(object testResult)
        {
            this.testResult = testResult;
            // Read only once, so a later change in the device setting isn't seen by this handler.
            this.resistance = PelbeNor.DFS100.GetResistance();
        }
        //save raw data graph as csv file
        public string SaveRawToFile(string filePath)
        {
            int[] rawData = ((PulseTestResult)testResult).Data;
            StringBuilder str = new StringBuilder(0);
            // Appends a suffix to the base path, so "run1" becomes "run1_raw.csv".
            string fileName = filePath + "_raw.csv";
            int sampleRate = PelbeNor.DFS100.GetSampleRate();
            str.Append("Time,ADC\n");
            for (int j = 0; j < rawData.Length; j++)
            {
                // Time is the sample index over the device rate; at 120000 samples per second,
                // sample 120 is written as 0.001000.
                str.Append(String.Format("{0:0.000000},{1}\n", (double)j / sampleRate, rawData[j].ToString()));
            }
            // Overwrites, so saving twice to the same name leaves one header.
            System.IO.File.WriteAllText(fileName, str.ToString());
            return fileName;
        }
        //save test result as text to file
        public string SaveAnalysisReportToFile(string filePath)
        {
            String[] lines = GetResultDescription();
            // With a null description, as in the base class, no file is written but the path is
            // still returned.
            filePath = filePath + ".csv";
            if (lines != null)
            {
                System.IO.File.WriteAllLines(filePath, lines);
            }
            return filePath;
        }
        //save result to file
        public virtual void SaveResultToFile(ReceivedWaveformGraph receivedWaveformGraph, string filePath)
        {
            // The graph snapshot is resized to 1400 by 500 and saved as JPEG beside the report,
            // both under the same base path.
            using (System.Drawing.Image graphImage = receivedWaveformGraph.graph.GetImage())
            using (System.Drawing.Image image = MivoZa.Utils.ResizeImage(graphImage, 1400, 500))
            {
                image.Save(filePath + ".jpg", System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            SaveAnalysisReportToFile(filePath);
        }
        //show raw data in graph
        public virtual void ShowToGraph(ReceivedWaveformGraph receivedWaveformGraph)
        {
            PelbeNor.TEST_RESULT result = ((PulseTestResult)testResult).TestResult;
            // Sets the x range from the result size before the curves are cleared and refilled.
            receivedWaveformGraph.SetXWidth((int)result.size);
            receivedWaveformGraph.Clear();
            int[] rawData = ((PulseTestResult)testResult).Data;
            double[] data = new double[rawData.Length];
            for (int j = 0; j < rawData.Length; j++)
            {
                // Converts ADC counts with VolGain and VolOffset, which are 0 until set; with gain
                // 0.5 and offset -10, a count of 100 gives 40 V, or 0.8 A at 50 ohms.
                data[j] = VolGain * rawData[j] + VolOffset;
                if (MainForm.Instance.Display == ShockDisplay.ShockDisplayCurrent)
                {
                    data[j] /= this.resistance;
                }
            }
            // Curve 0 must already exist on the graph, for example from SetCurveCount.
            receivedWaveformGraph.AddPoints(0, data);
        }
        public PelbeNor.PulseWaveformType WaveformType
        {
            get { return (PelbeNor.PulseWaveformType)(((PulseTestResult)testResult).TestResult.WaveformType); }
        }
        public String PulseWaveTypeText
        {
            get { return ((PulseTestResult)testResult).PulseTypeText; }
        }
        public double VolGain
        {
            get;
            set;
        }
        public double VolOffset
        {
            get;
            set;
        }

        public double Joule
        {
            get { return ((PulseTestResult)testResult).TestResult.J; }
        }
        //current unit
        public string Unit
        {
            get
            {
                // Any mode other than voltage reports amperes.
                return MainForm.Instance.Display != ShockDisplay.ShockDisplayVoltage ? "A" : "V";
            }
        }
        //return result description
        public virtual string[] GetResultDescription()
        {
            // Null here means SaveAnalysisReportToFile writes no file.
            return null;
        }
    }
}
