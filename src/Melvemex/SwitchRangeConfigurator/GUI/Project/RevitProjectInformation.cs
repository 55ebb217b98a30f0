/*
 * Exposes a Revit document as project information. It computes the project's unique identifier
 * once, through the identifier service, at construction. Validation rejects family documents
 * before delegating to that same service.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.API.Contracts;

namespace Melvemex.SwitchRangeConfigurator.GUI.Project
{
    public class RevitProjectInformation : IProjectInformation
    {
        private readonly Autodesk.Revit.DB.Document _document;
        private readonly ProjectIdentification.ProjectIdentifierService _identifierService;
        private readonly string _projectUniqueIdentifier;

        /// <summary>
        /// The identifier is computed here once, so ProjectUniqueIdentifier keeps returning this
        /// value even if the document changes later.
        /// </summary>
        public RevitProjectInformation(ProjectIdentification.ProjectIdentifierService uiapp, Autodesk.Revit.DB.Document document)
        {
            if (uiapp == null)
            {
                throw new ArgumentNullException("uiapp");
            }
            if (document == null)
            {
                throw new ArgumentNullException("document");
            }
            _identifierService = uiapp;
            _document = document;
            _projectUniqueIdentifier = _identifierService.GetProjectUniqueIdentifier(_document);
        }

        public string ProjectUniqueIdentifier
        {
            get => _projectUniqueIdentifier;
        }

        public ProjectIdentification.ProjectValidationResult Validate()
        {
            // Family documents are reported invalid directly, without asking the identifier
            // service.
            if (_document.IsFamilyDocument)
            {
                return new ProjectIdentification.ProjectValidationResult()
                {
                    IsValid = false
                };
            }

            return _identifierService.ValidateProject(_document);
        }
    }
}
