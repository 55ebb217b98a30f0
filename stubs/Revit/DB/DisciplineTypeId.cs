// Stands in for Revit's API: Autodesk.Revit.DB.DisciplineTypeId.
namespace Autodesk.Revit.DB;

public static class DisciplineTypeId
{
    public static ForgeTypeId Architecture { get; } = new ForgeTypeId("autodesk.spec.discipline:Architecture");
    public static ForgeTypeId Common { get; } = new ForgeTypeId("autodesk.spec.discipline:Common");
    public static ForgeTypeId Electrical { get; } = new ForgeTypeId("autodesk.spec.discipline:Electrical");
    public static ForgeTypeId Energy { get; } = new ForgeTypeId("autodesk.spec.discipline:Energy");
    public static ForgeTypeId Hvac { get; } = new ForgeTypeId("autodesk.spec.discipline:Hvac");
    public static ForgeTypeId Infrastructure { get; } = new ForgeTypeId("autodesk.spec.discipline:Infrastructure");
    public static ForgeTypeId Piping { get; } = new ForgeTypeId("autodesk.spec.discipline:Piping");
    public static ForgeTypeId Structural { get; } = new ForgeTypeId("autodesk.spec.discipline:Structural");
}
