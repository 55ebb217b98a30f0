namespace ConnectorConversion
{
    /// <summary>
    /// A coordinate system: origin and axes, mapping local points and vectors to world ones.
    /// </summary>
    public interface IMatrix3d
    {
        IPoint3d Origin { get; set; }

        IVector3d Xaxis { get; set; }

        IVector3d Yaxis { get; set; }

        IVector3d Zaxis { get; set; }

        IVector3d OfVector(IVector3d oVector);

        IPoint3d OfPoint(IPoint3d oPoint);
    }
}
