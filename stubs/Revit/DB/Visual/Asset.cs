// Stands in for Revit's API: Autodesk.Revit.DB.Visual.Asset.
namespace Autodesk.Revit.DB.Visual;

public class Asset
{
    public string Name { get; set; }
}
