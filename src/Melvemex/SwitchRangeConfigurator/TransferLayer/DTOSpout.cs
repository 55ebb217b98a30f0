/*
 * Describes a spout as settable properties derived from DTO, including extrusion length, depth and
 * orientation, and exposes a shared default through Empty.
 */
namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOSpout : DTO
    {
        private static DTOSpout _empty;

        public static DTOSpout Empty
        {
            get
            {
                // The first read finds _empty null and creates it, and every later read returns
                // that one instance. Changes made through it are therefore shared.
                if (_empty == null)
                {
                    _empty = new DTOSpout();
                }
                return _empty;
            }
        }
        public string ArticleType { get; set; }
        public string BaseFamilyVersion { get; set; }
        public string Description { get; set; }
        public string ETIM { get; set; }
        public string Family { get; set; }
        public string GLN { get; set; }
        public string GTIN { get; set; }
        public string ManufacturerName { get; set; }
        public string Series { get; set; }
        public string URL { get; set; }

        public decimal ExtrusionLength { get; set; }

        public Shared.Enums.ElementOrientations ExtrusionOrientation { get; set; }

        public decimal ExtrusionDepth { get; set; }
    }
}
