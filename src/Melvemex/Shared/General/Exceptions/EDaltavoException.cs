/*
 * Defines a serializable exception that carries an integer error code, a severity and a parameter
 * list, and exposes them through IExceptionInfo and IErrorDetails. Apart from the serialization
 * constructor, each constructor runs module initialization, then stores code, severity and
 * parameters, then builds a compact message with Serialize, then records the calling module with
 * DetermineCallerDetails, so severity and parameters must be stored before Serialize runs.
 * Deserialize can later hand the message to a formatter that may replace it. The stack-trace
 * properties prefer the inner IExceptionInfo or explicitly set strings over the runtime trace.
 * Chaining uses the _innerException field, which is separate from the base Exception inner
 * exception.
 */
using ErrorInterop;
using Melvemex.Shared.General.Langerr;
using System;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.Serialization;

namespace Melvemex.Shared.General.Exceptions
{
    [Serializable()]
    public class EDaltavoException : System.Exception, ErrorInterop.IExceptionInfo, JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN.IErrorDetails
    {
        #region Fields

        /// <summary>
        /// Set only through SetInnerException; StackTrace, TopOfStackTrace and GetDaltavoException
        /// follow it, and it is independent of the base InnerException.
        /// </summary>
        protected ErrorInterop.IExceptionInfo _innerException;
        /// <summary>
        /// Null after the code-only constructor; Serialize reads at most the first five entries.
        /// </summary>
        protected object[] _parameterList;

        protected int _iErrorCode;
        protected string _strErrorCode;
        protected int _iErrorSeverity;
        protected int _iErrorFlags;
        protected string _strMessage;
        protected string _strStackTrace;
        protected string _strTopOfStackTrace;
        /// <summary>
        /// Printed as the position in TopOfStackTrace; nothing here assigns it a value other than
        /// 0.
        /// </summary>
        protected int _iILOffSet;
        /// <summary>
        /// Module file name of the calling frame found by DetermineCallerDetails; when null or
        /// empty, TopOfStackTrace uses "Shared".
        /// </summary>
        protected string _strAssembly;

        #endregion Fields

        #region Public Constructors

        /// <summary>
        /// Severity is stored before Serialize so the message carries the matching marker letter;
        /// DetermineCallerDetails runs inside the constructor so that a constructor frame is on the
        /// stack when it looks for the caller.
        /// </summary>
        public EDaltavoException(int iErrorCode, XSeverity severity, params object[] parameterList)
        {
            RuntimeSupport.ModuleInitializer.EnsureInitialized();
            this._parameterList = parameterList;
            this._iErrorCode = iErrorCode;
            this._iErrorSeverity = (int)severity;
            this._iILOffSet = 0;
            Serialize();
            DetermineCallerDetails();
        }

        /// <summary>
        /// Severity defaults to SEVERITY_EXCEPTION, which gives the "x" marker in the message.
        /// </summary>
        public EDaltavoException(int iErrorCode, params object[] parameterList)
        {
            RuntimeSupport.ModuleInitializer.EnsureInitialized();
            this._parameterList = parameterList;
            this._iErrorCode = iErrorCode;
            this._iErrorSeverity = (int)XSeverity.SEVERITY_EXCEPTION;
            this._iILOffSet = 0;
            Serialize();
            DetermineCallerDetails();
        }

        /// <summary>
        /// As the constructor above, with the exception that caused this one as its inner exception.
        /// </summary>
        public EDaltavoException(Exception innerException, int iErrorCode, params object[] parameterList)
            : base(null, innerException)
        {
            // The inner exception goes to the base class only, so _innerException stays null and
            // neither GetDaltavoException nor the stack-trace properties follow it unless
            // SetInnerException is also called.
            RuntimeSupport.ModuleInitializer.EnsureInitialized();
            this._parameterList = parameterList;
            this._iErrorCode = iErrorCode;
            this._iErrorSeverity = (int)XSeverity.SEVERITY_EXCEPTION;
            this._iILOffSet = 0;
            Serialize();
            DetermineCallerDetails();
        }

