namespace Melvemex.Shared.General.UserinterfaceLayer.General
{
    /// <summary>
    /// Comparison chosen in a filter row. Min is the empty first entry; the values from Min to
    /// Contains are contiguous.
    /// </summary>
    public enum GeneralFilterActionEnum
    {
        Min,
        Equal,
        Less,
        More,
        LessAndEqual,
        MoreAndEqual,
        Between,
        WildCard,
        Contains
    }
}
