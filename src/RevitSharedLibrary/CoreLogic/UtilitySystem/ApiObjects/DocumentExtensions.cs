/*
 * Document helpers for reading the active view's frame and for collecting elements by class and by
 * name.
 */
namespace RevitSharedLibrary.CoreLogic.UtilitySystem.ApiObjects
{
	using Autodesk.Revit.DB;
	using System;
	using System.Collections.Generic;
	using System.Linq;

	public static class DocumentExtensions
    {
        public static Transform GetActiveViewTransform(this Document document)
        {
            // Identity is returned when there is no active view. Otherwise the bases are the
            // view's right, up and view directions with its origin, so the transform maps view
            // coordinates to model coordinates.
            Transform result = Transform.Identity;
            View activeView = document.ActiveView;
            if (activeView == null)
            {
                return result;
            }
            result.BasisX = activeView.RightDirection;
            result.BasisY = activeView.UpDirection;
            result.BasisZ = activeView.ViewDirection;
            result.Origin = activeView.Origin;
            return result;
        }

        public static IEnumerable<T> GetElements<T>(this Document document) where T : Element
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }
            return new FilteredElementCollector(document).WherePasses(new ElementClassFilter(typeof(T))).Cast<T>();
        }
        public static IEnumerable<T> GetElements<T>(this Document document, string name) where T : Element
        {
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }
            // Names are compared ordinally and case-insensitively, and the Where filter runs only
            // when the result is enumerated.
            return document.GetElements<T>().Where((item) => item.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }
        public static Transform GetInverseActiveViewTransform(this Document document)
        {
            // The inverse maps model coordinates into the active view's frame.
            return document.GetActiveViewTransform().Inverse;
        }
    }
}
