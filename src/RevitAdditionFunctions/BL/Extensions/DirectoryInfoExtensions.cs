using System.IO;

namespace RevitAdditionFunctions.BL.Extensions
{
    public static class DirectoryInfoExtensions
    {
        /// <summary>
        /// The file of that name in the directory, whether it exists or not.
        /// </summary>
        public static FileInfo GetFileInfo(this DirectoryInfo directory, string fileName)
        {
            return new FileInfo(Path.Combine(directory.FullName, fileName));
        }
    }
}
