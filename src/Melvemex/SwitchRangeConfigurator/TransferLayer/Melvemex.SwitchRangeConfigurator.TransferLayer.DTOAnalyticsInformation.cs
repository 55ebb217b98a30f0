/*
 * A flat record of article, family, GTIN and manufacturer strings. It does not derive from DTO, so
 * it has no Id.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOAnalyticsInformation
    {
        public string ArticleNumber { get; set; }
        public string FamilyName { get; set; }
        public string GTIN { get; set; }
        public string Manufacturer { get; set; }
        public string ManufacturerType { get; set; }
    }
}
