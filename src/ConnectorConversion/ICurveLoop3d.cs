using System.Collections.Generic;

namespace ConnectorConversion
{
    public interface ICurveLoop3d
    {
        List<ICurve3d> Curves { get; }

        ILine3d AddLine();

        IArc3d AddArc();
    }
}
