using System;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Melvemex.DataAnalytics.Transmitter.Models;
using Melvemex.SharedUtilities;
using Melvemex.SwitchRangeConfigurator.Client.ContractLayer.Interfaces;
using Newtonsoft.Json;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    public interface IUsageReporter
    {
        Task ReportAsync(string feature);
    }

    /// <summary>
    /// Tells the analytics server which feature was used; nothing is sent when the add-in's
    /// settings name no server. Events handed to Send go the same way, without waiting, and a
    /// failure is only logged. The side menu's usage protocol and log-off go the same way; the menu
    /// signs out of the sign-in service itself.
    /// </summary>
    public class UsageReporter : IUsageReporter, ISaCLicensingService
    {
        public void Send(AppEventModel model)
        {
            ReportAsync(model.Event.Action).ContinueWith(task => LogMessage.Error(StringResources.Get(2972), task.Exception), TaskContinuationOptions.OnlyOnFaulted);
        }

        public void HandleProtocol(AppEventType eventType, string details)
        {
            Send(new AppEventModel(eventType));
        }

        public void HandleLogOff()
        {
            Send(new AppEventModel(AppEventType.Logout));
        }

        public async Task ReportAsync(string feature)
        {
            string url = AppSettings.Instance[StringResources.Get(2826)];
            if (string.IsNullOrWhiteSpace(url))
            {
                return;
            }
            string body = JsonConvert.SerializeObject(new { Application = RevitHost.ApplicationName, Feature = feature, Date = DateTime.UtcNow });
            using (var httpClient = new HttpClient(new LoggingDelegatingHandler(new ExceptionDelegatingHandler(new DefaultHttpMessageHandler()))))
            {
                (await httpClient.PostAsync(url, new StringContent(body, Encoding.UTF8, "application/json")).ConfigureAwait(false)).EnsureSuccessStatusCode();
            }
        }
    }
}
