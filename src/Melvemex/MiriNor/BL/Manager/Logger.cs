using System;

namespace Melvemex.MiriNor.BL.Manager
{
    /// <summary>
    /// Log under another name: hands on to the platform Logger.
    /// </summary>
    public static class Logger
    {
        public static void LogTrace(Exception exception)
        {
            Melvemex.MiriNor.Shared.Revit.BL.Platform.Logger.LogException(exception, true);
        }
    }
}
