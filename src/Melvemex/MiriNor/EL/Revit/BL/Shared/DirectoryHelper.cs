using System.IO;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared
{
    public static class DirectoryHelper
    {
        /// <summary>
        /// The named folder under the given one, whether or not it exists yet.
        /// </summary>
        public static DirectoryInfo GetSubDirectory(DirectoryInfo directory, string name)
        {
            return new DirectoryInfo(Path.Combine(directory.FullName, name));
        }
    }
}
