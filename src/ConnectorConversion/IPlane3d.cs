namespace ConnectorConversion
{
    public interface IPlane3d
    {
        IVector3d Normal { get; }

        IPoint3d Origin { get; }
    }
}
