/*
 * Runs an interactive browser sign-in: it opens the start URL in a browser, then waits on a local
 * HttpListener for the browser to POST its reply back. LoginAsync shows a status window and races
 * ListenAsync against the options' timeout. ListenAsync loops over incoming requests and answers
 * each rejected one with an error page, until a POST to the configured path carries a query value
 * that matches the start URL's. The listener, the status window and a one-slot semaphore are
 * shared. Closing the window or timing out closes the listener, which ends the loop, and closing
 * the window also releases the semaphore that the timeout path waits on.
 */
namespace HDHJIDLFMJLDGNBMOABJLCDDBJJJACPBAOHD
{
    using global::System;
    using global::System.IO;
    using global::System.Net;
    using global::System.Net.Http;
    using global::System.Text;
    using global::System.Threading;
    using global::System.Threading.Tasks;
    using global::System.Web;
    using global::IdentityModel.OidcClient.Browser;

    public class HttpListenerLoginHandler : ILoginHandler
    {
        private readonly IUrlLauncher _urlOpener;
        private readonly HttpListener _listener;
        private readonly ILoginStatusWindow _statusView;
        /// <summary>
        /// Starts at zero with a maximum of one, so WaitAsync blocks until the window is closed; a
        /// Release beyond the maximum throws, which OnStatusViewClosed swallows.
        /// </summary>
        private readonly SemaphoreSlim _closedSignal;

