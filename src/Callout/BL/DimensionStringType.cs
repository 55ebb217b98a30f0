namespace Callout.BL
{
    /// <summary>
    /// How a dimension type strings its segments, as its integer parameter stores it; Undefined
    /// stands for a type without that parameter.
    /// </summary>
    public enum DimensionStringType
    {
        Undefined = -1,
        Continuous = 0,
        Baseline = 1,
        Ordinate = 2
    }
}
