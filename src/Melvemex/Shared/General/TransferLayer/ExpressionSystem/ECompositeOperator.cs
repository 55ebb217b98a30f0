namespace Melvemex.Shared.General.TransferLayer.ExpressionSystem
{
    /// <summary>
    /// Operator of a filter expression node: logical links and comparisons.
    /// </summary>
    public enum ECompositeOperator
    {
        Null,
        NoOp,
        And,
        Or,
        Not,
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
