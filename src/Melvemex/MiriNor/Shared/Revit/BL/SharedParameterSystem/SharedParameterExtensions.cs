using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// Finds the add-in's shared parameters on elements.
    /// </summary>
    public static class SharedParameterExtensions
    {
        /// <summary>
        /// The element's parameter of this shared parameter, found by its Guid; null when absent.
        /// </summary>
        public static Parameter LookupParameter(this Element element, SharedParameter sharedParameter) => element.get_Parameter(sharedParameter.Guid);
    }
}
