namespace ConnectorConversion
{
    public interface ILine3d
    {
        IPoint3d StartPoint { get; }

        IPoint3d EndPoint { get; }
    }
}
