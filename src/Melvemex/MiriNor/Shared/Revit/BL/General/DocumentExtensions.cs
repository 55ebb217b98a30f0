using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Element queries on a document, an element and a category.
    /// </summary>
    public static class DocumentExtensions
    {
        public static IEnumerable<T> GetElements<T>(this Document document) where T : Element
        {
            return new FilteredElementCollector(document).OfClass(typeof(T)).Cast<T>();
        }

        /// <summary>
        /// The element's level, or for elements without one (as in schedules) its schedule level.
        /// </summary>
        public static ElementId GetLevelIdOrScheduleLevelId(this Element element)
        {
            var levelId = element.LevelId;
            if (levelId == null || levelId == ElementId.InvalidElementId)
            {
                levelId = element.get_Parameter(BuiltInParameter.SCHEDULE_LEVEL_PARAM)?.AsElementId() ?? ElementId.InvalidElementId;
            }
            return levelId;
        }

        public static bool IsHidden(this Category category, View view)
        {
            return view.GetCategoryHidden(category.Id);
        }
    }
}
