namespace ConnectorConversion
{
    /// <summary>
    /// A point in space.
    /// </summary>
    public interface IPoint3d
    {
        double X { get; set; }

        double Y { get; set; }

        double Z { get; set; }

        IPoint3d Add(IVector3d oOtherVector);

        IPoint3d Subtract(IVector3d oOtherVector);

        double DistanceTo(IPoint3d oOtherPoint);

        double DistanceSqrdTo(IPoint3d oOtherPoint);

        bool IsEqual(IPoint3d oOtherPoint, double dTolerance = 1e-12);
    }
}
