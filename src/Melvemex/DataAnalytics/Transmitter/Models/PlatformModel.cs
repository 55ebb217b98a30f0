/*
 * Platform description whose name is fixed at construction while its version string can be set
 * later.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class PlatformModel
    {
        public PlatformModel(PlatformNameModel name)
        {
            Name = name;
        }

        public PlatformNameModel Name { get; }

        public string Version { get; set; }
    }
}
