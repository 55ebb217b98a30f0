/*
 * Exception for a failed connection to a service that also carries the URL it was trying to reach.
 * The two-argument constructor forwards to the three-argument one with no inner exception, so the
 * URL is stored in one place. Caption and Description fetch fixed texts from TextLookup on every
 * read instead of holding them.
 */
using System;
using System.Runtime.Serialization;
namespace HttpExceptions
{
    public class ServiceConnectionException:Exception
    {
        public ServiceConnectionException(string message,string url):this(message,url,null)
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public ServiceConnectionException(string message,string url,Exception innerException):base(message,innerException)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            urlValue=url;
        }

        protected ServiceConnectionException(SerializationInfo info,StreamingContext context):base(info,context)
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        /// <summary>
        /// The text is the same for every instance; nothing from message or url goes into it.
        /// </summary>
        public string Caption{get{ return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350466);}}

        public string Description{get{ return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350467);}}

        private readonly string urlValue;

        public string Url
        {
            get
            {
                return urlValue;
            }
        }
    }
}
