using System;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml.Linq;
using BFPADLGPCFNBPLJMCAEABGLAOEKMCMMFBCHK;
using HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN;
using KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE;
using Melvemex.AutoUpdate;

namespace UpdateClient
{
    /// <summary>
    /// Reads the update server's appcast (its enclosures' sparkle:version and url): a version newer
    /// than the main assembly's is told to the user through the notifier and handled, so the
    /// command stops. A server that answers with a conflict no longer serves this version, so the
    /// update is mandatory and is announced once. An appcast that can't be read lets the command go on.
    /// </summary>
    public class UpdateService : IUpdateService
    {
        private static readonly XNamespace Sparkle = "http://www.andymatuschak.org/xml-namespaces/sparkle";
        private readonly UpdateSession _updateSession = new UpdateSession();
        private readonly UpdateParameters _parameters;
        private readonly IUpdateNotifier _notifier;
        private readonly IUpdateClient _client;
        private bool _announced;

        public UpdateService(UpdateParameters parameters, IUpdateNotifier notifier)
        {
            _parameters = parameters;
            _notifier = notifier;
            _client = new UpdateHttpClient(CreateMessageHandler(new HttpClientHandler()));
        }

        public event EventHandler UpdateAvailable;

        public DelegatingHandler CreateMessageHandler(HttpMessageHandler innerHandler)
        {
            return new ServerErrorHandler(_updateSession, innerHandler);
        }

        public UpdateStatus GetUpdateStatus()
        {
            XElement latest = _updateSession.HasConflict ? null : ReadLatest();
            Version latestVersion = latest == null ? null : Version.Parse((string)latest.Attribute(Sparkle + "version"));
            Version currentVersion = _parameters.MainAssembly.GetName().Version;
            if (latestVersion != null && latestVersion > currentVersion)
            {
                // The update window's download fetches what the appcast names, its browser the item's release notes.
                SettingValues.LatestUpdateAssetUri = new Uri((string)latest.Attribute("url"));
                SettingValues.ReleaseNotesUri = new Uri((string)latest.Parent.Element(Sparkle + "releaseNotesLink"));
                _notifier.Notify(_parameters.AppsName, (string)latest.Attribute("url"), currentVersion, latestVersion);
                return UpdateStatus.Handled;
            }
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

        /// <summary>
        /// The appcast's enclosure of the highest version, or null when the appcast can't be read.
        /// Read off the caller's thread, so a waiting UI thread can't block the request's end.
        /// </summary>
        private XElement ReadLatest()
        {
            try
            {
                return XDocument.Load(Task.Run(() => _client.GetAppCastAsync(_parameters.Url)).Result)
                    .Descendants("enclosure").OrderByDescending(e => Version.Parse((string)e.Attribute(Sparkle + "version"))).FirstOrDefault();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
