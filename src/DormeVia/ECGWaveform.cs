namespace DormeVia
{
    /// <summary>
    /// A custom ECG waveform loaded from a file: its samples and the rate they were taken at.
    /// </summary>
    public class ECGWaveform
    {
        public ECGWaveform(string name, uint sampleRate, double[] data)
        {
            this.Name = name;
            this.SampleRate = sampleRate;
            this.Data = data;
        }

        public string Name { get; private set; }
        public uint SampleRate { get; private set; }
        public double[] Data { get; private set; }
    }
}
