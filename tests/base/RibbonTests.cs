using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.BL;
using Xunit;

namespace Tests.Base
{
    public class RibbonTests
    {
        [Fact]
        public void ThePanelIsMadeOnceOnItsTabAndHiddenWithItsTabWhileNothingOnItShows()
        {
            var application = new UIControlledApplication(new UIApplication(new Application()));
            var ribbon = new RibbonManager(application, "2206");

            Autodesk.Revit.UI.RibbonPanel panel = ribbon.GetOrCreatePanel("3250", "3274");
            Assert.Same(panel, ribbon.GetOrCreatePanel("3250", "3274"));
            Assert.Same(panel, application.GetRibbonPanels("3250").Single());

            ribbon.UpdatePanel("3250", "3274");

            Assert.False(panel.Visible);
            Assert.False(Autodesk.Windows.ComponentManager.Ribbon.Tabs.Single(tab => tab.Name == "3250").IsVisible);
        }
    }
}
