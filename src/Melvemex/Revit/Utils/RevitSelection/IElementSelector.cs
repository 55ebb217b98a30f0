using System.Collections.Generic;
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.UL.General;

namespace Melvemex.Revit.Utils.RevitSelection
{
    /// <summary>
    /// Gets the elements of the given categories in the chosen selection scope.
    /// </summary>
    public interface IElementSelector
    {
        List<Element> GetElements(List<BuiltInCategory> categories, ESelectionType selectionType, ElementLogicalFilter filter = null, ElementId viewId = null);
    }
}
