namespace Melvemex.CrossCutting.Authentication
{
    /// <summary>
    /// The log the sign-in writes its failures to: the add-in's current logger.
    /// </summary>
    internal static class AuthenticationLog
    {
        public static CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.IJLogger Logger => CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogFacade.CurrentLogger;
    }
}
