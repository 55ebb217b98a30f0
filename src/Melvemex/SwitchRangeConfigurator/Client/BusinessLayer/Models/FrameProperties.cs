/*
 * Holds the catalogue and geometry data of one frame, filled either from a frame family symbol or
 * from a frame transfer object. Each public constructor rejects a null source with a localized
 * ArgumentNullException, then copies the attributes into properties. Derived values are fixed at
 * construction: the combined gang width and thickness, the family name and the base family
 * version. FamilySymbolName is instead recomputed on each read from Series, article number,
 * orientation and gang count.
 */
using DorriZo;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.ApplicationLayer;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using System;
using System.Xml.Serialization;
using DorriZo.Resources.Localizations;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public class FrameProperties
    {
        #region Constructors
        /// <summary>
        /// Both public constructors chain here; it assigns nothing, so every property starts at its
        /// default.
        /// </summary>
        internal FrameProperties() : base()
        {
        }

        /// <summary>
        /// The element size and family name come from the caller rather than the symbol;
        /// ProductLineName and FrameId are not set on this path, so they stay null and 0.
        /// </summary>
        public FrameProperties(FrameFamilySymbol frameFamilySymbol, decimal elementSize, string familyName)
            : this()
        {
            if (frameFamilySymbol == null)
            {
                throw new ArgumentNullException(AppLanguage.getLanguageString("31011"));
            }

            Manufacturer = frameFamilySymbol.GetManufacturer();
            Series = frameFamilySymbol.GetSeries();
            FrameType = frameFamilySymbol.GetFrameType();
            ArticleType = frameFamilySymbol.GetArticleType();
            ElementSize = elementSize;
            ArticleDescription = frameFamilySymbol.GetArticleDescription();
            GTIN = frameFamilySymbol.GetGTIN();
            ETIM = frameFamilySymbol.GetETIM();
            ManufacturerArticleNumber = frameFamilySymbol.GetManufacturerArticleNumber();
            // A missing material gives a null Material rather than an exception.
            Material = frameFamilySymbol.GetMaterial()?.Name;
            ManufacturerURL = frameFamilySymbol.GetManufacturerURL();
            ManufacturerType = frameFamilySymbol.GetManufacturerType();
            FamilyName = familyName;
            Orientation = frameFamilySymbol.GetOrientation();
            NumberOfGangs = frameFamilySymbol.GetNumberOfGangs();
            Width = frameFamilySymbol.GetWidth();
            Height = frameFamilySymbol.GetHeight();
            Depth = frameFamilySymbol.GetDepth();
            Thickness = frameFamilySymbol.GetThickness();
            RoundingRadius = frameFamilySymbol.GetRoundingRadius();
            GangWidth = frameFamilySymbol.GetGangWidth();
            GangHeight = frameFamilySymbol.GetGangHeight();
            RoundingGang = frameFamilySymbol.GetRoundingGang();
            GLN = frameFamilySymbol.GetGLN();
            // Computed once from the two values just copied and get-only, so later changes to
            // GangWidth or Thickness do not update it; GangWidth 71 and Thickness 10 give 81.
            FrameGangWidthThickness = GangWidth + Thickness;
            BaseFamilyVersion = frameFamilySymbol.GetBaseFamilyVersion();
        }

        /// <summary>
        /// Series, frame type and material come from the caller, while hosted picks both how the
        /// family name is cleaned and which base family version is kept.
        /// </summary>
        public FrameProperties(DTOFrame frame, string series, string frameType, string material, Boolean hosted)
            : this()
        {
            if (frame == null)
            {
                throw new ArgumentNullException(AppLanguage.getLanguageString("31012"));
            }

            Manufacturer = frame.Manufacturer?.Name;
            GLN = frame.GLN;
            Series = series;
            FrameType = frameType;
            ArticleType = frame.ArticleType;
            ElementSize = frame.ElementSize;
            ArticleDescription = frame.Description;
            GTIN = frame.GTIN;
            ETIM = frame.ETIM;
            ManufacturerArticleNumber = frame.ArticleNumber;
            Material = material;
            ManufacturerURL = frame.URL;
            ManufacturerType = frame.ManufacturerType;
            Orientation = frame.Orientation;
            NumberOfGangs = frame.ElementNumber;
            Width = Convert.ToDouble(frame.Width);
            Height = Convert.ToDouble(frame.Height);
            Depth = Convert.ToDouble(frame.Depth);
            Thickness = Convert.ToDouble(frame.Thickness);
            RoundingRadius = Convert.ToDouble(frame.RoundingRadius);
            ProductLineName = frame.ProductLineName;
            GangWidth = Convert.ToDouble(frame.GangWidth);
            GangHeight = Convert.ToDouble(frame.GangHeight);
            RoundingGang = Convert.ToDouble(frame.RoundingGang);
            FrameGangWidthThickness = GangWidth + Thickness;
            // Built as "F_", the transfer object's family name after
            // RemoveForbiddenCharactersFamilyNamePart with the hosted flag, "_", then
            // Manufacturer; a cleaned name "Std" and manufacturer "M" give "F_Std_M", and a null
            // Manufacturer leaves a trailing underscore. Manufacturer must already be set above.
            this.FamilyName = "F_" + frame.FamilyName.RemoveForbiddenCharactersFamilyNamePart(hosted) + "_" + Manufacturer;
            // True keeps BaseFamilyVersionHosted, false keeps BaseFamilyVersionNotHosted.
            BaseFamilyVersion = hosted ? frame.BaseFamilyVersionHosted : frame.BaseFamilyVersionNotHosted;
            FrameId = frame.Id;
        }
        #endregion

        #region Properties
        public string ArticleDescription { get; set; }

        public string ArticleType { get; set; }

        public string BaseFamilyVersion { get; }

        public double Depth { get; set; }

        public decimal ElementSize { get; set; }

        /// <summary>
        /// XmlIgnore keeps ETIM out of XmlSerializer output.
        /// </summary>
        [XmlIgnore]
        public string ETIM { get; }

        public string FamilyName { get; }

        /// <summary>
        /// Joins Series, ManufacturerArticleNumber, StringsManager's string for Orientation and
        /// NumberOfGangs with underscores; "S", "123", an orientation string "V" and 2 gangs give
        /// "S_123_V_2", and null parts become empty.
        /// </summary>
        public string FamilySymbolName => string.Format("{0}_{1}_{2}_{3}", Series, ManufacturerArticleNumber, StringsManager.GetOrientationString(Orientation), NumberOfGangs);

        public double FrameGangWidthThickness { get; }

        public int FrameId { get; }

        public string FrameType { get; set; }

        public double GangHeight { get; set; }

        public double GangWidth { get; set; }

        public string GLN { get; }

        public string GTIN { get; set; }

        public double Height { get; set; }

        public string Manufacturer { get; set; }

        public string ManufacturerArticleNumber { get; set; }

        public string ManufacturerType { get; set; }

        public string ManufacturerURL { get; set; }

        public string Material { get; set; }

        public int NumberOfGangs { get; set; }

        public ElementOrientations Orientation { get; set; }

        public string ProductLineName { get; }

        public double RoundingGang { get; set; }

        public double RoundingRadius { get; set; }

        public string Series { get; set; }

        public double Thickness { get; set; }

        public double Width { get; set; }
        
        #endregion
    }
}
