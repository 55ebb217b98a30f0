using System.Collections.Generic;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers
{
    /// <summary>
    /// The user's settings of the configurator, kept in settings.xml.
    /// </summary>
    public interface ISettingsManager
    {
        string Language { get; set; }

        Dictionary<string, string> Languages { get; }

        string Localization { get; set; }

        Dictionary<string, string> Localizations { get; }

        SwitchRangeGroupProperties SwitchRangeConfiguration { get; set; }

        string LastSelectedCoverType { get; set; }

        string WebApiBaseUrl { get; }

        bool UseWebApiCache { get; }

        string Version { get; }

        void Save();
    }
}
