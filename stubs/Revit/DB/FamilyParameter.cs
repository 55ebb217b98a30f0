// Stands in for Revit's API: Autodesk.Revit.DB.FamilyParameter.
using System;

namespace Autodesk.Revit.DB;

public class FamilyParameter
{
    public FamilyParameter(Definition definition, StorageType storageType, bool isInstance, ElementId id)
    {
        Definition = definition; StorageType = storageType; IsInstance = isInstance; Id = id;
    }

    public Definition Definition { get; }
    public StorageType StorageType { get; }
    public bool IsInstance { get; internal set; }
    public ElementId Id { get; }
    public bool IsShared => Definition is ExternalDefinition;
    public Guid GUID => (Definition as ExternalDefinition)?.GUID ?? throw new Exceptions.InvalidOperationException("Not a shared parameter.");
    public string Formula { get; internal set; }
    public bool CanAssignFormula => StorageType != StorageType.String;
    public ParameterSet AssociatedParameters { get; } = new ParameterSet();
    public DisplayUnitType DisplayUnitType { get; set; } = DisplayUnitType.DUT_UNDEFINED;
    public ForgeTypeId GetUnitTypeId() => UnitUtils.ToUnitTypeId(DisplayUnitType);
}
