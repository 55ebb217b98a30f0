namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Core
{
    /// <summary>
    /// Log messages of the configurator dialog.
    /// </summary>
    public static class CommandMessages
    {
        public const string LoadFrameInformationsExceptionMessage = "Loading the frame information from the catalogue failed.";
    }
}
