// Stands in for Revit's API: Autodesk.Revit.UI.UIDocument.
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI;

public class UIDocument
{
    public UIDocument(Document document) { Document = document; Application = new UIApplication(document.Application) { ActiveUIDocument = this }; }
    public Document Document { get; }
    public UIApplication Application { get; internal set; }
    public Selection.Selection Selection { get; } = new Selection.Selection();
    public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
    public ICollection<ElementId> ShownElements { get; private set; } = new List<ElementId>();
    public ElementType PlacementRequest { get; private set; }

    public int ActiveViewRefreshCount { get; private set; }
    public void RefreshActiveView() => ActiveViewRefreshCount++;
    public void ShowElements(ElementId elementId) => ShownElements = new List<ElementId> { elementId };
    public void ShowElements(ICollection<ElementId> elementIds) => ShownElements = elementIds;
    public void ShowElements(Element element) => ShowElements(element.Id);
    public void PostRequestForElementTypePlacement(ElementType elementType) => PlacementRequest = elementType;
}
