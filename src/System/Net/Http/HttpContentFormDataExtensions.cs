/*
 * Recognizes and parses URL-encoded form bodies of an HttpContent. IsFormData compares the
 * Content-Type media type with a stored value, ignoring case. ReadAsFormDataAsync reads the body
 * into a FormDataCollection through a single FormUrlEncodedMediaTypeFormatter, then converts it to
 * a NameValueCollection.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net.Http.Formatting;
using System.Net.Http.Headers;
using System.Threading;
using System.Threading.Tasks;

namespace System.Net.Http
{
    /// <summary>
    /// Hides these extensions from editor member lists without changing what callers can use.
    /// </summary>
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class HttpContentFormDataExtensions
    {
        public static bool IsFormData(this HttpContent content)
        {
            // Null content throws an argument-null error.
            if (content == null)
            {
                throw System.Web.Http.Error.ArgumentNull(Protection.StringDecoder.Decode(279618));
            }
            MediaTypeHeaderValue contentType = content.Headers.ContentType;
            // A missing Content-Type header gives false. Only the media type is compared, so
            // parameters such as charset do not affect the result.
            return contentType != null && string.Equals(Protection.StringDecoder.Decode(279734), contentType.MediaType, StringComparison.OrdinalIgnoreCase);
        }

        public static Task<NameValueCollection> ReadAsFormDataAsync(this HttpContent content)
        {
            // Passes CancellationToken.None, so the read cannot be cancelled.
            return content.ReadAsFormDataAsync(CancellationToken.None);
        }

        public static Task<NameValueCollection> ReadAsFormDataAsync(this HttpContent content, CancellationToken cancellationToken)
        {
            if (content == null)
            {
                throw System.Web.Http.Error.ArgumentNull(Protection.StringDecoder.Decode(279618));
            }
            // Only the URL-encoded formatter is offered to ReadAsAsync.
            MediaTypeFormatter[] formatters = new MediaTypeFormatter[]
            {
                new FormUrlEncodedMediaTypeFormatter()
            };
            return HttpContentFormDataExtensions.ReadAsAsyncCore(content, formatters, cancellationToken);
        }

        private static async Task<NameValueCollection> ReadAsAsyncCore(HttpContent content, MediaTypeFormatter[] formatters, CancellationToken cancellationToken)
        {
            FormDataCollection formDataCollection = await HttpContentExtensions.ReadAsAsync<FormDataCollection>(content, formatters, cancellationToken);
            FormDataCollection formDataCollection2;
            // A null read result gives null instead of an empty collection.
            return ((formDataCollection2 = formDataCollection) == null) ? null : formDataCollection2.ReadAsNameValueCollection();
        }
    }
}
