// Stands in for Revit's API: Autodesk.Revit.DB.BuiltInFailures.
using System;
using System.Security.Cryptography;
using System.Text;

namespace Autodesk.Revit.DB;

public static class BuiltInFailures
{
    static FailureDefinitionId Id(string name)
    {
        using (var md5 = MD5.Create()) return new FailureDefinitionId(new Guid(md5.ComputeHash(Encoding.UTF8.GetBytes(name))));
    }

    public static class ConnectorFailures { public static FailureDefinitionId AllElementsRemovedFromCircuitGroup { get; } = Id(nameof(AllElementsRemovedFromCircuitGroup)); }
    public static class CurveFailures { public static FailureDefinitionId TooShort { get; } = Id(nameof(TooShort)); }
    public static class ElectricalFailures { public static FailureDefinitionId CircuitOverload { get; } = Id(nameof(CircuitOverload)); }
    public static class FilledRegionFailures { public static FailureDefinitionId CannotDrawFilledRegionError { get; } = Id(nameof(CannotDrawFilledRegionError)); }
    public static class OverlapFailures { public static FailureDefinitionId DuplicateInstances { get; } = Id(nameof(DuplicateInstances)); }

    public static class EditingFailures
    {
        public static FailureDefinitionId BorrowElementsAtRisk { get; } = Id(nameof(BorrowElementsAtRisk));
        public static FailureDefinitionId CannotEditEditingElements { get; } = Id(nameof(CannotEditEditingElements));
        public static FailureDefinitionId OwnedByOther { get; } = Id(nameof(OwnedByOther));
    }

    public static class FamilyFailures
    {
        public static FailureDefinitionId CannotConvertInstWorkPlaneToHost { get; } = Id(nameof(CannotConvertInstWorkPlaneToHost));
        public static FailureDefinitionId CannotFindHost { get; } = Id(nameof(CannotFindHost));
        public static FailureDefinitionId InstOutsideFaceBoundary { get; } = Id(nameof(InstOutsideFaceBoundary));
        public static FailureDefinitionId SharedParameterReplacedByBuiltInOne { get; } = Id(nameof(SharedParameterReplacedByBuiltInOne));
    }

    public static class GroupFailures
    {
        public static FailureDefinitionId AtomViolationWhenMultiPlacedInstances { get; } = Id(nameof(AtomViolationWhenMultiPlacedInstances));
        public static FailureDefinitionId AtomViolationWhenOnePlaceInstance { get; } = Id(nameof(AtomViolationWhenOnePlaceInstance));
    }
}
