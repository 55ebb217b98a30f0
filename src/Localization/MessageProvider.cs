namespace Localization
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
    /// </summary>
    public static class MessageProvider
    {
        public static string GetMessage(int id, params object[] parameters)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }
    }
}
