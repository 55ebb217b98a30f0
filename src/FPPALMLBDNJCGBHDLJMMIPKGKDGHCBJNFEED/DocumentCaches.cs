using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// A document's caches: AllPossibleCaches.
    /// </summary>
    public class DocumentCaches : AllPossibleCaches
    {
        public DocumentCaches(FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
            : base(folderSystemDataByRevitDocument)
        {
        }
    }
}
