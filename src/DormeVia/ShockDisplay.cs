namespace DormeVia
{
    /// <summary>
    /// How a received shock pulse is shown: in volts, or in amperes through the load.
    /// </summary>
    public enum ShockDisplay
    {
        ShockDisplayVoltage,
        ShockDisplayCurrent
    }
}
