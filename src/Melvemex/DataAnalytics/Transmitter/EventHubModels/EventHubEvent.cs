/*
 * Envelope pairing an arbitrary JSON body with user properties, serialized under the keys Body and
 * UserProperties.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melvemex.DataAnalytics.Transmitter.EventHubModels
{
    internal class EventHubEvent
    {
        [JsonProperty("Body")]
        public JObject Body { get; set; }

        [JsonProperty("UserProperties")]
        public UserProperties UserProperties { get; set; }
    }
}
