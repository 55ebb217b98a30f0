// Stands in for Revit's API: Autodesk.Revit.DB.FailureMessageAccessor.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class FailureMessageAccessor
{
    FailureResolutionType current;

    public FailureMessageAccessor(FailureMessage message) { Message = message; current = message.Resolutions.FirstOrDefault(); }
    internal FailureMessage Message { get; }

    public FailureDefinitionId GetFailureDefinitionId() => Message.Id;
    public FailureSeverity GetSeverity() => Message.Severity;
    public string GetDescriptionText() => Message.Description;
    public ICollection<ElementId> GetFailingElementIds() => Message.FailingElements;
    public bool HasResolutions() => Message.Resolutions.Count > 0;
    public int GetNumberOfResolutions() => Message.Resolutions.Count;
    public bool HasResolutionOfType(FailureResolutionType type) => Message.Resolutions.Contains(type);
    public FailureResolutionType GetCurrentResolutionType() => HasResolutions() ? current : FailureResolutionType.Invalid;
    public void SetCurrentResolutionType(FailureResolutionType type) => current = type;
    public string GetDefaultResolutionCaption() => Message.Resolutions.FirstOrDefault().ToString();
}
