// Stands in for Revit's API: Autodesk.Revit.UI.Selection.ObjectSnapTypes.
using System;

namespace Autodesk.Revit.UI.Selection;

[Flags]
public enum ObjectSnapTypes { None = 0, Endpoints = 1, Midpoints = 2, Nearest = 4 }
