using System;
using System.Linq;
using Autodesk.Revit.DB;
using GLOBALAPI.ELECTRODOMAIN.BL;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    /// <summary>
    /// Article, size, orientation and family data of one floor probe, filled either from a family
    /// symbol in the model or from a catalogue DTO. GLN, ETIM, FamilyName and BaseFamilyVersion
    /// have no setter, so only the constructors can set them.
    /// </summary>
    public class FloorProbeProperties
    {
        #region Constructor

        /// <summary>
        /// Leaves every property at its default: null strings, zero sizes and the default
        /// orientation.
        /// </summary>
        internal FloorProbeProperties()
        { }

        /// <summary>
        /// Copies floor probe family symbol parameters to floor probe properties.
        /// </summary>
        /// <param name="floorProbeFamilySymbol">The floor probe family symbol.</param>
        public FloorProbeProperties(FloorProbe floorProbeFamilySymbol, FamilyInstanceModel floorProbeFamilyInstance)
            : this()
        {
            // Both arguments are read below, so a null symbol or instance is rejected up front
            // rather than failing partway through the copy.
            if (floorProbeFamilySymbol == null)
                throw new ArgumentNullException(nameof(floorProbeFamilySymbol));
            if (floorProbeFamilyInstance == null)
                throw new ArgumentNullException(nameof(floorProbeFamilyInstance));

            // Every value except the family name comes from the symbol's Detailed, Geometry and
            // Version parts; these must be non-null or a NullReferenceException is thrown.
            GLN = floorProbeFamilySymbol.Detailed.GLN;
            Series = floorProbeFamilySymbol.Detailed.Series;
            ArticleType = floorProbeFamilySymbol.Detailed.ArticleType;
            ArticleDescription = floorProbeFamilySymbol.Detailed.Description;
            GTIN = floorProbeFamilySymbol.Detailed.GTIN;
            ETIM = floorProbeFamilySymbol.Detailed.ETIM;
            Manufacturer = floorProbeFamilySymbol.Detailed.Manufacturer;
            ManufacturerArticleNumber = floorProbeFamilySymbol.Detailed.Article;
            ManufacturerURL = floorProbeFamilySymbol.Detailed.URL;
            ManufacturerType = floorProbeFamilySymbol.Detailed.Type;
            Width = floorProbeFamilySymbol.Geometry.Width;
            Height = floorProbeFamilySymbol.Geometry.Height;
            Depth = floorProbeFamilySymbol.Geometry.Depth;
            Orientation = floorProbeFamilySymbol.Geometry.Orientation;
            // The family name is taken from the placed instance's symbol, so it matches the family
            // already loaded in the model.
            FamilyName = floorProbeFamilyInstance.FamilyInstance.Symbol.FamilyName;
            BaseFamilyVersion = floorProbeFamilySymbol.Version.BaseFamilyVersion;
        }

        /// <summary>
        /// Copies floor probe DTO properties to floor probe properties.
        /// </summary>
        /// <param name="dtoFloorProbe">The floor probe DTO.</param>
        public FloorProbeProperties(TransferLayer.DTOFloorProbe dtoFloorProbe)
            : this()
        {
            if (dtoFloorProbe == null)
                throw new ArgumentNullException(nameof(dtoFloorProbe));

            GLN = dtoFloorProbe.GLN;
            Series = dtoFloorProbe.Series;
            ArticleType = dtoFloorProbe.ArticleType;
            ArticleDescription = dtoFloorProbe.Description;
            GTIN = dtoFloorProbe.GTIN;
            ETIM = dtoFloorProbe.ETIM;
            Manufacturer = dtoFloorProbe.ManufacturerName;
            ManufacturerArticleNumber = dtoFloorProbe.ArticleNumber;
            ManufacturerURL = dtoFloorProbe.URL;
            ManufacturerType = dtoFloorProbe.ManufacturerType;
            Width = Convert.ToDouble(dtoFloorProbe.Width);
            Height = Convert.ToDouble(dtoFloorProbe.Height);
            Depth = Convert.ToDouble(dtoFloorProbe.Depth);
            Orientation = dtoFloorProbe.Orientation;
            string newFamilyName = dtoFloorProbe.FamilyName;
            // The family name is composed rather than copied, e.g. family "A" from manufacturer
            // "M" gives "ABBECK_BLE_Soffit probe_A_M". A null part leaves an empty segment, e.g.
            // "ABBECK_BLE_Soffit probe_A_".
            FamilyName = $"ABBECK_BLE_Soffit probe_{newFamilyName}_{Manufacturer}";
            BaseFamilyVersion = dtoFloorProbe.BaseFamilyVersion;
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
        /// Width of floor probe
        /// </summary>
        public double Width { get; set; }

        /// <summary>
        /// Height of floor probe
        /// </summary>
        public double Height { get; set; }

        /// <summary>
        /// Depth of floor probe
        /// </summary>
        public double Depth { get; set; }

        /// <summary>
        /// Gets the name of the family.
        /// </summary>
        /// <value>
        /// The name of the family.
        /// </value>
        public string FamilyName { get; }

        /// <summary>
        /// Gets the name of the family symbol.
        /// </summary>
        /// <value>
        /// The name of the family symbol.
        /// </value>
        public string FamilySymbolName => ManufacturerArticleNumber ?? "";

        /// <summary>
        /// Gets or sets the orientation.
        /// </summary>
        /// <value>
        /// The orientation.
        /// </value>         
        public ElementOrientations Orientation { get; set; }

        /// <summary>
        /// Gets the version of the family for managing updates and comparisons.
        /// </summary>
        public string BaseFamilyVersion { get; }

        #endregion Properties

        public int FloorProbeCalculateID { get; set; }

        public string ArticleNumber { get; set; }
    }
}
