using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.SharedParameterSystem
{
    /// <summary>
    /// Which shared parameter holds a family's category: the list has one, CATEGORY, for all.
    /// </summary>
    public class CategorySharedParameterMapper
    {
        public static CategorySharedParameterMapper Instance { get; } = new CategorySharedParameterMapper();

        public SharedParameter GetSharedParameter(Category category)
        {
            return SharedParameterList.CATEGORY;
        }
    }
}
