namespace Callout.BL
{
    /// <summary>
    /// Where a dimension type's witness lines start, as its integer parameter stores it; Undefined
    /// stands for a type without that parameter.
    /// </summary>
    public enum WitnessLineControlType
    {
        Undefined = -1,
        GapToElement = 0,
        FixedToDimensionLine = 1
    }
}
