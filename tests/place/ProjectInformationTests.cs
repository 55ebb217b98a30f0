using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.GUI.Project;
using ProjectIdentification;
using Xunit;

namespace Tests.Place
{
    public class ProjectInformationTests
    {
        [Fact]
        public void ProjectIsIdentifiedByItsProjectInformationAndAFamilyDocumentIsNoProject()
        {
            var project = new Document();
            project.ProjectInformation = project.Add(new ProjectInfo());
            var family = new Document { IsFamilyDocument = true };
            family.ProjectInformation = family.Add(new ProjectInfo());

            var information = new RevitProjectInformation(new ProjectIdentifierService(), project);

            Assert.Equal(project.ProjectInformation.UniqueId, information.ProjectUniqueIdentifier);
            Assert.True(information.Validate().IsValid);
            Assert.False(new RevitProjectInformation(new ProjectIdentifierService(), family).Validate().IsValid);
            Assert.False(new ProjectIdentifierService().ValidateProject(new Document()).IsValid);
        }
    }
}
