using System.Linq;
using KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL;
using Xunit;

namespace Tests.P9
{
    /// <summary>
    /// Installed-product detectors: with no registry entries nothing is installed, and the base's
    /// support rule looks from the asked version onward.
    /// </summary>
    public class DetectorTests
    {
        private sealed class Known : InstallationInfoBase
        {
            public Known(params string[] installed)
            {
                foreach (string v in new[] { "v1", "v2", "v3" }) supportedVersionInfo.Add(v, 0);
                foreach (string v in installed) installedVersionInfo.Add(v, 0);
            }

            public override bool IsInstalled => installedVersionInfo.Count > 0;
        }

        [Fact]
        public void DetectorsFindNothingWithoutRegistryEntries()
        {
            IHostApplicationInfo[] detectors =
            {
                new GIHEKABCKFHMEPHCOKGFIGGAFHGEJOLBCHII(), new HPNHNGOMOOLMEENHLDODAGEPJMPOLBHPELMB(),
                new KLDACGNNPHICBOKLKLLHHHLCDMDACCIFEHNJ(), new LGKMFLCIMMIHBDENCNKFPKNJIHGBHPBEBIEP(),
                new PFEAOJNABLBIADIPHBAOBHCAONKFPJDDJFEA(),
            };
            Assert.All(detectors, d => Assert.False(d.IsInstalled));
        }

        [Fact]
        public void AVersionIsSupportedWhenItOrALaterOneIsInstalled()
        {
            IHostApplicationInfo info = new Known("v2");
            Assert.True(info.IsVersionSupported("v1"));
            Assert.True(info.IsVersionSupported("v2"));
            Assert.False(info.IsVersionSupported("v3"));
            Assert.False(info.IsVersionSupported("v9"));
            Assert.False(info.IsVersionInstalled("v1"));
        }
    }
}
