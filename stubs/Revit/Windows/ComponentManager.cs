// Stands in for Revit's API (AdWindows): Autodesk.Windows.ComponentManager.
using System;

namespace Autodesk.Windows;

public static class ComponentManager
{
    public static IntPtr ApplicationWindow { get; set; } = IntPtr.Zero;
    public static RibbonControl Ribbon { get; } = new RibbonControl();
}
