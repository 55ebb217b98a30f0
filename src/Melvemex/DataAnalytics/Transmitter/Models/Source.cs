namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// Where an entity was sent from.
    /// </summary>
    public sealed class Source
    {
        public string Ip { get; set; }
    }
}
