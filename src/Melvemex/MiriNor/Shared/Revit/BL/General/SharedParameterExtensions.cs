using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    public static class SharedParameterExtensions
    {
        /// <summary>
        /// The element's value of the shared parameter, found by its Guid; null without one.
        /// </summary>
        public static Parameter GetSharedParameter(this Element element, SharedParameter sharedParameter)
        {
            return element.get_Parameter(sharedParameter.Guid);
        }
    }
}
