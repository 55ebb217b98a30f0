namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of a node solver event.
    /// </summary>
    public class EcsNodeSolverEvent : EcsAppEvent
    {
        public System.Collections.Generic.IList<Melvemex.DataAnalytics.Transmitter.Models.ElementModel> Elements { get; set; }

        public string SolutionId { get; set; }
    }
}
