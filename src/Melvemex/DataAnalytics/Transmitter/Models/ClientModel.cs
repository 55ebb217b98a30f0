/*
 * Identifies a client by its id and the version it runs.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class ClientModel
    {
        public string Id { get; set; }

        public VersionModel Version { get; set; }
    }
}