        /// <summary>
        /// With no parameter list, _parameterList stays null and Serialize stops after the severity
        /// marker; for example, code 42 gives "42 [x [".
        /// </summary>
        public EDaltavoException(int iErrorCode)
        {
            RuntimeSupport.ModuleInitializer.EnsureInitialized();

            this._iErrorCode = iErrorCode;
            this._iErrorSeverity = (int)XSeverity.SEVERITY_EXCEPTION;
            this._iILOffSet = 0;
            Serialize();
            DetermineCallerDetails();
        }

        /// <summary>
        /// Restores only the five values that GetObjectData writes, under the same keys, and takes
        /// the message as stored instead of rebuilding it; stack traces and the caller module are
        /// not restored, so TopOfStackTrace reports the "Shared" source unless set again.
        /// </summary>
        public EDaltavoException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
        {
            RuntimeSupport.ModuleInitializer.EnsureInitialized();

            _parameterList = (object[])info.GetValue("ParameterList", typeof(object[]));
            _iErrorCode = (int)info.GetValue("ErrorCode", typeof(int));
            _iErrorSeverity = (int)info.GetValue("ErrorSeverity", typeof(int));
            _iErrorFlags = (int)info.GetValue("ErrorFlags", typeof(int));
            _strMessage = (string)info.GetValue("Message", typeof(string));
        }

        #endregion Public Constructors

        #region Public Properties

        /// <summary>
        /// Zero when no parameter list was given; ParameterCount returns this.
        /// </summary>
        public int Count
        {
            get
            {
                int iCount = 0;

                if (_parameterList != null)
                {
                    iCount = _parameterList.Length;
                }

                return iCount;
            }
        }

        public virtual int ErrorCode
        {
            get
            {
                return _iErrorCode;
            }
        }

        public string ErrorCodeString
        {
            get
            {
                return _strErrorCode;
            }
        }

        public int ErrorFlags
        {
            get
            {
                return _iErrorFlags;
            }
        }

        /// <summary>
        /// Derived from the integer code on every read, never from ErrorCodeString.
        /// </summary>
        public string ErrorKey
        {
            get
            {
                return ErrorCodeToKeyConvert.ErrorCodeToKey(this.ErrorCode);
            }
        }

        /// <summary>
        /// Setting it does not rebuild Message, whose severity marker changes only when Serialize
        /// runs again.
        /// </summary>
        public int ErrorServerity
        {
            get
            {
                return _iErrorSeverity;
            }
            set
            {
                _iErrorSeverity = value;
            }
        }

        public virtual bool IsTechnical
        {
            get
            {
                return ErrorCodeToKeyConvert.IsTechnicalErrorCode(ErrorCode);
            }
        }

        /// <summary>
        /// Returns the text built by Serialize, the formatter's text after Deserialize, or the
        /// restored text after deserialization.
        /// </summary>
        public override string Message
        {
            get
            {
                return _strMessage;
            }
        }


        public virtual int ParameterCount
        {
            get
            {
                return Count;
            }
        }

        public virtual int Severity
        {
            get
            {
                return ErrorServerity;
            }
        }


        /// <summary>
        /// Hides rather than overrides Exception.StackTrace, so callers holding a System.Exception
        /// reference get the base trace, not this combined text.
        /// </summary>
        public string StackTrace
        {
            get
            {
                // An explicitly set trace wins; otherwise the runtime trace is used, which is null
                // until the exception has been thrown.
                var strStackTrace = string.IsNullOrEmpty(this._strStackTrace)
                    ? base.StackTrace
                    : this._strStackTrace;
                // The inner exception's trace comes first, then an end marker line, then this
                // instance's trace.
                if (this._innerException is not null)
                {
                    strStackTrace = $"StackTrace of the inner exceptions:{Environment.NewLine}{this._innerException.StackTrace}{Environment.NewLine}{Environment.NewLine}--- End of inner exception stack trace ---{Environment.NewLine}{strStackTrace}";
                }

                return strStackTrace;
            }
            set
            {
                this._strStackTrace = value;
            }
        }

