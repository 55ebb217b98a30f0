/*
 * Declares a COM-visible dialog service whose message kinds (Error, Information, Warning, Notify,
 * Confirm, AskYesNo, AskYesNoCancel, AskWithOption) mostly come in three variants: a literal
 * string, a textId, or a textId with five format arguments. It also exposes ShowDialog, which
 * returns a MsgDlgBtn, and GetText and TryGetText lookups by section and key or by module and text
 * id, optionally for a given short language code.
 */
namespace DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN;

using System.Runtime.InteropServices;
using Melvemex.Shared.General.LanguageSystem;

/// <summary>
/// As a ComVisible interface its member order fixes the COM vtable, so appending new members at the
/// end keeps existing slots in place.
/// </summary>
[Guid("EE39F49B-7B6A-4449-95EE-2FE64374E140")]
[ComVisible(true)]
public interface IJMessage
{
    MsgDlgBtn ShowDialog(
        string message,
        string caption,
        string firstButton,
        string secondButton
    );

    void Error(string strMessage);

    void ErrorById(int textId);

    void ErrorFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );

    /// <summary>
    /// Unlike the first ShowDialog, this overload adds a MsgDlgType and a textId alongside the
    /// literal message text.
    /// </summary>
    MsgDlgBtn ShowDialog(
        MsgDlgType dialogType,
        int textId,
        string message,
        string caption,
        string firstButton,
        string secondButton
    );

    void Information(string strMessage);

    void InformationById(int textId);

    void InformationFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );

    string GetText(string section, string key, string defaultText);

    /// <summary>
    /// Here the default is an int id, while the section-and-key overloads take a literal
    /// defaultText.
    /// </summary>
    string GetText(int moduleId, int textId, int defaultTextId);

    string GetText(int moduleId, int textId, int defaultTextId, short language);

    string GetText(string section, string key, string defaultText, short language);

    bool TryGetText(string section, string key, ref string text);

    bool TryGetText(int moduleId, int textId, ref string text);

    bool TryGetText(int moduleId, int textId, ref string text, short language);

    bool TryGetText(string section, string key, ref string text, short language);

    bool Confirm(string strMessage);

    bool ConfirmById(int textId);

    bool ConfirmFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );

    /// <summary>
    /// The answer is reported through three ref bool flags named after the buttons, separate from
    /// the bool return value.
    /// </summary>
    bool AskYesNoCancel(
        string strMessage,
        ref bool yes,
        ref bool no,
        ref bool cancel
    );

    bool AskYesNoCancelById(
        int textId,
        ref bool yes,
        ref bool no,
        ref bool cancel
    );

    bool AskYesNoCancelFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5,
        ref bool yes,
        ref bool no,
        ref bool cancel
    );

    bool AskYesNo(string strMessage, ref bool yes, ref bool no);

    bool AskYesNoById(int textId, ref bool yes, ref bool no);

    bool AskYesNoFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5,
        ref bool yes,
        ref bool no
    );

    /// <summary>
    /// Reports one extra choice through ref bool option in addition to the bool return value.
    /// </summary>
    bool AskWithOption(string strMessage, ref bool option);

    bool AskWithOptionById(int textId, ref bool option);

    bool AskWithOptionFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5,
        ref bool option
    );

    void Notify(string strMessage);

    void NotifyById(int textId);

    void NotifyFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );

    void Warning(string strMessage);

    void WarningById(int textId);

    void WarningFormat(
        int textId,
        object arg1,
        object arg2,
        object arg3,
        object arg4,
        object arg5
    );
}
