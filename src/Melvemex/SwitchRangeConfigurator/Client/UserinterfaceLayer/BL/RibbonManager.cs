using Autodesk.Revit.UI;
using JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.BL
{
    public interface IRibbonManager : IRibbonPanelManager
    {
        void UpdatePanel(string tabName, string panelName);
    }

    /// <summary>
    /// The add-in's panels on the ribbon; updating a panel hides it once nothing on it is visible.
    /// </summary>
    public class RibbonManager : RibbonPanelManager, IRibbonManager
    {
        public RibbonManager(UIControlledApplication application, string currentLanguage) : base(application, currentLanguage)
        {
        }

        public void UpdatePanel(string tabName, string panelName)
        {
            HidePanelIfEmpty(tabName, panelName);
        }
    }
}
