namespace Melvemex.Shared.General.LanguageSystem
{
    /// <summary>
    /// Buttons of a message dialog.
    /// </summary>
    public enum MsgDlgBtn
    {
        mbOK,
        mbCancel,
        mbYes,
        mbNo,
        mbAbort,
        mbRetry,
        mbIgnore,
        mbAll,
        mbYesToAll,
        mbNoToAll
    }
}
