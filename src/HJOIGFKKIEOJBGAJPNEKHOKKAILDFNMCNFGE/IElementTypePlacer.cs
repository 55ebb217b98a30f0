namespace HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE
{
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;

    /// <summary>
    /// Places an element type and reports what was placed (see ElementTypePlacer).
    /// </summary>
    public interface IElementTypePlacer
    {
        void PlaceElementType(ElementType elementType, bool option, object data, Action<object, List<Element>> elementsPlaced, Action<object> placementFinished);
    }
}
