namespace Melvemex.Shared.General.LanguageSystem
{
    /// <summary>
    /// Severity of a message.
    /// </summary>
    public enum EnumSeverity
    {
        sevUnknown,
        sevInformation,
        sevWarning,
        sevCommandFatal,
        sevAppFatal
    }
}
