using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace Melvemex.MiriNor.Shared.Revit.BL.General
{
    /// <summary>
    /// Under the name its callers use: the preprocessor that deletes the listed warnings.
    /// </summary>
    public class ElementChangedEventsSuspendingFailuresPreprocessor : BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor
    {
        public ElementChangedEventsSuspendingFailuresPreprocessor(IEnumerable<FailureDefinitionId> failureIds) : base(failureIds) { }
    }
}
