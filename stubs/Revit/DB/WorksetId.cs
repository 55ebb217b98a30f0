// Stands in for Revit's API: Autodesk.Revit.DB.WorksetId.
using System;

namespace Autodesk.Revit.DB;

public class WorksetId : IEquatable<WorksetId>
{
    public WorksetId(int id) { IntegerValue = id; }
    public int IntegerValue { get; }
    public bool Equals(WorksetId other) => other is not null && other.IntegerValue == IntegerValue;
    public override bool Equals(object obj) => Equals(obj as WorksetId);
    public override int GetHashCode() => IntegerValue;
}
