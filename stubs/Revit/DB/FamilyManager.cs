// Stands in for Revit's API: Autodesk.Revit.DB.FamilyManager.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class FamilyManager
{
    readonly Document document;
    readonly Dictionary<Parameter, FamilyParameter> associations = new Dictionary<Parameter, FamilyParameter>();
    long nextId = -100;

    public FamilyManager(Document document) { this.document = document; }

    public FamilyParameterSet Parameters { get; } = new FamilyParameterSet();
    public FamilyTypeSet Types { get; } = new FamilyTypeSet();
    public FamilyType CurrentType { get; set; }

    public FamilyParameter get_Parameter(string name) => Parameters.Items.FirstOrDefault(p => p.Definition.Name == name);
    public FamilyParameter get_Parameter(Guid guid) => Parameters.Items.FirstOrDefault(p => (p.Definition as ExternalDefinition)?.GUID == guid);
    public FamilyParameter get_Parameter(Definition definition) => Parameters.Items.FirstOrDefault(p => p.Definition == definition);
    public FamilyParameter get_Parameter(BuiltInParameter parameterId) => Parameters.Items.FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId);

    public FamilyParameter AddParameter(string name, BuiltInParameterGroup group, ParameterType type, bool isInstance) =>
        Add(new InternalDefinition(name, BuiltInParameter.INVALID, type) { ParameterGroup = group }, isInstance);

    /// <summary>The 2022 form: group and data type as ids; the data type is the type named last in its id.</summary>
    public FamilyParameter AddParameter(string name, ForgeTypeId groupTypeId, ForgeTypeId specTypeId, bool isInstance) =>
        AddParameter(name, ParameterUtils.GetBuiltInParameterGroup(groupTypeId), Enum.TryParse(specTypeId.TypeId.Split(':', '.').Last(), out ParameterType type) ? type : ParameterType.Invalid, isInstance);

    public FamilyParameter AddParameter(ExternalDefinition definition, BuiltInParameterGroup group, bool isInstance)
    {
        definition.ParameterGroup = group;
        return Add(definition, isInstance);
    }

    FamilyParameter Add(Definition definition, bool isInstance)
    {
        document.RequireTransaction();
        if (get_Parameter(definition.Name) != null) throw new Exceptions.InvalidOperationException("A parameter with this name exists: " + definition.Name);
        var parameter = new FamilyParameter(definition, StorageOf(definition.ParameterType), isInstance, new ElementId(nextId--));
        Parameters.Items.Add(parameter);
        return parameter;
    }

    static StorageType StorageOf(ParameterType type) => type switch
    {
        ParameterType.Text => StorageType.String,
        ParameterType.Integer or ParameterType.YesNo => StorageType.Integer,
        ParameterType.LoadClassification => StorageType.ElementId,
        _ => StorageType.Double
    };

    public FamilyType NewType(string typeName)
    {
        document.RequireTransaction();
        if (Types.Items.Any(t => t.Name == typeName)) throw new Exceptions.ArgumentException("A type with this name exists: " + typeName);
        var type = new FamilyType(typeName);
        if (CurrentType != null) foreach (var pair in CurrentType.Values) type.Values[pair.Key] = pair.Value;
        Types.Items.Add(type);
        return CurrentType = type;
    }

    public void RenameCurrentType(string typeName) { document.RequireTransaction(); CurrentType.Name = typeName; }

    public void Set(FamilyParameter parameter, string value) => SetValue(parameter, StorageType.String, value);
    public void Set(FamilyParameter parameter, double value) => SetValue(parameter, StorageType.Double, value);
    public void Set(FamilyParameter parameter, int value) => SetValue(parameter, StorageType.Integer, value);
    public void Set(FamilyParameter parameter, ElementId value) => SetValue(parameter, StorageType.ElementId, value);

    void SetValue(FamilyParameter parameter, StorageType type, object value)
    {
        document.RequireTransaction();
        if (CurrentType == null) throw new Exceptions.InvalidOperationException("There is no current type.");
        if (parameter.StorageType != type) throw new Exceptions.ArgumentException("The storage type of the parameter is " + parameter.StorageType + ".");
        CurrentType.Values[parameter] = value;
    }

    public void SetFormula(FamilyParameter parameter, string formula) { document.RequireTransaction(); parameter.Formula = formula; }

    public void AssociateElementParameterToFamilyParameter(Parameter elementParameter, FamilyParameter familyParameter)
    {
        document.RequireTransaction();
        if (associations.TryGetValue(elementParameter, out var old)) old.AssociatedParameters.Remove(elementParameter);
        if (familyParameter == null) { associations.Remove(elementParameter); return; }
        associations[elementParameter] = familyParameter;
        familyParameter.AssociatedParameters.Insert(elementParameter);
    }

    public FamilyParameter GetAssociatedFamilyParameter(Parameter elementParameter) => associations.TryGetValue(elementParameter, out var p) ? p : null;
}
