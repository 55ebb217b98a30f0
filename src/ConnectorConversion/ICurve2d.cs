namespace ConnectorConversion
{
    /// <summary>
    /// A line or arc of a 2d curve loop.
    /// </summary>
    public interface ICurve2d
    {
    }
}
