/*
 * Carries the catalogue data of one spout, filled from a spout transfer object or from a spout
 * family symbol. The two constructors fill different subsets: only the transfer-object path sets
 * Id, and only the family-symbol path sets ExtrusionNumber. FamilySymbolName is derived from
 * Series and ArticleType on each read. The extrusion length, orientation and depth are set by
 * neither constructor and are left for the caller to assign.
 */
using DorriZo;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols;
using Melvemex.SwitchRangeConfigurator.ApplicationLayer;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.Xml.Serialization;
using DorriZo.Resources.Localizations;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public class SpoutProperties
    {
        #region Constructors
        /// <summary>
        /// Both other constructors chain here; it assigns nothing.
        /// </summary>
        internal SpoutProperties()
            : base()
        {
        }

        /// <summary>
        /// Rejects a null transfer object with a localized ArgumentNullException; BaseFamilyVersion
        /// is copied directly, with no hosted choice, and ExtrusionNumber stays 0.
        /// </summary>
        public SpoutProperties(DTOSpout dtoSpout, string familyName)
            : this()
        {
            if (dtoSpout == null)
            {
                throw new ArgumentNullException(AppLanguage.getLanguageString("31010"));
            }
            
            Id = dtoSpout.Id;
            FamilyName = familyName;
            Manufacturer = dtoSpout.ManufacturerName;
            GLN = dtoSpout.GLN;
            ETIM = dtoSpout.ETIM;
            ArticleDescription = dtoSpout.Description;
            GTIN = dtoSpout.GTIN;
            ManufacturerURL = dtoSpout.URL;
            ArticleType = dtoSpout.ArticleType;
            Series = dtoSpout.Series;
            BaseFamilyVersion = dtoSpout.BaseFamilyVersion;
        }

        /// <summary>
        /// Fills the spout from a family symbol plus the caller's extrusion number; Id stays 0.
        /// </summary>
        public SpoutProperties(SpoutFamilySymbol spoutFamilySymbol, string familyName, int extrusionNumber, Version configurationVersion)
            : this()
        {
            FamilyName = familyName;
            Manufacturer = spoutFamilySymbol.GetManufacturer();
            ArticleDescription = spoutFamilySymbol.GetArticleDescription();
            GTIN = spoutFamilySymbol.GetGTIN();
            ETIM = spoutFamilySymbol.GetETIM();
            ManufacturerURL = spoutFamilySymbol.GetManufacturerURL();
            ArticleType = spoutFamilySymbol.GetArticleType();
            Series = spoutFamilySymbol.GetSeries();
            ExtrusionNumber = extrusionNumber;
            BaseFamilyVersion = spoutFamilySymbol.GetBaseFamilyVersion();
            GLN = spoutFamilySymbol.GetGLN();
        }
        #endregion

        #region Properties
        public string ArticleDescription { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersion { get; }

        /// <summary>
        /// XmlIgnore keeps ETIM out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        public string ETIM { get; }

        /// <summary>
        /// Set only by the family-symbol constructor; the transfer-object path leaves 0.
        /// </summary>
        public int ExtrusionNumber { get; set; }

        public string FamilyName { get; }

        /// <summary>
        /// Built from Series and ArticleType, e.g. Series "A" and ArticleType "B" give "A_B".
        /// </summary>
        public string FamilySymbolName => this.Series + "_" + this.ArticleType;

        public string GLN { get; }

        public string GTIN { get; set; }

        public int Id { get; }

        public string Manufacturer { get; set; }

        public string ManufacturerURL { get; set; }

        public string Series { get; set; }

        #endregion

        /// <summary>
        /// Not assigned by either constructor, so it stays 0 until set; the orientation below
        /// likewise starts at the enum's zero value and the depth at 0.
        /// </summary>
        public decimal ExtrusionLength { get; set; }

        public Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations ExtrusionOrientation { get; set; }

        public decimal ExtrusionDepth { get; set; }
    }
}
