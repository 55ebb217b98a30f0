/*
 * Declares a COM-visible logger that extends ILoggingSystem with Debug, Info, Warning, Error and
 * Fatal calls, each tagged with a module name and taking a free message, a LogMessages type with
 * text, or an Exception, plus calls to read and set the level.
 */
namespace CNFCMFEDEKLKCACOPIGKBBPGMBHJEPDMNNEB;

using System;
using System.Runtime.InteropServices;
using Melvemex.Logger;

[Guid("85FC9BCB-D57E-4966-B620-388615EE8B19")]
[ComVisible(true)]
public interface IJLogger : Melvemex.CrossCutting.Authentication.ILoggingSystem
{
    void Debug(string module, string customMessage);

    void Debug(string module, LogMessages messageType, string message);

    void Debug(string module, LogMessages messageType, string parameter, string value);

    void Error(string module, Exception e);

    void Error(string module, LogMessages messageType, string message);

    void Error(string module, string message);

    void Fatal(string module, LogMessages messageType, string message);

    void Fatal(
        string module,
        LogMessages messageType,
        string message,
        Exception ex
    );

    void Fatal(string module, Exception ex);

    /// <summary>
    /// The level comes back through an out parameter instead of a return value.
    /// </summary>
    void GetLevel(out Level level);

    void Info(string module, LogMessages messageType, string message);

    void Info(string module, string customMessage);

    void SetModuleLevel(string module, Level level);

    void SetLevel(Level level);

    void Warning(string module, LogMessages messageType, string message);

    void Warning(string module, string message);
}
