using Autodesk.Revit.DB;

namespace MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM
{
    /// <summary>
    /// Category visibility in a view.
    /// </summary>
    public static class JILCIKEHAEGACGBHEEOPHLFLPMKPBDBJONCD
    {
        public static bool HMFNDMHIKDLHOONNMFENFLGDDEONELFJIIBM(Category category, View view)
            => category != null && view.GetCategoryHidden(category.Id);
    }
}
