/*
 * Declares a delegate-based logging contract: ILogProvider returns a Logger by name and opens
 * nested or key-value context scopes, each handed back as an IDisposable.
 */
namespace DMANEMJDKPPEIACPIPKNFPLECBAKHGLHCBFN;

using System;
using Melvemex.DataAnalytics.Transmitter.Logging;

/// <summary>
/// The message is a Func&lt;string&gt;, so its text is only built if an implementation invokes it.
/// </summary>
public delegate bool Logger(
    LogLevel logLevel,
    Func<string> messageFunc,
    Exception exception = null,
    params object[] formatParameters
);

public interface ILogProvider
{
    Logger GetLogger(string name);

    IDisposable OpenNestedContext(string message);

    IDisposable OpenMappedContext(
        string key,
        object value,
        bool destructure = false
    );
}

internal interface ILog
{
    bool Log(
        LogLevel logLevel,
        Func<string> messageFunc,
        Exception exception = null,
        params object[] formatParameters
    );
}
