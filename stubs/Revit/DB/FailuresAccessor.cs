// Stands in for Revit's API: Autodesk.Revit.DB.FailuresAccessor.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class FailuresAccessor
{
    readonly Document document;
    readonly List<FailureMessage> failures;
    readonly string transactionName;

    public FailuresAccessor(Document document, List<FailureMessage> failures, string transactionName)
    {
        this.document = document; this.failures = failures; this.transactionName = transactionName;
    }

    public Document GetDocument() => document;
    public IList<FailureMessageAccessor> GetFailureMessages() => failures.Select(f => new FailureMessageAccessor(f)).ToList();
    public IList<FailureMessageAccessor> GetFailureMessages(FailureSeverity severity) => GetFailureMessages().Where(f => f.GetSeverity() == severity).ToList();
    public FailureSeverity GetSeverity() => failures.Count == 0 ? FailureSeverity.None : failures.Max(f => f.Severity);
    public void DeleteWarning(FailureMessageAccessor failure) { if (failure.Message.Severity == FailureSeverity.Warning) failures.Remove(failure.Message); }

    public void ResolveFailure(FailureMessageAccessor failure)
    {
        if (failure.GetCurrentResolutionType() == FailureResolutionType.DeleteElements)
            document.Delete(failure.GetFailingElementIds().Where(id => document.GetElement(id) != null).ToList());
        failures.Remove(failure.Message);
    }
}
