namespace ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE
{
    /// <summary>
    /// The installer run of an installer event record.
    /// </summary>
    public class ONNFALABPPIFJOOBNAKODEPBOGADLAFIPMGI
    {
        public string InstallationType { get; set; }

        public string InstallationStatus { get; set; }
    }
}
