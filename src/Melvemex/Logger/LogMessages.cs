/*
 * COM-visible message tags with a fixed Guid; reordering members shifts the values COM clients
 * see.
 */
using System.Runtime.InteropServices;

namespace Melvemex.Logger
{
    [ComVisible(true)]
    [Guid("54403C8D-6928-4889-B768-43C6E7F06DE4")]
    public enum LogMessages
    {
        START_EXECUTING,

        ERROR_FOUND,

        FINISH_EXECUTING,

        SQL_STRING,

        SQL_PARAMETERS,

        FATAL
    }
}
