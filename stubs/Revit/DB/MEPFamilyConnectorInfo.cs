// Stands in for Revit's API: Autodesk.Revit.DB.MEPFamilyConnectorInfo.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class MEPFamilyConnectorInfo : MEPConnectorInfo
{
    readonly Dictionary<ElementId, ParameterValue> values = new Dictionary<ElementId, ParameterValue>();
    public ParameterValue GetConnectorParameterValue(ElementId parameterId) => values.TryGetValue(parameterId, out var v) ? v : null;
}
