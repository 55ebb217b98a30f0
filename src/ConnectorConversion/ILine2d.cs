namespace ConnectorConversion
{
    public interface ILine2d
    {
        IPoint2d StartPoint { get; }

        IPoint2d EndPoint { get; }
    }
}
