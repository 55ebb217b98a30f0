namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// An entity that carries its host, client, platform, language and localization.
    /// </summary>
    public abstract class Record : EntityModel
    {
        public Host Host { get; set; }

        public Client Client { get; set; }

        public Platform Platform { get; set; }

        public string Language { get; set; }

        public string Localization { get; set; }
    }
}
