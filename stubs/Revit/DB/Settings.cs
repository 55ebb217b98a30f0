// Stands in for Revit's API: Autodesk.Revit.DB.Settings.
namespace Autodesk.Revit.DB;

public class Settings
{
    public Settings(Document document) { ElectricalSetting = new Electrical.ElectricalSetting(document); }
    public Electrical.ElectricalSetting ElectricalSetting { get; }
    public Categories Categories { get; } = new Categories();
}
