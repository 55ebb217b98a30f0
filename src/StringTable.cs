/// <summary>
/// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
/// </summary>
public static class StringTable
{
    public static string Get(int id)
    {
        return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
    }

    public static string GetString(int id)
    {
        return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
    }

    public static string Decode(int id)
    {
        return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
    }

    public static CALVARA.StringLookup Instance => CALVARA.StringLookup.Shared;

    public static CALVARA.StringLookup Default => CALVARA.StringLookup.Shared;
}
