using Autodesk.Revit.DB;

namespace ProjectIdentification
{
    /// <summary>
    /// Identifies a project by its project information element, which every project document
    /// holds once and keeps for its life.
    /// </summary>
    public class ProjectIdentifierService
    {
        public string GetProjectUniqueIdentifier(Document document) => document.ProjectInformation?.UniqueId;

        /// <summary>A project without an identity can't be told apart from others.</summary>
        public ProjectValidationResult ValidateProject(Document document) => new ProjectValidationResult { IsValid = !string.IsNullOrEmpty(GetProjectUniqueIdentifier(document)) };
    }

    public class ProjectValidationResult
    {
        public bool IsValid { get; set; }
    }
}
