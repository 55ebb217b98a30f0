namespace ConnectorConversion
{
    /// <summary>
    /// A point in the plane.
    /// </summary>
    public interface IPoint2d
    {
        double X { get; set; }

        double Y { get; set; }
    }
}
