using System;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Events
{
    /// <summary>
    /// Asks a gang to take another configuration; null clears it.
    /// </summary>
    public class ReconfigurationGangEventArgs : EventArgs
    {
        public ReconfigurationGangEventArgs(DTOConfiguration configuration)
        {
            Configuration = configuration;
        }

        public DTOConfiguration Configuration { get; }
    }
}
