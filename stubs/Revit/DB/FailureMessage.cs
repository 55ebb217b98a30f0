// Stands in for Revit's API: Autodesk.Revit.DB.FailureMessage.
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class FailureMessage
{
    public FailureMessage(FailureDefinitionId id) { Id = id; }
    public FailureDefinitionId Id { get; }
    public FailureSeverity Severity { get; set; } = FailureSeverity.Warning;
    public string Description { get; set; } = "";
    public ICollection<ElementId> FailingElements { get; private set; } = new List<ElementId>();
    public IList<FailureResolutionType> Resolutions { get; } = new List<FailureResolutionType>();
    public FailureMessage SetFailingElements(ICollection<ElementId> ids) { FailingElements = ids; return this; }
}
