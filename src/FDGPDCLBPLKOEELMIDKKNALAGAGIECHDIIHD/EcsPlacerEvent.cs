namespace FDGPDCLBPLKOEELMIDKKNALAGAGIECHDIIHD
{
    /// <summary>
    /// The record of a placer event.
    /// </summary>
    public class EcsPlacerEvent : EcsAppEvent
    {
        public Melvemex.DataAnalytics.Transmitter.Models.ElementModel Element { get; set; }
    }
}
