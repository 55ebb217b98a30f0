using System.IO;
using Autodesk.Revit.ApplicationServices;
using Melvemex.MiriNor.Shared.Revit.BL.Platform;
using Melvemex.Shared.General.Exceptions;
using Xunit;

namespace Tests.P2
{
    public class PlatformClassLoaderTests
    {
        public interface IPlatformPart { }

        [Fact]
        public void ImplementationIsLookedForInThePlatformAssemblyOfTheVersion()
        {
            Assert.Throws<EStabiException>(() => PlatformClassLoader<IPlatformPart>.LoadImplementor((Application)null));
            var missing = Assert.Throws<FileNotFoundException>(() => PlatformClassLoader<IPlatformPart>.LoadImplementor(new Application { VersionNumber = "2015" }));
            Assert.Contains("ELBLRevitPlatformManager.2016.dll", missing.Message + missing.FileName);
        }
    }
}
