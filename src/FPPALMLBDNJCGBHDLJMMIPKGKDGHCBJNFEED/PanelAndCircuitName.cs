using Autodesk.Revit.DB;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using Melvemex.Shared.General.TransferLayer;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
    /// <summary>
    /// The panel and circuit a GenericDTO names for its elements; the circuit value is of the
    /// given circuit name type.
    /// </summary>
    public class PanelAndCircuitName
    {
        public PanelAndCircuitName(Document document, GenericDTO genericDto, CircuitNameType circuitNameType)
        {
            StrPanel = genericDto.GetProperty198826();
            StrCircuit = genericDto.GetProperty198840();
        }

        public string StrPanel { get; }

        public string StrCircuit { get; }
    }
}
