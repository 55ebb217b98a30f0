/*
 * Carries the index name that is sent alongside an event body.
 */
using Newtonsoft.Json;

namespace Melvemex.DataAnalytics.Transmitter.EventHubModels
{
    internal class UserProperties
    {
        [JsonProperty("IndexName")]
        public string IndexName { get; set; }
    }
}
