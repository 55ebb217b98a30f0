using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.Extensions
{
    public static class FamilyInstanceExtensions
    {
        /// <summary>
        /// The instance's mark; null when it has no mark parameter or no value.
        /// </summary>
        public static string GetMark(this FamilyInstance familyInstance)
        {
            return familyInstance.GetMarkParameter()?.AsString();
        }
    }
}
