using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Sockets;
using HttpExceptions;
using MessageHandlers;
using MessageSystem;
using Xunit;

namespace Tests.TextStore
{
    /// <summary>
    /// The text facade's lookups through its data file, the add-in's own assembly.
    /// </summary>
    public class TextStoreTests
    {
        [Fact]
        public void UnavailableServiceRaisesItsOwnExceptionWithItsText()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            string url = "http://127.0.0.1:" + ((IPEndPoint)probe.LocalEndpoint).Port + "/";
            probe.Stop();
            using (var listener = new HttpListener())
            {
                listener.Prefixes.Add(url);
                listener.Start();
                listener.BeginGetContext(result =>
                {
                    HttpListenerContext context = listener.EndGetContext(result);
                    context.Response.StatusCode = 503;
                    context.Response.Close();
                }, null);
                var client = new HttpClient(new ServiceAvailabilityHandler(new HttpClientHandler()));

                var error = Assert.IsType<ServiceConnectionException>(Assert.Throws<AggregateException>(() => client.GetAsync(url).Wait()).InnerException);
                Assert.Equal("1212350467", error.Message);
                Assert.Equal("1212350466", error.Caption);
                Assert.Equal(url, error.Url);
            }
        }

        [Fact]
        public void AnUnknownTextOfALoadedGroupIsNotFound()
        {
            Assert.Equal("1212350466", MessageRepository.GetMessage("EN", 1212350466));

            Assert.Throws<KeyNotFoundException>(() => MessageRepository.GetMessage("EN", 1212350476));
        }
    }
}
