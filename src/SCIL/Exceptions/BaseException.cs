/*
 * Defines the exception base that carries a numeric message code and optional format parameters
 * next to the message, plus a general-purpose subclass that always uses code 0.
 */
using System;
namespace SCIL.Exceptions
{
    public class BaseException : Exception
    {
        private readonly int _messageCode;
        private readonly object[] _parameters;

        /// <summary>
        /// Chains to the inner-exception constructor with no inner exception, so Parameters stays
        /// null for exceptions built this way.
        /// </summary>
        public BaseException(int messageCode, string message) : this(messageCode, message, (Exception)null) { _messageCode = messageCode; }
        public BaseException(int messageCode, string message, Exception innerException) : base(message, innerException) { _messageCode = messageCode; }
        /// <summary>
        /// Only this constructor fills Parameters; the message, code and inner exception still come
        /// from the chained constructor.
        /// </summary>
        public BaseException(int messageCode, string message, Exception innerException, params object[] parameters) : this(messageCode, message, innerException) { _parameters = parameters; }
        protected BaseException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }

        public int MessageCode { get => _messageCode; }
        public object[] Parameters { get => _parameters; }
    }
    public class GeneralException : BaseException
    {
        /// <summary>
        /// Message code 0 is used for every GeneralException, whichever constructor is called.
        /// </summary>
        public GeneralException(string message) : base(0, message) { }
        public GeneralException(string message, Exception innerException) : base(0, message, innerException) { }
        protected GeneralException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}
