/*
 * Carries the catalogue data of one junction box and its spouts, filled from a junction box
 * transfer object or from a junction box family symbol. Each constructor rejects a null source
 * with a localized ArgumentNullException, chains to the class's parameterless constructor, then
 * copies the attributes. Only the transfer-object path knows the Id, and only the family-symbol
 * path takes the element number from the caller. FamilySymbolName and ElementNumberIntegralPart
 * are derived on each read. Spouts, Normbreite and ElementDepth are set by neither constructor.
 */
using DorriZo;
using DorriZo.Resources.Localizations;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.ApplicationLayer;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public partial class JunctionBoxProperties
    {
        #region Constructors
        /// <summary>
        /// The family name is stored as passed; hosted only decides which base family version is
        /// kept, BaseFamilyVersionHosted when true, else BaseFamilyVersionNotHosted.
        /// </summary>
        public JunctionBoxProperties(DTOJunctionBox dtoJunctionBox, string familyName, Boolean hosted)
            : this()
        {
            if (dtoJunctionBox == null)
            {
                throw new ArgumentNullException(AppLanguage.getLanguageString("31006"));
            }
            Id = dtoJunctionBox.Id;
            FamilyName = familyName;
            Manufacturer = dtoJunctionBox.ManufacturerName;
            GLN = dtoJunctionBox.GLN;
            ArticleDescription = dtoJunctionBox.Description;
            GTIN = dtoJunctionBox.GTIN;
            ETIM = dtoJunctionBox.ETIM;
            ManufacturerArticleNumber = dtoJunctionBox.ArticleNumber;
            ManufacturerURL = dtoJunctionBox.URL;
            ElementNumber = dtoJunctionBox.ElementNumber;
            Orientation = dtoJunctionBox.Orientation;
            ArticleType = dtoJunctionBox.ArticleType;
            Series = dtoJunctionBox.Series;
            BaseFamilyVersion = hosted ? dtoJunctionBox.BaseFamilyVersionHosted : dtoJunctionBox.BaseFamilyVersionNotHosted;
        }

        /// <summary>
        /// Reads the data back from a family symbol; the element number is the caller's value and
        /// Id stays 0.
        /// </summary>
        public JunctionBoxProperties(JunctionBoxFamilySymbol junctionBoxFamilySymbol, string familyName, double elementNumber, Version configurationVersion)
            : this()
        {
            if (junctionBoxFamilySymbol == null)
            {
                throw new ArgumentNullException(AppLanguage.getLanguageString("31007"));
            }
            
            FamilyName = familyName;
            Manufacturer = junctionBoxFamilySymbol.GetManufacturer();
            ArticleDescription = junctionBoxFamilySymbol.GetArticleDescription();
            GTIN = junctionBoxFamilySymbol.GetGTIN();
            ETIM = junctionBoxFamilySymbol.GetETIM();
            ManufacturerArticleNumber = junctionBoxFamilySymbol.GetManufacturerArticleNumber();
            ManufacturerURL = junctionBoxFamilySymbol.GetManufacturerURL();
            Series = junctionBoxFamilySymbol.GetSeries();
            ElementNumber = elementNumber;
            Orientation = junctionBoxFamilySymbol.GetOrientation();
            ArticleType = junctionBoxFamilySymbol.GetArticleType();
            BaseFamilyVersion = junctionBoxFamilySymbol.GetBaseFamilyVersion();
            GLN = junctionBoxFamilySymbol.GetGLN();
        }
        #endregion

        #region Properties

        public string ArticleDescription { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersion { get; }

        public double ElementNumber { get; }

        /// <summary>
        /// Truncates toward zero, so 2.5 gives 2 and -1.5 gives -1.
        /// </summary>
        public int ElementNumberIntegralPart => (int)Math.Truncate(this.ElementNumber);

        /// <summary>
        /// XmlIgnore keeps ETIM out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        public string ETIM { get; }

        public string FamilyName { get; }

        /// <summary>
        /// Article number, underscore, then the orientation string, recomputed on each read; "123"
        /// with orientation string "V" gives "123_V".
        /// </summary>
        public string FamilySymbolName => this.ManufacturerArticleNumber + "_" + StringsManager.GetOrientationString(Orientation);

        public string GLN { get; }

        public string GTIN { get; set; }

        public int Id { get; }

        public string Manufacturer { get; set; }

        public string ManufacturerArticleNumber { get; set; }

        public string ManufacturerURL { get; set; }

        public ElementOrientations Orientation { get; set; }

        /// <summary>
        /// XmlIgnore likewise keeps Series out of XML output.
        /// </summary>
        [XmlIgnore]
        public string Series { get; set; }

        /// <summary>
        /// Neither constructor assigns it, so it stays null until a caller sets it.
        /// </summary>
        public List<SpoutProperties> Spouts { get; set; }
        
        #endregion

        /// <summary>
        /// Neither Normbreite nor ElementDepth is set by the constructors; both stay 0 until
        /// assigned.
        /// </summary>
        public decimal Normbreite { get; set; }

        public decimal ElementDepth { get; set; }
    }
}
