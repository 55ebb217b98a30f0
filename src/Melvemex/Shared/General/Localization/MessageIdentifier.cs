namespace Melvemex.Shared.General.Localization
{
    /// <summary>
    /// Ids of the default message texts.
    /// </summary>
    public enum MessageIdentifier
    {
        COMMON___PROGRESS_CANCEL_TITLE,
        COMMON___PROGRESS_CANCEL_MESSAGE,
        CANCELED_BY_USER
    }
}
