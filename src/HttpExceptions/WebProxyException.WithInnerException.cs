using System;
using Melvemex.Apps.HttpCommunication.WebProxy;
namespace HttpExceptions
{
    /// <summary>
    /// The rest of WebProxyException: the constructor that takes the error kind and the cause.
    /// </summary>
    public partial class WebProxyException
    {
        public WebProxyException(WebProxyErrorType type, Exception innerException) : base(GetDescription(type), innerException)
        {
            errorType = type;
            caption = GetCaption(type);
        }
    }
}
