using System;
using System.Net.Http;
using KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE;
using Melvemex.AutoUpdate;

namespace UpdateClient
{
    /// <summary>
    /// Learns of a newer version from the add-in's own requests: a server that answers with a
    /// conflict no longer serves this version, so the update is mandatory and is announced once.
    /// </summary>
    public class UpdateService : IUpdateService
    {
        private readonly UpdateSession _updateSession = new UpdateSession();
        private bool _announced;

        public event EventHandler UpdateAvailable;

        public DelegatingHandler CreateMessageHandler(HttpMessageHandler innerHandler)
        {
            return new ServerErrorHandler(_updateSession, innerHandler);
        }

        public UpdateStatus GetUpdateStatus()
        {
            if (!_updateSession.HasConflict)
            {
                return UpdateStatus.CheckNotStarted;
            }
            if (!_announced)
            {
                _announced = true;
                UpdateAvailable?.Invoke(this, EventArgs.Empty);
            }
            return UpdateStatus.Mandatory;
        }
    }
}
