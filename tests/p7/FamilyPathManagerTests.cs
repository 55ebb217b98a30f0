using System.IO;
using ContentManagement;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P7
{
    /// <summary>
    /// Family files are searched in cached folder listings, the customer's folder before the
    /// standard one; only a refresh rechecks the disk.
    /// </summary>
    public class FamilyPathManagerTests
    {
        [Fact]
        public void CachedSearchSeesNewFilesOnlyAfterARefresh()
        {
            FamilyPathManager manager = FamilyPathManager.Instance;
            Assert.Throws<EStabiException>(() => manager.DirectoryInfoFamilies);
            manager.Initialize("P7Content", "P7");
            Directory.CreateDirectory(manager.DirectoryInfoFamilies.FullName);
            Directory.CreateDirectory(manager.DirectoryInfoCustomFamilies.FullName);
            string standard = Path.Combine(manager.DirectoryInfoFamilies.FullName, "Switch.rfa");
            string custom = Path.Combine(manager.DirectoryInfoCustomFamilies.FullName, "Switch.rfa");
            File.Delete(standard);
            File.Delete(custom);
            Assert.Null(manager.FindAnyFamilyFile("Switch.rfa", RefreshFileCache.No));

            File.WriteAllText(standard, "");
            Assert.Null(manager.FindFamilyFile("Switch.rfa", RefreshFileCache.No));
            Assert.Equal(standard, manager.FindFamilyFile("switch.RFA", RefreshFileCache.Yes).FullName);

            File.WriteAllText(custom, "");
            Assert.Equal(custom, manager.FindAnyFamilyFile("Switch.rfa", RefreshFileCache.Yes).FullName);

            File.Delete(custom);
            Assert.Equal(standard, manager.FindAnyFamilyFile("Switch.rfa", RefreshFileCache.Yes).FullName);
        }
    }
}
