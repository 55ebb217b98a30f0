// Stands in for Revit's API: Autodesk.Revit.UI.Selection.ObjectSnapTypes.
using System;

namespace Autodesk.Revit.UI.Selection;

[Flags]
public enum ObjectSnapTypes { }
