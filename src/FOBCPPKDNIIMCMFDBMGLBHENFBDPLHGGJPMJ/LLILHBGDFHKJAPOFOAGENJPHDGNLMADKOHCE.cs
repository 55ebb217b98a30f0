/*
 * Declares four service contracts for a configuration client. The first covers stored client
 * settings. The second builds web API route paths. The third gives access to the current project's
 * identifier and information. The fourth tracks configurations, start and stop, and application
 * events. Only signatures are declared here; implementations supply the behavior.
 */
using System;
using System.Net.Http;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;

namespace FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ
{
    /// <summary>
    /// Mixes read-only values, such as both URLs, Version and UseWebApiCache, with settable user
    /// state, such as window bounds and state, language, localization and proxy credentials; Save
    /// is the one declared operation.
    /// </summary>
    public interface IClientSettings
    {
        string CommunicationChannelServerUrl { get; }
        DateTime CommunicationChannelUpdateDate { get; set; }
        string Language { get; set; }
        System.Collections.Generic.Dictionary<string, string> Languages { get; }
        string LastSelectedCoverType { get; set; }
        int LeftPosition { get; set; }
        string Localization { get; set; }
        System.Collections.Generic.Dictionary<string, string> Localizations { get; }
        /// <summary>
        /// The proxy password is typed as SecureString, unlike ProxyUserName, which is a plain
        /// string.
        /// </summary>
        System.Security.SecureString ProxyPassword { get; set; }
        string ProxyUserName { get; set; }
        SwitchRangeGroupProperties SwitchRangeConfiguration { get; set; }
        int TopPosition { get; set; }
        bool UseWebApiCache { get; }
        string Version { get; }
        string WebApiBaseUrl { get; }
        int WindowHeight { get; set; }
        int WindowState { get; set; }
        int WindowWidth { get; set; }
        void Save();
    }
    /// <summary>
    /// Every method returns a path string and takes a culture string; item, related, children and
    /// parent paths take an int id, and the Details variants add an includeDetails flag.
    /// </summary>
    public interface IWebApiRouteProvider
    {
        string BuildItemPath(int id, string culture);
        string BuildListPath(string culture);
        string BuildItemDetailsPath(int id, bool includeDetails, string culture);
        string BuildListDetailsPath(bool includeDetails, string culture);
        string BuildRelatedPath(int id, bool includeDetails, string culture);
        string BuildChildrenPath(int id, string culture);
        string BuildParentPath(int id, string culture);
    }
    /// <summary>
    /// Pairs a project identifier string with a method returning a ProjectInformation object.
    /// </summary>
    public interface IProjectContext
    {
        string ProjectUniqueIdentifier { get; }
        KODLGMKHFKHCIJPIFHLFNFONKEFMCAIHNEFL.ProjectInformation GetProjectInformation();
    }
    public interface IUsageTracker
    {
        void TrackConfiguration(SwitchRangeGroupProperties configuration);
        /// <summary>
        /// This overload takes the previous configuration as well as the new one.
        /// </summary>
        void TrackConfiguration(SwitchRangeGroupProperties previousConfiguration, SwitchRangeGroupProperties configuration);
        void TrackStart();
        void TrackStop();
        void TrackEvent(Melvemex.DataAnalytics.Transmitter.Models.AppEventType eventType, string message);
        void Flush();
    }
}
