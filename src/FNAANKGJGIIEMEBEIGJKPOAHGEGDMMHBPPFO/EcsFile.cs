using Newtonsoft.Json;

namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    /// <summary>
    /// The name and extension of a downloaded file.
    /// </summary>
    public class EcsFile
    {
        [JsonProperty("name")]
        public string Name { get; set; }

        [JsonProperty("extension")]
        public string Extension { get; set; }
    }
}
