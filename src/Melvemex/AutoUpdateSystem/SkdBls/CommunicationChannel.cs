using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using Melvemex.SharedUtilities;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLogic.InformationService;
using Newtonsoft.Json;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    public interface ICommunicationChannelClient
    {
        Task<string> GetAsync(string url, HttpMessageHandler handler);
    }

    public class CommunicationChannelClient : ICommunicationChannelClient
    {
        public CommunicationChannelClient(IServiceClient serviceClient)
        {
        }

        public async Task<string> GetAsync(string url, HttpMessageHandler handler)
        {
            using (var httpClient = new HttpClient(handler, false))
            {
                return await httpClient.GetStringAsync(url).ConfigureAwait(false);
            }
        }
    }

    public interface ICommunicationChannel
    {
        IList<string> GetMessages();
    }

    /// <summary>
    /// News for the user from the communication server, in the session's localization and
    /// language: the newest messages since the last update and of the last days, at most a given
    /// number. While started, the server is asked every half hour and the side menu told when the
    /// number of unread messages changes; once shown, they count as read.
    /// </summary>
    public class CommunicationChannel : ICommunicationChannel, INewsService
    {
        private static readonly TimeSpan PollInterval = TimeSpan.FromMinutes(30);
        private readonly string serverUrl;
        private DateTime updateDate;
        private readonly ICommunicationChannelClient client;
        private readonly HttpMessageHandler handler;
        private string localization;
        private string language;
        private readonly int maxAgeDays;
        private readonly int maxCount;
        private Timer timer;
        private int unreadCount;

        public CommunicationChannel(string serverUrl, DateTime updateDate, ICommunicationChannelClient client, HttpMessageHandler handler, string localization, string language, IntPtr ownerWindow, int maxAgeDays, int maxCount)
        {
            this.serverUrl = serverUrl;
            this.updateDate = updateDate;
            this.client = client;
            this.handler = handler;
            this.localization = localization;
            this.language = language;
            this.maxAgeDays = maxAgeDays;
            this.maxCount = maxCount;
        }

        public event EventHandler<AreNewNewsAvailableEventArgs> AreNewNewsAvailable;

        public IList<string> GetMessages()
        {
            return GetUnreadMessages().Select(message => message.Text).ToList();
        }

        public void Start()
        {
            timer ??= new Timer(state => CheckForNews(), null, TimeSpan.Zero, PollInterval);
        }

        public void Stop()
        {
            timer?.Change(Timeout.Infinite, Timeout.Infinite);
        }

        public void Close()
        {
            timer?.Dispose();
            timer = null;
        }

        /// <summary>
        /// The news of another localization or language; a started channel asks for them at once.
        /// </summary>
        public void Configure(string localization, string language)
        {
            this.localization = localization;
            this.language = language;
            timer?.Change(TimeSpan.Zero, PollInterval);
        }

        public int GetUnreadNewsCount() => unreadCount;

        /// <summary>
        /// News up to this date has been shown.
        /// </summary>
        public DateTime GetLastUpdateDate() => updateDate;

        public void OpenCommunicationChannel()
        {
            List<Message> unread = GetUnreadMessages();
            AppConfigHelper.Instance.Resolve<IBrandingDialogService>(StringResources.Get(2206)).ShowNotifications();
            if (unread.Count > 0)
            {
                updateDate = unread[0].Date;
            }
            unreadCount = 0;
            AreNewNewsAvailable?.Invoke(this, new AreNewNewsAvailableEventArgs(0, updateDate));
        }

        private List<Message> GetUnreadMessages()
        {
            // Task.Run keeps the request off the caller's synchronization context, so waiting here
            // on a UI thread does not hold up the handlers' continuations.
            string json = Task.Run(() => client.GetAsync(serverUrl + "?localization=" + Uri.EscapeDataString(localization) + "&language=" + Uri.EscapeDataString(language), handler)).Result;
            return JsonConvert.DeserializeObject<List<Message>>(json)
                .Where(message => message.Date > updateDate && message.Date >= DateTime.Today.AddDays(-maxAgeDays))
                .OrderByDescending(message => message.Date)
                .Take(maxCount)
                .ToList();
        }

        /// <summary>
        /// Runs on the timer: a failure to reach the server is only logged.
        /// </summary>
        private void CheckForNews()
        {
            try
            {
                int count = GetUnreadMessages().Count;
                if (count != unreadCount)
                {
                    unreadCount = count;
                    AreNewNewsAvailable?.Invoke(this, new AreNewNewsAvailableEventArgs(count, updateDate));
                }
            }
            catch (Exception exception)
            {
                LogMessage.Error(StringResources.Get(2972), exception);
            }
        }

        private class Message
        {
            public DateTime Date { get; set; }
            public string Text { get; set; }
        }
    }
}
