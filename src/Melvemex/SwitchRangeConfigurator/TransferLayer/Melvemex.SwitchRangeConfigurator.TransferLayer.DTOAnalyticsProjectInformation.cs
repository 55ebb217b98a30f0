/*
 * A flat record of client, project and organization description strings. It does not derive from
 * DTO and carries no Id.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOAnalyticsProjectInformation
    {
        public string ClientName { get; set; }
        public string ProjectAddress { get; set; }
        public string ProjectId { get; set; }
        public string ProjectName { get; set; }
        public string ProjectOrganizationName { get; set; }
        public string ProjectScadDescription { get; set; }
        public string ProjectScadName { get; set; }
    }
}
