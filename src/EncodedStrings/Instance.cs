namespace EncodedStrings
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
    /// </summary>
    public static class Instance
    {
        public static string Get(int id)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }

        public static string Decode(int id)
        {
            return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }
    }
}
