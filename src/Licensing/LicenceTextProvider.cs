using System.Reflection;

namespace Licensing
{
    /// <summary>
    /// The licence notice of the about dialog: the first part, the link to the licence terms and
    /// the rest. The notice's texts aren't in the sources, so each part reads as its own name, as the
    /// other resource texts do; the first part starts with the assembly's copyright.
    /// </summary>
    public static class LicenceTextProvider
    {
        public static string LicenceTermsLinkText => nameof(LicenceTermsLinkText);

        public static string LicenceTermsSecondPart => nameof(LicenceTermsSecondPart);

        public static string LicenceTermsFirstPart(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright + " " + nameof(LicenceTermsFirstPart);
        }
    }
}
