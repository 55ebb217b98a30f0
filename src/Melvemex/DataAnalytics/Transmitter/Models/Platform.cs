namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// The host platform that a record of the memory context names.
    /// </summary>
    public sealed class Platform
    {
    }
}
