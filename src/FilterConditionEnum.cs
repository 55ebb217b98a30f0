/// <summary>
/// How a column filter compares a node's value with the filter value. TopMax and BottomMax keep
/// the nodes holding the column's largest or smallest value.
/// </summary>
public enum FilterConditionEnum
{
    None,
    Equal,
    NotEqual,
    Less,
    LessOrEqual,
    Greater,
    GreaterOrEqual,
    Between,
    NotBetween,
    TopMax,
    BottomMax
}
