/*
 * Sends analytics records as JSON over HTTP POST to the URL given at construction. Each public
 * overload casts its model to EntityModel and picks a fixed index name. The private Transmit maps
 * the model to an ECS document, enriches it, validates the model's own JSON, and merges the two.
 * The merged object goes to a background task that posts once and, if the status is not a success,
 * waits five seconds and posts once more, logging the result. The mapper, validator and
 * serializers are static and shared by every instance.
 */
using DMANEMJDKPPEIACPIPKNFPLECBAKHGLHCBFN;
using NAHJEJIAMCFAMAAHLOGCLPBGMLIGNHCKEANJ;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;

namespace DataAnalyticsTransmission
{


    public class DataAnalyticsTransmitter : IEventTransmitter, Analytics.IAnalyticsTransmitter
    {
        #region private Fields

        private static readonly EBAHCDEEOGBHNPNEMLCJJCANJDOPJPIGJBFE.IMapper mapper;
        private static readonly JsonKeyValidator modelProcessor;
        private static readonly JsonSerializer modelSerializer;
        private static readonly JsonSerializerSettings serializerSettings;
        private static readonly JsonSerializer entitySerializer;
        private readonly string indexUrl;
        private readonly HttpClient httpClient;
        private readonly Func<string> getTokenFunc;
        private readonly IEntityEnricher entityEnricher;
        /// <summary>
        /// A logger is looked up on every access, named after the file name (without extension) of
        /// the assembly that defines the runtime type.
        /// </summary>
        private DMANEMJDKPPEIACPIPKNFPLECBAKHGLHCBFN.ILog Log => DMANEMJDKPPEIACPIPKNFPLECBAKHGLHCBFN.LogProvider.GetLogger(System.IO.Path.GetFileNameWithoutExtension(System.Reflection.Assembly.GetAssembly(GetType()).Location));

        #endregion

        #region Public Constructors

        /// <summary>
        /// getToken is kept for PostAsync; the client and platform models are mapped to ECS types
        /// once, here, and handed to the enricher together with the project, project name and year
        /// callbacks.
        /// </summary>
        internal DataAnalyticsTransmitter(string indexName, Melvemex.DataAnalytics.Transmitter.Models.ClientModel clientModel, Melvemex.DataAnalytics.Transmitter.Models.PlatformModel platformModel, Func<string> getProject, Func<string> getToken, Func<string> getProjectName, Func<string> getYearOfLaunch, HttpMessageHandler messageHandler)
        {
            indexUrl = indexName;
            // With disposeHandler false, disposing this client leaves the supplied handler alive,
            // so whoever passed it keeps ownership; without a handler a default client is created.
            httpClient = (messageHandler != null
                                                                   ? new HttpClient(messageHandler, disposeHandler: false)
                                                                   : new HttpClient());
            getTokenFunc = getToken;
            entityEnricher = new EntityEnricher(mapper.Map<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsClient>(clientModel),
                                                                                            mapper.Map<ANKEDJGCOAEPIEPBGEMHIBPCOODMOMIBPKJE.EcsPlatform>(platformModel),
                                                                                            getProject, getProjectName, getYearOfLaunch);
        }

        /// <summary>
        /// The project and project-name callbacks are passed as null to the enricher.
        /// </summary>
        public DataAnalyticsTransmitter(string indexName, Melvemex.DataAnalytics.Transmitter.Models.ClientModel clientModel, Melvemex.DataAnalytics.Transmitter.Models.PlatformModel platformModel, Func<string> getToken, Func<string> getYearOfLaunch, HttpMessageHandler messageHandler)
            : this(indexName, clientModel, platformModel, null, getToken, null, getYearOfLaunch, messageHandler)
        {
        }

        /// <summary>
        /// Client, platform, year callback and handler are all null, so a default HttpClient is
        /// used.
        /// </summary>
        public DataAnalyticsTransmitter(string indexName, Func<string> getProject, Func<string> getToken)
            : this(indexName, null, null, getProject, getToken, null, null, null)
        {
        }

        #endregion

        #region Public Methods

        public void Transmit(Melvemex.DataAnalytics.Transmitter.Models.AppDownloadModel model)
        {
            Transmit(model: (Melvemex.DataAnalytics.Transmitter.Models.EntityModel)model, index: "tsc-app-downloads");
        }

        public void Transmit(Melvemex.DataAnalytics.Transmitter.Models.MepContentDownloadModel model)
        {
            // Both MEP content models share the same index.
            Transmit(model: (Melvemex.DataAnalytics.Transmitter.Models.EntityModel)model, index: "tsc-mepcontent");
        }

        public void Transmit(Melvemex.DataAnalytics.Transmitter.Models.MepContentPliDownloadModel model)
        {
            Transmit(model: (Melvemex.DataAnalytics.Transmitter.Models.EntityModel)model, index: "tsc-mepcontent");
        }
        public void Transmit(Melvemex.DataAnalytics.Transmitter.Models.AppEventModel model)
        {
            Transmit(model: (Melvemex.DataAnalytics.Transmitter.Models.EntityModel)model, index: "tsc-app-events");
        }
        public void Transmit(Melvemex.DataAnalytics.Transmitter.Models.ProjectInformationModel model)
        {
            Transmit(model: (Melvemex.DataAnalytics.Transmitter.Models.EntityModel)model, index: "tsc-project-details");
        }

