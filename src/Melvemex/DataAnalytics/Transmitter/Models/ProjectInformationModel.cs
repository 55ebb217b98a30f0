/*
 * Entity record carrying a project identifier and its list of parameters.
 */
using System.Collections.Generic;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class ProjectInformationModel : EntityModel
    {
        public string ProjectId { get; set; }

        public IList<ParameterModel> Parameters { get; set; }
    }
}
