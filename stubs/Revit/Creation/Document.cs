// Stands in for Revit's API: Autodesk.Revit.Creation.Document.
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.Creation;

public class Document : ItemFactoryBase
{
    public Document(DB.Document document) : base(document) { }

    public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, StructuralType structuralType) => Place(location, symbol, null, null, null);
    public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, View specView) => Place(location, symbol, null, null, specView);
    public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Element host, StructuralType structuralType) => Place(location, symbol, null, host, null);
    public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, Level level, StructuralType structuralType) => Place(location, symbol, null, level, null);
    public FamilyInstance NewFamilyInstance(XYZ location, FamilySymbol symbol, XYZ referenceDirection, Element host, StructuralType structuralType) => Place(location, symbol, referenceDirection, host, null);

    public FamilyInstance NewFamilyInstance(Face face, XYZ location, XYZ referenceDirection, FamilySymbol symbol) => Place(location, symbol, referenceDirection, null, null);

    public FamilyInstance NewFamilyInstance(Reference reference, XYZ location, XYZ referenceDirection, FamilySymbol symbol)
    {
        var instance = Place(location, symbol, referenceDirection, Owner.GetElement(reference), null);
        instance.HostFace = reference;
        return instance;
    }

    public DetailCurve NewDetailCurve(View view, Curve geometryCurve)
    {
        Owner.RequireTransaction();
        DetailCurve curve = geometryCurve is Line ? new DetailLine() : new DetailCurve();
        curve.Location = new LocationCurve(geometryCurve);
        curve.OwnerViewId = view.Id;
        curve.Category = Category.GetCategory(Owner, BuiltInCategory.OST_Lines);
        return Owner.Add(curve);
    }

    FamilyInstance Place(XYZ location, FamilySymbol symbol, XYZ referenceDirection, Element host, View view)
    {
        Owner.RequireTransaction();
        if (!symbol.IsActive) throw new Exceptions.ArgumentException("The symbol is not active.");
        var instance = new FamilyInstance { Symbol = symbol, Location = new LocationPoint(location) };
        foreach (var p in symbol.Family?.InstanceParameters ?? new List<FamilyParameter>()) instance.AddParameter(p.Definition, p.StorageType);
        if (referenceDirection != null && !referenceDirection.IsZeroLength())
        {
            instance.HandOrientation = referenceDirection.Normalize();
            instance.FacingOrientation = XYZ.BasisZ.CrossProduct(instance.HandOrientation);
            ((LocationPoint)instance.Location).Rotation = System.Math.Atan2(instance.HandOrientation.Y, instance.HandOrientation.X);
        }
        if (host != null) { instance.Host = host; instance.LevelId = host is Level ? host.Id : host.LevelId; }
        if (host is Level level) instance.AddParameter(new InternalDefinition("Elevation from Level", BuiltInParameter.INSTANCE_ELEVATION_PARAM), StorageType.Double).Measure = () => ((LocationPoint)instance.Location).Point.Z - level.Elevation;
        if (view != null) { instance.OwnerViewId = view.Id; instance.LevelId = view.GenLevel?.Id ?? ElementId.InvalidElementId; }
        // An instance's geometry is its type's, placed where the instance stands.
        instance.Geometry = new GeometryElement(new[] { new GeometryInstance(symbol.Geometry ?? new GeometryElement(new GeometryObject[0]), instance.GetTransform()) });
        var twin = Owner.Elements.OfType<FamilyInstance>().FirstOrDefault(i => i.Symbol == symbol && (i.Location as LocationPoint)?.Point.IsAlmostEqualTo(location) == true);
        Owner.Add(instance);
        if (twin != null)
            Owner.PostFailure(new FailureMessage(BuiltInFailures.OverlapFailures.DuplicateInstances).SetFailingElements(new List<ElementId> { twin.Id, instance.Id }));
        return instance;
    }
}
