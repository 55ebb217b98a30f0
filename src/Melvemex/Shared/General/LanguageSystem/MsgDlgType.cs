namespace Melvemex.Shared.General.LanguageSystem
{
    /// <summary>
    /// Kind of a message dialog: sets its icon.
    /// </summary>
    public enum MsgDlgType
    {
        mtWarning,
        mtError,
        mtInformation,
        mtConfirmation,
        mtCustom
    }
}
