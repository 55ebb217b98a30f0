namespace ConnectorConversion
{
    public interface IArc2d
    {
        IPoint2d CenterPoint { get; }

        IVector2d RefVector { get; }

        double Radius { get; set; }

        double StartAngle { get; set; }

        double EndAngle { get; set; }
    }
}
