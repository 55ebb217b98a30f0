namespace Melvemex.SwitchRangeConfigurator.API.Contracts
{
    /// <summary>
    /// The open project's identity and whether it can be worked on.
    /// </summary>
    public interface IProjectInformation
    {
        string ProjectUniqueIdentifier { get; }

        ProjectIdentification.ProjectValidationResult Validate();
    }
}
