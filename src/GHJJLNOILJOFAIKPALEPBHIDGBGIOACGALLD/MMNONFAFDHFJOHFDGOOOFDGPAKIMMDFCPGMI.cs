/*
 * Declares logging abstractions shaped on log4net types. These cover loggers and their wrappers,
 * error handling, triggering-event evaluators, option activation, logger hierarchies and a
 * LoggingEventData struct. Every interface except IErrorHandler has an Internal twin with the same
 * members. Where a twin differs at all, only the logger, repository or appender types differ. The
 * twin evaluator and option-handler contracts are identical in signature.
 */
using System;
using log4net;
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net.Appender;
using log4net.Util;
using log4net.Layout;
using log4net.Config;

namespace GHJJLNOILJOFAIKPALEPBHIDGBGIOACGALLD
{
    public interface ILoggerWrapper
    {
        ILogger Logger { get; }
    }

    public interface ILogger
    {
        string Name { get; }

        /// <summary>
        /// In log4net usage, callerStackBoundaryDeclaringType names the type whose stack frames are
        /// skipped, so location info points at the actual caller.
        /// </summary>
        void Log(Type callerStackBoundaryDeclaringType, Level level, object message, Exception exception);
        void Log(LoggingEvent logEvent);

        /// <summary>
        /// IsEnabledFor lets callers skip building a message when the level is not enabled.
        /// </summary>
        bool IsEnabledFor(Level level);

        DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ.IBECKFBDDEFDEELEIJHCEDBGNEHBEHMGKGPK Repository { get; }
    }

    public interface IInternalLoggerWrapper
    {
        IInternalLogger Logger { get; }
    }

    public interface IInternalLogger
    {
        string Name { get; }
        void Log(Type callerStackBoundaryDeclaringType, Level level, object message, Exception exception);
        void Log(LoggingEvent logEvent);
        bool IsEnabledFor(Level level);
        DPHPOBMCNBALFJDBCGMKAJDBEKCKEGCDCGPJ.KFHHACCMMHKJPOBOILOPNMMIBBLPCFLPHMJC Repository { get; }
    }

    public interface IErrorHandler
    {
        void Error(string message, Exception e);
        void Error(string message, Exception e, ErrorCode errorCode);
        void Error(string message);
    }

    public interface IInternalTriggeringEventEvaluator
    {
        bool IsTriggeringEvent(LoggingEvent loggingEvent);
    }

    public interface ITriggeringEventEvaluator
    {
        bool IsTriggeringEvent(LoggingEvent loggingEvent);
    }

    /// <summary>
    /// Holds a logging event's captured values as public fields. Assigning the struct copies every
    /// field. Properties is a reference, though, so a copy and its source share the same
    /// ThreadContextStack.
    /// </summary>
    public struct LoggingEventData
    {
        public string LoggerName;
        public Level Level;
        public string Message;
        public string ThreadName;
        public DateTime TimeStamp;
        public LocationInfo LocationInfo;
        public string UserName;
        public string Identity;
        public string ExceptionString;
        public string Domain;
        public ThreadContextStack Properties;
    }
    public interface IOptionHandler
    {
        void ActivateOptions();
    }
    public interface IInternalOptionHandler
    {
        void ActivateOptions();
    }

    /// <summary>
    /// Produces the ILoggerWrapper for a given ILogger.
    /// </summary>
    public delegate ILoggerWrapper WrapperCreationHandler(ILogger logger);

    /// <summary>
    /// Adds, creates and finds loggers, either by name or by logger instance, and clears them. It
    /// also exposes the appenders collection.
    /// </summary>
    public interface ILoggerHierarchy
    {
        void AddLogger(JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK logger);
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.FLOMGNIEEAMMMHGMOGJANHOEHIIGFANFJPBF Appenders { get; }
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK CreateLogger(string name);
        void Clear();
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK FindLogger(JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK logger);
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.KCCPIKKPJCCGJFGMEJMHCEPJANDGLNKFHFIK FindLogger(string name);
    }

    public interface IInternalLoggerHierarchy
    {
        void AddLogger(JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH logger);
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.MBJFMEPCPJHGDOAHAPGFMNPJIJEMIDHJKPFD Appenders { get; }
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH CreateLogger(string name);
        void Clear();
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH FindLogger(JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH logger);
        JDHJJHJNHMPDDBMPJFELIPJPJEBNMJJBKCOC.AKNFGKCHIKOEKCAGMALHBAKHKEKNJLFKIKCH FindLogger(string name);
    }
}
