using System;
using GLOBALAPI.ELECTRODOMAIN.BL;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Definitions;
using Melvemex.SwitchRangeConfigurator.Shared.Constants;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    /// <summary>
    /// Article, size, orientation and family data of one mounting plate, filled either from a
    /// family symbol in the model or from a catalogue DTO. Only the DTO constructor sets
    /// ProductLineName and MountingPlateId.
    /// </summary>
    public class MountingPlateProperties
    {
        #region Constructor

        /// <summary>
        /// Leaves every property at its default, including MountingPlateId 0 and IsMappedWithFrame
        /// false.
        /// </summary>
        internal MountingPlateProperties()
        { }

        /// <summary>
        /// Copies mounting plate family symbol parameters to mounting plate properties.
        /// </summary>
        /// <param name="mountingPlateFamilySymbol">The mounting plate family symbol.</param>
        public MountingPlateProperties(MountingPlate mountingPlateFamilySymbol, FamilyInstanceModel mountingPlateFamilyInstance)
            : this()
        {
            // Both arguments are read below, so a null symbol or instance is rejected before any
            // property is set.
            if (mountingPlateFamilySymbol == null)
                throw new ArgumentNullException(nameof(mountingPlateFamilySymbol));
            if (mountingPlateFamilyInstance == null)
                throw new ArgumentNullException(nameof(mountingPlateFamilyInstance));

            // The symbol's Detailed, Geometry and Version parts must be non-null. ProductLineName
            // and MountingPlateId stay at their defaults on this path.
            Manufacturer = mountingPlateFamilySymbol.Detailed.Manufacturer;
            Series = mountingPlateFamilySymbol.Detailed.Series;
            ArticleType = mountingPlateFamilySymbol.Detailed.ArticleType;
            ArticleDescription = mountingPlateFamilySymbol.Detailed.Description;
            GTIN = mountingPlateFamilySymbol.Detailed.GTIN;
            ETIM = mountingPlateFamilySymbol.Detailed.ETIM;
            ManufacturerArticleNumber = mountingPlateFamilySymbol.Detailed.Article;
            ManufacturerURL = mountingPlateFamilySymbol.Detailed.URL;
            ManufacturerType = mountingPlateFamilySymbol.Detailed.Type;
            // The family name comes from the placed instance's symbol, not from the symbol data,
            // so it names the family loaded in the model.
            FamilyName = mountingPlateFamilyInstance.FamilyInstance.Symbol.FamilyName; 
            Orientation = mountingPlateFamilySymbol.Geometry.Orientation;
            Width = mountingPlateFamilySymbol.Geometry.Width;
            Height = mountingPlateFamilySymbol.Geometry.Height;
            Depth = mountingPlateFamilySymbol.Geometry.Depth;
            GLN = mountingPlateFamilySymbol.Detailed.GLN;
            BaseFamilyVersion = mountingPlateFamilySymbol.Version.BaseFamilyVersion;
        }

        /// <summary>
        /// Copies mounting plate DTO properties to mounting plate properties.
        /// </summary>
        /// <param name="mountingPlate">The mounting plate.</param>
        public MountingPlateProperties(TransferLayer.DTOMountingPlate mountingPlate)
            : this()
        {
            // A null DTO is rejected here; a null Manufacturer inside it is allowed and gives a
            // null Manufacturer.
            if (mountingPlate == null)
                throw new ArgumentNullException(nameof(mountingPlate));

            // Manufacturer is set first because the family name built below uses it.
            Manufacturer = mountingPlate.Manufacturer?.Name;
            GLN = mountingPlate.GLN;
            Series = mountingPlate.Series;
            ArticleType = mountingPlate.ArticleType;
            ArticleDescription = mountingPlate.Description;
            GTIN = mountingPlate.GTIN;
            ETIM = mountingPlate.ETIM;
            ManufacturerArticleNumber = mountingPlate.ArticleNumber;
            ManufacturerURL = mountingPlate.URL;
            ManufacturerType = mountingPlate.ManufacturerType;
            Orientation = mountingPlate.Orientation;
            // A null size becomes 0 and a non-numeric string throws FormatException.
            Width = Convert.ToDouble(mountingPlate.Width);
            Height = Convert.ToDouble(mountingPlate.Height);
            Depth = Convert.ToDouble(mountingPlate.Depth);
            ProductLineName = mountingPlate.ProductLineName;
            // The manufacturer is appended without the floor probe's prefix, e.g. family "P" from
            // manufacturer "M" gives "P_M". With no manufacturer it ends in "_".
            FamilyName = $"{mountingPlate.FamilyName}_{Manufacturer}";
            BaseFamilyVersion = mountingPlate.BaseFamilyVersion;
            MountingPlateId = mountingPlate.Id;
            // A plate built from a DTO always starts unmapped to a frame.
            IsMappedWithFrame = false;
        }

        #endregion Constructor

        #region Properties

        /// <summary>
        /// GLN according to ETIM
        /// </summary>
        public string GLN { get; }

        /// <summary>
        /// Product line name
        /// </summary>
        public string Series { get; set; }

        /// <summary>
        /// Product group name
        /// </summary>
        public string ArticleType { get; set; }

        /// <summary>
        /// ProductDescription
        /// </summary>
        public string ArticleDescription { get; set; }

        /// <summary>
        /// GTIN
        /// </summary>
        public string GTIN { get; set; }

        /// <summary>
        /// ETIM
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public string ETIM { get; }

        /// <summary>
        /// Supplier name
        /// </summary>
        public string Manufacturer { get; set; }

        /// <summary>
        /// Supplier article number
        /// </summary>
        public string ManufacturerArticleNumber { get; set; }

        /// <summary>
        /// Supplier URL
        /// </summary>
        public string ManufacturerURL { get; set; }

        /// <summary>
        /// Actual type from supplier
        /// </summary>
        public string ManufacturerType { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [is mapped with frame].
        /// </summary>
        /// <value>
        ///   <c>true</c> if [is mapped with frame]; otherwise, <c>false</c>.
        /// </value>
        public bool IsMappedWithFrame { get; set; }

        /// <summary>
        /// Width of mounting plate
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Height of mounting plate
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Depth of mounting plate
        /// </summary>
        public double Depth { get; set; }

        /// <summary>
        /// Name of mounting plate family
        /// </summary>
        public string FamilyName { get; }

        /// <summary>
        /// Orientation of mounting plate
        /// </summary>
        public ElementOrientations Orientation { get; set; }

        /// <summary>
        /// Product Line of the mounting plate
        /// </summary>
        public string ProductLineName { get; }

        /// <summary>
        /// Gets the name of the family symbol.
        /// </summary>
        /// <value>
        /// The name of the family symbol.
        /// </value>
        public string FamilySymbolName => ManufacturerArticleNumber ?? "";

        /// <summary>
        /// A flag kept outside XML serialization. It is never set in this class, so it defaults to
        /// false.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public bool SkipPlaceInstance { get; set; }

        /// <summary>
        /// Gets the version string.
        /// </summary>
        public string BaseFamilyVersion { get; }

        /// <summary>
        /// The DTO's Id; 0 when the plate was built from a family symbol.
        /// </summary>
        public int MountingPlateId { get; }

        #endregion Properties

        public int MountingPlateCalculateID { get; set; }

        public int CrownPlateType { get; set; }

        public string ArticleNumber { get; set; }

        public int CoverTypeID { get; set; }

        public string EnclosureModuleNumber { get; set; }
    }
}
