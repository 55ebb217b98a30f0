using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Compares views by their id.
    /// </summary>
    public class ViewEqualityComparer : ElementEqualityComparer<View>
    {
        public static new readonly ViewEqualityComparer Instance = new ViewEqualityComparer();
    }
}
