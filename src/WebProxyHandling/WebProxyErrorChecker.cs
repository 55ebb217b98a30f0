/*
 * Classifies HTTP failures as web proxy problems and throws WebProxyException with the matching
 * WebProxyErrorType. Responses are checked only for status 407. Exceptions are unwrapped and
 * tested in turn for proxy authentication, a refusal by the configured proxy, and an unreachable
 * network. It reads WebRequest.DefaultWebProxy, which SetProxyCredentials writes, and asks wininet
 * whether the machine is online.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using System.Runtime.ExceptionServices;
using System.Security;
using System.ServiceModel;
using System.Web;
using Melvemex.Apps.HttpCommunication.WebProxy;

namespace WebProxyHandling
{
	public sealed class WebProxyErrorChecker
	{
		private static readonly WebProxyErrorChecker _instance = new WebProxyErrorChecker();

		public static WebProxyErrorChecker Instance => _instance;

		[System.Runtime.InteropServices.DllImport("wininet.dll", EntryPoint = "InternetGetConnectedState")]
		private static extern bool InternetGetConnectedState(out int description, int reservedValue);

		public void ThrowOnProxyError(HttpResponseMessage response)
		{
			WebProxyErrorType webProxyErrorType = GetProxyErrorType(response);
			if (webProxyErrorType != WebProxyErrorType.None)
			{
				throw new HttpExceptions.WebProxyException(webProxyErrorType);
			}
		}

		public void ThrowOnProxyError(Exception exception, HttpRequestMessage request)
		{
			// A WebProxyException anywhere in the chain is rethrown unchanged, with its stack
			// trace kept by ExceptionDispatchInfo, so it is not wrapped twice.
			for (Exception current = exception; current != null; current = current.InnerException)
			{
				if (current is HttpExceptions.WebProxyException proxyException)
				{
					ExceptionDispatchInfo.Capture(proxyException).Throw();
				}
			}
			WebProxyErrorType webProxyErrorType = GetProxyErrorType(exception, request);
			if (webProxyErrorType != WebProxyErrorType.None)
			{
				throw new HttpExceptions.WebProxyException(webProxyErrorType, exception);
			}
		}

		public static void SetProxyCredentials(string username, SecureString password)
		{
			// Credentials are cleared first, so a blank or whitespace username leaves the default
			// proxy with none.
			WebRequest.DefaultWebProxy.Credentials = null;
			if (!string.IsNullOrWhiteSpace(username))
			{
				WebRequest.DefaultWebProxy.Credentials = new NetworkCredential(username, password);
			}
		}

		private static WebException FindWebException(Exception exception)
		{
			if (exception == null)
			{
				return null;
			}
			return exception as WebException ?? FindWebException(exception.InnerException);
		}

		private static WebProxyErrorType GetProxyErrorType(Exception exception, HttpRequestMessage request)
		{
			WebProxyErrorType result = WebProxyErrorType.None;
			if (exception != null)
			{
				// Strips one EndpointNotFoundException level, then every AggregateException level.
				// For example, EndpointNotFound → Aggregate → Aggregate → HttpRequestException
				// ends at the HttpRequestException.
				for (exception = ((!(exception is EndpointNotFoundException)) ? exception : exception.InnerException); exception is AggregateException; exception = exception.InnerException)
				{
				}
				// Authentication is tested first, so a 407 wins over refused or unreachable.
				if (RequiresProxyAuthentication(exception))
				{
					result = WebProxyErrorType.ProxyAuthentication;
				}
				else if (IsConnectionRefusedByProxy(exception, request))
				{
					result = WebProxyErrorType.ConnectionRefused;
				}
				else if (IsNetworkUnreachable(exception))
				{
					result = WebProxyErrorType.NetworkUnreachable;
				}
			}
			return result;
		}

		private static WebProxyErrorType GetProxyErrorType(HttpResponseMessage response)
		{
			WebProxyErrorType result = WebProxyErrorType.None;
			if (response != null && RequiresProxyAuthentication(response))
			{
				result = WebProxyErrorType.ProxyServerRequired;
			}
			return result;
		}

		private static bool IsConnectedToInternet()
		{
			int description;
			return InternetGetConnectedState(out description, 0);
		}

		private static bool IsConnectionRefusedByProxy(Exception exception, HttpRequestMessage request)
		{
			// The WebException is taken directly or from inside one HttpRequestException. Its
			// inner SocketException carries the error code.
			WebException ex = ((!(exception is HttpRequestException ex2)) ? (exception as WebException) : (ex2.InnerException as WebException));
			SocketException ex3 = ex?.InnerException as SocketException;
			Uri proxy = WebRequest.DefaultWebProxy.GetProxy(request.RequestUri);
			if (ex3?.SocketErrorCode == SocketError.ConnectionRefused || ex3?.SocketErrorCode == SocketError.AccessDenied)
			{
				// The refusal is attributed to the proxy only when the proxy URI differs from the
				// request URI. GetProxy returns the request URI itself when the request bypasses
				// the proxy.
				return !string.Equals(proxy.AbsoluteUri, request.RequestUri?.AbsoluteUri, StringComparison.InvariantCultureIgnoreCase);
			}
			return false;
		}

		private static bool IsNetworkUnreachable(Exception exception)
		{
			WebException ex = ((!(exception is HttpRequestException ex2)) ? (exception as WebException) : (ex2.InnerException as WebException));
			if (ex?.Status == WebExceptionStatus.NameResolutionFailure || ex?.Status == WebExceptionStatus.ConnectionClosed)
			{
				return true;
			}
			SocketException ex3 = ex?.InnerException as SocketException;
			// Even without a NetworkUnreachable socket error, the network counts as unreachable
			// whenever wininet reports the machine offline.
			return ex3?.SocketErrorCode == SocketError.NetworkUnreachable || !IsConnectedToInternet();
		}

		private static bool RequiresProxyAuthentication(Exception exception)
		{
			bool result = false;
			// An HttpException is judged only by code 407. Any other exception is searched through
			// its inner chain for a WebException whose response is a 407.
			if (exception is HttpException httpException)
			{
				if (httpException.GetHttpCode() == 407)
				{
					result = true;
				}
			}
			else if ((FindWebException(exception)?.Response as HttpWebResponse)?.StatusCode == HttpStatusCode.ProxyAuthenticationRequired)
			{
				result = true;
			}
			return result;
		}

		private static bool RequiresProxyAuthentication(HttpResponseMessage response)
		{
			return response?.StatusCode == HttpStatusCode.ProxyAuthenticationRequired;
		}
	}
}
