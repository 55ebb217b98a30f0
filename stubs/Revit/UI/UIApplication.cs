// Stands in for Revit's API: Autodesk.Revit.UI.UIApplication.
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.UI;

public class UIApplication
{
    public UIApplication(Application application) { Application = application; Active = this; }
    internal static UIApplication Active { get; private set; }
    public Application Application { get; }
    UIDocument activeUIDocument;

    public UIDocument ActiveUIDocument
    {
        get => activeUIDocument;
        set
        {
            activeUIDocument = value;
            if (value != null) value.Application = this;
            Active = this;
        }
    }
}
