/*
 * Describes one event record as a JSON object, with Newtonsoft mapping each property to the key
 * named in its attribute, such as "@timestamp" or "project_id". Nested objects group event, file,
 * source, user, host, client and platform data alongside the project fields.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    public class EcsDocument
    {
        [JsonProperty("@timestamp")]
        public DateTime? Timestamp { get; set; }

        [JsonProperty("tags")]
        public IList<string> Tags { get; set; }

        [JsonProperty("ecs")]
        public EcsVersion Ecs { get; set; } = new EcsVersion();

        [JsonProperty("event")]
        public EcsEvent Event { get; set; }

        [JsonProperty("file")]
        public EcsFile File { get; set; }

        [JsonProperty("source")]
        public EcsSource Source { get; set; }

        [JsonProperty("user")]
        public EcsUser User { get; set; }

        [JsonProperty("host")]
        public EcsHost Host { get; set; }

        [JsonProperty("client")]
        public ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsClient Client { get; set; }

        [JsonProperty("platform")]
        public ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform Platform { get; set; }

        [JsonProperty("project_id")]
        public string ProjectId { get; set; }

        [JsonProperty("project_name")]
        public string ProjectName { get; set; }

        [JsonProperty("year_of_launch")]
        public string YearOfLaunch { get; set; }
    }
}
