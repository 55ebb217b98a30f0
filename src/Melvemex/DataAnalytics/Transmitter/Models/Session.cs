namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// An entity that carries its client and platform.
    /// </summary>
    public abstract class Session : EntityModel
    {
        public Client Client { get; set; }

        public Platform Platform { get; set; }
    }
}
