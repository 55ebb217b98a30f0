/*
 * Shows the application's message boxes, confirmation prompts, text-input prompts and a
 * configurable multi-button dialog, both as COM-visible instance methods and as static helpers
 * that do the same work. Most public methods take either literal text or an integer text id; ids
 * go through GetText, which asks SharedTranslator and throws EntryNotFoundException when the
 * lookup fails, so nothing is shown for a missing id. Simple boxes all end in StabiMessageBox.Show
 * with the application name as caption, ShowMessageDialog builds a Dialogs.MessageDialog from
 * button bit flags, and ShowInputDialog builds a WinForms form in code. Captions are static
 * strings cached on first read, and AskYesNo overwrites the Yes and No caption fields for the
 * length of one call.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Text;
using Melvemex.Shared.General.UserinterfaceLayer.Messages;

using MsgDlgType = Melvemex.Shared.General.LanguageSystem.MsgDlgType;
using MsgDlgBtn = Melvemex.Shared.General.LanguageSystem.MsgDlgBtn;
using DaltavoMessageBoxResult = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiMessageBoxResult;
using DaltavoDialogButtons = Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons;

namespace DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN
{
    /// <summary>
    /// Marks the class COM-visible with a fixed GUID, and ClassInterfaceType.None means no class
    /// interface is generated, so COM clients reach it only through the interfaces it implements.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(true),
     System.Runtime.InteropServices.Guid("8E9F5BB8-804C-4ae3-8534-F1694AD942A5"),
    System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class MessageDialogs : FDGHJJFILPPPLBPKECJNBMHACCCJBIBAEKEI
    {
        /// <summary>
        /// Button bit flags for the buttons argument of ShowMessageDialog; each is a distinct power
        /// of two so they can be OR-ed, e.g. 3 is ButtonYes | ButtonNo, the value WarningDialog and
        /// ShowWarningDialog pass.
        /// </summary>
        private const int ButtonYes = 1;
        private const int ButtonNo = 2;
        private const int ButtonOK = 4;
        private const int ButtonCancel = 8;
        private const int ButtonAbort = 16;
        private const int ButtonRetry = 32;
        private const int ButtonIgnore = 64;
        private const int ButtonAll = 128;
        private const int ButtonNoToAll = 256;
        private const int ButtonYesToAll = 512;

        /// <summary>
        /// Cached caption texts; the static constructor sets them all to empty and each is filled
        /// on the first read of its matching property.
        /// </summary>
        private static string messageCaptionError;
        private static string messageCaptionInformation;
        private static string messageCaptionWarning;
        private static string messageCaptionConfirmation;
        private static string messageCaptionOK;
        private static string messageCaptionCancel;
        private static string messageCaptionRemove;
        private static string messageCaptionYes;
        private static string messageCaptionNo;
        private static string messageCaptionAbort;
        private static string messageCaptionRetry;
        private static string messageCaptionIgnore;
        private static string messageCaptionAll;
        private static string messageCaptionNoToAll;
        private static string messageCaptionYesToAll;
        private static string messageCaptionHelp;
        private static string applicationName;

        /// <summary>
        /// Each caption property follows the same pattern: if the cached field is empty it asks the
        /// translator for a fixed id, passing the field by ref so a successful lookup stores the
        /// text there; only when the lookup returns false is a built-in string from the string
        /// table stored instead. A successful lookup that yields an empty string is returned as is
        /// and retried on the next read.
        /// </summary>
        public static string MessageCaptionAbort => string.IsNullOrEmpty(messageCaptionAbort) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095499777, ref messageCaptionAbort) ? (messageCaptionAbort = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18470)) : messageCaptionAbort;
        public static string MessageCaptionAll => string.IsNullOrEmpty(messageCaptionAll) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095499786, ref messageCaptionAll) ? (messageCaptionAll = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18484)) : messageCaptionAll;
        /// <summary>
        /// Caches the result of GetApplicationName; an empty result is not kept, so the name is
        /// worked out again on each read until it is non-empty.
        /// </summary>
        public static string MessageCaptionApplicationName => string.IsNullOrEmpty(applicationName) ? (applicationName = GetApplicationName()) : applicationName;
        public static string MessageCaptionCancel => string.IsNullOrEmpty(messageCaptionCancel) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095499839, ref messageCaptionCancel) ? (messageCaptionCancel = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18238)) : messageCaptionCancel;
        public static string MessageCaptionConfirmation => string.IsNullOrEmpty(messageCaptionConfirmation) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095499860, ref messageCaptionConfirmation) ? (messageCaptionConfirmation = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18494)) : messageCaptionConfirmation;
        public static string MessageCaptionError => string.IsNullOrEmpty(messageCaptionError) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500320, ref messageCaptionError) ? (messageCaptionError = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18522)) : messageCaptionError;
        public static string MessageCaptionHelp => string.IsNullOrEmpty(messageCaptionHelp) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500358, ref messageCaptionHelp) ? (messageCaptionHelp = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18536)) : messageCaptionHelp;
        public static string MessageCaptionIgnore => string.IsNullOrEmpty(messageCaptionIgnore) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500360, ref messageCaptionIgnore) ? (messageCaptionIgnore = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18390)) : messageCaptionIgnore;
        public static string MessageCaptionInformation => string.IsNullOrEmpty(messageCaptionInformation) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500363, ref messageCaptionInformation) ? (messageCaptionInformation = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18548)) : messageCaptionInformation;
        public static string MessageCaptionNo => string.IsNullOrEmpty(messageCaptionNo) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500425, ref messageCaptionNo) ? (messageCaptionNo = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18160)) : messageCaptionNo;
        public static string MessageCaptionNoToAll => string.IsNullOrEmpty(messageCaptionNoToAll) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500433, ref messageCaptionNoToAll) ? (messageCaptionNoToAll = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18574)) : messageCaptionNoToAll;
        public static string MessageCaptionOK => string.IsNullOrEmpty(messageCaptionOK) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500434, ref messageCaptionOK) ? (messageCaptionOK = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18322)) : messageCaptionOK;
        public static string MessageCaptionRemove => string.IsNullOrEmpty(messageCaptionRemove) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500464, ref messageCaptionRemove) ? (messageCaptionRemove = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18352)) : messageCaptionRemove;
        public static string MessageCaptionRetry => string.IsNullOrEmpty(messageCaptionRetry) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500495, ref messageCaptionRetry) ? (messageCaptionRetry = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18596)) : messageCaptionRetry;
        public static string MessageCaptionWarning => string.IsNullOrEmpty(messageCaptionWarning) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500800, ref messageCaptionWarning) ? (messageCaptionWarning = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18610)) : messageCaptionWarning;
        public static string MessageCaptionYes => string.IsNullOrEmpty(messageCaptionYes) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500803, ref messageCaptionYes) ? (messageCaptionYes = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18086)) : messageCaptionYes;
        public static string MessageCaptionYesToAll => string.IsNullOrEmpty(messageCaptionYesToAll) && !CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(1095500804, ref messageCaptionYesToAll) ? (messageCaptionYesToAll = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18628)) : messageCaptionYesToAll;

        /// <summary>
        /// Error, Information, Message and Warning each come in three forms: literal text, a text
        /// id, or a text id plus five format arguments; all of them show a single-OK box and return
        /// nothing.
        /// </summary>
        public void Error(string strMessage)
        {
            ShowErrorBox(strMessage);
        }

        public void Error(int textId)
        {
            ShowErrorBox(GetText(textId));
        }

        /// <summary>
        /// The five arguments go to the translator's formatting lookup with the id, and a failed
        /// lookup throws before any box is shown.
        /// </summary>
        public void Error(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowErrorBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        public void Information(string strMessage)
        {
            ShowInformationBox(strMessage);
        }

        public void Information(int textId)
        {
            ShowInformationBox(GetText(textId));
        }

        public void Information(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowInformationBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        public void Message(string message)
        {
            ShowPlainBox(message);
        }

        public void Message(int textId)
        {
            ShowPlainBox(GetText(textId));
        }

        public void Message(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowPlainBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// Returns true only when the user picks Yes; any other result gives false.
        /// </summary>
        public bool Confirm(string message)
        {
            return ShowYesNoBox(message);
        }

        public bool Confirm(int textId)
        {
            return ShowYesNoBox(GetText(textId));
        }

        public bool Confirm(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            return ShowYesNoBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// cancelled is reset to false on every call and set true only for a result other than Yes
        /// or No, so false with cancelled false means No.
        /// </summary>
        public bool ConfirmOrCancel(string message, ref bool cancelled)
        {
            return ShowYesNoCancelBox(message, ref cancelled);
        }

        public bool ConfirmOrCancel(int textId, ref bool cancelled)
        {
            return ShowYesNoCancelBox(GetText(textId), ref cancelled);
        }

        public bool ConfirmOrCancel(int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref bool cancelled)
        {
            return ShowYesNoCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5), ref cancelled);
        }

        /// <summary>
        /// yesToAll and cancelled are sticky: once either is true a later call returns at once
        /// without showing a box, so callers keep the same two variables across a loop of
        /// questions.
        /// </summary>
        public bool ConfirmForAll(string message, ref bool yesToAll, ref bool cancelled)
        {
            return ShowYesToAllNoCancelBox(message, ref yesToAll, ref cancelled);
        }

        public bool ConfirmForAll(int textId, ref bool yesToAll, ref bool cancelled)
        {
            return ShowYesToAllNoCancelBox(GetText(textId), ref yesToAll, ref cancelled);
        }

        public bool ConfirmForAll(int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref bool yesToAll, ref bool cancelled)
        {
            return ShowYesToAllNoCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5), ref yesToAll, ref cancelled);
        }

        /// <summary>
        /// Like ConfirmForAll but with a No to all choice; a set noToAll makes later calls return
        /// false without asking.
        /// </summary>
        public bool ConfirmForAllOrNone(string message, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            return ShowYesToAllNoToAllCancelBox(message, ref yesToAll, ref noToAll, ref cancelled);
        }

        public bool ConfirmForAllOrNone(int textId, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            return ShowYesToAllNoToAllCancelBox(GetText(textId), ref yesToAll, ref noToAll, ref cancelled);
        }

        public bool ConfirmForAllOrNone(int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            return ShowYesToAllNoToAllCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5), ref yesToAll, ref noToAll, ref cancelled);
        }

        public void Warning(string strMessage)
        {
            ShowWarningBox(strMessage);
        }

        public void Warning(int textId)
        {
            ShowWarningBox(GetText(textId));
        }

        public void Warning(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowWarningBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// The password character arrives as short and is cast to char; passing 0 ('\0') leaves the
        /// text box unmasked.
        /// </summary>
        public bool InputQuery(string caption, string prompt, ref string value, short passwordChar)
        {
            return ShowInputDialog(caption, prompt, ref value, (char)passwordChar);
        }

        public bool InputQuery(string caption, string prompt, ref string value)
        {
            return ShowInputDialog(caption, prompt, ref value, '\0');
        }

        public bool InputQuery(int captionId, int promptId, ref string value, short passwordChar)
        {
            return ShowInputDialog(GetText(captionId), GetText(promptId), ref value, (char)passwordChar);
        }

        public bool InputQuery(int captionId, int promptId, ref string value)
        {
            return ShowInputDialog(GetText(captionId), GetText(promptId), ref value, '\0');
        }

        /// <summary>
        /// The string forms return the default value unchanged when the user cancels, while the id
        /// forms return an empty string on cancel.
        /// </summary>
        public string InputBox(string caption, string prompt, string defaultValue, short passwordChar)
        {
            return GetInput(caption, prompt, defaultValue, (char)passwordChar);
        }

        public string InputBox(string caption, string prompt, string defaultValue)
        {
            return GetInput(caption, prompt, defaultValue);
        }

        public string InputBox(int captionId, int promptId, int defaultValueId, short passwordChar)
        {
            return GetInput(captionId, promptId, defaultValueId, (char)passwordChar);
        }

        public string InputBox(int captionId, int promptId, int defaultValueId)
        {
            return GetInput(captionId, promptId, defaultValueId);
        }

        /// <summary>
        /// Wrapping details in a StringBuilder keeps the static ShowMessageDialog signature; a null
        /// details string gives an empty builder, so no details section is added.
        /// </summary>
        public MsgDlgBtn MessageDialog(MsgDlgType dialogType, int buttons, string caption, string title, string description, string details)
        {
            var detailText = new StringBuilder(details);
            return ShowMessageDialog(dialogType, buttons, caption, title, description, detailText);
        }

        /// <summary>
        /// Shows a warning dialog with Yes and No buttons (flags 3).
        /// </summary>
        public MsgDlgBtn WarningDialog(string caption, string title, string description, string details)
        {
            var detailText = new StringBuilder(details);
            return ShowMessageDialog(MsgDlgType.mtWarning, 3, caption, title, description, detailText);
        }

        /// <summary>
        /// Uses the given texts as the Yes and No captions through AskYesNo.
        /// </summary>
        public bool Confirm(string message, string yesCaption, string noCaption)
        {
            return AskYesNo(message, yesCaption, noCaption);
        }

        /// <summary>
        /// true means OK; Ignore gives false with cancelled false, and any other result gives false
        /// with cancelled true.
        /// </summary>
        public bool OkIgnoreCancel(string message, ref bool cancelled)
        {
            return ShowOkIgnoreCancelBox(message, ref cancelled);
        }

        public bool OkIgnoreCancel(int textId, ref bool cancelled)
        {
            return ShowOkIgnoreCancelBox(GetText(textId), ref cancelled);
        }

        /// <summary>
        /// Returns true only when the Remove button is chosen.
        /// </summary>
        public bool Remove(string strMessage)
        {
            return ShowRemoveCancelBox(strMessage);
        }

        public bool Remove(int textId)
        {
            return ShowRemoveCancelBox(GetText(textId));
        }

        public bool Remove(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            return ShowRemoveCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// Static counterpart of WarningDialog that takes details already in a StringBuilder; the
        /// button flags are fixed at 3 (Yes and No).
        /// </summary>
        public static MsgDlgBtn ShowWarningDialog(string caption, string title, string description, StringBuilder details)
        {
            return ShowMessageDialog(MsgDlgType.mtWarning, 3, caption, title, description, details);
        }

        public static void ShowError(string message)
        {
            ShowErrorBox(message);
        }

        public static void ShowError(int textId)
        {
            ShowErrorBox(GetText(textId));
        }

        public static void ShowError(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowErrorBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// Builds, shows and disposes one modal MessageDialog and returns the result it records.
        /// Caption, title and description are normalised the same way, defaults fill an empty
        /// caption, and the set bits of buttons decide which buttons get text and a result.
        /// </summary>
        public static MsgDlgBtn ShowMessageDialog(MsgDlgType dialogType, int buttons, string caption, string title, string description, StringBuilder details)
        {
            using (var dialog = new Dialogs.MessageDialog())
            {
                // In each non-null text two fixed substrings are replaced by one shared
                // replacement string from the string table; a null text becomes empty, so later
                // code never sees null.
                if (caption != null)
                {
                    caption = caption.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18652), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18658));
                    caption = caption.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18666), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18658));
                }
                else
                {
                    caption = string.Empty;
                }
                if (title != null)
                {
                    title = title.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18652), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18658));
                    title = title.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18666), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18658));
                }
                else
                {
                    title = string.Empty;
                }
                if (description != null)
                {
                    description = description.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18652), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18658));
                    description = description.Replace(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18666), CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18658));
                }
                else
                {
                    description = string.Empty;
                }
                // An empty caption falls back by dialog type: Warning, Error, Information and
                // Confirmation use the cached translated captions, and Custom uses the application
                // name.
                if (string.IsNullOrEmpty(caption))
                {
                    switch (dialogType)
                    {
                        case MsgDlgType.mtWarning:
                            caption = MessageCaptionWarning;
                            break;
                        case MsgDlgType.mtError:
                            caption = MessageCaptionError;
                            break;
                        case MsgDlgType.mtInformation:
                            caption = MessageCaptionInformation;
                            break;
                        case MsgDlgType.mtConfirmation:
                            caption = MessageCaptionConfirmation;
                            break;
                        case MsgDlgType.mtCustom:
                            caption = GetApplicationName();
                            break;
                    }
                }
                // Second fallback for any type the switch does not handle, or a translated caption
                // that came back empty; GetApplicationName is called directly here, not through
                // the cached property.
                if (string.IsNullOrEmpty(caption))
                {
                    caption = GetApplicationName();
                }

                dialog.FormCaption = caption;
                dialog.Title = title;
                dialog.Description = description;
                // The details section is added only for a non-null, non-empty builder.
                if (details != null && details.Length > 0)
                {
                    dialog.AddDetails(details.ToString());
                }
                // Button slots are numbered from 1 in a fixed order, Ignore, Retry, Abort, Cancel,
                // OK, All, NoToAll, No, YesToAll, Yes, whatever the bit values. For buttons = 3
                // the No flag comes first, so No takes slot 1 and Yes slot 2; bits other than the
                // ten constants are ignored, and 0 configures no buttons.
                var buttonIndex = 1;
                if ((buttons & ButtonIgnore) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionIgnore);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbIgnore);
                    buttonIndex++;
                }
                if ((buttons & ButtonRetry) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionRetry);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbRetry);
                    buttonIndex++;
                }
                if ((buttons & ButtonAbort) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionAbort);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbAbort);
                    buttonIndex++;
                }
                if ((buttons & ButtonCancel) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionCancel);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbCancel);
                    buttonIndex++;
                }
                if ((buttons & ButtonOK) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionOK);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbOK);
                    buttonIndex++;
                }
                if ((buttons & ButtonAll) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionAll);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbAll);
                    buttonIndex++;
                }
                if ((buttons & ButtonNoToAll) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionNoToAll);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbNoToAll);
                    buttonIndex++;
                }
                if ((buttons & ButtonNo) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionNo);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbNo);
                    buttonIndex++;
                }
                if ((buttons & ButtonYesToAll) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionYesToAll);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbYesToAll);
                    buttonIndex++;
                }
                if ((buttons & ButtonYes) > 0)
                {
                    dialog.SetButtonText(buttonIndex, MessageCaptionYes);
                    dialog.SetButtonResult(buttonIndex, MsgDlgBtn.mbYes);
                    buttonIndex++;
                }
                // Picks the dialog's look from the type; each of the five types matches one
                // branch, and another value calls none of them.
                if (dialogType == MsgDlgType.mtWarning)
                {
                    dialog.ShowWarning();
                }
                if (dialogType == MsgDlgType.mtError)
                {
                    dialog.ShowError();
                }
                if (dialogType == MsgDlgType.mtInformation)
                {
                    dialog.ShowInformation();
                }
                if (dialogType == MsgDlgType.mtConfirmation)
                {
                    dialog.ShowQuestion();
                }
                if (dialogType == MsgDlgType.mtCustom)
                {
                    dialog.ShowPlain();
                }

                // Blocks until the dialog closes; the using block disposes it after Result is
                // read.
                dialog.ShowDialog();
                return dialog.Result;
            }
        }

        public static void ShowInformation(string message)
        {
            ShowInformationBox(message);
        }

        public static void ShowInformation(int textId)
        {
            ShowInformationBox(GetText(textId));
        }

        public static void ShowInformation(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowInformationBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// Returns false only when the result is Cancel; any other result counts as accepted.
        /// </summary>
        public static bool AskOkCancel(int textId)
        {
            return ShowOkCancelBox(GetText(textId));
        }

        /// <summary>
        /// Calls the char form with '\0', so the input is not masked.
        /// </summary>
        public static string GetInput(string caption, string prompt, string defaultValue)
        {
            return GetInput(caption, prompt, defaultValue, '\0');
        }

        public static string GetInput(int captionId, int promptId, int defaultValueId)
        {
            return GetInput(captionId, promptId, defaultValueId, '\0');
        }

        /// <summary>
        /// All three ids are looked up before the form opens, so a missing id throws first; the
        /// looked-up default seeds the box, and on cancel the method returns an empty string rather
        /// than that default.
        /// </summary>
        public static string GetInput(int captionId, int promptId, int defaultValueId, char passwordChar)
        {
            var value = GetText(defaultValueId);
            return ShowInputDialog(GetText(captionId), GetText(promptId), ref value, passwordChar) ? value : string.Empty;
        }

        /// <summary>
        /// defaultValue is the ref buffer: it is overwritten only when OK is pressed, so on cancel
        /// the caller's default comes back.
        /// </summary>
        public static string GetInput(string caption, string prompt, string defaultValue, char passwordChar)
        {
            ShowInputDialog(caption, prompt, ref defaultValue, passwordChar);
            return defaultValue;
        }

        public static bool ShowInputQuery(string caption, string prompt, ref string value)
        {
            return ShowInputDialog(caption, prompt, ref value, '\0');
        }

        public static bool ShowInputQuery(int captionId, int promptId, ref string value)
        {
            return ShowInputDialog(GetText(captionId), GetText(promptId), ref value, '\0');
        }

        public static bool ShowInputQuery(int captionId, int promptId, ref string value, char passwordChar)
        {
            return ShowInputDialog(GetText(captionId), GetText(promptId), ref value, passwordChar);
        }

        public static bool ShowInputQuery(string caption, string prompt, ref string value, char passwordChar)
        {
            return ShowInputDialog(caption, prompt, ref value, passwordChar);
        }

        public static bool AskYesNo(string message)
        {
            return ShowYesNoBox(message);
        }

        /// <summary>
        /// Writes the given texts into the cached Yes and No caption fields for the length of the
        /// box and sets them to null in finally, even if the box throws. Null counts as empty, so
        /// the next read of MessageCaptionYes or MessageCaptionNo asks the translator again; a null
        /// or empty argument here also makes the property look the caption up as usual.
        /// </summary>
        public static bool AskYesNo(string message, string yesCaption, string noCaption)
        {
            bool result = false;
            try
            {
                messageCaptionYes = yesCaption;
                messageCaptionNo = noCaption;
                result = ShowYesNoBox(message);
            }
            finally
            {
                messageCaptionYes = null;
                messageCaptionNo = null;
            }
            return result;
        }

        public static bool AskYesNo(int textId)
        {
            return ShowYesNoBox(GetText(textId));
        }

        public static bool AskYesNo(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            return ShowYesNoBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        public static bool AskOkIgnoreCancel(string message, ref bool cancelled)
        {
            return ShowOkIgnoreCancelBox(message, ref cancelled);
        }

        public static bool AskOkIgnoreCancel(int textId, ref bool cancelled)
        {
            return ShowOkIgnoreCancelBox(GetText(textId), ref cancelled);
        }

        /// <summary>
        /// Checks the sticky flags in order yesToAll, noToAll, cancelled, so a true yesToAll wins
        /// even if the others are also set.
        /// </summary>
        public static bool AskYesToAllNoToAllCancel(string message, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            return ShowYesToAllNoToAllCancelBox(message, ref yesToAll, ref noToAll, ref cancelled);
        }

        public static bool AskYesToAllNoToAllCancel(int textId, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            return ShowYesToAllNoToAllCancelBox(GetText(textId), ref yesToAll, ref noToAll, ref cancelled);
        }

        public static bool AskYesToAllNoToAllCancel(int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            return ShowYesToAllNoToAllCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5), ref yesToAll, ref noToAll, ref cancelled);
        }

        /// <summary>
        /// Same sticky behaviour without a No to all choice.
        /// </summary>
        public static bool AskYesToAllNoCancel(string message, ref bool yesToAll, ref bool cancelled)
        {
            return ShowYesToAllNoCancelBox(message, ref yesToAll, ref cancelled);
        }

        public static bool AskYesToAllNoCancel(int textId, ref bool yesToAll, ref bool cancelled)
        {
            return ShowYesToAllNoCancelBox(GetText(textId), ref yesToAll, ref cancelled);
        }

        public static bool AskYesToAllNoCancel(int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref bool yesToAll, ref bool cancelled)
        {
            return ShowYesToAllNoCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5), ref yesToAll, ref cancelled);
        }

        /// <summary>
        /// Resets cancelled, then returns true only for Yes.
        /// </summary>
        public static bool AskYesNoCancel(string message, ref bool cancelled)
        {
            return ShowYesNoCancelBox(message, ref cancelled);
        }

        public static bool AskYesNoCancel(int textId, ref bool cancelled)
        {
            return ShowYesNoCancelBox(GetText(textId), ref cancelled);
        }

        public static bool AskYesNoCancel(int textId, object arg1, object arg2, object arg3, object arg4, object arg5, ref bool cancelled)
        {
            return ShowYesNoCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5), ref cancelled);
        }

        /// <summary>
        /// Static counterpart of Remove.
        /// </summary>
        public static bool AskRemove(string message)
        {
            return ShowRemoveCancelBox(message);
        }

        public static bool AskRemove(int textId)
        {
            return ShowRemoveCancelBox(GetText(textId));
        }

        public static bool AskRemove(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            return ShowRemoveCancelBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// Shows the message with no icon.
        /// </summary>
        public static void ShowMessage(string message)
        {
            ShowPlainBox(message);
        }

        public static void ShowMessage(int textId)
        {
            ShowPlainBox(GetText(textId));
        }

        public static void ShowMessage(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowPlainBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// Shows the message with the warning icon and an OK button.
        /// </summary>
        public static void ShowWarning(string message)
        {
            ShowWarningBox(message);
        }

        public static void ShowWarning(int textId)
        {
            ShowWarningBox(GetText(textId));
        }

        public static void ShowWarning(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            ShowWarningBox(GetText(textId, arg1, arg2, arg3, arg4, arg5));
        }

        /// <summary>
        /// ret starts empty and the translator writes the text into it by ref; a false return
        /// throws EntryNotFoundException carrying the translator's LastErrorMessage, so a failed id
        /// lookup never comes back as empty text.
        /// </summary>
        protected static string GetText(int textId)
        {
            string ret = string.Empty;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DNHAMNFCEPJGLLEDJMBPBMDOAMGMEHIOCMAI(textId, ref ret))
            {
                return ret;
            }
            throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LastErrorMessage);
        }

        /// <summary>
        /// Same as the single-id form, but the translator also fills the five arguments into the
        /// text.
        /// </summary>
        protected static string GetText(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
        {
            string ret = string.Empty;
            if (CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().DCCDHGDPKKCOJMCBFFKOPMBKMGOCACAKJAPF(ref ret, textId, arg1, arg2, arg3, arg4, arg5))
            {
                return ret;
            }
            throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.GetInstance().LastErrorMessage);
        }

        /// <summary>
        /// Measures the 52 ASCII letters A–Z and a–z as one string and divides the width by 52 to
        /// get an average letter width, e.g. 312 px measured gives 6 px. The height is left as the
        /// line height for the font.
        /// </summary>
        private static SizeF MeasureAverageLetter(Graphics graphics, Font font)
        {
            var letters = new StringBuilder();
            for (var upper = 0; upper <= 25; upper++)
            {
                letters.Append((char)(upper + 65));
            }
            for (var lower = 0; lower <= 25; lower++)
            {
                letters.Append((char)(lower + 97));
            }
            var size = graphics.MeasureString(letters.ToString(), font);
            size.Width /= letters.Length;
            return size;
        }

        /// <summary>
        /// Hand is the stop/error icon; like the other simple boxes it uses the application name as
        /// caption and an OK button.
        /// </summary>
        private static void ShowErrorBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.OK, MessageBoxIcon.Hand);

        private static void ShowInformationBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.OK, MessageBoxIcon.Information);

        /// <summary>
        /// Anything but Cancel, including OK, yields true.
        /// </summary>
        private static bool ShowOkCancelBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.OKCancel, MessageBoxIcon.Information) == DaltavoMessageBoxResult.Cancel ? false : true;

        /// <summary>
        /// Builds the input form in code and sizes it in units like dialog units: horizontal values
        /// are quarters of the average letter width and vertical values eighths of the letter
        /// height. With a 6 px wide, 13 px tall letter the client area is 180·6/4 = 270 by 63·13/8
        /// ≈ 102 px. Returns true and writes value only when OK closes the form.
        /// </summary>
        private static bool ShowInputDialog(string caption, string prompt, ref string value, char passwordChar)
        {
            using (Form frame = new Form())
            {
                // Layout is held until all controls are added and then run once by
                // ResumeLayout(false) and PerformLayout.
                frame.SuspendLayout();
                using (Graphics g = frame.CreateGraphics())
                {
                    SizeF sizeLetter = MeasureAverageLetter(g, frame.Font);
                    frame.FormBorderStyle = FormBorderStyle.FixedDialog;

                    frame.MinimizeBox = false;
                    frame.MaximizeBox = false;
                    frame.ShowIcon = false;
                    frame.ShowInTaskbar = false;
                    frame.Text = caption;
                    // Casting to int drops the fraction, e.g. 102.375 becomes 102.
                    frame.ClientSize = new Size((int)(180 * sizeLetter.Width / 4),
                        (int)(63 * sizeLetter.Height / 8));
                    // Center window to the middle of the screen.
                    frame.StartPosition = FormStartPosition.CenterScreen;

                    Label lbl = new Label();
                    lbl.Parent = frame;
                    lbl.AutoSize = true;

                    lbl.Location = new Point((int)(8 * sizeLetter.Width / 4), (int)(8 * sizeLetter.Height / 8));
                    lbl.Text = prompt;

                    TextBox box = new TextBox();
                    // The text box lines up with the label's left edge and sits 19 vertical units
                    // down, about 30 px for a 13 px letter.
                    box.Location = new Point(lbl.Left, (int)(19 * sizeLetter.Height / 8));
                    box.Width = (int)(164 * sizeLetter.Width / 4);

                    // Caps what the user can type at 255 characters.
                    box.MaxLength = 255;
                    box.Text = value;
                    // '\0' leaves the text shown in clear; any other char masks each typed
                    // character.
                    box.PasswordChar = passwordChar;
                    // Selects the initial text so typing replaces it.
                    box.SelectAll();

                    // Both buttons share top, width and height; with 6 by 13 px letters they are
                    // 75 by 22 px at y 66, OK at x 57 and Cancel at x 138.
                    int buttonTop = (int)(41 * sizeLetter.Height / 8);
                    int buttonWidth = (int)(50 * sizeLetter.Width / 4);
                    int buttonHeight = (int)(14 * sizeLetter.Height / 8);

                    Button btnOk = new Button();
                    btnOk.Text = MessageCaptionOK;
                    // Setting DialogResult on the buttons makes a click close the modal form with
                    // that result.
                    btnOk.DialogResult = DialogResult.OK;
                    btnOk.Bounds = new Rectangle((int)(38 * sizeLetter.Width / 4), buttonTop, buttonWidth, buttonHeight);

                    Button btnCancel = new Button();
                    btnCancel.Text = MessageCaptionCancel;
                    btnCancel.DialogResult = DialogResult.Cancel;
                    btnCancel.Bounds = new Rectangle((int)(92 * sizeLetter.Width / 4), buttonTop, buttonWidth, buttonHeight);

                    // Enter triggers OK and Esc triggers Cancel.
                    frame.AcceptButton = btnOk;
                    frame.CancelButton = btnCancel;
                    frame.Controls.Add(btnCancel);
                    frame.Controls.Add(btnOk);
                    frame.Controls.Add(box);
                    frame.Controls.Add(lbl);
                    // Gives the text box focus when the form opens.
                    frame.ActiveControl = box;

                    frame.ResumeLayout(false);
                    frame.PerformLayout();
                    // Uses the most recently opened form as owner so the prompt stays above it;
                    // with no open forms it has no owner.
                    if (Application.OpenForms.Count > 0)
                    {
                        frame.Owner = Application.OpenForms[Application.OpenForms.Count - 1];
                    }

                    // The typed text is copied back only on OK; on any other close the caller's
                    // value is left as it was.
                    if (frame.ShowDialog() == DialogResult.OK)
                    {
                        value = box.Text;
                        return true;
                    }
                }
                // Reached on cancel after the Graphics object has been disposed; the form is
                // disposed by the outer using.
                return false;
            }
        }

        /// <summary>
        /// Yes/No box with the warning icon; true only for Yes.
        /// </summary>
        private static bool ShowYesNoBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.YesNo, MessageBoxIcon.Warning) == DaltavoMessageBoxResult.Yes;

        /// <summary>
        /// cancelled is cleared first so a value left over from a previous call does not leak into
        /// this one.
        /// </summary>
        private static bool ShowOkIgnoreCancelBox(string message, ref bool cancelled)
        {
            cancelled = false;
            switch (StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.OKIgnoreCancel, MessageBoxIcon.Warning))
            {
                case DaltavoMessageBoxResult.OK:
                    return true;
                case DaltavoMessageBoxResult.Ignore:
                    return false;
                default:
                    cancelled = true;
                    return false;
            }
        }

        /// <summary>
        /// Returns straight away when a flag from an earlier call is set, so the box is skipped;
        /// only Yes to all and No to all set their flags, and every result other than the four
        /// named ones sets cancelled.
        /// </summary>
        private static bool ShowYesToAllNoToAllCancelBox(string message, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
        {
            if (yesToAll)
            {
                return true;
            }
            if (noToAll)
            {
                return false;
            }
            if (cancelled)
            {
                return false;
            }
            switch (StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.YesYestoallNoNotoallCancel, MessageBoxIcon.Warning))
            {
                case DaltavoMessageBoxResult.Yes:
                    return true;
                case DaltavoMessageBoxResult.YesToAll:
                    yesToAll = true;
                    return true;
                case DaltavoMessageBoxResult.No:
                    return false;
                case DaltavoMessageBoxResult.NoToAll:
                    noToAll = true;
                    return false;
                default:
                    cancelled = true;
                    return false;
            }
        }

        /// <summary>
        /// Same as above without the No to all case; a No result leaves both flags untouched.
        /// </summary>
        private static bool ShowYesToAllNoCancelBox(string message, ref bool yesToAll, ref bool cancelled)
        {
            if (yesToAll)
            {
                return true;
            }
            if (cancelled)
            {
                return false;
            }
            switch (StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.YesYestoallNoCancel, MessageBoxIcon.Warning))
            {
                case DaltavoMessageBoxResult.Yes:
                    return true;
                case DaltavoMessageBoxResult.YesToAll:
                    yesToAll = true;
                    return true;
                case DaltavoMessageBoxResult.No:
                    return false;
                default:
                    cancelled = true;
                    return false;
            }
        }

        /// <summary>
        /// Unlike the "to all" boxes, cancelled is reset here on every call rather than checked.
        /// </summary>
        private static bool ShowYesNoCancelBox(string message, ref bool cancelled)
        {
            cancelled = false;
            switch (StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.YesNoCancel, MessageBoxIcon.Warning))
            {
                case DaltavoMessageBoxResult.Yes:
                    return true;
                case DaltavoMessageBoxResult.No:
                    return false;
                default:
                    cancelled = true;
                    return false;
            }
        }

        /// <summary>
        /// Returns true only when Remove is chosen; Cancel or any other result gives false.
        /// </summary>
        private static bool ShowRemoveCancelBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.RemoveCancel, MessageBoxIcon.Warning) == DaltavoMessageBoxResult.Remove;

        /// <summary>
        /// MessageBoxIcon.None shows the box without an icon.
        /// </summary>
        private static void ShowPlainBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.OK, MessageBoxIcon.None);

        private static void ShowWarningBox(string message) => StabiMessageBox.Show(message, MessageCaptionApplicationName, DaltavoDialogButtons.OK, MessageBoxIcon.Warning);

        /// <summary>
        /// Works out a display name from the running executable's path. The path is uppercased and
        /// tested against fixed substrings in order; the first one found at an index above 0
        /// returns its fixed name, and two different substrings map to the same name. With no match
        /// the file name without extension is returned, so "C:\Apps\Tool.exe" gives "TOOL", in
        /// capitals.
        /// </summary>
        private static string GetApplicationName()
        {
            string ret = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18678);

            // GetEntryAssembly is null when no managed entry point started the process; the path
            // of the process executable is used then.
            Assembly ass = Assembly.GetEntryAssembly();
            if (ass == null)
            {
                ret = Application.ExecutablePath;
            }
            else
            {
                ret = ass.Location;
                // An entry assembly with an empty Location gives an empty name, which
                // MessageCaptionApplicationName does not cache.
                if (string.IsNullOrEmpty(ret))
                    return string.Empty;
            }

            ret = ret.ToUpper();
            // IndexOf > 0 means a substring at the very start of the path does not count as a
            // match.
            if (ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18698)) > 0 || ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18710)) > 0)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18722);
            }

            if (ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18742)) > 0)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18754);
            }

            if (ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18776)) > 0)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18722);
            }

            if (ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18798)) > 0)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18810);
            }

            if (ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18836)) > 0)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18862);
            }

            if (ret.IndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18894)) > 0)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(18938);
            }

            return Path.GetFileNameWithoutExtension(ret);
        }

        /// <summary>
        /// Each instance runs the same initialisation call on
        /// PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK as the static
        /// constructor.
        /// </summary>
        public MessageDialogs()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        /// <summary>
        /// Runs that initialisation call first, then empties every cached caption and the
        /// application name, so the first read of each property looks its text up.
        /// </summary>
        static MessageDialogs()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            messageCaptionError = string.Empty;
            messageCaptionInformation = string.Empty;
            messageCaptionWarning = string.Empty;
            messageCaptionConfirmation = string.Empty;
            messageCaptionOK = string.Empty;
            messageCaptionCancel = string.Empty;
            messageCaptionRemove = string.Empty;
            messageCaptionYes = string.Empty;
            messageCaptionNo = string.Empty;
            messageCaptionAbort = string.Empty;
            messageCaptionRetry = string.Empty;
            messageCaptionIgnore = string.Empty;
            messageCaptionAll = string.Empty;
            messageCaptionNoToAll = string.Empty;
            messageCaptionYesToAll = string.Empty;
            messageCaptionHelp = string.Empty;
            applicationName = string.Empty;
        }
    }
}
