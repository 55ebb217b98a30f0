namespace Melvemex.Shared.ALTL.General
{
        /// <summary>
        /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
        /// </summary>
        public static class ResourceTexts
        {
                public static string GetText(int id)
                {
                        return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
                }
        }
}
