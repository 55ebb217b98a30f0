using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;

namespace Tests.Base
{
    /// <summary>
    /// A server on 127.0.0.1 for one test: answers each request with the given function and keeps
    /// what was asked.
    /// </summary>
    internal sealed class LocalServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();

        public LocalServer(Func<HttpListenerRequest, string, string> answer, int port = 0)
        {
            if (port == 0)
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                port = ((IPEndPoint)probe.LocalEndpoint).Port;
                probe.Stop();
            }
            Url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(Url);
            listener.Start();
            Task.Run(async () =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        context = await listener.GetContextAsync();
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    string body = new StreamReader(context.Request.InputStream).ReadToEnd();
                    lock (Requests)
                    {
                        Requests.Add(context.Request.Headers["Authorization"] + " " + context.Request.RawUrl + " " + body);
                    }
                    byte[] answerBytes = Encoding.UTF8.GetBytes(answer(context.Request, body));
                    context.Response.OutputStream.Write(answerBytes, 0, answerBytes.Length);
                    context.Response.Close();
                }
            });
        }

        public string Url { get; }

        public List<string> Requests { get; } = new List<string>();

        public void Dispose()
        {
            listener.Close();
        }
    }
}
