using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using System.Web;
using HJNCPDFNCNIOPMOECOBMIJPLAOPGLMONLBDN;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// The update client fetches the appcast and downloads the update file with progress, here from
    /// a server on 127.0.0.1.
    /// </summary>
    public class UpdateClientTests
    {
        private static IUpdateClient NewClient()
        {
            Type type = typeof(IUpdateClient).Assembly.GetType("BFPADLGPCFNBPLJMCAEABGLAOEKMCMMFBCHK.UpdateHttpClient");
            return (IUpdateClient)Activator.CreateInstance(type, new object[] { null });
        }

        private static HttpListener Serve(Func<HttpListenerContext, bool> answer, out string url)
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            url = "http://127.0.0.1:" + port + "/";
            var listener = new HttpListener();
            listener.Prefixes.Add(url);
            listener.Start();
            Task.Run(() =>
            {
                while (listener.IsListening)
                {
                    try
                    {
                        HttpListenerContext context = listener.GetContext();
                        answer(context);
                        context.Response.Close();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                }
            });
            return listener;
        }

        [Fact]
        public void DownloadSavesTheFileAndReportsProgressToTheEnd()
        {
            byte[] content = Encoding.ASCII.GetBytes(new string('x', 20000));
            string url;
            using (Serve(context =>
            {
                context.Response.ContentLength64 = content.Length;
                context.Response.OutputStream.Write(content, 0, content.Length);
                return true;
            }, out url) as IDisposable)
            {
                var client = NewClient();
                int lastPercentage = -1;
                DownloadUpdateCompletedEventArgs completed = null;
                client.DownloadUpdateProgressChangedEvent += (sender, e) => lastPercentage = e.ProgressPercentage;
                client.DownloadUpdateCompletedEvent += (sender, e) => completed = e;
                string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));

                client.DownloadUpdateAsync(url + "setup.msi", folder).Wait();

                Assert.Null(completed.Exception);
                Assert.Equal(Path.Combine(folder, "setup.msi"), completed.DownloadedFileFullPath);
                Assert.Equal(content.Length, new FileInfo(completed.DownloadedFileFullPath).Length);
                Assert.Equal(100, lastPercentage);
            }
        }

        [Fact]
        public void MissingAppcastThrowsAndAFailedDownloadIsReportedNotThrown()
        {
            string url;
            using (Serve(context =>
            {
                context.Response.StatusCode = 404;
                return true;
            }, out url) as IDisposable)
            {
                var client = NewClient();
                var appcast = Assert.ThrowsAny<AggregateException>(() => client.GetAppCastAsync(url + "appcast.xml").Wait());
                Assert.IsType<HttpException>(appcast.InnerException);

                DownloadUpdateCompletedEventArgs completed = null;
                client.DownloadUpdateCompletedEvent += (sender, e) => completed = e;
                client.DownloadUpdateAsync(url + "setup.msi", Path.GetTempPath()).Wait();
                Assert.Null(completed.DownloadedFileFullPath);
                Assert.IsType<UpdateRequestException>(completed.Exception);
            }
        }
    }
}
