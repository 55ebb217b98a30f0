using System;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;

namespace ExceptionHandlingSystem
{
    public static class ExceptionExtensions
    {
        /// <summary>
        /// Logs the exception and shows its message instead of throwing it.
        /// </summary>
        public static void ShowException(this Exception exception)
        {
            Logger.LogException(exception);
            DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.MessageDialogs.ShowError(exception.Message);
        }
    }
}
