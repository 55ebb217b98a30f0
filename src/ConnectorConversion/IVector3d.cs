namespace ConnectorConversion
{
    /// <summary>
    /// A vector in space.
    /// </summary>
    public interface IVector3d
    {
        double Length { get; }

        double LengthSqrd { get; }

        double X { get; set; }

        double Y { get; set; }

        double Z { get; set; }

        IVector3d Add(IVector3d oOtherVector);

        IVector3d Subtract(IVector3d oOtherVector);

        IVector3d Normalize();

        double DotProduct(IVector3d oOtherVector);

        IVector3d CrossProduct(IVector3d oOtherVector);

        double DistanceTo(IVector3d oOtherVector);

        double DistanceSqrdTo(IVector3d oOtherVector);

        bool IsEqual(IVector3d oOtherVector, double dTolerance = 1e-12);
    }
}
