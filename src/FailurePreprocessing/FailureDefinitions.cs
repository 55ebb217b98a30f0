using Autodesk.Revit.DB;

namespace FailurePreprocessing
{
    /// <summary>
    /// Describes a failure by its definition when the message's own text cannot be read.
    /// </summary>
    public static class FailureDefinitions
    {
        /// <summary>
        /// The definition's id (a GUID) is all that is known about it without the message.
        /// </summary>
        public static string GetDescription(FailureDefinitionId failureDefinitionId)
        {
            return failureDefinitionId.Guid.ToString();
        }
    }
}
