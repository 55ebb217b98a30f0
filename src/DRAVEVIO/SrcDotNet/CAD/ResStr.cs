namespace DRAVEVIO.SrcDotNet.CAD
{
    /// <summary>
    /// Hidden-string lookup for the colour names: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP
    /// (the id as decimal text).
    /// </summary>
    public static class ResStr
    {
        public static class STRING_RIS_ResSystem
        {
            public static string Get(int id)
            {
                return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
            }
        }

        /// <summary>
        /// Looks a resource name up; a name is its own text here.
        /// </summary>
        public static string GetResMustatchs(string name)
        {
            return name;
        }
    }
}
