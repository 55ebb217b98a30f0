/*
 * Stores a version, a build version and a build number as strings. The constructor sets them once,
 * and they are exposed read-only.
 */
namespace Versioning
{
    internal class VersionInfo
    {
        private readonly string buildNumber;

        private readonly string buildVersion;

        private readonly string version;

        public string BuildNumber => buildNumber;

        public string BuildVersion => buildVersion;

        public string Version => version;

        /// <summary>
        /// The parameters come in the order version, buildVersion, buildNumber, which is the
        /// reverse of the field order.
        /// </summary>
        public VersionInfo(string version, string buildVersion, string buildNumber)
        {
            this.version = version;
            this.buildVersion = buildVersion;
            this.buildNumber = buildNumber;
        }
    }
}