        public virtual int SubErrorInfoCount
        {
            get
            {
                return 0;
            }
        }


        /// <summary>
        /// Resolution order: the inner exception's value, then an explicitly set string, then text
        /// built from the first relevant frame line of StackTrace.
        /// </summary>
        public virtual string TopOfStackTrace
        {
            get
            {
                if (this._innerException is not null)
                {
                    return this._innerException.TopOfStackTrace;
                }

                if (!string.IsNullOrEmpty(this._strTopOfStackTrace))
                {
                    return this._strTopOfStackTrace;
                }

                string strCurrentTopOfStackTrace = string.Empty;
                // Because a non-null inner exception has already returned, StackTrace here carries
                // no inner prefix.
                string strTemp = StackTrace;

                // With no trace text the result is an empty string, so error key and parameters
                // are dropped as well.
                if (!string.IsNullOrEmpty(strTemp))
                {
                    // Searching from index 4 finds the end of the first frame line; if no line
                    // break follows, the whole trace is taken as the frame.
                    int iPosOfTraceEnd = strTemp.IndexOf("\r\n", 4);
                    if (iPosOfTraceEnd >= 0)
                    {
                        strTemp = strTemp.Substring(0, iPosOfTraceEnd);
                        // When the first line names this exception class, the second line is used
                        // instead, including its leading line break.
                        if (strTemp.IndexOf("Melvemex.Shared.General.Exceptions.EDaltavoException") > 0)
                        {
                            int iPosOfTraceEndNext = StackTrace.IndexOf("\r\n", iPosOfTraceEnd + 1);
                            if (iPosOfTraceEndNext >= 0)
                            {
                                // First entry was from constructor of EDaltavoException, so we can skip it
                                strTemp = StackTrace.Substring(iPosOfTraceEnd, (iPosOfTraceEndNext - iPosOfTraceEnd));
                            }
                        }
                    }

                    string strAssembly = this._strAssembly;
                    if (string.IsNullOrEmpty(strAssembly))
                    {
                        strAssembly = "Shared";
                    }

                    string strParameterPosition = System.Convert.ToString(this._iILOffSet);

                    // With ErrorKey "K", parameters ("abc", null, 7), module "App.dll" and frame "
                    // at A.B()", the result is "K abc 7 source: App.dll   at A.B() at position:
                    // 0)"; null parameters are skipped.
                    strCurrentTopOfStackTrace = ErrorKey;

                    if (this._parameterList is not null)
                    {
                        for (int i = 0; i < this._parameterList.Length; i++)
                        {
                            if (this._parameterList[i] is not null)
                            {
                                strCurrentTopOfStackTrace += " " + this._parameterList[i];
                            }
                        }
                    }

                    strCurrentTopOfStackTrace += $" source: {strAssembly}{strTemp} at position: {strParameterPosition})";
                }

                return strCurrentTopOfStackTrace;
            }

            set
            {
                _strTopOfStackTrace = value;
            }
        }

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Indexes past the end of the list, or any index when there is no list, yield null rather
        /// than throwing.
        /// </summary>
        public virtual object Parameter(int iIndex)
        {
            object oResult = null;

            if (_parameterList is not null && iIndex < _parameterList.Length)
            {
                oResult = _parameterList[iIndex];
            }
            return oResult;
        }

        public virtual ErrorInterop.IExceptionInfo SubErrorInfo(int iIndex)
        {
            // virtual, do not remove!!!
            return null;
        }

