using System.Globalization;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// The version of the running Revit, such as 2024.
    /// </summary>
    public static class RevitVersionHelper
    {
        public static int Version { get; private set; }

        public static void Initialise(string versionNumber)
        {
            Version = int.Parse(versionNumber, CultureInfo.InvariantCulture);
        }
    }
}
