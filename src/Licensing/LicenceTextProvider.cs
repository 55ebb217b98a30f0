using System.Reflection;

namespace Licensing
{
    /// <summary>
    /// The licence notice of the about dialog: the first part, the link to the licence terms and
    /// the rest.
    /// </summary>
    public static class LicenceTextProvider
    {
        public static string LicenceTermsLinkText => "licence terms";

        public static string LicenceTermsSecondPart => ".";

        public static string LicenceTermsFirstPart(Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright + " Use of this software is subject to the ";
        }
    }
}
