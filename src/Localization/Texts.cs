namespace Localization
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text,
    /// in every language).
    /// </summary>
    public static class Texts
    {
        public static string LanguageCurrent { get; set; }

        public static string Get(int id)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }

        public static string GetText(string language, int id)
        {
            return Get(id);
        }
    }
}
