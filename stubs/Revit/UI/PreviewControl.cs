// Stands in for Revit's API: Autodesk.Revit.UI.PreviewControl.
using System;
using System.Windows.Controls;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI;

public class PreviewControl : Grid, IDisposable
{
    public PreviewControl(Document document, ElementId viewId) { Document = document; ViewId = viewId; }
    public Document Document { get; }
    public ElementId ViewId { get; }
    public void Dispose() { }
}
