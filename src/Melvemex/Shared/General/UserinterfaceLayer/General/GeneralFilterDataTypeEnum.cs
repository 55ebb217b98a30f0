namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Data type of a filter value. Min is the empty first entry; the values from Min to Boolean
    /// are contiguous.
    /// </summary>
    public enum GeneralFilterDataTypeEnum
    {
        Min,
        String,
        Integer,
        Double,
        Date,
        Boolean
    }
}
