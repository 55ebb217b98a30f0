/*
 * Delegating HTTP handler that sends each request on down the pipeline and turns a 503 response
 * into an exception through ServiceAvailabilityChecker.
 */
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using ServiceAvailability;

namespace MessageHandlers
{
	public class ServiceAvailabilityHandler : DelegatingHandler
	{
		public ServiceAvailabilityHandler()
		{
		}

		public ServiceAvailabilityHandler(HttpMessageHandler innerHandler)
			: base(innerHandler)
		{
		}

		protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage request, CancellationToken cancellationToken)
		{
			HttpResponseMessage response = null;
			try
			{
				response = await base.SendAsync(request, cancellationToken);
				ServiceAvailabilityChecker.ThrowIfServiceUnavailable(response);
			}
			catch
			{
				// On any failure, a response that was already received is disposed before
				// rethrowing, because the caller never gets it.
				response?.Dispose();
				throw;
			}
			return response;
		}
	}
}
