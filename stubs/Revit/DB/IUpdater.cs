// Stands in for Revit's API: Autodesk.Revit.DB.IUpdater.
namespace Autodesk.Revit.DB;

public interface IUpdater
{
    void Execute(UpdaterData data);
    string GetAdditionalInformation();
    ChangePriority GetChangePriority();
    UpdaterId GetUpdaterId();
    string GetUpdaterName();
}
