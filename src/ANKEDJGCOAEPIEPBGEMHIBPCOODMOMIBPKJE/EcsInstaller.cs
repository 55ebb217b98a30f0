namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// The installer run of an installer event record.
    /// </summary>
    public class EcsInstaller
    {
        public string InstallationType { get; set; }

        public string InstallationStatus { get; set; }
    }
}
