namespace ConnectorConversion
{
    public interface IArc3d
    {
        IPoint3d CenterPoint { get; }

        IVector3d RefVector { get; }

        double Radius { get; set; }

        double StartAngle { get; set; }

        double EndAngle { get; set; }
    }
}
