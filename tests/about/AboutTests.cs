using Licensing;
using Melvemex.SwitchRangeConfigurator.Client.UserinterfaceLayer.ViewModels;
using Xunit;

namespace Tests.About
{
    /// <summary>
    /// The about dialog's licence notice, as its view model reads it (the view model itself
    /// overrides a WPF-typed member, so it can't be loaded under Mono).
    /// </summary>
    public class AboutTests
    {
        [Fact]
        public void TheLicenceNoticeNamesTheTermsItsLinkLeadsTo()
        {
            string firstPart = LicenceTextProvider.LicenceTermsFirstPart(typeof(AboutViewModel).Assembly);

            Assert.Contains("\"" + LicenceTextProvider.LicenceTermsLinkText + "\"", firstPart);
        }
    }
}
