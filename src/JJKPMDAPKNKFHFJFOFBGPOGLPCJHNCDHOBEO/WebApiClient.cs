/*
 * Wraps one HttpClient that calls a remote web API, one public method per route, returning either
 * catalogue data or downloadable resource streams. Each public method first checks its arguments
 * and then builds a relative URL through BuildUri: FormOf resolves the route template, the path
 * arguments are applied, and language and localization are appended as query parameters. The
 * result then goes to GetJsonAsync, which deserializes the body with Json.NET, or to
 * DownloadFileAsync, which returns the body stream with its file name. Both go through
 * SendGetAsync, which checks the status code and adds request details to a failing HttpException
 * before rethrowing it. The constructor must set every field before InitializeHttpClient reads
 * them to build the handler pipeline and default headers.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Cache;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace JJKPMDAPKNKFHFJFOFBGPOGLPCJHNCDHOBEO
{
    public class WebApiClient : Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi.IWebApiClient, IDisposable
    {
        /// <summary>
        /// Sent as a default request header on every call and also placed in the path of several
        /// routes.
        /// </summary>
        private readonly string articleProviderName;

        /// <summary>
        /// Only used once, when InitializeHttpClient asks it for the authentication layer of the
        /// handler pipeline.
        /// </summary>
        private readonly Authentication.IAuthenticationService exceptionHandlingSystem;

        /// <summary>
        /// Supplies the outermost message handler, which wraps the whole pipeline built in
        /// InitializeHttpClient.
        /// </summary>
        private readonly KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE.IUpdateService webApiProxyCertificateProvider;

        private readonly string revitVersion;

        private readonly string productName;

        /// <summary>
        /// Chooses the request cache policy of the innermost WebRequestHandler: true keeps the
        /// default caching, false disables caching and storing.
        /// </summary>
        private readonly bool webApiProxyUseCache;

        private readonly string webApiUrl;

        /// <summary>
        /// The single client shared by every request; it is created by InitializeHttpClient and
        /// released only by Dispose.
        /// </summary>
        private HttpClient httpClient;

        /// <summary>
        /// Unlike the readonly fields, language and localization can change after construction, and
        /// BuildUri reads them each time it builds a URL.
        /// </summary>
        private string language;

        private string localization;

        /// <summary>
        /// productName and revitVersion are not checked here. An unusable productName only fails
        /// later, when InitializeHttpClient builds the User-Agent header, because
        /// ProductHeaderValue rejects invalid product tokens.
        /// </summary>
        public WebApiClient(string webApiUrl, string articleProviderName, string productName, string language, string localization, bool webApiProxyUseCache, string revitVersion, Authentication.IAuthenticationService exceptionHandlingSystem, KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE.IUpdateService webApiProxyCertificateProvider)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // A string that is null, empty or only whitespace fails the check, so "  " is rejected
            // the same way as null.
            bool flag = string.IsNullOrWhiteSpace(webApiUrl);
            if (flag)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233556));
            }
            bool flag2 = string.IsNullOrWhiteSpace(articleProviderName);
            if (flag2)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233586));
            }
            bool flag3 = string.IsNullOrWhiteSpace(language);
            if (flag3)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233604));
            }
            bool flag4 = string.IsNullOrWhiteSpace(localization);
            if (flag4)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6674));
            }
            // All fields must be assigned before InitializeHttpClient runs, because that method
            // reads webApiUrl, articleProviderName, productName, revitVersion and the cache flag.
            this.articleProviderName = articleProviderName;
            this.language = language;
            this.localization = localization;
            this.webApiProxyUseCache = webApiProxyUseCache;
            this.revitVersion = revitVersion;
            this.productName = productName;
            this.webApiUrl = webApiUrl;
            this.exceptionHandlingSystem = exceptionHandlingSystem ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(6888));
            this.webApiProxyCertificateProvider = webApiProxyCertificateProvider ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233624));
            // The client is built once, here. Its headers keep the values the fields hold now, so
            // later changes to Language or Localization never reach the headers.
            this.InitializeHttpClient();
        }

        public string Language
        {
            get
            {
                return this.language;
            }
            set
            {
                // A new value takes effect on the next BuildUri call without rebuilding the
                // HttpClient, because language travels only as a query parameter, not as a header.
                bool flag = string.IsNullOrWhiteSpace(value);
                if (flag)
                {
                    throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13382));
                }
                this.language = value;
            }
        }

        public string Localization
        {
            get
            {
                return this.localization;
            }
            set
            {
                // Uses the same message key as the Language setter. Whitespace is rejected so that
                // BuildUri never appends an empty localization parameter.
                bool flag = string.IsNullOrWhiteSpace(value);
                if (flag)
                {
                    throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13382));
                }
                this.localization = value;
            }
        }

        /// <summary>
        /// Series, FrameTypes and CoverTypes all return this same instance, so every grouped call
        /// shares one HttpClient and the current language and localization.
        /// </summary>
        public Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi.IWebApiClient Series => this;

        public Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi.IWebApiClient FrameTypes => this;

        public Melvemex.SwitchRangeConfigurator.Client.InfrastructureLayer.WebApi.IWebApiClient CoverTypes => this;

        public void Dispose()
        {
            // After this the client cannot send, so any later call on this instance fails when
            // HttpClient raises ObjectDisposedException.
            this.httpClient.Dispose();
        }

        public async Task<DTOCategory> GetCategoryAsync(FunctionCategory category)
        {
            // Enum.IsDefined rejects cast numbers that have no named member, for example
            // (FunctionCategory)999. NotSpecified is rejected on top of that, even though it is
            // defined.
            bool flag = !Enum.IsDefined(typeof(FunctionCategory), category) || category == FunctionCategory.NotSpecified;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(31332));
            }
            // The category travels as its integer value, so renumbering the enum changes the
            // requested URL.
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249164), new object[]
            {
                (int)category
            });
            return await this.GetJsonAsync<DTOCategory>(uri);
        }

        public async Task<IEnumerable<DTOConfiguration>> GetConfigurationsAsync(int frameId, List<int> coverTypeIds, ElementOrientations orientation)
        {
            // Ids start at 1, so both 0 and negative values are rejected before any request is
            // made.
            bool flag = frameId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246136));
            }
            bool flag2 = coverTypeIds == null;
            if (flag2)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249214));
            }
            // A null list and an empty list fail with different exception types but share the same
            // message key.
            bool flag3 = !coverTypeIds.Any<int>();
            if (flag3)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249214));
            }
            bool flag4 = !Enum.IsDefined(typeof(ElementOrientations), orientation);
            if (flag4)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249242));
            }
            // Only frameId and the orientation value go into the URL. The cover type ids are sent
            // in the body instead.
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249268), new object[]
            {
                frameId,
                (int)orientation
            });
            // The ids are posted as a JSON array, so [3, 7] becomes the body "[3,7]". The content
            // type and the Accept header are both resolved from the same key through FormOf, which
            // keeps them in step.
            HttpResponseMessage responseMessage = await this.SendPostAsync(uri.ToString(), new StringContent(JsonConvert.SerializeObject(coverTypeIds), Encoding.UTF8, FormOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(64238)))).ConfigureAwait(false);
            string content = await responseMessage.Content.ReadAsStringAsync();
            // If the body is the JSON literal null, Json.NET returns null rather than an empty
            // list.
            return JsonConvert.DeserializeObject<List<DTOConfiguration>>(content);
        }

        public async Task<DTOResourceInfo> HOBOJHDDOFECOJNMLFDNIPKJDIONMGMGHBNJ(int coverClassesId)
        {
            // The id is checked here, and its route also carries articleProviderName and
            // revitVersion from the instance fields.
            bool flag = coverClassesId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249300));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249332), new object[]
            {
                this.articleProviderName,
                coverClassesId,
                this.revitVersion
            });
            // Through DownloadFileAsync a 404 becomes null instead of an exception, so callers
            // must handle a missing resource.
            return await this.DownloadFileAsync(uri);
        }

        public async Task<DTOResourceInfo> GetCoverFunctionImageAsync(Functions function)
        {
            // Both function image methods share this check and its message key but use different
            // routes.
            bool flag = !Enum.IsDefined(typeof(Functions), function);
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249432));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249452), new object[]
            {
                (int)function
            });
            return await this.DownloadFileAsync(uri);
        }

        public async Task<DTOResourceInfo> GetFloorProbeFunctionImageAsync(Functions function)
        {
            bool flag = !Enum.IsDefined(typeof(Functions), function);
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249432));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249488), new object[]
            {
                (int)function
            });
            return await this.DownloadFileAsync(uri);
        }

        public async Task<int> GetCoverTypeInitialPositionAsync(string coverGTIN)
        {
            // Whitespace is treated like null and raises ArgumentNullException.
            bool flag = string.IsNullOrWhiteSpace(coverGTIN);
            if (flag)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249546));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249568), new object[]
            {
                coverGTIN
            });
            // The body is expected to be a bare JSON number; for example, "4" deserializes to 4.
            return await this.GetJsonAsync<int>(uri);
        }

        public async Task<IEnumerable<DTOCoverType>> GetCoverTypesByUniqueFrameTypeIdAsync(int frameTypeId)
        {
            bool flag = frameTypeId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249612));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249638), new object[]
            {
                frameTypeId
            });
            return await this.GetJsonAsync<IEnumerable<DTOCoverType>>(uri);
        }

        /// <summary>
        /// hosted is not part of the path template. It is appended as a query parameter after
        /// BuildUri has already added language and localization.
        /// </summary>
        public async Task<DTOResourceInfo> DHDPJKICOGNBDLNFJKKDODPDFHBKGDDBHMGB(int frameId, bool hosted)
        {
            bool flag = frameId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246136));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249690), new object[]
            {
                this.articleProviderName,
                frameId,
                this.revitVersion
            }).AddParameter(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249768), hosted);
            // The caller receives the open response stream and takes over responsibility for it.
            return await this.DownloadFileAsync(uri);
        }

        public async Task<DTOResourceInfo> GetFramePreviewByFrameIdAsync(int frameId)
        {
            bool flag = frameId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(246136));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249784), new object[]
            {
                frameId
            });
            return await this.DownloadFileAsync(uri);
        }

        public async Task<IEnumerable<DTOFrame>> GetFramesByFrameTypeIdAsync(int frameTypeId)
        {
            bool flag = frameTypeId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249612));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249820), new object[]
            {
                frameTypeId
            });
            return await this.GetJsonAsync<IEnumerable<DTOFrame>>(uri);
        }

        public async Task<DTOFrameType> GetFrameTypeByGTINAsync(string frameGTIN)
        {
            bool flag = string.IsNullOrWhiteSpace(frameGTIN);
            if (flag)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249866));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249888), new object[]
            {
                frameGTIN
            });
            return await this.GetJsonAsync<DTOFrameType>(uri);
        }

        /// <summary>
        /// As with the other list routes, a failed request throws instead of returning an empty
        /// sequence.
        /// </summary>
        public async Task<IEnumerable<DTOFrameType>> GetFrameTypesByProgramIdAsync(int programId)
        {
            bool flag = programId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249932));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249954), new object[]
            {
                programId
            });
            return await this.GetJsonAsync<IEnumerable<DTOFrameType>>(uri);
        }

        /// <summary>
        /// Takes no arguments: the path depends only on revitVersion plus the language and
        /// localization query parameters.
        /// </summary>
        public async Task<DTOResourceInfo> AHMLCBKBMAABDCPGPEGAPOPKGGOGJFFGIEAP()
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250004), new object[]
            {
                this.revitVersion
            });
            return await this.DownloadFileAsync(uri);
        }

        /// <summary>
        /// The checks run in this order: wall type, orientation, maxElementNumber,
        /// frameProductLineId. When several arguments are bad, the first failing check decides
        /// which error is reported.
        /// </summary>
        public async Task<IEnumerable<DTOJunctionBox>> GetJunctionBoxes(int frameProductLineId, WallType wallType, ElementOrientations orientation, decimal maxElementNumber)
        {
            bool flag = !Enum.IsDefined(typeof(WallType), wallType);
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250056));
            }
            bool flag2 = !Enum.IsDefined(typeof(ElementOrientations), orientation);
            if (flag2)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249242));
            }
            // Zero is accepted; only negative values fail.
            bool flag3 = maxElementNumber < 0M;
            if (flag3)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250076));
            }
            bool flag4 = frameProductLineId <= 0;
            if (flag4)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(4644));
            }
            // The path arguments are ordered differently from the parameters (wall type,
            // orientation, max, product line), and BuildUri passes them on in exactly this order.
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250112), new object[]
            {
                (int)wallType,
                (int)orientation,
                maxElementNumber,
                frameProductLineId
            });
            return await this.GetJsonAsync<IEnumerable<DTOJunctionBox>>(uri);
        }

        /// <summary>
        /// These parameters hide the fields with the same names, so the path uses the values passed
        /// in. BuildUri still appends the instance language and localization fields as query
        /// parameters, and the default headers still carry the instance articleProviderName and
        /// revitVersion.
        /// </summary>
        public async Task<DTOJunctionBox> GetJunctionBoxByFamilyNameAsync(string familyName, string localization, string revitVersion, string articleProviderName, string language)
        {
            bool flag = string.IsNullOrWhiteSpace(familyName);
            if (flag)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(220614));
            }
            bool flag2 = string.IsNullOrWhiteSpace(articleProviderName);
            if (flag2)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250332));
            }
            // PathPartChecks validates these three values before they are placed into the path.
            JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.PathPartChecks.CheckLocalization(localization);
            JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.PathPartChecks.CheckLanguage(language);
            JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA.PathPartChecks.CheckRevitVersion(revitVersion);
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250374), new object[]
            {
                familyName,
                localization,
                revitVersion,
                articleProviderName,
                language
            });
            return await this.GetJsonAsync<DTOJunctionBox>(uri);
        }

        /// <summary>
        /// Uses the same query parameter key for hosted as the frame download above.
        /// </summary>
        public async Task<DTOResourceInfo> CLLGPKOLOCDLIBKDIJAGIHLFDEFAPDNPCBLK(int junctionBoxId, bool hosted)
        {
            bool flag = junctionBoxId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250576));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250606), new object[]
            {
                junctionBoxId,
                this.revitVersion
            }).AddParameter(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(249768), hosted);
            return await this.DownloadFileAsync(uri);
        }

        /// <summary>
        /// Only articleProviderName selects the list; there are no arguments to check.
        /// </summary>
        public async Task<IEnumerable<DTOManufacturer>> GetManufacturersAsync()
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250702), new object[]
            {
                this.articleProviderName
            });
            return await this.GetJsonAsync<IEnumerable<DTOManufacturer>>(uri);
        }

        public async Task<DTOResourceInfo> BKPMJDCGDKJOMKOEDFGFMIJCBOPMADGOPKDP()
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250740), new object[]
            {
                this.revitVersion
            });
            return await this.DownloadFileAsync(uri);
        }

        public async Task<DTOResourceInfo> NGJGOPKGPCPLBOEIMFFJLFNHIAIIMNADBKBN()
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250806), new object[]
            {
                this.revitVersion
            });
            return await this.DownloadFileAsync(uri);
        }

        /// <summary>
        /// Unlike the other id-based methods, seriesId has no range check, so 0 or negative values
        /// are sent to the server unchanged.
        /// </summary>
        public async Task<IEnumerable<DTOProgram>> GetProgramsBySeriesIdAsync(int seriesId)
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250866), new object[]
            {
                seriesId
            });
            return await this.GetJsonAsync<IEnumerable<DTOProgram>>(uri);
        }

        public async Task<IEnumerable<DTOSeries>> GetSeriesAsync()
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250908), new object[]
            {
                this.articleProviderName
            });
            return await this.GetJsonAsync<IEnumerable<DTOSeries>>(uri);
        }

        public async Task<DTOResourceInfo> GHAKJIJFMKOANLLAEOFGFBALEDKADNGNKGFH(int spoutId)
        {
            // Rejects ids below 1. The download route also includes revitVersion.
            bool flag = spoutId < 1;
            if (flag)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250972));
            }
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(250990), new object[]
            {
                spoutId,
                this.revitVersion
            });
            return await this.DownloadFileAsync(uri);
        }

        /// <summary>
        /// frameProductLineId is not range-checked here, unlike in GetJunctionBoxes.
        /// </summary>
        public async Task<IEnumerable<DTOSpout>> GetSpoutsAsync(int frameProductLineId)
        {
            UrlBuilding.UrlBuilder uri = this.BuildUri(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251060), new object[]
            {
                this.articleProviderName,
                frameProductLineId
            });
            return await this.GetJsonAsync<IEnumerable<DTOSpout>>(uri);
        }

        /// <summary>
        /// FormOf resolves the template, and WithArguments receives args in exactly the order each
        /// caller lists them. Every URL then gets the current language and localization as query
        /// parameters, added last.
        /// </summary>
        private UrlBuilding.UrlBuilder BuildUri(string rawUri, params object[] args)
        {
            UrlBuilding.UrlBuilder uri = new UrlBuilding.UrlBuilder(FormOf(rawUri));
            uri.WithArguments(args).AddParameter(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233660), this.language).AddParameter(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233672), this.localization);
            return uri;
        }

        /// <summary>
        /// Route templates and the media type are hidden strings; the add-in's config gives each its
        /// form, keyed by the hidden string.
        /// </summary>
        private static string FormOf(string hidden)
        {
            // When the config has no entry for the key, the key string itself is used unchanged as
            // the template or media type.
            return AppSettings.Instance[hidden] ?? hidden;
        }

        private static string GetProductVersion()
        {
            // The settings manager is looked up by a named key in the service locator each time
            // this runs, which happens once per InitializeHttpClient call.
            return ServiceLocator.Instance.Resolve<Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Managers.ISettingsManager>(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2206)).Version;
        }

        private async Task<HttpResponseMessage> SendGetAsync(string requestUri)
        {
            HttpResponseMessage responseMessage = null;
            try
            {
                // requestUri is relative and is resolved against the client's BaseAddress.
                responseMessage = await this.httpClient.GetAsync(requestUri);
                // Turns any non-2xx response into a ServiceException that carries the status code.
                this.EnsureSuccessStatusCode(responseMessage);
                return responseMessage;
            }
            catch (HttpException ex)
            {
                // Releases the response before rethrowing, because the caller never receives it on
                // this path.
                responseMessage?.Dispose();
                // Adds the base address and the relative request URI to the exception's Data so
                // handlers higher up can log the exact request. The bare throw keeps the original
                // stack trace.
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251130), this.httpClient.BaseAddress);
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251168), requestUri);
                throw;
            }
        }

        private async Task<DTOResourceInfo> DownloadFileAsync(UrlBuilding.UrlBuilder uri)
        {
            HttpResponseMessage responseMessage = null;
            try
            {
                // SendGetAsync has already checked the status, so an error response normally
                // arrives here as an exception.
                responseMessage = await this.SendGetAsync(uri.ToString()).ConfigureAwait(false);
                this.EnsureSuccessStatusCode(responseMessage);
                Stream stream = await responseMessage.Content.ReadAsStreamAsync();
                // A 204 response yields a DTOResourceInfo with a null stream and null name, not
                // null itself. Null is kept for the 404 case below.
                if (responseMessage.StatusCode == HttpStatusCode.NoContent)
                {
                    return new DTOResourceInfo(null, null);
                }
                // Any success other than 204 is expected to carry a Content-Disposition header,
                // and its FileName becomes the resource name. On this path the response is not
                // disposed, so the stream stays readable for the caller.
                string fileName = responseMessage.Content.Headers.ContentDisposition.FileName;
                return new DTOResourceInfo(stream, fileName);
            }
            catch (HttpExceptions.ServiceException ex)
            {
                responseMessage?.Dispose();
                // A 404 becomes null, and every other status is rethrown unchanged. Three outcomes
                // are therefore possible: a populated resource, an empty one (204), or null (404).
                if (ex.HttpStatusCode == HttpStatusCode.NotFound)
                {
                    return null;
                }
                throw;
            }
            catch (HttpException ex)
            {
                responseMessage?.Dispose();
                // Handles a 404 reported as an HttpException the same way: null instead of an
                // exception.
                if (ex.GetHttpCode() == 404)
                {
                    return null;
                }
                throw;
            }
        }

        private async Task<T> GetJsonAsync<T>(UrlBuilding.UrlBuilder uri)
        {
            // Unlike DownloadFileAsync, a 404 here is not converted: every failure from
            // SendGetAsync reaches the caller as an exception.
            HttpResponseMessage responseMessage = await this.SendGetAsync(uri.ToString()).ConfigureAwait(false);
            string content = await responseMessage.Content.ReadAsStringAsync();
            // The whole body is read as a string before Json.NET deserializes it into T.
            return JsonConvert.DeserializeObject<T>(content);
        }

        private async Task<HttpResponseMessage> SendPostAsync(string requestUri, HttpContent content)
        {
            HttpResponseMessage responseMessage = null;
            try
            {
                // Follows the same relative-URI, status-check and exception-data steps as
                // SendGetAsync, using POST with the given content.
                responseMessage = await this.httpClient.PostAsync(requestUri, content);
                this.EnsureSuccessStatusCode(responseMessage);
                return responseMessage;
            }
            catch (HttpException ex)
            {
                responseMessage?.Dispose();
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251130), this.httpClient.BaseAddress);
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(251168), requestUri);
                throw;
            }
        }

        private void EnsureSuccessStatusCode(HttpResponseMessage responseMessage)
        {
            // A null response makes the comparison false, so no exception is thrown. Any 2xx
            // status passes; for example, a 500 throws with its status code and reason phrase in
            // the formatted message.
            bool flag = responseMessage?.IsSuccessStatusCode == false;
            if (flag)
            {
                throw new HttpExceptions.ServiceException(string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233688), responseMessage.StatusCode, responseMessage.ReasonPhrase), responseMessage.StatusCode);
            }
        }

        private void InitializeHttpClient()
        {
            // Disposes any previous client before replacing it, so calling this again does not
            // leave the old client's resources open.
            this.httpClient?.Dispose();
            // The innermost handler decompresses gzip and deflate bodies and applies the cache
            // policy chosen by webApiProxyUseCache.
            WebRequestHandler webRequestHandler = new WebRequestHandler
            {
                AutomaticDecompression = (DecompressionMethods.GZip | DecompressionMethods.Deflate),
                CachePolicy = (this.webApiProxyUseCache ? new RequestCachePolicy(RequestCacheLevel.Default) : new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore))
            };
            // Requests pass from the outermost handler inward: the certificate provider's handler,
            // then authentication, exception logging, service availability and response checking,
            // and finally WebRequestHandler. Responses travel back out in the reverse order. new
            // Uri requires webApiUrl to be an absolute URI, otherwise it throws.
            this.httpClient = new HttpClient(this.webApiProxyCertificateProvider.CreateMessageHandler(this.exceptionHandlingSystem.CreateAuthenticationHandler(new HttpHandlers.ExceptionLoggingHandler(new MessageHandlers.ServiceAvailabilityHandler(new HttpHandlers.ResponseCheckingHandler(webRequestHandler))))))
            {
                BaseAddress = new Uri(this.webApiUrl)
            };
            this.httpClient.DefaultRequestHeaders.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233812), this.articleProviderName);
            // The User-Agent is built from productName and the version read from the settings
            // manager.
            this.httpClient.DefaultRequestHeaders.UserAgent.Add(new ProductInfoHeaderValue(new ProductHeaderValue(this.productName, WebApiClient.GetProductVersion())));
            // The Accept list is cleared first so that the configured media type is the only one
            // sent.
            this.httpClient.DefaultRequestHeaders.Accept.Clear();
            this.httpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue(FormOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(64238))));
            // revitVersion is sent as a header on every request, in addition to appearing in the
            // paths of the download routes.
            this.httpClient.DefaultRequestHeaders.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233844), this.revitVersion);
        }
    }
}
