using Melvemex.SwitchRangeConfigurator.Client.BusinessLogicLayer;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    /// <summary>
    /// The application's description with its branding entries, as the start looks it up.
    /// </summary>
    public class Brandings : ApplicationConfiguration
    {
    }
}
