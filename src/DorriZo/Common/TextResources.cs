namespace DorriZo.Common
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
    /// </summary>
    public static class TextResources
    {
        public static string Get(int id)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }
    }
}