        /// <summary>
        /// Returns null when the result does not also implement IErrorDetails.
        /// </summary>
        JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN.IErrorDetails JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN.IErrorDetails.SubErrorInfo(int iIndex) => SubErrorInfo(iIndex) as JKMIHECPPGALCBPJICCNPNFFCJKEENFLNBEN.IErrorDetails;

        /// <summary>
        /// Formats rather than restores: it takes up to five parameters, padding missing ones with
        /// null, and passes _strMessage by reference so the formatter can replace the text built by
        /// Serialize.
        /// </summary>
        public void Deserialize()
        {
            object obj1 = null;
            object obj2 = null;
            object obj3 = null;
            object obj4 = null;
            object obj5 = null;

            if (_parameterList is not null)
            {
                int iParameter = _parameterList.Length;

                if (iParameter > 0)
                {
                    obj1 = _parameterList[0];
                }
                if (iParameter > 1)
                {
                    obj2 = _parameterList[1];
                }
                if (iParameter > 2)
                {
                    obj3 = _parameterList[2];
                }
                if (iParameter > 3)
                {
                    obj4 = _parameterList[3];
                }
                if (iParameter > 4)
                {
                    obj5 = _parameterList[4];
                }
            }
            MessageSupport.ErrorMessageFormatter.GetInstance().FormatMessage(ref _strMessage, _iErrorCode, obj1, obj2, obj3, obj4, obj5);
        }

        /// <summary>
        /// Returns the exception's ToString rather than Message alone.
        /// </summary>
        public string getMessage()
        {
            return this.ToString();
        }

        /// <summary>
        /// Keys and types must match the serialization constructor, which reads the same five
        /// entries back.
        /// </summary>
        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);

