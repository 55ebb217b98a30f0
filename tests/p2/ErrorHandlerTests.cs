using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Melvemex.ErrorHandler.Handlers;
using Xunit;

namespace Tests.P2
{
    public class ErrorHandlerTests
    {
        private static Exception Thrown()
        {
            try { throw new InvalidOperationException("boom"); }
            catch (Exception e) { return e; }
        }

        private sealed class Counting : ExceptionHandling.IExceptionHandler
        {
            public int Count;
            public Exception HandleException(Exception exception, Guid handlerId) { Count++; return exception; }
        }

        [Fact]
        public void ThrottlingForwardsEveryTenthOccurrenceOfAStackTrace()
        {
            var inner = new Counting();
            var handler = new ThrottlingHandler(inner);
            var exception = Thrown();
            for (int i = 0; i < 20; i++)
            {
                handler.HandleException(exception, Guid.NewGuid());
            }
            Assert.Equal(2, inner.Count);
            Assert.Throws<ArgumentNullException>(() => new ThrottlingHandler(null));
        }

        [Fact]
        public void LogAndCallbackHandlersPassTheExceptionOnAndSwallowTheirOwnFaults()
        {
            var log = new List<string>();
            var exception = Thrown();
            Assert.Same(exception, new LogExceptionHandler(log.Add).HandleException(exception, Guid.Empty));
            Assert.Single(log);
            Assert.Same(exception, new CallbackHandler(e => throw new Exception()).HandleException(exception, Guid.Empty));
        }

        private sealed class Text : FDPKAOLLKLNMBAMDFFDLDPNIENFKPNMAPIEA.ITextProvider
        {
            public string GetText() => "failed {handlingInstanceID}";
            public string GetText(int index) => GetText();
        }

        [Fact]
        public void ExceptionTypeHandlerReplacesTheExceptionWithTheHandlingId()
        {
            var id = Guid.NewGuid();
            var result = new DefaultExceptionTypeHandler(new Text(), typeof(ApplicationException)).HandleException(Thrown(), id);
            Assert.IsType<ApplicationException>(result);
            Assert.Equal("failed " + id, result.Message);
        }

        [Fact]
        public void ErrataGardenHandlerPostsTheZippedReportToTheConfiguredAddress()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:8420/errata/");
            listener.Start();
            try
            {
                var received = Task.Run(() =>
                {
                    var context = listener.GetContext();
                    byte[] body;
                    using (var ms = new MemoryStream())
                    {
                        context.Request.InputStream.CopyTo(ms);
                        body = ms.ToArray();
                    }
                    context.Response.StatusCode = 200;
                    context.Response.Close();
                    return body;
                });

                var exception = Thrown();
                var handler = new ErrataGardenHandler("Switch Range", "1.0", () => "custom");
                Assert.Same(exception, handler.HandleException(exception, Guid.NewGuid()));

                Assert.True(received.Wait(10000));
                byte[] body2 = received.Result;
                int zipStart = IndexOf(body2, new byte[] { 0x50, 0x4B, 0x03, 0x04 });
                Assert.True(zipStart > 0);
                using (var zip = new ZipArchive(new MemoryStream(body2, zipStart, body2.Length - zipStart)))
                {
                    Assert.Equal(2, zip.Entries.Count);
                    string log = string.Join("", zip.Entries.Select(e => new StreamReader(e.Open()).ReadToEnd()));
                    Assert.Contains("boom", log);
                    Assert.Contains("custom", log);
                }
            }
            finally
            {
                listener.Close();
            }
        }

        private static int IndexOf(byte[] data, byte[] pattern)
        {
            for (int i = 0; i <= data.Length - pattern.Length; i++)
            {
                if (!pattern.Where((b, j) => data[i + j] != b).Any()) return i;
            }
            return -1;
        }
    }
}
