/*
 * Exception for a service call that failed, optionally tagged with the HTTP status code the
 * service answered with and with an inner exception. Only the constructors that take a statusCode
 * set it. Caption and Description are fixed texts looked up from TextLookup on each read, and they
 * are the same for every instance.
 */
using System;
using System.Net;
using System.Runtime.Serialization;
namespace HttpExceptions
{
    public class ServiceException:Exception
    {
        public ServiceException():base()
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public ServiceException(string message,HttpStatusCode statusCode):base(message)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            statusCodeValue=statusCode;
        }

        /// <summary>
        /// No status is taken here, so HttpStatusCode reads as 0 for exceptions built this way.
        /// </summary>
        public ServiceException(string message,Exception innerException):base(message,innerException)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public ServiceException(string message,HttpStatusCode statusCode,Exception innerException):base(message,innerException)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            statusCodeValue=statusCode;
        }

        protected ServiceException(SerializationInfo info,StreamingContext context):base(info,context)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public string Caption{get{ return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350468);}}

        public string Description{get{ return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350469);}}

        /// <summary>
        /// The parameterless, inner-exception-only and serialization constructors leave this at 0,
        /// which matches no named HttpStatusCode member, so 0 marks that no status was supplied.
        /// </summary>
        private readonly HttpStatusCode statusCodeValue;

        public HttpStatusCode HttpStatusCode
        {
            get
            {
                return statusCodeValue;
            }
        }
    }
}
