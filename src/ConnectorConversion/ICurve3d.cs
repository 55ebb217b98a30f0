namespace ConnectorConversion
{
    /// <summary>
    /// A line or arc of a 3d curve loop.
    /// </summary>
    public interface ICurve3d
    {
    }
}
