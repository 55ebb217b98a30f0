// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System.Collections.Generic;

namespace Autodesk.Windows
{
    public class RibbonControl
    {
        public List<RibbonTab> Tabs { get; } = new List<RibbonTab> { new RibbonTab { Id = "Add-Ins", Name = "Add-Ins", Title = "Add-Ins" } };
    }
}
