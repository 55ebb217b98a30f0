using Autodesk.Revit.UI;

namespace JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM
{
    public interface IRibbonPanelManager
    {
        RibbonPanel GetOrCreatePanel(string tabName, string panelName);

        void HidePanelIfEmpty(string tabName, string panelName);
    }
}
