namespace DorriZo.Handlers
{
    /// <summary>
    /// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
    /// </summary>
    public static class Messages
    {
        public static CALVARA.StringLookup Instance => CALVARA.StringLookup.Shared;
    }
}
