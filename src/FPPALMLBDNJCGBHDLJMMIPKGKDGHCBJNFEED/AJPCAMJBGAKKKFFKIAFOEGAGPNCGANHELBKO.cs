using Melvemex.MiriNor.Shared.Revit.BL.General;
using Melvemex.Revit.Utilities.Cache;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// A document's caches under their obfuscated name: AllPossibleCaches.
    /// </summary>
    public class AJPCAMJBGAKKKFFKIAFOEGAGPNCGANHELBKO : AllPossibleCaches
    {
        public AJPCAMJBGAKKKFFKIAFOEGAGPNCGANHELBKO(FolderSystemDataByRevitDocument folderSystemDataByRevitDocument)
            : base(folderSystemDataByRevitDocument)
        {
        }
    }
}
