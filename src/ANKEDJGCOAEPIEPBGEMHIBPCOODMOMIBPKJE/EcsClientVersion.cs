namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// A version of an analytics record.
    /// </summary>
    public class EcsClientVersion
    {
        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }

        public int Revision { get; set; }
    }
}
