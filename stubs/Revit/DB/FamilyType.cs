// Stands in for Revit's API: Autodesk.Revit.DB.FamilyType.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class FamilyType
{
    internal readonly Dictionary<FamilyParameter, object> Values = new Dictionary<FamilyParameter, object>();

    public FamilyType(string name) { Name = name; }

    public string Name { get; internal set; }
    public bool HasValue(FamilyParameter parameter) => Values.ContainsKey(parameter);
    public string AsString(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) ? v as string : null;
    public double? AsDouble(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) && v is double d ? d : (double?)null;
    public int? AsInteger(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) && v is int i ? i : (int?)null;
    public ElementId AsElementId(FamilyParameter parameter) => Values.TryGetValue(parameter, out var v) ? v as ElementId : null;
}
