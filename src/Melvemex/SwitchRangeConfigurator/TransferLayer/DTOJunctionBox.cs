/*
 * Describes a junction box as settable properties derived from DTO, covering catalogue text,
 * family names, dimensions, orientation and wall type, with enum types taken from the shared enums
 * namespace. A static Empty property hands out one shared default instance.
 */
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.TransferLayer
{
    public class DTOJunctionBox : DTO
    {
        private static DTOJunctionBox _empty;
        /// <summary>
        /// Returns the same instance on every read and creates it on the first. Its properties stay
        /// settable, so a value written through Empty is seen by every later caller.
        /// </summary>
        public static DTOJunctionBox Empty {
            get {
                if(_empty == null)
                {
                    _empty = new DTOJunctionBox();
                }
                return _empty;
            }
        }
        public string ArticleNumber { get; set; }
        public string ArticleType { get; set; }
        public string BaseFamilyVersionHosted { get; set; }
        public string BaseFamilyVersionNotHosted { get; set; }
        public string Description { get; set; }
        public decimal ElementDepth {  get; set; }
        public double ElementNumber { get; set; }
        public string ETIM { get; set; }
        public string Extrusion { get; set; }
        public string FamilyFaceBased { get; set; }
        public string FamilyNotHosted { get; set; }
        public string FixExtrusion { get; set; }
        public string GLN { get; set; }
        public string GTIN { get; set; }
        public string Image { get; set; }
        public bool IsConnectable { get; set; }
        public string ManufacturerName { get; set; }
        public ElementOrientations Orientation { get; set; }
        public string Series { get; set; }
        public string URL { get; set; }
        public WallType WallType { get; set; }
        public string WallTypeKey { get; set; }

        public int SwitchNumber { get; set; }

        public decimal Normbreite { get; set; }
    }
}
