namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// The machine and user an entity was sent by.
    /// </summary>
    public sealed class Host
    {
        public OperatingSystemInfo OperatingSystem { get; set; }

        public User User { get; set; }
    }
}
