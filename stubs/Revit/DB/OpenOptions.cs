// Stands in for Revit's API: Autodesk.Revit.DB.OpenOptions.
namespace Autodesk.Revit.DB;

public class OpenOptions
{
    WorksetConfiguration configuration = new WorksetConfiguration();
    public void SetOpenWorksetsConfiguration(WorksetConfiguration config) => configuration = config;
}
