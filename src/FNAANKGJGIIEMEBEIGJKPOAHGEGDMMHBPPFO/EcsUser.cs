namespace FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO
{
    /// <summary>
    /// The "user" part of an ECS log document: the id of the signed-in user.
    /// </summary>
    public class EcsUser
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public string Id { get; set; }
    }
}
