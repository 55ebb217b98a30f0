namespace ConnectorConversion
{
    /// <summary>
    /// A vector in the plane.
    /// </summary>
    public interface IVector2d
    {
        double X { get; set; }

        double Y { get; set; }
    }
}
