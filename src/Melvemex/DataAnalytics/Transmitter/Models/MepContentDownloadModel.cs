/*
 * Concrete download record that uses only the shared base fields and adds nothing.
 */
namespace Melvemex.DataAnalytics.Transmitter.Models
{
    public sealed class MepContentDownloadModel : MepContentDownloadBaseModel
    {
    }
}
