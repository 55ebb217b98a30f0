namespace Callout.BL
{
    /// <summary>
    /// Whether a dimension type's text masks what lies behind it, as its integer parameter stores
    /// it; Undefined stands for a type without that parameter.
    /// </summary>
    public enum TextBackground
    {
        Undefined = -1,
        Opaque = 0,
        Transparent = 1
    }
}
