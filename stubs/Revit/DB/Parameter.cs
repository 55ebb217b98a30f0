// Stands in for Revit's API: Autodesk.Revit.DB.Parameter.
using System;

namespace Autodesk.Revit.DB;

public class Parameter
{
    object value;

    public Parameter(Element element, Definition definition, StorageType storageType, object value = null)
    {
        Element = element; Definition = definition; StorageType = storageType; this.value = value;
    }

    public Element Element { get; }
    public Definition Definition { get; }
    public StorageType StorageType { get; }
    public bool IsReadOnly { get; set; }
    public bool IsShared => Definition is ExternalDefinition;
    public Guid GUID => (Definition as ExternalDefinition)?.GUID ?? throw new Exceptions.InvalidOperationException("Not a shared parameter.");
    public ElementId Id => Definition is InternalDefinition d ? new ElementId(d.BuiltInParameter) : new ElementId(Math.Abs((long)Definition.Name.GetHashCode()));
    public bool HasValue => value != null;
    internal object Value => value;
    internal void Load(object newValue) => value = newValue;
    public DisplayUnitType DisplayUnitType { get; set; } = DisplayUnitType.DUT_UNDEFINED;
    public ForgeTypeId GetUnitTypeId() => UnitUtils.ToUnitTypeId(DisplayUnitType);

    public string AsString() => StorageType == StorageType.String ? (string)value : null;
    public double AsDouble() => Measure != null ? Measure() : StorageType == StorageType.Double && value != null ? (double)value : 0.0;

    /// <summary>A value Revit measures from the model (an instance's elevation) rather than keeps.</summary>
    internal Func<double> Measure { get; set; }
    public int AsInteger() => StorageType == StorageType.Integer && value != null ? (int)value : 0;
    public ElementId AsElementId() => StorageType == StorageType.ElementId ? (ElementId)value ?? ElementId.InvalidElementId : ElementId.InvalidElementId;

    public string AsValueString() => StorageType switch
    {
        StorageType.Double => AsDouble().ToString(System.Globalization.CultureInfo.CurrentCulture),
        StorageType.Integer => AsInteger().ToString(System.Globalization.CultureInfo.CurrentCulture),
        StorageType.ElementId => Element?.Document?.GetElement(AsElementId())?.Name,
        _ => AsString()
    };

    public bool Set(string newValue) => Assign(StorageType.String, newValue);
    public bool Set(double newValue) => Assign(StorageType.Double, newValue);
    public bool Set(int newValue) => Assign(StorageType.Integer, newValue);
    public bool Set(ElementId newValue) => Assign(StorageType.ElementId, newValue);

    bool Assign(StorageType type, object newValue)
    {
        if (IsReadOnly) throw new Exceptions.InvalidOperationException("The parameter is read-only.");
        if (type != StorageType) throw new Exceptions.InvalidOperationException("The storage type of the parameter is " + StorageType + ".");
        var old = value;
        Element?.Document?.Changed(Element, () => value = old, Id);
        value = newValue;
        return true;
    }
}
