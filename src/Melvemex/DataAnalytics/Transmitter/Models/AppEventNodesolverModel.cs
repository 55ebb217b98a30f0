/*
 * Event with the action Nodesolver that reports a list of elements together with the identifier of
 * their solution.
 */
using System.Collections.Generic;

namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class AppEventNodesolverModel : AppEventModel
    {
        public AppEventNodesolverModel() : base(AppEventType.Nodesolver)
        {
        }

        public IList<ElementModel> Elements { get; set; }

        public string SolutionId { get; set; }
    }
}
