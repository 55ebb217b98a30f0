using System.IO;
using GLMBPDBCCNFJNAGOPKAOEBCHKEMIDMMMEHMB;
using Xunit;

namespace Tests.P8
{
    public class LogFileTests
    {
        [Fact]
        public void LogPastTheLimitMovesToOneBackupBeforeTheNextLine()
        {
            string folder = Path.Combine(Path.GetTempPath(), "p8log" + System.Guid.NewGuid().ToString("N"));
            string file = Path.Combine(folder, "app.txt");
            var log = new LogFile(file);
            log.Append(new string('x', 1000001));
            log.Append("second");

            Assert.Equal("second" + System.Environment.NewLine, File.ReadAllText(file));
            Assert.True(File.Exists(Path.Combine(folder, "app.bak.txt")));
            Directory.Delete(folder, true);
        }

        [Fact]
        public void LogNamedWithoutAFolderIsWrittenInTheCurrentOne()
        {
            string file = "p8log" + System.Guid.NewGuid().ToString("N") + ".txt";
            new LogFile(file).Append("first");

            Assert.Equal("first" + System.Environment.NewLine, File.ReadAllText(file));
            File.Delete(file);
        }
    }
}
