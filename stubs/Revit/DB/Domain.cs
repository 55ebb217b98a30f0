// Stands in for Revit's API: Autodesk.Revit.DB.Domain.
namespace Autodesk.Revit.DB;

public enum Domain
{
    DomainElectrical = 2
}
