/*
 * Holds the value written under the key version; each new instance defaults to SupportedVersion,
 * which reruns a numbered string lookup on every read.
 */
using Newtonsoft.Json;
using CALVARA;

namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    public class EcsVersion
    {
        public static string SupportedVersion => IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(292666);

        [JsonProperty("version")]
        public string Version { get; set; } = SupportedVersion;
    }
}
