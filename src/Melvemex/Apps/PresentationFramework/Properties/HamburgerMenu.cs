namespace Melvemex.Apps.PresentationFramework.Properties
{
    /// <summary>
    /// Texts of the side menu; the resource texts are not part of the sources, so each text is
    /// its resource name.
    /// </summary>
    public static class HamburgerMenu
    {
        public static string MilitoMenu_About => nameof(MilitoMenu_About);
        public static string MilitoMenu_BIMmeSupport => nameof(MilitoMenu_BIMmeSupport);
        public static string MilitoMenu_ContactUs => nameof(MilitoMenu_ContactUs);
        public static string MilitoMenu_Documentation => nameof(MilitoMenu_Documentation);
        public static string MilitoMenu_GetStarted => nameof(MilitoMenu_GetStarted);
        public static string MilitoMenu_Help => nameof(MilitoMenu_Help);
        public static string MilitoMenu_Settings => nameof(MilitoMenu_Settings);
        public static string MilitoMenu_SignOut => nameof(MilitoMenu_SignOut);
    }
}
