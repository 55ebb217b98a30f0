using Autodesk.Revit.UI;
using Melvemex.SwitchRangeConfigurator.Client;

namespace Lifecycle
{
    /// <summary>
    /// Hands the add-in's start and end on to the client application.
    /// </summary>
    public static class ApplicationController
    {
        public static Result Startup(UIControlledApplication application)
        {
            return App.OnStartup(application);
        }

        public static Result Shutdown(UIControlledApplication application)
        {
            return App.OnShutdown(application);
        }
    }
}
