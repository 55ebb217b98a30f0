using System.Reflection;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;

namespace Melvemex.SharedUtilities
{
    /// <summary>
    /// Reaches the full application behind the one Revit hands to add-ins at startup.
    /// </summary>
    public class UiControlledApplicationAdapter
    {
        private readonly UIControlledApplication application;

        public UiControlledApplicationAdapter(UIControlledApplication application)
        {
            this.application = application;
        }

        public Application GetApplication()
        {
            var uiApplication = (UIApplication)typeof(UIControlledApplication)
                .GetField("m_uiapplication", BindingFlags.NonPublic | BindingFlags.Instance)
                .GetValue(application);
            return uiApplication.Application;
        }
    }
}