        public HttpListenerLoginHandler(IntPtr ownerHandle, HttpListener listener, ILoginStatusWindow statusView = null, IUrlLauncher urlOpener = null)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // A zero owner handle is rejected before anything else is set up, even when a status
            // view is supplied.
            if (ownerHandle == IntPtr.Zero)
            {
                throw new ArgumentOutOfRangeException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268844));
            }

            _statusView = statusView ?? new LoginStatusWindow(ownerHandle);
            // Subscribed here so that closing the window at any time stops the listener, not only
            // during the timeout path.
            _statusView.ClosedByUser += OnStatusViewClosed;
            _urlOpener = urlOpener ?? new BrowserUrlOpener();
            _listener = listener ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(268866));
            _closedSignal = new SemaphoreSlim(0, 1);
        }

        public async Task<BrowserResult> LoginAsync(BrowserOptions options)
        {
            if (options == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(66146));
            }

            _statusView.Show();

            try
            {
                var listenerTask = ListenAsync(options.StartUrl);
                // The delay starts together with listening, and whichever finishes first decides
                // the outcome. When the listener wins, its result is returned whatever its type,
                // including UserCancel if the window was closed.
                var completedTask = await Task.WhenAny(listenerTask, Task.Delay(options.Timeout));
                if (completedTask == listenerTask)
                {
                    _statusView.Close();
                    return await listenerTask;
                }
                else
                {
                    // Closing the listener ends the pending GetContextAsync, whose result is then
                    // discarded. The window shows its finished state, and the method waits without
                    // limit until the user closes it.
                    StopListener();
                    _statusView.ShowFinished();
                    await _closedSignal.WaitAsync();
                    return new BrowserResult { ResultType = BrowserResultType.Timeout };
                }
            }
            catch
            {
                // Any exception from showing the window, listening or closing becomes
                // UnknownError.
                return new BrowserResult { ResultType = BrowserResultType.UnknownError };
            }
        }

        private static string GetQueryParameter(string query)
        {
            // Null, empty or whitespace input gives null, so a start URL without a query and a
            // reply without a body both yield null and compare equal in ListenAsync.
            if (string.IsNullOrWhiteSpace(query))
            {
                return null;
            }

            // The value's name is a hidden string; the add-in's config gives its form.
            return HttpUtility.ParseQueryString(query)[AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(37758)] ?? CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(37758)];
        }

        private static async Task SendSuccessPageAsync(HttpListenerContext context)
        {
            await WritePageAsync(context, HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948426), HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948423), true);
        }

        private static async Task SendErrorPageAsync(HttpListenerContext context)
        {
            await WritePageAsync(context, HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948427), HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.FKDELHDIMPFMPBNACNCAHINLBMOLOGIOAGCK(HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.LanguageCurrent, 1397948424), false);
        }

        private async Task<BrowserResult> ListenAsync(string startUrl)
        {
            _urlOpener.Open(startUrl);
            var startUri = new UriBuilder(startUrl);
            // The value carried in the start URL is the one every reply must echo back.
            var expectedValue = GetQueryParameter(startUri.Query);
            while (true)
            {
                HttpListenerContext context;
                try
                {
                    // Closing the listener, whether from a timeout or from closing the window,
                    // makes this throw ObjectDisposedException or HttpListenerException, which is
                    // reported as UserCancel.
                    context = await _listener.GetContextAsync();
                }
                catch (ObjectDisposedException)
                {
                    return new BrowserResult { ResultType = BrowserResultType.UserCancel };
                }
                catch (HttpListenerException) when (!_listener.IsListening)
                {
                    return new BrowserResult { ResultType = BrowserResultType.UserCancel };
                }

                // Requests with the wrong method or path get an error page and listening goes on,
                // so stray requests do not end the login.
                if (!TryReadResponse(context.Request, out var body))
                {
                    await SendErrorPageAsync(context);
                    continue;
                }

                var receivedValue = GetQueryParameter(body);
                // This is a plain ordinal string comparison, and a mismatch is answered and
                // skipped rather than failing the login. For example, if "abc" is expected and a
                // reply carries "abd", that reply gets an error page and the loop waits for the
                // next request.
                if (expectedValue != receivedValue)
                {
                    await SendErrorPageAsync(context);
                    continue;
                }

                // This is reached only after the values matched, so a blank body here means both
                // values were null. The login then ends as HttpError instead of looping.
                if (string.IsNullOrWhiteSpace(body))
                {
                    await SendErrorPageAsync(context);
                    return new BrowserResult { ResultType = BrowserResultType.HttpError };
                }

                await SendSuccessPageAsync(context);
                // The raw form body is returned unparsed for the caller to handle.
                return new BrowserResult { ResultType = BrowserResultType.Success, Response = body };
            }
        }

        private static async Task WritePageAsync(HttpListenerContext context, string title, string message, bool autoClose)
        {
            var response = context.Response;
            // Every page gets status 200, and success or error is told apart only by title,
            // message and the optional auto-close fragment.
            response.StatusCode = 200;
            var page = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269508) + title + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269550) +
            (autoClose ? CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269676) : "") +
            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269844) + message +
            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(269874);
            var buffer = Encoding.UTF8.GetBytes(page);
            // The content length is the UTF-8 byte count, not the character count; closing the
            // stream completes the response.
            response.ContentLength64 = buffer.Length;

            var output = response.OutputStream;
            await output.WriteAsync(buffer, 0, buffer.Length);
            output.Close();
        }

        private void OnStatusViewClosed(object sender, EventArgs e)
        {
            // Stopping the listener first makes a pending ListenAsync return UserCancel.
            StopListener();

            try
            {
                _closedSignal.Release();
            }
            catch
            {
            }
        }

        private void StopListener()
        {
            try
            {
                // Close errors are ignored, so calling this from both the timeout and the
                // window-closed paths does not throw.
                _listener.Close();
            }
            catch
            {
            }
        }

        private bool TryReadResponse(HttpListenerRequest request, out string body)
        {
            // Only a POST to the fixed callback path counts as a reply; the method comparison
            // ignores case. The path is a hidden string; the add-in's config gives its form.
            if (!string.Equals(request.HttpMethod, HttpMethod.Post.ToString(), StringComparison.OrdinalIgnoreCase) ||
                request.RawUrl != (AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13396)] ?? CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(13396)))
            {
                body = null;
                return false;
            }

            // A matching POST without an entity body still counts as a reply, with a null body,
            // and then goes through the query check like any other.
            if (request.HasEntityBody)
            {
                using (var input = request.InputStream)
                using (var reader = new StreamReader(input, request.ContentEncoding))
                {
                    // The body is decoded with the encoding the request declares.
                    body = reader.ReadToEnd();
                }
            }
            else
            {
                body = null;
            }

            return true;
        }
    }
}
