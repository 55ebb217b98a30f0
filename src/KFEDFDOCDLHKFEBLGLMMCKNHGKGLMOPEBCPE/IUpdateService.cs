/*
 * Update contract that raises UpdateAvailable, reports an UpdateStatus, and wraps an inner HTTP
 * handler in a DelegatingHandler.
 */
using System;
using System.Net.Http;
using Melvemex.AutoUpdate;

namespace KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE
{
	public interface IUpdateService
	{
		event EventHandler UpdateAvailable;

		DelegatingHandler CreateMessageHandler(HttpMessageHandler innerHandler);

		UpdateStatus GetUpdateStatus();
	}
}
