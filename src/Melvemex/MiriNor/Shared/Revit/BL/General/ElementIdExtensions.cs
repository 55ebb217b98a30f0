using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class ElementIdExtensions
    {
        /// <summary>
        /// True for a missing id and for InvalidElementId.
        /// </summary>
        public static bool IsNullOrInvalid(this ElementId id)
        {
            return id == null || id == ElementId.InvalidElementId;
        }
    }
}
