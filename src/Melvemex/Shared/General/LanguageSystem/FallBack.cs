namespace Melvemex.Shared.General.LanguageSystem
{
    /// <summary>
    /// Whether a missing text falls back to the default language.
    /// </summary>
    public enum FallBack
    {
        No,
        Yes
    }
}
