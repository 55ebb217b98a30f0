// Stands in for Revit's API: Autodesk.Revit.UI.UIApplication.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI;

public class UIApplication
{
    public UIApplication(Application application) { Application = application; Active = this; }
    internal static UIApplication Active { get; private set; }
    public Application Application { get; }
    public UIDocument ActiveUIDocument { get; set; }
}
