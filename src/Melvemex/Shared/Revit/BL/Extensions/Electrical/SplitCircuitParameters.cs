using Autodesk.Revit.DB;

namespace Melvemex.Shared.Revit.BL.Extensions.Electrical
{
    /// <summary>
    /// The connector parameters of each split circuit position (1 to 3): the connector's phase
    /// parameters, as ConnectorInfoExtensions reads them.
    /// </summary>
    public static class SplitCircuitParameters
    {
        public static BuiltInParameter ApparentLoadParameter(int splitCircuitPosition) => RevitExtensions.ConnectorInfoExtensions.GetApparentLoadPhaseParameter(splitCircuitPosition);
    }
}
