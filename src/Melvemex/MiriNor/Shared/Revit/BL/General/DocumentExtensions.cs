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
        /// <summary>
        /// The elements whose model bounding box, widened by the tolerance, holds the point.
        /// </summary>
        public static IEnumerable<Element> GetAllElementsAroundPoint(this Document document, XYZ point, double tolerance)
        {
            return document.GetElements<Element>().Where(item =>
            {
                BoundingBoxXYZ box = item.get_BoundingBox(null);
                return box != null
                    && point.X >= box.Min.X - tolerance && point.X <= box.Max.X + tolerance
                    && point.Y >= box.Min.Y - tolerance && point.Y <= box.Max.Y + tolerance
                    && point.Z >= box.Min.Z - tolerance && point.Z <= box.Max.Z + tolerance;
            });
        }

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
