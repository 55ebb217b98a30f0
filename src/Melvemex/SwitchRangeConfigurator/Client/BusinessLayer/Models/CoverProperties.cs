/*
 * Holds the catalogue, dimension and function data of one switch cover, in one of two ways. The
 * first way combines a DTOCover and a DTOFunction with the type, material, power and annotation
 * flag that the caller passes in. The second reads an existing cover family symbol together with
 * its placed family instance. The DTO path builds the family and symbol names from category,
 * series and manufacturer text, while the instance path copies those names from the placed symbol
 * and takes the function id from its annotation. XmlSerializer writes only public read-write
 * members that lack XmlIgnore, so get-only members such as FamilyName, GLN, ETIM and Category are
 * not written to XML.
 */
using System;
using System.Xml.Serialization;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.Configurator;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Interfaces;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.TransferLayer;
using Autodesk.Revit.DB;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public class CoverProperties
    {
        /// <summary>
        /// Leaves every property at its default, with null strings and zero numbers, and only code
        /// in this assembly can call it.
        /// </summary>
        internal CoverProperties() { }

        public CoverProperties(
            DTOCover coverElement,
            string coverType,
            string material,
            bool hasAnnotation,
            double power, DTOFunction dtoFunction)
        {
            // A missing CoverClass is reported under the coverElement name too, because
            // CoverClass.Type and its EMCS category texts are read further down.
            if (coverElement?.CoverClass == null)
            {
                throw new ArgumentNullException(nameof(coverElement));
            }
            if (dtoFunction == null)
            {
                throw new ArgumentNullException(nameof(dtoFunction));
            }

            Manufacturer = coverElement.ManufacturerName;
            GLN = coverElement.GLN;
            Series = coverElement.Series;
            ArticleType = coverElement.ArticleType;
            ElementSize = coverElement.ElementSize;
            ArticleDescription = coverElement.Description;
            GTIN = coverElement.GTIN;
            ETIM = coverElement.ETIM;
            ManufacturerArticleNumber = coverElement.ArticleNumber;
            ManufacturerURL = coverElement.URL;
            ManufacturerType = coverElement.ManufacturerType;
            // Both constructors store Position as a plain int, so ElementSizeByPosition can
            // compare it the same way whichever path built the object.
            Position = (int)coverElement.Position;
            CoverType = coverType;
            Material = material;
            Power = power;
            HasAnnotation = hasAnnotation;
            FunctionId = (int)dtoFunction.Function;
            CoverClass = coverElement.CoverClass.Type;
            Category = dtoFunction.Category.FunctionCategory;
            Width = Convert.ToDouble(coverElement.Width);
            Height = Convert.ToDouble(coverElement.Height);
            Depth = Convert.ToDouble(coverElement.Depth);
            RoundingRadius = Convert.ToDouble(coverElement.RoundingRadius);
            NumberOfRepresentation = coverElement.NumberOfRepresentation;
            StabiCADFunctionCode = dtoFunction.StabiCADFunctionCode;
            StabiCADCategory = dtoFunction.StabiCADCategory;

            // The separator appears only for a non-blank subcategory. For example, category "A",
            // subcategory "B" and manufacturer "M" give "A - B - M", and a blank subcategory gives
            // "A - M".
            string subCategory = string.IsNullOrWhiteSpace(coverElement.CoverClass.EMCSSubcategory) ? string.Empty : $" - {coverElement.CoverClass.EMCSSubcategory}";
            FamilyName = $"{coverElement.CoverClass.EMCSCategory}{subCategory} - {Manufacturer}";

            // For example, series "S" with blank EMCSInfo and article number "123" gives "S -
            // 123", and EMCSInfo "X" gives "S - X - 123".
            string familySubSymbolName = string.IsNullOrWhiteSpace(dtoFunction.EMCSInfo) ? string.Empty : $" - {dtoFunction.EMCSInfo}";
            FamilySymbolName = $"{Series}{familySubSymbolName} - {ManufacturerArticleNumber}";
            BaseFamilyVersion = coverElement.BaseFamilyVersion;
            // Covers built from DTOs start with no blind cover position set. The instance
            // constructor does not assign this property.
            BlindCoverVisibility = BlindCoverPositions.None;
        }

        /// <summary>
        /// This path never assigns Category, CoverClass or BlindCoverVisibility, so they keep their
        /// defaults here.
        /// </summary>
        public CoverProperties(
            CoverFamilySymbol coverFamilySymbol,
            GLOBALAPI.ELECTRODOMAIN.BL.FamilyInstanceModel coverFamilyInstance,
            bool hasAnnotation,
            bool hasDefaultAnnotation = true)
        {
            if (coverFamilySymbol == null)
            {
                throw new ArgumentNullException(nameof(coverFamilySymbol));
            }
            if (coverFamilyInstance == null)
            {
                throw new ArgumentNullException(nameof(coverFamilyInstance));
            }

            Manufacturer = coverFamilySymbol.Manufacturer;
            Series = coverFamilySymbol.SeriesName;
            CoverType = coverFamilySymbol.CoverType;
            ArticleType = coverFamilySymbol.ArticleType;
            ElementSize = coverFamilyInstance.ElementNumber;
            ArticleDescription = coverFamilySymbol.ArticleDescription;
            GTIN = coverFamilySymbol.GTIN;
            ETIM = coverFamilySymbol.ETIM;
            ManufacturerArticleNumber = coverFamilySymbol.ManufacturerArticleNumber;
            // A symbol with no material yields a null Material rather than an exception.
            Material = coverFamilySymbol.MaterialId?.Name;
            Power = coverFamilyInstance.Power;
            ManufacturerURL = coverFamilySymbol.ManufacturerURL;
            ManufacturerType = coverFamilySymbol.ManufacturerType;
            // hasDefaultAnnotation chooses which of the instance's two annotation values supplies
            // the function id.
            int annotationId = hasDefaultAnnotation ? coverFamilyInstance.Annotation : coverFamilyInstance.Annotation2;
            // Zero means no annotation, so the symbol's own function is used instead. For example,
            // Annotation2 = 5 with hasDefaultAnnotation false gives FunctionId 5, and a zero value
            // gives the symbol's function.
            if (annotationId == 0)
            {
                FunctionId = (int)coverFamilySymbol.Function;
            }
            else
            {
                FunctionId = annotationId;
            }

            // The names come straight from the placed symbol and are not composed as in the DTO
            // constructor.
            FamilyName = coverFamilyInstance.FamilyInstance.Symbol.FamilyName;
            HasAnnotation = hasAnnotation;
            Width = coverFamilySymbol.Width;
            Height = coverFamilySymbol.Height;
            Depth = coverFamilySymbol.Depth;
            RoundingRadius = coverFamilySymbol.RoundingRadius;
            NumberOfRepresentation = coverFamilySymbol.NumberOfRepresentation;
            StabiCADCategory = coverFamilySymbol.StabiCADCategory;
            StabiCADFunctionCode = coverFamilyInstance.StabiCADFunctionCode;
            GLN = coverFamilySymbol.GLN;
            BaseFamilyVersion = coverFamilySymbol.BaseFamilyVersion;
            FamilySymbolName = coverFamilyInstance.FamilyInstance.Symbol.Name;
            Position = coverFamilyInstance.PositionCondition;
        }

        public BlindCoverPositions BlindCoverVisibility { get; set; }

        /// <summary>
        /// XmlIgnore keeps these members out of XML, so they last only for the life of the object.
        /// </summary>
        [XmlIgnore]
        public bool SkipPlaceInstance { get; set; }

        public string Manufacturer { get; set; }

        [XmlIgnore]
        public int NumberOfRepresentation { get; set; }

        public string Material { get; set; }

        public string ArticleType { get; set; }

        public string ArticleDescription { get; set; }

        public string GTIN { get; set; }
        
        /// <summary>
        /// Only a constructor can set ETIM, and it is excluded from XML.
        /// </summary>
        [XmlIgnore]
        public string ETIM { get; }

        public string ManufacturerArticleNumber { get; set; }

        public string CoverType { get; set; }

        public string ManufacturerURL { get; set; }

        public string ManufacturerType { get; set; }

        public int FunctionId { get; set; }

        /// <summary>
        /// These get-only names are fixed at construction, and XmlSerializer does not write them.
        /// </summary>
        public string FamilyName { get; }

        public string FamilySymbolName { get; }

        public string BaseFamilyVersion { get; }

        public double Height { get; set; }

        public double Depth { get; set; }

        public double Power { get; set; }

        public double RoundingRadius { get; set; }

        public double Width { get; set; }

        public double ElementSize { get; set; }

        /// <summary>
        /// Only the DTO constructor sets Category, and it has no setter.
        /// </summary>
        public Melvemex.SwitchRangeConfigurator.Shared.Enums.FunctionCategory Category { get; }

        public bool HasAnnotation { get; set; }

        public string StabiCADFunctionCode { get; set; }

        public string StabiCADCategory { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// For example, Position 3 with ElementSize 2 gives 1, and Position 8 with ElementSize 2
        /// gives 2.
        /// </summary>
        public double ElementSizeByPosition => Position != 8 ? 1d : ElementSize;

        [XmlIgnore]
        public CoverClassType CoverClass { get; set; }
        public string GLN { get; }

        public string Series { get; set; }

        /// <summary>
        /// Neither constructor sets this property or the ones that follow, so they keep their
        /// defaults until something outside assigns them.
        /// </summary>
        public int CoverTypeID { get; set; }

        public string CoverTypeColour { get; set; }

        public string IdentificationDescription { get; set; }

        public string SwitchArticleDescription { get; set; }

        public string ModuleDescription { get; set; }

        public string ModuleNumber { get; set; }
    }
}
