// Stands in for Revit's API: Autodesk.Revit.DB.ElementId.
using System;

namespace Autodesk.Revit.DB;

public class ElementId : IEquatable<ElementId>, IComparable<ElementId>
{
    public static readonly ElementId InvalidElementId = new ElementId(-1L);

    public ElementId(int id) { Value = id; }
    public ElementId(long id) { Value = id; }
    public ElementId(BuiltInParameter parameterId) { Value = (int)parameterId; }
    public ElementId(BuiltInCategory categoryId) { Value = (int)categoryId; }

    public long Value { get; }
    public int IntegerValue => (int)Value;

    public bool Equals(ElementId other) => other is not null && other.Value == Value;
    public override bool Equals(object obj) => Equals(obj as ElementId);
    public override int GetHashCode() => Value.GetHashCode();
    public int CompareTo(ElementId other) => Value.CompareTo(other.Value);
    public override string ToString() => Value.ToString();

    public static bool operator ==(ElementId a, ElementId b) => a is null ? b is null : a.Equals(b);
    public static bool operator !=(ElementId a, ElementId b) => !(a == b);
    public static bool operator <(ElementId a, ElementId b) => a.Value < b.Value;
    public static bool operator >(ElementId a, ElementId b) => a.Value > b.Value;
    public static bool operator <=(ElementId a, ElementId b) => a.Value <= b.Value;
    public static bool operator >=(ElementId a, ElementId b) => a.Value >= b.Value;
}
