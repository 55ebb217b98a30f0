/*
 * Carries a confirmation message and a deferred detailed message to event handlers, along with a
 * SuppressShow flag that handlers may set.
 */
using System;

namespace Melvemex.MiriNor.EL.Revit.BL.Shared.DialogResults
{
    using System;

    public class ConfirmationDialogEventArgs : EventArgs
    {
        public bool SuppressShow { get; set; }
        public string Message { get; private set; }
        public string MessageDeferedDetailed { get; private set; }

        public ConfirmationDialogEventArgs(string message, string messageDeferedDetailed)
        {
            // The flag starts false; it becomes true only if a handler sets it.
            SuppressShow = false;
            Message = message;
            MessageDeferedDetailed = messageDeferedDetailed;
        }
    }
}
