// Stands in for Revit's API: Autodesk.Revit.DB.Element.
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB.ExtensibleStorage;

namespace Autodesk.Revit.DB;

public class Element
{
    ParameterSet parameters = new ParameterSet();
    Dictionary<Guid, Entity> entities = new Dictionary<Guid, Entity>();

    public Document Document { get; internal set; }
    public ElementId Id { get; internal set; } = ElementId.InvalidElementId;
    public string UniqueId { get; private set; } = Guid.NewGuid().ToString();
    public virtual string Name { get; set; } = "";
    public virtual Category Category { get; set; }
    public ElementId LevelId { get; set; } = ElementId.InvalidElementId;
    public ElementId GroupId { get; set; } = ElementId.InvalidElementId;
    public ElementId OwnerViewId { get; set; } = ElementId.InvalidElementId;
    public bool ViewSpecific => OwnerViewId != ElementId.InvalidElementId;
    public WorksetId WorksetId { get; set; } = new WorksetId(0);
    public DesignOption DesignOption { get; set; }
    public ElementId TypeId { get; set; } = ElementId.InvalidElementId;
    public Location Location { get; set; }
    public BoundingBoxXYZ BoundingBox { get; set; }
    public GeometryElement Geometry { get; set; }
    public ICollection<ElementId> HiddenInViews { get; } = new HashSet<ElementId>();
    public bool IsValidObject => Document != null && Document.GetElement(Id) == this;
    public ParameterSet Parameters => parameters;

    public Parameter AddParameter(Definition definition, StorageType storageType, object value = null)
    {
        var parameter = new Parameter(this, definition, storageType, value);
        parameters.Insert(parameter);
        return parameter;
    }

    IEnumerable<Parameter> All => parameters.Cast<Parameter>();
    public Parameter get_Parameter(BuiltInParameter parameterId) => All.FirstOrDefault(p => (p.Definition as InternalDefinition)?.BuiltInParameter == parameterId);
    public Parameter get_Parameter(Guid guid) => All.FirstOrDefault(p => (p.Definition as ExternalDefinition)?.GUID == guid);
    public Parameter get_Parameter(Definition definition) => All.FirstOrDefault(p => p.Definition == definition);
    public Parameter LookupParameter(string name) => All.FirstOrDefault(p => p.Definition.Name == name);
    public IList<Parameter> GetParameters(string name) => All.Where(p => p.Definition.Name == name).ToList();

    public virtual ElementId GetTypeId() => TypeId;
    public void ChangeTypeId(ElementId typeId) { var old = TypeId; Document?.Changed(this, () => TypeId = old); TypeId = typeId; }
    public bool IsHidden(View view) => HiddenInViews.Contains(view.Id);
    public BoundingBoxXYZ get_BoundingBox(View view) => BoundingBox;
    public GeometryElement get_Geometry(Options options) => Geometry;

    public Entity GetEntity(Schema schema) => entities.TryGetValue(schema.GUID, out var entity) ? entity : new Entity();
    public void SetEntity(Entity entity) { Document?.Changed(this, null); entities[entity.Schema.GUID] = entity; }

    internal virtual bool DependsOn(Element other) => false;
    public ICollection<ElementId> GetDependentElements(ElementFilter filter) => Document.Elements.Where(e => e.DependsOn(this)).Select(e => e.Id).ToList();

    internal Element Clone()
    {
        var copy = (Element)MemberwiseClone();
        copy.CopyFrom(this);
        return copy;
    }

    internal void CopyFrom(Element source)
    {
        UniqueId = Guid.NewGuid().ToString();
        parameters = new ParameterSet();
        entities = new Dictionary<Guid, Entity>(source.entities);
        foreach (Parameter p in source.Parameters) AddParameter(p.Definition, p.StorageType, p.Value).IsReadOnly = p.IsReadOnly;
    }

    public static ChangeType GetChangeTypeParameter(ElementId parameterId) => new ChangeType(parameterId);
    public static ChangeType GetChangeTypeParameter(Parameter parameter) => new ChangeType(parameter.Id);
}
