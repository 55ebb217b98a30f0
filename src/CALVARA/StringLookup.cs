namespace CALVARA
{
    /// <summary>
    /// The hidden-string lookup as an object, for callers that reach it through
    /// .Instance, .Default or .Table.
    /// </summary>
    public class StringLookup
    {
        public static readonly StringLookup Shared = new StringLookup();

        public string Get(int id)
        {
            return IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
        }

        public string GetString(int id)
        {
            return Get(id);
        }

        public string Decode(int id)
        {
            return Get(id);
        }
    }
}
