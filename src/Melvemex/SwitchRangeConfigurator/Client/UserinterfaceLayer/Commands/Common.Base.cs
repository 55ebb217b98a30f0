/*
 * Builds the web-facing services a Revit command needs and registers each in ObjectManager under
 * the same shared key so later code can resolve them. It reads the already registered user
 * settings and application identity, applies the proxy credentials, and creates one web API
 * client. A product service is then layered on that client, and a dialog service is registered
 * alongside.
 */
using System;
using Autodesk.Revit.UI;
using AppIdentity;
using Authentication;
using ClientServices;
using Networking;
using ObjectManagement;
using ProtectedStrings;
using RevitContext;
using Updates;
using WebApi;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands
{
    public abstract class ExternalCommandBase
    {
        /// <summary>
        /// Needs UserSettings, ApplicationIdentity, AuthenticationService and UpdateChecker to be
        /// resolvable under the shared key before the call. The Revit version number goes to both
        /// the client and the product service.
        /// </summary>
        protected void InitializeServices(UIApplication a)
        {
            var b = ObjectManager.Instance.Resolve<UserSettings>(StringTable.Get(2206));
            var c = ObjectManager.Instance.Resolve<ApplicationIdentity>(StringTable.Get(2206));
            var d = a.Application.VersionNumber;
            WebProxyHandling.WebProxyErrorChecker.SetProxyCredentials(b.ProxyUserName, b.ProxyPassword);
            IWebApiClient e = new WebApiClient(b.WebApiBaseUrl, c.AppGuid, StringTable.Get(2206), b.Language, b.Localization, b.UseWebApiCache, d, ObjectManager.Instance.Resolve<AuthenticationService>(StringTable.Get(2206)), ObjectManager.Instance.Resolve<UpdateChecker>(StringTable.Get(2206)));
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IWebApiClient), e);
            var f = new ProductService(e, c.AppGenericName, d);
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IProductService), f);
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IDialogService), new DialogService());
        }
        protected ExternalCommandBase()
        {
        }
    }
}
