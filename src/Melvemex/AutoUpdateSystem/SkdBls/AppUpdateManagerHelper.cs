using System;
using System.Net.Http;
using System.Reflection;
using System.Text;
using System.Threading.Tasks;
using Melvemex.AutoUpdateSystem.CommunicationLayer.BL.AppUpdateManager.CustomerLicenseInfoSystem;
using Melvemex.SharedUtilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Melvemex.AutoUpdateSystem.SkdBls
{
    /// <summary>
    /// Where and for what the update server is asked: the server's address is the add-in's
    /// setting keyed by the given update location.
    /// </summary>
    public class UpdateCheckerOptions
    {
        public UpdateCheckerOptions(string autoUpdateUrl, Assembly assembly, string appGenericName)
        {
            UpdateUrl = AppSettings.Instance[autoUpdateUrl];
            Version = assembly.GetName().Version;
            AppGenericName = appGenericName;
        }

        public string UpdateUrl { get; }

        public Version Version { get; }

        public string AppGenericName { get; }
    }

    public interface IAppUpdateManagerHelper
    {
        void AddLicenseValidatedHandler(EventHandler handler);

        void RemoveLicenseValidatedHandler(EventHandler handler);
    }

    /// <summary>
    /// Has the update server validate this customer's licence and tells the handlers only when it
    /// did; a refusal is shown to the user with the server's message.
    /// </summary>
    public class AppUpdateManagerHelper : IAppUpdateManagerHelper
    {
        private readonly UpdateCheckerOptions options;
        private readonly IDialogService dialogService;
        private readonly int startDelaySeconds;
        private readonly HttpMessageHandler handler;
        private Task validation;

        private event EventHandler LicenseValidated;

        public AppUpdateManagerHelper(UpdateCheckerOptions options, IDialogService dialogService, int startDelaySeconds, HttpMessageHandler handler)
        {
            this.options = options;
            this.dialogService = dialogService;
            this.startDelaySeconds = startDelaySeconds;
            this.handler = handler;
        }

        /// <summary>
        /// The first handler starts the validation.
        /// </summary>
        public void AddLicenseValidatedHandler(EventHandler handler)
        {
            LicenseValidated += handler;
            validation ??= Task.Run(ValidateLicenseAsync);
        }

        public void RemoveLicenseValidatedHandler(EventHandler handler)
        {
            LicenseValidated -= handler;
        }

        public Task Validation => validation;

        private async Task ValidateLicenseAsync()
        {
            try
            {
                if (string.IsNullOrWhiteSpace(options.UpdateUrl))
                {
                    LogMessage.Info("No update server is set: the licence cannot be validated.");
                    return;
                }
                await Task.Delay(TimeSpan.FromSeconds(startDelaySeconds)).ConfigureAwait(false);
                string key = StringResources.Get(2206);
                string request = JsonConvert.SerializeObject(new
                {
                    Application = options.AppGenericName,
                    Version = options.Version.ToString(),
                    Machine = AppConfigHelper.Instance.Resolve<ICustomerLicenseInfoProvider>(key).GetMachineHash(),
                    LicenseKey = AppConfigHelper.Instance.Resolve<ICustomerLicenseInfoStore>(key).Load(),
                });
                using (var httpClient = new HttpClient(handler, false))
                {
                    HttpResponseMessage response = await httpClient.PostAsync(options.UpdateUrl, new StringContent(request, Encoding.UTF8, "application/json")).ConfigureAwait(false);
                    response.EnsureSuccessStatusCode();
                    JObject answer = JObject.Parse(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
                    if ((bool?)answer["licenseValid"] == true)
                    {
                        LicenseValidated?.Invoke(this, EventArgs.Empty);
                    }
                    else if (answer["message"] != null)
                    {
                        dialogService.ShowMessage((string)answer["message"]);
                    }
                }
            }
            catch (Exception exception)
            {
                LogMessage.Error(StringResources.Get(2972), exception);
            }
        }
    }
}
