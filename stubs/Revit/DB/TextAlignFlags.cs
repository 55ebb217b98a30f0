// Stands in for Revit's API: Autodesk.Revit.DB.TextAlignFlags.
using System;

namespace Autodesk.Revit.DB;

[Flags]
public enum TextAlignFlags { }
