using System.Reflection;
using SharedDLL.ViewModels.License.ViewPartials;

namespace Licensing
{
    /// <summary>
    /// The licence notice of the about dialog: the first part, the link to the licence terms and
    /// the rest, as the licence statement's BuildDateTime holds them.
    /// </summary>
    public static class LicenceTextProvider
    {
        public static string LicenceTermsLinkText => BuildDateTime.LicenceTermsLinkText;

        public static string LicenceTermsSecondPart => BuildDateTime.LicenceTermsSecondPart;

        public static string LicenceTermsFirstPart(Assembly assembly)
        {
            return BuildDateTime.LicenceTermsFirstPart(assembly);
        }
    }
}
