using System;

namespace Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces
{
    /// <summary>
    /// The user's current configuration as the side menu reads and saves it.
    /// </summary>
    public interface IConfigurationModel
    {
        string Language { get; set; }

        string Localization { get; set; }

        DateTime CommunicationChannelUpdateDate { get; set; }

        void Save();
    }
}
