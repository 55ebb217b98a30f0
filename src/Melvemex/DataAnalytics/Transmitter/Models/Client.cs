namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// The client application that a record of the memory context names.
    /// </summary>
    public sealed class Client
    {
    }
}
