// Stands in for Revit's API: Autodesk.Revit.UI.UIDocument.
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;

namespace Autodesk.Revit.UI;

public class UIDocument
{
    public UIDocument(Document document) { Document = document; Application = new UIApplication(document.Application) { ActiveUIDocument = this }; }
    public Document Document { get; }
    public UIApplication Application { get; }
    public Selection.Selection Selection { get; } = new Selection.Selection();
    public View ActiveView { get => Document.ActiveView; set => Document.ActiveView = value; }
}
