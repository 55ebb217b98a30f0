/*
 * Downloads an update feed and update files over HTTP with caching turned off, and reports
 * progress and completion through events. The constructor builds one HttpClient, optionally behind
 * a caller's chain of delegating handlers, and both public methods share it. DownloadUpdateAsync
 * hands the response to SaveResponseToFolderAsync, which picks the file name and folder.
 * CopyContentToFileAsync then pulls 8192-byte chunks through ReadWithTimeout, writes them and
 * calls ReportProgress. Download failures are not thrown but are delivered, with a null path, in
 * the completion event raised once at the end.
 */
namespace BFPADLGPCFNBPLJMCAEABGLAOEKMCMMFBCHK
{
    using CALVARA;
    using HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN;
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Net;
    using System.Net.Cache;
    using System.Net.Http;
    using System.Threading.Tasks;
    using System.Web;

    internal class UpdateHttpClient : IUpdateClient
    {
        private readonly HttpClient _httpClient;
        private int _lastProgressPercentage;

        public UpdateHttpClient(DelegatingHandler handler = null)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            // NoCacheNoStore makes every feed or file request go to the server rather than a local
            // cache.
            var webHandler = new WebRequestHandler
            {
                CachePolicy = new RequestCachePolicy(RequestCacheLevel.NoCacheNoStore)
            };

            if (handler != null)
            {
                // Walks down the caller's chain of delegating handlers to the innermost one so the
                // web handler can sit at the bottom of the pipeline.
                DelegatingHandler inner = handler;
                while (inner.InnerHandler != null && inner.InnerHandler is DelegatingHandler)
                    inner = (DelegatingHandler)inner.InnerHandler;

                // The web handler is attached only when the chain has no terminal handler; a chain
                // that already ends in a non-delegating handler keeps it, and webHandler goes
                // unused.
                if (inner.InnerHandler == null)
                    inner.InnerHandler = webHandler;

                _httpClient = new HttpClient(handler);
            }
            else
            {
                _httpClient = new HttpClient(webHandler);
            }
        }

        public event DownloadUpdateCompletedEventHandler DownloadUpdateCompletedEvent;
        public event ProgressChangedEventHandler DownloadUpdateProgressChangedEvent;

