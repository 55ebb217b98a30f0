namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// The operating system of the sending machine.
    /// </summary>
    public sealed class OperatingSystemInfo
    {
        public string MachineGuid { get; set; }
    }
}
