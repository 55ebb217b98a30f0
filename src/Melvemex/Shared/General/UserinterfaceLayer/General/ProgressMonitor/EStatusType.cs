namespace Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor
{
    /// <summary>
    /// Status of one item in the progress monitor.
    /// </summary>
    public enum EStatusType
    {
        eNone,
        eInProgress,
        eWarning,
        eFailed,
        eSucceed
    }
}
