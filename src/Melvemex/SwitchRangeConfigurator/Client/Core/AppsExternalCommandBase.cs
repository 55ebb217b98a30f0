using Autodesk.Revit.UI;
using MessageBoxServices;
using PlacementServices;

namespace Melvemex.SwitchRangeConfigurator.Client.Core
{
    /// <summary>
    /// Base of the commands that open the configurator: registers the services the dialog and
    /// the placement resolve by key, once per session, the catalogue client among them.
    /// </summary>
    public abstract class AppsExternalCommandBase : UserinterfaceLayer.Commands.ExternalCommandBase
    {
        protected void StartApps(UIApplication uiApplication)
        {
            InitializeServices(uiApplication);
            string key = StringTable.Get(2206);
            var sharedParameterService = new SharedParameterService();
            ServiceLocator.Instance.Register(key, typeof(MessageBoxService), new MessageBoxService());
            ServiceLocator.Instance.Register(key, typeof(FamilyService), new FamilyService());
            ServiceLocator.Instance.Register(key, typeof(SymbolService), new SymbolService());
            ServiceLocator.Instance.Register(key, typeof(LayerService), new LayerService());
            ServiceLocator.Instance.Register(key, typeof(SharedParameterService), sharedParameterService);
            ServiceLocator.Instance.Register(key, typeof(ElectroService), new ElectroService(sharedParameterService));
        }
    }
}
