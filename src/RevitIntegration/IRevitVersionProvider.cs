namespace RevitIntegration
{
    /// <summary>
    /// Reports the running host version.
    /// </summary>
    public interface IRevitVersionProvider
    {
        string GetVersionDescription();

        string GetVersionNumber();
    }
}
