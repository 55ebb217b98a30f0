namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// The Windows user who sent an entity.
    /// </summary>
    public sealed class User
    {
        public string Sid { get; set; }
    }
}
