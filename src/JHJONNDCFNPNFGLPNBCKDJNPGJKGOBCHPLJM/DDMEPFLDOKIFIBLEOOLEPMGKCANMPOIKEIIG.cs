using Autodesk.Revit.UI;

namespace JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM
{
    public interface DDMEPFLDOKIFIBLEOOLEPMGKCANMPOIKEIIG
    {
        RibbonPanel GetOrCreatePanel(string tabName, string panelName);

        void HidePanelIfEmpty(string tabName, string panelName);
    }
}
