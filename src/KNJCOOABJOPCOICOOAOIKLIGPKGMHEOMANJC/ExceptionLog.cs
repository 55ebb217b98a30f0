using System;

namespace KNJCOOABJOPCOICOOAOIKLIGPKGMHEOMANJC
{
    /// <summary>
    /// Exception logger: writes the exception to the add-in's log.
    /// </summary>
    public static class ExceptionLog
    {
        public static void Write(Exception exception)
        {
            Melvemex.SharedUtilities.LogMessage.Error(exception.Message, exception);
        }
    }
}
