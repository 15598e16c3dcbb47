namespace DormeVia
{
    /// <summary>
    /// A graph that shows received shock pulses.
    /// </summary>
    public interface PulseGraph
    {
    }
}
