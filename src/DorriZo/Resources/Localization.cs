namespace DorriZo.Resources
{
    /// <summary>
    /// Resource texts of DorriZo; a text has no id, so it reads as its own name.
    /// </summary>
    internal static class Localization
    {
        internal static string CNOBPNOPDBBODBOKLGMGJDDNPLDPDEHOKBML => nameof(CNOBPNOPDBBODBOKLGMGJDDNPLDPDEHOKBML);
    }
}
