using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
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
    /// number.
    /// </summary>
    public class CommunicationChannel : ICommunicationChannel
    {
        private readonly string serverUrl;
        private readonly DateTime updateDate;
        private readonly ICommunicationChannelClient client;
        private readonly HttpMessageHandler handler;
        private readonly string localization;
        private readonly string language;
        private readonly int maxAgeDays;
        private readonly int maxCount;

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

        public IList<string> GetMessages()
        {
            string json = client.GetAsync(serverUrl + "?localization=" + Uri.EscapeDataString(localization) + "&language=" + Uri.EscapeDataString(language), handler).Result;
            return JsonConvert.DeserializeObject<List<Message>>(json)
                .Where(message => message.Date > updateDate && message.Date >= DateTime.Today.AddDays(-maxAgeDays))
                .OrderByDescending(message => message.Date)
                .Take(maxCount)
                .Select(message => message.Text)
                .ToList();
        }

        private class Message
        {
            public DateTime Date { get; set; }
            public string Text { get; set; }
        }
    }
}
