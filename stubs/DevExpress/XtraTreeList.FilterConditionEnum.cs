// Replaces DevExpress (XtraTreeList) for this project: the conditions of a column filter.
namespace DevExpress.XtraTreeList
{
    public enum FilterConditionEnum
    {
        None,
        Between,
        NotBetween,
        TopMax,
        BottomMax,
        Equal,
        NotEqual,
        Less,
        LessOrEqual,
        Greater,
        GreaterOrEqual
    }
}
