/*
 * JSON object holding an event's identifier and action under the keys id and action.
 */
using Newtonsoft.Json;

namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    public class EcsEvent
    {
        [JsonProperty("id")]
        public string Id { get; set; }

        [JsonProperty("action")]
        public string Action { get; set; }
    }
}