        /// <summary>
        /// Same path as Transmit(AppEventModel).
        /// </summary>
        public void Send(Melvemex.DataAnalytics.Transmitter.Models.AppEventModel model)
        {
            Transmit(model);
        }

        #endregion

        #region Private Methods

        private void Transmit(Melvemex.DataAnalytics.Transmitter.Models.EntityModel model, string index)
        {
            // The ECS document is built from the model and then enriched before it is serialized,
            // so enriched values are part of the output.
            var entityModel = mapper.Map<FNAANKGJGIIEMEBEIGJKPOAHGEGDMMHBPPFO.EcsDocument>(model);
            entityEnricher.Enrich(entityModel);
            var jObject = JObject.FromObject(model, modelSerializer);
            // The runtime type name is passed, for example AppEventModel rather than EntityModel.
            modelProcessor.Validate(model.GetType().Name, jObject);
            // The entity serializer ignores default values, so unset ECS fields are left out of
            // the JSON.
            var jObjectModel = JObject.FromObject(entityModel, entitySerializer);
            // The model's JSON is merged into the entity JSON: on a shared key a plain value from
            // the model replaces the entity's, nested objects merge and arrays concatenate by
            // default.
            jObjectModel.Merge(jObject);
            Transmit(jObjectModel, index: index);
        }

        /// <summary>
        /// Returns at once without waiting for the post; the caller never sees a failure, which
        /// only reaches the log.
        /// </summary>
        internal virtual void Transmit(Newtonsoft.Json.Linq.JObject jObject, string index)
        {
            Task.Run(async () =>
            {
                try
                {
                    await TransmitWithRetryAsync(jObject, index);
                }
                catch (Exception ex)
                {
                    Log?.ErrorException(ex.Message + Environment.NewLine, ex);
                }
            });
        }

        /// <summary>
        /// Makes at most two attempts. An exception thrown by PostAsync is not retried here; it
        /// ends the attempt and reaches the catch in Transmit.
        /// </summary>
        protected async Task TransmitWithRetryAsync(JObject jObject, string index)
        {
            // The first response is disposed before the delay and retry.
            using (var responseMessage = await PostAsync(jObject, index))
            {
                if (responseMessage.IsSuccessStatusCode)
                {
                    Log?.Info(string.Format("Last event successfully transmitted to \"DataAnalytics\"-backend. {0}", responseMessage.StatusCode, Environment.NewLine));
                    return;
                }
            }
            // A non-success status on the first attempt waits 5000 ms before the only retry.
            await Task.Delay(5000);
            using (var retryResponseMessage = await PostAsync(jObject, index))
            {
                // On a second failure the response body is read and logged with the status code
                // and reason phrase.
                var loggingMessage = retryResponseMessage.IsSuccessStatusCode
                  ? ("Last event successfully transmitted to \"DataAnalytics\"-backend after retry. " + retryResponseMessage.RequestMessage.RequestUri.AbsoluteUri)
                  : ("Transmission to \"DataAnalytics\"-backend failed after retry. " + retryResponseMessage.RequestMessage.RequestUri.AbsoluteUri + Environment.NewLine +
                    "HTTP response to POST request caused error: " + retryResponseMessage.StatusCode + Environment.NewLine +
                    "Reason: " + retryResponseMessage.ReasonPhrase + Environment.NewLine + "Content: " + await retryResponseMessage.Content.ReadAsStringAsync() + Environment.NewLine);
                Log?.Info(loggingMessage + Environment.NewLine);
            }
        }

        private async Task<HttpResponseMessage> PostAsync(JObject jObject, string index)
        {
            using (var requestMessage = new HttpRequestMessage(HttpMethod.Post, indexUrl))
            {
                // The token is fetched for each request, so a retry uses a freshly obtained value;
                // a null callback or null token sends no Authorization header.
                var token = getTokenFunc?.Invoke();
                if (token != null)
                    requestMessage.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

                requestMessage.Content = CreateContent(jObject, index);
                // Only the request is disposed when this method returns; the response is returned
                // and the caller disposes it.
                var responseMessage = await httpClient.SendAsync(requestMessage);
                return responseMessage;
            }
        }

        private static HttpContent CreateContent(JObject jObject, string index)
        {
            var e = new Melvemex.DataAnalytics.Transmitter.EventHubModels.EventHubEvent()
            {
                Body = jObject,
                UserProperties = new Melvemex.DataAnalytics.Transmitter.EventHubModels.UserProperties
                {
                    IndexName = index
                }
            };
            // The payload is a JSON array holding one event whose body is the merged object and
            // whose user properties carry the index name.
            var content = new StringContent(JsonConvert.SerializeObject(new[] { e }, serializerSettings), Encoding.UTF8, "application/json");
            return content;
        }

        /// <summary>
        /// Runs once before any instance is created or static member is used, so every instance
        /// shares these objects.
        /// </summary>
        static DataAnalyticsTransmitter()
        {
            mapper = new AnalyticsMapper();
            modelProcessor = new JsonKeyValidator();
            modelSerializer = new JsonSerializer { ContractResolver = new DorriZo.Transmitter.ModelPropertyFilterContractResolver() };
            serializerSettings = new JsonSerializerSettings { DefaultValueHandling = DefaultValueHandling.Ignore };
            entitySerializer = JsonSerializer.Create(serializerSettings);
        }

        #endregion


    }
}
