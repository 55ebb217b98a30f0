/// <summary>
/// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
/// </summary>
public static class DecodedStrings
{
    public static CALVARA.StringLookup Default => CALVARA.StringLookup.Shared;
}
