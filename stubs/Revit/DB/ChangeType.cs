// Stands in for Revit's API: Autodesk.Revit.DB.ChangeType.
namespace Autodesk.Revit.DB;

public class ChangeType
{
    internal enum Kind { Any, Addition, Deletion, Geometry, Parameter }

    readonly Kind kind;
    readonly ChangeType other;

    ChangeType(Kind kind, ElementId parameterId = null, ChangeType other = null) { this.kind = kind; ParameterId = parameterId; this.other = other; }

    internal ElementId ParameterId { get; }
    internal bool Matches(Kind k) => kind == k || other != null && other.Matches(k);

    public static ChangeType ConcatenateChangeTypes(ChangeType a, ChangeType b) => new ChangeType(a.kind, a.ParameterId, b);
    internal static ChangeType Any() => new ChangeType(Kind.Any);
    internal static ChangeType Addition() => new ChangeType(Kind.Addition);
    internal static ChangeType Deletion() => new ChangeType(Kind.Deletion);
    internal static ChangeType Geometry() => new ChangeType(Kind.Geometry);
    internal static ChangeType OfParameter(ElementId parameterId) => new ChangeType(Kind.Parameter, parameterId);
}