            info.AddValue("ParameterList", _parameterList, typeof(object[]));
            info.AddValue("ErrorCode", _iErrorCode, typeof(int));
            info.AddValue("ErrorSeverity", _iErrorSeverity, typeof(int));
            info.AddValue("ErrorFlags", _iErrorFlags, typeof(int));
            info.AddValue("Message", _strMessage, typeof(string));
        }

        /// <summary>
        /// Searches the inner exception for a specific error code 
        /// </summary>
        public EDaltavoException GetDaltavoException(int iExceptionErrorCode)
        {
            // Walks this instance and its _innerException chain; the walk stops at the first link
            // that is not an EDaltavoException, so a match beyond that link is not found.
            for (EDaltavoException oEx = this; oEx is not null; oEx = oEx._innerException as EDaltavoException)
            {
                if (oEx.ErrorCode == iExceptionErrorCode)
                {
                    return oEx;
                }
            }

            return null;
        }

        /// <summary>
        /// Rebuilds Message from the current code, Severity and parameters; a negative code gives a
        /// "&lt;Error!&gt; " prefix instead of the number.
        /// </summary>
        public void Serialize()
        {
            string strSeperator;

            if (this._iErrorCode >= 0)
            {
                this._strMessage = this._iErrorCode.ToString();
            }
            else
            {
                _strMessage = "<Error!> ";
            }

            strSeperator = " [";
            _strMessage += strSeperator;

            // Each of the four known severities maps to one marker letter; any other value prints
            // "unknown".
            switch (Severity)
            {
                case (int)XSeverity.SEVERITY_EXCEPTION:
                    _strMessage += "x";
                    break;
                case (int)XSeverity.SEVERITY_ERROR:
                    _strMessage += "e";
                    break;
                case (int)XSeverity.SEVERITY_WARNING:
                    _strMessage += "w";
                    break;
                case (int)XSeverity.SEVERITY_INFORMATIVE:
                    _strMessage += "i";
                    break;
                default:
                    _strMessage += "unknown";
                    break;
            }

            _strMessage += strSeperator;

            if (_parameterList is not null)
            {
                // Emits five slots whenever a list exists, whatever its length, with " [" after
                // each slot except the last; for example code 42, default severity and ("abc", 7)
                // give "42 [x [p=(abc) [p=(7) [<Error!>  [<Error!>  [<Error!> ".
                for (int i = 0; i < 5; i++)
                {
                    string strTypeName = "";
                    string strMessage = "";
                    object oPlaceholder = null;

                    if (i < _parameterList.Length)
                    {
                        oPlaceholder = Parameter(i);
                    }

                    if (oPlaceholder is not null)
                    {
                        strTypeName = Parameter(i).GetType().Name;
                        strMessage = Parameter(i).ToString();
                    }


                    // Null slots have an empty type name and fall to the final branch, printing
                    // "<Error!> ", as do parameters of any type not matched here.
                    if (strTypeName == "String" || strTypeName == "Int32" || strTypeName == "Double")
                    {
                        _strMessage += $"p=({strMessage})";
                    }
                    else if (strTypeName == "Daltavo.Shared.General.Format.StbFormatStructNamedColor")
                    {
                        if (string.IsNullOrEmpty(strMessage))
                        {
                            _strMessage += "p=NULL";
                        }
                        else
                        {
                            _strMessage += $"p=({strMessage})";
                        }
                    }
                    else if (strTypeName == "EStbFormatStructLabel" || strTypeName == "EStbFormatStructSymbol")
                    {
                        _strMessage += $"p=({strMessage})";
                    }
                    else if (strTypeName == "CDocGraphSymbolStocStruct")
                    {
                        _strMessage += $"p=({strMessage})";
                    }
                    else
                    {
                        _strMessage += "<Error!> ";
                    }

                    if (i < 4)
                    {
                        _strMessage += strSeperator;
                    }
                }
            }
        }

        /// <summary>
        /// Only stores the string for ErrorCodeString; the rebuild still uses the integer code, so
        /// Message changes only if other fields changed.
        /// </summary>
        public void SetErrorCode(string strErrorCode)
        {
            this._strErrorCode = strErrorCode;
            Serialize();
        }

        /// <summary>
        /// Rebuilds Message with the new code; ErrorKey and IsTechnical follow the new code at
        /// once, since they read it on each access.
        /// </summary>
        public void SetErrorCode(int iErrorCode)
        {
            this._iErrorCode = iErrorCode;
            Serialize();
        }

        public void SetInnerException(EDaltavoException exception)
        {
            this._innerException = exception;
        }

        /// <summary>
        /// Replaces the list without rebuilding Message, so Message and the parameters can disagree
        /// until Serialize or Deserialize runs.
        /// </summary>
        public void SetParameters(params object[] parameterList)
        {
            this._parameterList = parameterList;
        }

        /// <summary>
        /// Same effect as the StackTrace setter; an empty string falls back to the runtime trace.
        /// </summary>
        public virtual void setStackTrace(string strStackTrace)
        {
            this._strStackTrace = strStackTrace;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// Walks the current call stack to the first constructor frame and records the module of
        /// the frame after it; if that next frame belongs to this class, one more frame is skipped.
        /// With no constructor frame, _strAssembly is left unset.
        /// </summary>
        private void DetermineCallerDetails()
        {
            StackFrame[] callStack = new StackTrace().GetFrames();

            for (int i = 0, loopTo = callStack.Length; i < loopTo; i++)
            {
                StackFrame oStackFrame = callStack[i];
                // The bound check keeps i + 1 inside the array, so a constructor in the last frame
                // is passed over.
                if (oStackFrame.GetMethod().IsConstructor && i < callStack.Length - 1)
                {
                    oStackFrame = callStack[i + 1];
                    if (oStackFrame.GetMethod().ReflectedType.FullName is "Melvemex.Shared.General.Exceptions.EDaltavoException" && i + 2 < callStack.Length)
                    {
                        oStackFrame = callStack[i + 2];
                    }
                    this._strAssembly = oStackFrame.GetMethod().Module.Name;
                    oStackFrame.GetILOffset();
                    break;
                }
            }
        }
        #endregion Private Methods
    }
}
