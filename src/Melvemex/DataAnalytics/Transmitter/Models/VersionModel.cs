namespace Melvemex.DataAnalytics.Transmitter.Models
{
    /// <summary>
    /// Version of a client, taken from an assembly version.
    /// </summary>
    public sealed class VersionModel
    {
        public VersionModel(System.Version version)
        {
            Major = version.Major;
            Minor = version.Minor;
            Build = version.Build;
            Revision = version.Revision;
        }

        public int Major { get; set; }

        public int Minor { get; set; }

        public int Build { get; set; }

        public int Revision { get; set; }
    }
}
