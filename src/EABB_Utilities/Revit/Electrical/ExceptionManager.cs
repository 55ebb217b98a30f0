using System;

namespace EABB_Utilities.Revit.Electrical
{
    /// <summary>
    /// Logs an exception under the module it happened in: hands on to
    /// CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.
    /// </summary>
    public static class ExceptionManager
    {
        public enum Modules
        {
            Electrical_Symbols
        }

        public static void LogException(Modules module, Exception exception)
        {
            CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB.LogManager.Error(module.ToString(), exception);
        }
    }
}
