using System.IO;

namespace Melvemex.Shared.Extensions.FileSystem
{
    /// <summary>
    /// Each method combines the path under directoryInfo without touching the disk. Nothing is
    /// checked for existence or created.
    /// </summary>
    public static class DirectoryInfoExtensions
    {
        /// <param name="fileName">Der Name der Datei, mit oder ohne Dateiendung</param>
        public static DirectoryInfo ToDirectoryInfo(this DirectoryInfo directoryInfo, string fileName)
        {
            // If fileName is an absolute path, Path.Combine returns fileName and directoryInfo is
            // ignored.
            return new DirectoryInfo(System.IO.Path.Combine(directoryInfo.FullName, fileName));
        }


        /// <param name="fileName">Der Name der Datei, mit oder ohne Dateiendung</param>
        public static FileInfo ToFileInfo(this DirectoryInfo directoryInfo, string fileName)
        {
            return new FileInfo(System.IO.Path.Combine(directoryInfo.FullName, fileName));
        }


        /// <param name="fileName">Der Name der Datei, mit oder ohne Dateiendung</param>
        /// <param name="extension">Die Dateiendung ohne Punkt, wird bei fileName nichts übergeben, dann wird die Dateiendung ergänzt.</param>
        public static FileInfo ToFileInfo(this DirectoryInfo directoryInfo, string fileName, string extension)
        {
            // ChangeExtension replaces any extension already on fileName. With "plan.txt" and
            // "dwg" the file becomes "plan.dwg". A null extension removes the extension.
            return new FileInfo(System.IO.Path.ChangeExtension(System.IO.Path.Combine(directoryInfo.FullName, fileName), extension));
        }

        /// <param name="fileName">Der Name der Datei, ohne Dateiendung</param>
        /// <param name="versionNumber">Die Versionsnummer, wird dem Dateinamen vorangestellt</param>
        /// <param name="division">Wird an den Dateinamen angehängt</param>
        /// <param name="extension">Die Dateiendung</param>
        public static FileInfo ToFileInfo(this DirectoryInfo directoryInfo, string fileName, string versionNumber, string division, string extension)
        {
            // For fileName "plan", versionNumber "02", division "_A" and extension "dwg" the
            // result is "02plan_A.dwg". The trailing dot makes ChangeExtension replace nothing of
            // the name, so a dot inside fileName or division is kept.
            return new FileInfo(System.IO.Path.ChangeExtension(System.IO.Path.Combine(directoryInfo.FullName, versionNumber + fileName + division + "."), extension));
        }

    }
}
