using System;
using Melvemex.SharedUtilities;

namespace Licensing
{
    /// <summary>
    /// Registers the application's description with the shared container, where the start and
    /// the licensing services look it up by the same key.
    /// </summary>
    public class ApplicationRegistry
    {
        public static ApplicationRegistry Instance { get; } = new ApplicationRegistry();

        public void Register(string applicationId, Type type, object applicationInfo)
        {
            AppConfigHelper.Instance.RegisterComponents(applicationId, type, applicationInfo);
        }
    }
}
