/*
 * Sits in an HttpClient handler chain: each request goes to the inner handler, and an HTTP 409
 * Conflict reply is reported to the shared update session and turned into an
 * UpdateServerException.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UpdateClient
{
    #region КЛАСС-ПЕРЕХВАТЧИК ДЛЯ ОБРАБОТКИ СЕРВЕРНЫХ ОШИБОК
    /// <summary>
    /// Класс-перехватчик для обработки серверных ошибок
    /// </summary>
    public class ServerErrorHandler : DelegatingHandler
    {
        private readonly UpdateSession _updateSession;

        internal ServerErrorHandler(UpdateSession a, HttpMessageHandler b) : base(b)
        {
            _updateSession = a ?? throw new ArgumentNullException(ProtectedStrings.Table.Get(233624));
        }

        protected override async Task<HttpResponseMessage> SendAsync(HttpRequestMessage a, CancellationToken b)
        {
            HttpResponseMessage c = null;

            try
            {
                c = await base.SendAsync(a, b);

                // Only 409 is handled here; every other status, error codes included, is returned
                // to the caller unchanged.
                if (c.StatusCode == HttpStatusCode.Conflict)
                {
                    _updateSession.HandleConflict();

                    throw new UpdateErrors.UpdateServerException(Localization.Texts.GetText(Localization.Texts.LanguageCurrent, 1096089603), c.StatusCode);
                }
            }
            catch
            {
                // Also runs for the exception thrown above, so a response the caller never
                // receives is disposed; c is still null if sending itself failed.
                c?.Dispose();

                throw;
            }

            return c;
        }
    }
    #endregion
}
