// Stands in for Revit's API: Autodesk.Revit.DB.FamilyInstance.
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Structure;

namespace Autodesk.Revit.DB;

public class FamilyInstance : Instance
{
    Category category;

    public FamilySymbol Symbol { get; set; }
    public Element Host { get; set; }
    public Reference HostFace { get; set; }
    public Element SuperComponent { get; set; }
    MEPModel mepModel;
    public MEPModel MEPModel { get => mepModel ??= new MEPModel(this); set => mepModel = value; }
    public override string Name { get => Symbol?.Name ?? base.Name; set => base.Name = value; }
    public StructuralType StructuralType { get; set; }
    public bool Mirrored { get; set; }
    public bool IsWorkPlaneFlipped { get; set; }
    public XYZ HandOrientation { get; set; } = XYZ.BasisX;
    public XYZ FacingOrientation { get; set; } = XYZ.BasisY;
    public Space Space { get; set; }
    public override Category Category { get => category ?? Symbol?.Category; set => category = value; }

    public Space get_Space(Phase phase) => Space;
    public override ElementId GetTypeId() => Symbol?.Id ?? ElementId.InvalidElementId;

    public override Transform GetTransform()
    {
        var transform = Transform.Identity;
        transform.Origin = (Location as LocationPoint)?.Point ?? XYZ.Zero;
        transform.BasisX = HandOrientation;
        transform.BasisY = FacingOrientation;
        transform.BasisZ = HandOrientation.CrossProduct(FacingOrientation);
        return transform;
    }

    internal override bool DependsOn(Element other) => other == Symbol || other == Host;
}
