using log4net;

namespace Melvemex.DaltavoCAD
{
    /// <summary>
    /// Error log of the DaltavoCAD layer, written to the log the add-in configured.
    /// </summary>
    public static class Logger
    {
        private static readonly ILog Log = LogManager.GetLogger(typeof(Logger));

        public static void write_error(string format, params object[] args)
        {
            Log.ErrorFormat(format, args);
        }
    }
}
