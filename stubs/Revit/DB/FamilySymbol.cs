// Stands in for Revit's API: Autodesk.Revit.DB.FamilySymbol.
namespace Autodesk.Revit.DB;

public class FamilySymbol : ElementType
{
    Category category;

    public Family Family { get; set; }
    public bool IsActive { get; private set; }
    public override string FamilyName { get => Family?.Name ?? ""; set { } }
    public override Category Category { get => category ?? Family?.FamilyCategory; set => category = value; }

    public void Activate()
    {
        if (IsActive) return;
        Document.Changed(this, () => IsActive = false);
        IsActive = true;
    }

    internal override bool DependsOn(Element other) => other == Family;
}
