// Stands in for Revit's API: Autodesk.Revit.DB.BuiltInFailures.
using System;

namespace Autodesk.Revit.DB;

public class BuiltInFailures
{
    public static class ConnectorFailures
    {
        public static FailureDefinitionId AllElementsRemovedFromCircuitGroup { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class CurveFailures
    {
        public static FailureDefinitionId TooShort { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class EditingFailures
    {
        public static FailureDefinitionId BorrowElementsAtRisk { get; } = new FailureDefinitionId(Guid.NewGuid());
        public static FailureDefinitionId CannotEditEditingElements { get; } = new FailureDefinitionId(Guid.NewGuid());
        public static FailureDefinitionId OwnedByOther { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class ElectricalFailures
    {
        public static FailureDefinitionId CircuitOverload { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class FamilyFailures
    {
        public static FailureDefinitionId CannotConvertInstWorkPlaneToHost { get; } = new FailureDefinitionId(Guid.NewGuid());
        public static FailureDefinitionId CannotFindHost { get; } = new FailureDefinitionId(Guid.NewGuid());
        public static FailureDefinitionId InstOutsideFaceBoundary { get; } = new FailureDefinitionId(Guid.NewGuid());
        public static FailureDefinitionId SharedParameterReplacedByBuiltInOne { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class FilledRegionFailures
    {
        public static FailureDefinitionId CannotDrawFilledRegionError { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class GroupFailures
    {
        public static FailureDefinitionId AtomViolationWhenMultiPlacedInstances { get; } = new FailureDefinitionId(Guid.NewGuid());
        public static FailureDefinitionId AtomViolationWhenOnePlaceInstance { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
    public static class OverlapFailures
    {
        public static FailureDefinitionId DuplicateInstances { get; } = new FailureDefinitionId(Guid.NewGuid());
    }
}
