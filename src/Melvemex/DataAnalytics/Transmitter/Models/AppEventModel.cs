/*
 * Base for app events, storing the event kind in the inherited Event.Action.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class AppEventModel : EntityModel
    {
        public AppEventModel(string eventType)
        {
            Event.Action = eventType;
        }

        /// <summary>
        /// Uses the enum member's name, so AppEventType.Placer sets Action to "Placer".
        /// </summary>
        public AppEventModel(AppEventType appEventType)
        {
            Event.Action = appEventType.ToString();
        }

        public string ProjectId { get; set; }
    }
}
