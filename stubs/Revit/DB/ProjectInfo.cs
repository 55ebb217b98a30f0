// Stands in for Revit's API: Autodesk.Revit.DB.ProjectInfo.
namespace Autodesk.Revit.DB;

public class ProjectInfo : Element
{
    public string Number { get; set; } = "";
    public string OrganizationDescription { get => organizationDescription; set { var old = organizationDescription; Document?.Changed(this, () => organizationDescription = old); organizationDescription = value; } }
    string organizationDescription = "";
}
