/*
 * Walks an exception and its inner exceptions. It throws TlsException wrapping the outermost
 * exception if any link is a SocketException with ConnectionReset while ServicePointManager lacks
 * TLS 1.2.
 */
using System;
using System.Net;
using System.Net.Sockets;

namespace TlsHandling
{
	public static class TlsErrorChecker
	{
		/// <summary>
		/// Tests only the Tls12 bit, so Tls11 | Tls12 counts as enabled.
		/// </summary>
		private static bool IsTls12Used => (ServicePointManager.SecurityProtocol & SecurityProtocolType.Tls12) == SecurityProtocolType.Tls12;

		public static void ThrowIfTls12Missing(Exception exception)
		{
			Exception ex = exception;
			while (ex != null)
			{
				if (!IsTlsError(ex))
				{
					ex = ex.InnerException;
					continue;
				}
				throw new HttpExceptions.TlsException(exception);
			}
		}

		private static bool IsConnectionReset(Exception exception)
		{
			bool result = false;
			if (exception is SocketException ex)
			{
				result = ex.SocketErrorCode == SocketError.ConnectionReset;
			}
			return result;
		}

		private static bool IsTlsError(Exception exception)
		{
			if (IsConnectionReset(exception))
			{
				return !IsTls12Used;
			}
			return false;
		}
	}
}
