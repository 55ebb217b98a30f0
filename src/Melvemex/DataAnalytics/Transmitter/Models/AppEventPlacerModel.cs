/*
 * Event with the action Placer that reports one element's location and article.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class AppEventPlacerModel : AppEventModel
    {
        public AppEventPlacerModel() : base(AppEventType.Placer)
        {
        }

        public ElementModel Element { get; set; }
    }
}
