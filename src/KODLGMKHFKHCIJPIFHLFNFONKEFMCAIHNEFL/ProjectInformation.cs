using System.Collections.Generic;

namespace KODLGMKHFKHCIJPIFHLFNFONKEFMCAIHNEFL
{
    /// <summary>
    /// Information about the open project for usage analytics: its id, whether it may be sent,
    /// and its parameters.
    /// </summary>
    public class ProjectInformation
    {
        public string ProjectId { get; set; }

        public bool CanBeSent { get; set; }

        public List<ProjectInformationParameter> Parameters { get; } = new List<ProjectInformationParameter>();
    }

    /// <summary>
    /// One project parameter: name, value, type, owning element and shared-parameter GUID.
    /// </summary>
    public class ProjectInformationParameter
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public string Type { get; set; }

        public int ElementId { get; set; }

        public string Guid { get; set; }
    }
}
