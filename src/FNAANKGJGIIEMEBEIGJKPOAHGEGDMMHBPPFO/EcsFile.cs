using Newtonsoft.Json;

namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    /// <summary>
    /// Only the file extension is recorded.
    /// </summary>
    public class EcsFile
    {
        [JsonProperty("extension")]
        public string Extension { get; set; }
    }
}
