/*
 * Exception for failures reaching the network through a web proxy, classified by a
 * WebProxyErrorType. GetCaption and GetDescription map that type to display text.
 * ConnectionRefused and ProxyServerRequired share one caption and one description,
 * NetworkUnreachable and ProxyAuthentication each have their own, and every other value falls back
 * to a text from a separate lookup keyed by number. Caption returns the stored caption field
 * rather than looking the text up on each read.
 */
using System;
using System.Runtime.Serialization;
using Melvemex.Apps.HttpCommunication;
using Melvemex.Apps.HttpCommunication.WebProxy;
namespace HttpExceptions
{
    public partial class WebProxyException:Exception
    {
        public WebProxyException(WebProxyErrorType type) : this(type, null)
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        protected WebProxyException(SerializationInfo info,StreamingContext context):base(info,context)
        {
          PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }

        public string Caption { get { return caption; }}

        private readonly string caption;

        private readonly WebProxyErrorType errorType;

        public WebProxyErrorType ErrorType
        {
            get
            {
                return errorType;
            }
        }

        /// <summary>
        /// This is static, so it needs no instance. A WebProxyErrorType member with no case here
        /// yields the default text rather than an error.
        /// </summary>
        private static string GetDescription(WebProxyErrorType type)
        {
            switch( type )
            {
                case WebProxyErrorType.ConnectionRefused:
                case WebProxyErrorType.ProxyServerRequired:
                    return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350473);
                case WebProxyErrorType.NetworkUnreachable:
                    return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350475);
                case WebProxyErrorType.ProxyAuthentication:
                    return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350471);
                default:
                    return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( 267630 );
            }
        }

        /// <summary>
        /// Keep this in step with GetDescription, which groups the same types the same way. A case
        /// added to only one of them makes the caption and the description come from different
        /// groups.
        /// </summary>
        private string GetCaption( WebProxyErrorType type )
        {
            switch( type )
            {
                case WebProxyErrorType.ConnectionRefused:
                case WebProxyErrorType.ProxyServerRequired:
                    return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350472);
                case WebProxyErrorType.NetworkUnreachable:
                    return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350474);
                case WebProxyErrorType.ProxyAuthentication:
                    return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350470);
                default:
                    return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE( 267702 );
            }
        }
    }
}
