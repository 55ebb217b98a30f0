namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Core
{
    /// <summary>
    /// Log messages of the configurator dialog. Their texts aren't in the sources, so each reads as its own name.
    /// </summary>
    public static class CommandMessages
    {
        public const string LoadFrameInformationsExceptionMessage = nameof(LoadFrameInformationsExceptionMessage);
    }
}
