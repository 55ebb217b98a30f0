/*
 * Gives command handlers the active Revit document and setup helpers that register services in
 * ObjectManager under one shared key. Handlers use these helpers to check login and update state,
 * wire up analytics, family loading and Revit context objects, and save the chosen switch range
 * configuration to user settings. RegisterFamilyService resolves the analytics transmitter that
 * RegisterAnalytics registers, so that registration should exist first.
 */
using System;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using Analytics;
using AppIdentity;
using Authentication;
using ClientServices;
using ExceptionHandling;
using Families;
using HttpHandlers;
using ObjectManagement;
using ProtectedStrings;
using RevitContext;
using Updates;
using WebApi;

namespace Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.Commands
{
    public class CommandHandlerBase
    {
        protected readonly UIDocument uiDocument;

        private SwitchRangeConfiguratorFeedback feedback;

        protected CommandHandlerBase(UIDocument a)
        {
            uiDocument = a;
        }

        protected Autodesk.Revit.DB.Document Document => uiDocument.Document;

        protected bool Is3DViewActive => uiDocument.ActiveView.ViewType == ViewType.ThreeD;

        protected bool IsSectionViewActive => uiDocument.ActiveView.ViewType == ViewType.Section;

        /// <summary>
        /// Created on first access and reused for the rest of the handler's life.
        /// </summary>
        protected SwitchRangeConfiguratorFeedback ULSwitchRangeConfiguratorFeedback
        {
            get
            {
                if (feedback == null)
                {
                    feedback = new SwitchRangeConfiguratorFeedback();
                }

                return feedback;
            }
        }

        /// <summary>
        /// Reports logged in only if the session is active and the claim looked up by
        /// StringTable.Get(2738) has a non-blank value. If that claim is missing or blank, the
        /// login is refreshed once and the state is checked again, and that second result is
        /// returned.
        /// </summary>
        protected bool IsLoggedIn()
        {
            var a = ObjectManager.Instance.Resolve<AuthenticationService>(StringTable.Get(2206));
            var b = a.IsLoggedIn();
            if (b)
            {
                if (string.IsNullOrWhiteSpace(a.GetClaims(StringTable.Get(2738)).FirstOrDefault()?.Value))
                {
                    a.RefreshLogin();
                    b = a.IsLoggedIn();
                }
            }

            return b;
        }

        protected void RegisterFamilyService()
        {
            // The loader is bound to this handler's document, so loads go into the document that
            // was active when the handler was built.
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IFamilyService), new FamilyService(ObjectManager.Instance.Resolve<IAnalyticsTransmitter>(StringTable.Get(2206)), new FamilyLoader(new FamilyLoadOptions(), uiDocument.Document)));
        }

        protected void RegisterAnalytics()
        {
            var a = new Melvemex.DataAnalytics.Transmitter.Models.ClientModel
            {
                Id = ObjectManager.Instance.Resolve<ApplicationIdentity>(StringTable.Get(2206)).ClientId
                , Version = new Melvemex.DataAnalytics.Transmitter.Models.VersionModel(System.Reflection.Assembly.GetExecutingAssembly().GetName().Version)
            };
            var b = new Melvemex.DataAnalytics.Transmitter.Models.PlatformModel(Melvemex.DataAnalytics.Transmitter.Models.PlatformNameModel.Revit) { Version = Document.Application.VersionNumber };
            // Innermost HTTP handler: it decompresses gzip and deflate responses and stores
            // nothing in the cache.
            var c = new System.Net.Http.WebRequestHandler
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate
                , CachePolicy = new System.Net.Cache.RequestCachePolicy(System.Net.Cache.RequestCacheLevel.NoCacheNoStore)
            };
            // Requests pass outside-in through authentication, exception logging, retry and
            // response checking, then reach the web request handler. Retries therefore happen
            // below logging.
            System.Net.Http.DelegatingHandler d = ObjectManager.Instance.Resolve<AuthenticationService>(StringTable.Get(2206)).CreateAuthenticationHandler(new ExceptionLoggingHandler(new RetryHandler(new ResponseCheckingHandler(c))));
            // Language and localization are passed as delegates, so each send reads the current
            // user settings rather than the values at registration time.
            IAnalyticsTransmitter e = new AnalyticsTransmitter(GetAnalyticsUrl(), a, b, () => ObjectManager.Instance.Resolve<UserSettings>(StringTable.Get(2206)).Language, () => ObjectManager.Instance.Resolve<UserSettings>(StringTable.Get(2206)).Localization, (System.Net.Http.HttpMessageHandler)d);
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IAnalyticsTransmitter), e);
        }

        /// <summary>
        /// True only when the update checker reports the Handled status; every other status returns
        /// false.
        /// </summary>
        protected bool IsUpdateHandled()
        {
            var a = ObjectManager.Instance.Resolve<UpdateChecker>(StringTable.Get(2206));
            ObjectManager.Instance.Resolve<UserSettings>(StringTable.Get(2206));
            return a.GetUpdateStatus() == Melvemex.AutoUpdate.UpdateStatus.Handled;
        }

        protected void RegisterRevitContext()
        {
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IApplicationContext), new ApplicationContext(uiDocument.Application));
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IUserInterfaceContext), new UserInterfaceContext(uiDocument.Application));
            ObjectManager.Instance.Register(StringTable.Get(2206), typeof(IDocumentContext), new DocumentContext(uiDocument.Document));
        }

        /// <summary>
        /// Assignment failures are reported and swallowed. Save still runs afterwards, so any value
        /// assigned before the failure is persisted.
        /// </summary>
        protected void StoreSwitchRangeSelection(Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SwitchRangeGroupProperties a, string b)
        {
            var settings = ObjectManager.Instance.Resolve<UserSettings>(StringTable.Get(2206));
            try
            {
                settings.SwitchRangeConfiguration = a;
                settings.LastSelectedCoverType = b;
            }
            catch (Exception c)
            {
                ExceptionHandler.Handle(StringTable.Get(2766), c);
            }

            settings.Save();
        }

        /// <summary>
        /// A non-blank configured value wins. Otherwise the fixed fallback from
        /// StringTable.Get(2848) is used.
        /// </summary>
        private static string GetAnalyticsUrl()
        {
            var a = ConfigurationValues.Instance[StringTable.Get(2826)];
            if (!string.IsNullOrWhiteSpace(a))
            {
                return a;
            }

            return StringTable.Get(2848);
        }
    }
}
