namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// The host platform of an analytics record: its name as the enum member value, and its version.
    /// </summary>
    public class EcsPlatform
    {
        public string Name { get; set; }

        public string Version { get; set; }
    }
}
