using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Compares family instances by their id.
    /// </summary>
    public class FamilyInstanceEqualityComparer : ElementEqualityComparer<FamilyInstance>
    {
        public static new readonly FamilyInstanceEqualityComparer Instance = new FamilyInstanceEqualityComparer();
    }
}
