using System.IO;
using FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED;
using Xunit;

namespace Tests.P4
{
    /// <summary>
    /// The family folder cache finds a family file anywhere below its folder, and sees new files
    /// only after a refresh.
    /// </summary>
    public class DirectoryInfoCacheTests
    {
        [Fact]
        public void FamilyFileIsFoundInASubfolderAndNewFilesAfterRefresh()
        {
            var root = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()));
            try
            {
                var sub = root.CreateSubdirectory("Tags");
                File.WriteAllText(Path.Combine(sub.FullName, "Switch.rfa"), "");
                var cache = new DirectoryInfoCache(root);

                Assert.Equal(Path.Combine(sub.FullName, "Switch.rfa"), cache.FindFile("SWITCH.RFA").FullName);

                File.WriteAllText(Path.Combine(root.FullName, "Socket.rfa"), "");
                Assert.Null(cache.FindFile("Socket.rfa"));
                cache.Refresh();
                Assert.NotNull(cache.FindFile("Socket.rfa"));
            }
            finally
            {
                root.Delete(true);
            }
        }
    }
}
