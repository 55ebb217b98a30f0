namespace DRAVEVIO.SrcDotNet.CAD
{
    /// <summary>
    /// Hidden-string lookup for the colour names: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
    /// (the id as decimal text).
    /// </summary>
    public static class ResStr_RIS
    {
        public static class STRING_RIS_Colors
        {
            public static string Get(int id)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
            }
        }
    }
}
