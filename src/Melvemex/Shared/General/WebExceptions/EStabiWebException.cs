/*
 * Data-contract form of an error: it copies code, key, message, severity, flags and parameters
 * from an EStabiException, or wraps any other exception under a fixed code with its message and,
 * in a nested entry, its source and stack trace. Causes become a tree of the same type under
 * InnerExceptions, built recursively from each InnerException. The other constructors set code,
 * severity and parameters directly. The Parameters and InnerExceptions getters create empty lists
 * on first read, so Add works without null checks.
 */
namespace Melvemex.Shared.General.WebExceptions
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using Melvemex.Shared.General.Exceptions;
    using Melvemex.Shared.General.Langerr;

    [DataContract]
    public class EStabiWebException
    {
        /// <summary>
        /// Null until Parameters is read; constructors taking a list store the caller's list
        /// itself, so later Adds through Parameters change that same list.
        /// </summary>
        protected List<object> _parameterList;


        protected int _iDtoId;

        protected int _iCode;

        protected string _strKey;

        protected int _iSeverity;

        protected int _iFlags;

        protected string _strMessage;

        /// <summary>
        /// Null until InnerExceptions is read.
        /// </summary>
        protected List<EStabiWebException> _exceptionCollection;

        /// <summary>
        /// With a null exception nothing is assigned, so every field, DtoId included, stays at its
        /// default.
        /// </summary>
        public EStabiWebException(Exception exception, int iDtoId)
        {

            SharedRuntime.ModuleInitializer.EnsureInitialized();



            if (exception != null)
            {
                // MelvemexUsed EStabiException Exception
                if (exception.GetType() == typeof(EStabiException))
                {
                    // GetType equality sends only the exact EStabiException type here; a subclass
                    // instance takes the generic branch below and is wrapped under the fixed code.
                    EStabiException expectedException = exception as EStabiException;

                    if(expectedException != null)
                    {
                        _iCode = expectedException.ErrorCode;
                        _strMessage = expectedException.Message;
                        _strKey = expectedException.ErrorCodeString;
                        _iSeverity = expectedException.ErrorServerity;
                        _iFlags = expectedException.ErrorFlags;
                        _iDtoId = iDtoId;

                        // Parameters are copied by index from 0 to Count - 1, keeping their order.
                        for (int iLoop = 0; iLoop < expectedException.Count; iLoop++)
                        {
                            this.Parameters.Add(expectedException.Parameter(iLoop));
                        }
                    }
                }

                // System Exception
                else
                {
                    // DtoId, Severity, Key and Message stay at their defaults in this branch; the
                    // nested entry reuses the same code and joins Source and StackTrace with a
                    // newline.
                    _iCode = 1095500216;
                    Parameters.Add(exception.Message);
                    var innerEx = new EStabiWebException(1095500216);
                    innerEx.Parameters.Add(exception.Source + Environment.NewLine + exception.StackTrace);
                    InnerExceptions.Add(innerEx);
                }

                // The inner cause is added once, for both kinds; nested causes get DtoId -1 so
                // they are not tied to the caller's object.
                if (exception.InnerException != null)
                {
                    // Recursion stops at the first exception whose InnerException is null.
                    var inner = new EStabiWebException(exception.InnerException, -1);
                    InnerExceptions.Add(inner);
                }
            }
        }

        /// <summary>
        /// Severity is set to 1 here, as in the code-only constructors.
        /// </summary>
        public EStabiWebException(Exception e, int iCode, List<object> parameterList)
        {

            SharedRuntime.ModuleInitializer.EnsureInitialized();



            _parameterList = parameterList;
            _iCode = iCode;
            _iSeverity = 1;
        }

        /// <summary>
        /// The severity enum is stored as its integer value.
        /// </summary>
        public EStabiWebException(int iCode, XSeverity severity, List<object> parameterList)
        {

            SharedRuntime.ModuleInitializer.EnsureInitialized();



            _parameterList = parameterList;
            _iCode = iCode;
            _iSeverity = (int)severity;
        }

        public EStabiWebException(int iCode, List<object> parameterList)
        {

            SharedRuntime.ModuleInitializer.EnsureInitialized();



            _parameterList = parameterList;
            _iCode = iCode;
            _iSeverity = 1;
        }

        /// <summary>
        /// Parameters and InnerExceptions stay null until first read, then start empty.
        /// </summary>
        public EStabiWebException(int iCode)
        {

            SharedRuntime.ModuleInitializer.EnsureInitialized();



            _iCode = iCode;
            _iSeverity = 1;
        }

        /// <summary>
        /// All fields keep their defaults: code, severity, flags and DtoId are 0, and strings and
        /// lists are null.
        /// </summary>
        public EStabiWebException()
        {

            SharedRuntime.ModuleInitializer.EnsureInitialized();

        }

        [DataMember]
        public int Code
        {
            get { return _iCode; }
            set { _iCode = value; }
        }

        [DataMember]
        public int DtoId
        {
            get { return _iDtoId; }
            set { _iDtoId = value; }
        }

        [DataMember]
        public int Flags
        {
            get { return _iFlags; }
            set { _iFlags = value; }
        }

        /// <summary>
        /// Never returns null: setting null only makes the next get create a new empty list.
        /// </summary>
        [DataMember]
        public List<EStabiWebException> InnerExceptions
        {
            get
            {
                if (_exceptionCollection == null)
                {
                    _exceptionCollection = new List<EStabiWebException>();
                }
                return _exceptionCollection;
            }
            set { _exceptionCollection = value; }
        }

        [DataMember]
        public string Key
        {
            get { return _strKey; }
            set { _strKey = value; }
        }

        [DataMember]
        public string Message
        {
            get { return _strMessage; }
            set { _strMessage = value; }
        }

        /// <summary>
        /// Never returns null: after a null is assigned, the next get replaces it with a new empty
        /// list.
        /// </summary>
        [DataMember]
        public List<object> Parameters
        {
            get
            {
                if (_parameterList == null)
                {
                    _parameterList = new List<object>();
                }
                return _parameterList;
            }
            set { _parameterList = value; }
        }

        [DataMember]
        public int Severity
        {
            get { return _iSeverity; }
            set { _iSeverity = value; }
        }
    }
}
