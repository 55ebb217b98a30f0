/*
 * Public UpdateStatus pairs with a finer internal UpdateStatusInternal; their zero defaults are
 * Handled and NotChecked respectively.
 */
namespace Melvemex.AutoUpdate
{
    public enum UpdateStatus
    {
        Handled,
        CheckNotStarted,
        CheckInProgress,
        Mandatory
    }

    internal enum UpdateStatusInternal
    {
        NotChecked,
        CheckNotCompleted,
        NoUpdateAvailable,
        UpdateAvailable,
        SkipThisVersion,
        RemindMeInProgress,
        UpdateMandatory,
        CommunicationException
    }
}
