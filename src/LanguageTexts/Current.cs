namespace LanguageTexts
{
    /// <summary>
    /// Hidden-string lookup in the current language: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.
    /// </summary>
    public static class Current
    {
        public static string GetText(int id) => CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
    }
}
