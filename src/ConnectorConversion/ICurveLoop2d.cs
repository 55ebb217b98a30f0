using System.Collections.Generic;

namespace ConnectorConversion
{
    public interface ICurveLoop2d
    {
        List<ICurve2d> Curves { get; }

        ILine2d AddLine();

        IArc2d AddArc();
    }
}
