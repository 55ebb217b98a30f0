/*
 * Throws ServiceConnectionException, carrying the request URI, when a response has status 503. A
 * null response or any other status passes without error.
 */
using System.Net;
using System.Net.Http;

namespace ServiceAvailability
{
	public static class ServiceAvailabilityChecker
	{
		public static void ThrowIfServiceUnavailable(HttpResponseMessage httpResponseMessage)
		{
			if (httpResponseMessage?.StatusCode == HttpStatusCode.ServiceUnavailable)
			{
				throw new HttpExceptions.ServiceConnectionException(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.GetMessage(1212350467), httpResponseMessage.RequestMessage.RequestUri.ToString());
			}
		}
	}
}
