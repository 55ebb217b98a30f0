/*
 * Integer X, Y and Z coordinates, used as an element's location.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public class LocationModel
    {
        public int X { get; set; }

        public int Y { get; set; }

        public int Z { get; set; }
    }
}
