// Stands in for Revit's API (not Revit): a plain in-memory replacement so the add-in builds and runs without Revit.
using System;

namespace Autodesk.Windows
{
    /// <summary>The Revit main window and its ribbon.</summary>
    public static class ComponentManager
    {
        public static IntPtr ApplicationWindow { get; set; } = IntPtr.Zero;

        public static RibbonControl Ribbon { get; } = new RibbonControl();
    }
}
