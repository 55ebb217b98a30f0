namespace Melvemex.Shared.General.Localization
{
    /// <summary>
    /// Ids of the default message texts.
    /// </summary>
    public static class MessageIdentifier
    {
        public const int COMMON___PROGRESS_CANCEL_TITLE = 1;
        public const int COMMON___PROGRESS_CANCEL_MESSAGE = 2;
        public const int CANCELED_BY_USER = 3;
    }
}
