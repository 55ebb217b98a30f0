namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// The client application of an analytics record.
    /// </summary>
    public class EcsClient
    {
        public string Id { get; set; }

        public EcsClientVersion Version { get; set; }
    }
}
