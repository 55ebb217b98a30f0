using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.Shared.General.Exceptions;
using Melvemex.Shared.General.UserinterfaceLayer.General.ProgressMonitor;
using Xunit;

namespace Tests.P2
{
    public class ProgressMonitorAndJournalTests
    {
        [Fact]
        public void ProgressMonitorRunsItemsStepsAndCancelsOnEscape()
        {
            var monitor = new MProgressMonitor(IntPtr.Zero);
            monitor.SetDescription("Title", "Description");
            monitor.AddItem("Read", EStatusType.eNone, 1, 4, true);
            monitor.SetItemStatus("Read", EStatusType.eInProgress, true);
            monitor.PerformStep();
            monitor.PerformStep();
            monitor.GetProgressValue(out int value);
            Assert.Equal(2, value);
            monitor.Increment(10);
            monitor.GetProgressValue(out value);
            Assert.Equal(4, value);
            monitor.Decrement(10);
            monitor.SetItemStatus("Read", EStatusType.eSucceed, false);
            monitor.GetProgressValue(out value);
            Assert.Equal(4, value);
            Assert.Throws<ArgumentException>(() => monitor.AddItem("Read", EStatusType.eNone, 1, 4, true));

            monitor.WasCancelled(out bool cancelled);
            Assert.False(cancelled);
            typeof(MProgressMonitor).GetMethod("KeyPressEvent", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(monitor, new object[] { monitor, new KeyPressEventArgs((char)Keys.Escape) });
            monitor.WasCancelled(out cancelled);
            Assert.True(cancelled);
            monitor.PerformStep();
            Assert.Throws<EDaltavoException>(() => monitor.PerformStep(true));
            monitor.Disperse();
        }

        [Fact]
        public void JournalKeepsAWellFormedHtmlFileAndStartsAfreshAbove8MB()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".html");
            File.WriteAllText(path, new string('x', 8 * 1024 * 1024 + 1));
            try
            {
                Logger.start_log(path);
                Logger.write_error("failed {0}", 7);
                Logger.LogException(new AggregateException(new InvalidOperationException("inner")), true);
                Logger.end_log();

                string text;
                using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                using (var reader = new StreamReader(stream))
                {
                    text = reader.ReadToEnd();
                }
                Assert.True(text.Length < 10000);
                Assert.StartsWith("<html>", text);
                Assert.EndsWith("</body>\r\n</html>\r\n", text);
                Assert.Contains("<FONT color=Red>", text);
                Assert.Contains("failed 7", text);
                Assert.Contains("___inner", text);
                Assert.False(Logger.IsAlreadyInUse());
            }
            finally
            {
                Logger.end_log();
            }
        }
    }
}
