/*
 * Derives adjusted FileInfo objects from an existing one. Each method returns the original
 * instance unchanged when no change is needed, and otherwise builds a new FileInfo.
 */
using System;
using System.IO;
using RevitAdditionFunctions.BL.Extensions;
using Melvemex.Shared.Extensions.FileSystem;

namespace RevitAdditionFunctions.BL.Extensions
{
    public static class FileInfoExtension
    {
        /// <summary>
        /// Prefixes folderName to the file name unless the name already starts with it, ignoring
        /// case. The result is resolved against the same directory through ToFileInfo.
        /// </summary>
        public static FileInfo AddBackSlashIfNotExist(this FileInfo fi, string folderName)
        {
            FileInfo fiRes = null;
            if (!fi.Name.StartsWith(folderName, StringComparison.OrdinalIgnoreCase))
            {
                fiRes = fi.Directory.ToFileInfo(folderName + fi.Name);
            }
            else
            {
                fiRes = fi;
            }
            return fiRes;
        }
        /// <summary>
        /// For example, "plan.rvt" with markEnd "_x" becomes "plan_x.rvt" in the same directory.
        /// "PLAN_X.rvt" is returned unchanged, because the suffix check ignores case.
        /// </summary>
        public static FileInfo AddFileNameEndNotExist(this FileInfo fi, string markEnd)
        {
            FileInfo fiRes = null;
            string fiNoExtName = Path.GetFileNameWithoutExtension(fi.FullName);
            if (!fiNoExtName.EndsWith(markEnd, StringComparison.OrdinalIgnoreCase))
            {
                string newName = fiNoExtName + markEnd;
                fiRes = new FileInfo(Path.Combine(fi.Directory.FullName, newName + fi.Extension));
            }
            else
            {
                fiRes = fi;

            }
            return fiRes;
        }
        public static FileInfo IChangeExtension(this FileInfo fi, string newExt)
        {
            FileInfo fiRes = null;
            string newPath = Path.ChangeExtension(fi.FullName, newExt);
            // This uses an ordinal, case-sensitive comparison. When the extension is already
            // newExt, the path is identical and the same instance is returned.
            if (!string.Equals(newPath, fi.FullName))
            {
                fiRes = new FileInfo(newPath);
            }
            else
            {
                fiRes = fi;
            }
            return fiRes;
        }

    }
}