        public async Task<Stream> GetAppCastAsync(string appCastUrl)
        {
            if (String.IsNullOrWhiteSpace(appCastUrl))
                throw new ArgumentNullException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263730));

            var response = await _httpClient.GetAsync(appCastUrl);
            // Only a 404 throws here; other non-success responses still return their body as the
            // stream.
            if (!response.IsSuccessStatusCode && response.StatusCode == HttpStatusCode.NotFound)
                throw new HttpException((int)HttpStatusCode.NotFound, IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263754));
            var stream = await response.Content.ReadAsStreamAsync();
            return stream;
        }

        public async Task DownloadUpdateAsync(string downloadURL, string downloadPath)
        {
            if (String.IsNullOrWhiteSpace(downloadURL))
                throw new ArgumentNullException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263810));
            if (String.IsNullOrWhiteSpace(downloadPath))
                throw new ArgumentNullException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263836));

            string downloadedFullPath = null;
            Exception exception = null;
            try
            {
                // ResponseHeadersRead completes once headers arrive, so the body can be streamed
                // in chunks with progress instead of being buffered whole first.
                var response = await _httpClient.GetAsync(downloadURL, HttpCompletionOption.ResponseHeadersRead);
                using (response)
                {
                    downloadedFullPath = await SaveResponseToFolderAsync(response, downloadPath);
                }
            }
            catch (HttpRequestException httpException)
            {
                // A non-success status also arrives here, because SaveResponseToFolderAsync calls
                // EnsureSuccessStatusCode, which throws HttpRequestException.
                exception = new UpdateRequestException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263864), httpException);
            }
            catch (System.IO.IOException ioException)
            {
                // Disk errors and the read timeout from ReadWithTimeout both become
                // UpdateFileException with the same message.
                exception = new UpdateFileException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263954), ioException);
            }
            catch (TimeoutException timeoutException)
            {
                exception = new UpdateFileException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263954), timeoutException);
            }
            catch (Exception e)
            {
                exception = e;
            }
            // Runs on every path after the argument checks: success gives a path and a null
            // exception, and failure gives a null path and the mapped exception.
            RaiseDownloadCompleted(downloadedFullPath, exception);
        }

        private async Task<string> SaveResponseToFolderAsync(HttpResponseMessage response, string downloadPath)
        {
            response.EnsureSuccessStatusCode();

            long? totalDownloadSize = response.Content.Headers.ContentLength;
            // Takes the name from the Content-Disposition header, e.g. "\"../x/setup.exe\"" is
            // trimmed of quotes and reduced by GetFileName to setup.exe, so no directory part can
            // escape downloadPath.
            string filename = response.Content?.Headers?.ContentDisposition?.FileName;
            filename = filename?.Trim('\"');
            if (!string.IsNullOrEmpty(filename))
                filename = System.IO.Path.GetFileName(filename);
            if (filename == "." || filename == "..")
                filename = null;
            // Without a usable header name, the last segment of the request path is used, e.g.
            // /files/app.msi gives app.msi.
            if (string.IsNullOrEmpty(filename))
                filename = System.IO.Path.GetFileName(response.RequestMessage.RequestUri.LocalPath);
            if (!System.IO.Directory.Exists(downloadPath))
                System.IO.Directory.CreateDirectory(downloadPath);

            var downloadedFullPath = System.IO.Path.Combine(downloadPath, filename);

            using (var contentStream = await response.Content.ReadAsStreamAsync())
            {
                await CopyContentToFileAsync(totalDownloadSize, contentStream, downloadedFullPath);
            }

            return downloadedFullPath;
        }

        private async Task CopyContentToFileAsync(long? totalDownloadSize, Stream contentStream, string downloadedFullPath)
        {
            long currentProgress = 0;
            byte[] buffer = new byte[8192];
            bool isMoreToRead = true;
            int loopCount = 0;
            // Reset per download so the first ReportProgress call always differs from the stored
            // value and fires an event.
            _lastProgressPercentage = -1;

            using (var fileStream = new System.IO.FileStream(downloadedFullPath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None, 8192, true))
            {
                do
                {
                    // Reads synchronously with a 5-second limit per chunk; zero bytes means the
                    // end of the body and ends the loop.
                    var bytesRead = ReadWithTimeout(contentStream, buffer);
                    if (bytesRead > 0)
                    {
                        await WriteToFileAsync(fileStream, buffer, bytesRead);
                    }
                    else
                    {
                        isMoreToRead = false;
                    }

                    currentProgress += bytesRead;
                    // The first pass is counted so that an empty body, whose only read returns 0,
                    // still reports once and reaches 100%.
                    int localLoopCount = ++loopCount;

                    // When download is already completed,then Content-Length or totalDownloadSize is 0, so to indicate 100% progress need to have an extra call
                    if (bytesRead > 0 || localLoopCount == 1)
                    {
                        ReportProgress(totalDownloadSize, currentProgress);
                    }

                } while (isMoreToRead);
            }
        }

        private int ReadWithTimeout(System.IO.Stream stream, byte[] buffer)
        {
            var result = stream.BeginRead(buffer, 0, buffer.Length, null, null);

            // The wait covers each chunk separately, so a slow but steady download never times
            // out, while a 5-second stall throws TimeoutException.
            if (!result.AsyncWaitHandle.WaitOne(TimeSpan.FromSeconds(5)))
            {
                throw new TimeoutException(IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(263620));
            }

            var bytesRead = stream.EndRead(result);
            return bytesRead;
        }

        private async Task WriteToFileAsync(System.IO.FileStream fileStream, byte[] buffer, int bytesRead)
        {
            await fileStream.WriteAsync(buffer, 0, bytesRead);
        }

        private void RaiseDownloadCompleted(string downloadedFullPath, Exception exception)
        {
            DownloadUpdateCompletedEvent?.Invoke(this, new DownloadUpdateCompletedEventArgs { DownloadedFileFullPath = downloadedFullPath, Exception = exception });
        }

        private void ReportProgress(long? totalDownloadSize, long currentProgress)
        {
            if (DownloadUpdateProgressChangedEvent == null)
                return;

            // A missing Content-Length counts as 0, so progress stays at 0% until the end unless
            // the body is empty. Example: a 1,000,000-byte file after 8192 bytes gives 0.8192%,
            // which rounds to 1.
            var downloadSize = totalDownloadSize ?? 0;
            var percentage = 0;
            if (downloadSize == 0 && currentProgress == 0)
            {
                percentage = 100;
            }
            else if (downloadSize != 0)
            {
                percentage = (int)Math.Round((double)currentProgress / (double)downloadSize * 100, 0);
            }

            // Events fire only when the rounded percentage changes, so many chunks within the same
            // percent produce one event.
            if (_lastProgressPercentage != percentage)
            {
                _lastProgressPercentage = percentage;
                DownloadUpdateProgressChangedEvent(this, new ProgressChangedEventArgs(percentage, null));
            }
        }
    }
}
