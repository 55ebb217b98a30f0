/*
 * Holds the catalogue and dimension data of one switch insert. It is built either from a DTOInsert
 * or from a FamilyInsert together with its placed family instance. The DTO path builds FamilyName
 * by adding the manufacturer, while the instance path copies the placed symbol's family name.
 * FamilySymbolName always mirrors the article number. Get-only and XmlIgnore members are left out
 * when XmlSerializer writes the object.
 */
using System;
using System.Xml.Serialization;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Common;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Handling.FamilyConfiguration;
using Melvemex.SwitchRangeConfigurator.TransferLayer;

namespace Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models
{
    public class InsertProperties
    {
        /// <summary>
        /// Leaves every property at its default, and only code in this assembly can call it.
        /// </summary>
        internal InsertProperties() { }

        public InsertProperties(DTOInsert dtoInsert)
        {
            if (dtoInsert == null)
            {
                throw new ArgumentNullException(nameof(dtoInsert));
            }

            ElementSize = dtoInsert.ElementSize;
            ArticleDescription = dtoInsert.Description;
            GTIN = dtoInsert.GTIN;
            ETIM = dtoInsert.ETIM;
            ManufacturerArticleNumber = dtoInsert.ArticleNumber;
            ManufacturerURL = dtoInsert.URL;
            Manufacturer = dtoInsert.ManufacturerName;
            GLN = dtoInsert.GLN;
            ManufacturerType = dtoInsert.ManufacturerType;
            Position = (int)dtoInsert.Position;
            Width = Convert.ToDouble(dtoInsert.Width);
            Height = Convert.ToDouble(dtoInsert.Height);
            Depth = Convert.ToDouble(dtoInsert.Depth);
            RoundingRadius = Convert.ToDouble(dtoInsert.RoundingRadius);
            string familyName = dtoInsert.FamilyName;
            // For example, family name "F" and manufacturer "M" give "F - M". A null family name
            // still yields " - M".
            FamilyName = $"{familyName} - {Manufacturer}";
            BaseFamilyVersion = dtoInsert.BaseFamilyVersion;
        }

        /// <summary>
        /// Neither constructor sets InsertCalculateID, ArticleNumber or SkipPlaceInstance.
        /// </summary>
        public InsertProperties(
            FamilyInsert familyInsert,
            GLOBALAPI.ELECTRODOMAIN.BL.FamilyInstanceModel insertFamilyInstance,
            Version configurationVersion)
        {
            if (familyInsert == null)
            {
                throw new ArgumentNullException(nameof(familyInsert));
            }

            if (insertFamilyInstance == null)
            {
                throw new ArgumentNullException(nameof(insertFamilyInstance));
            }

            ElementSize = insertFamilyInstance.ElementNumber;
            ArticleDescription = familyInsert.ArticleDescription;
            GTIN = familyInsert.GTIN;
            ETIM = familyInsert.ETIM;
            ManufacturerArticleNumber = familyInsert.ManufacturerArticleNumber;
            ManufacturerURL = familyInsert.ManufacturerURL;
            Manufacturer = familyInsert.Manufacturer;
            ManufacturerType = familyInsert.ManufacturerType;
            // Unlike the DTO path, this copies the placed symbol's family name unchanged.
            FamilyName = insertFamilyInstance.FamilyInstance.Symbol.FamilyName;
            Width = familyInsert.Width;
            Height = familyInsert.Height;
            Depth = familyInsert.Depth;
            RoundingRadius = familyInsert.RoundingRadius;
            GLN = familyInsert.GLN;
            // The position comes from the placed instance's PositionCondition rather than from the
            // FamilyInsert.
            Position = insertFamilyInstance.PositionCondition;
            BaseFamilyVersion = familyInsert.BaseFamilyVersion;
        }

        public double Depth { get; set; }

        public double ElementSize { get; set; }

        public string Manufacturer { get; set; }
        
        public string ManufacturerArticleNumber { get; set; }

        public string GTIN { get; set; }

        public string ArticleDescription { get; set; }
        
        /// <summary>
        /// Only a constructor can set ETIM, and it is not written to XML.
        /// </summary>
        [XmlIgnore]
        public string ETIM { get; }

        public string ManufacturerType { get; set; }

        public string ManufacturerURL { get; set; }   

        public double Height { get; set; }

        public double RoundingRadius { get; set; }

        public double Width { get; set; }

        /// <summary>
        /// This flag exists only at runtime and is never written to XML.
        /// </summary>
        [XmlIgnore]
        public bool SkipPlaceInstance { get; set; }

        public int Position { get; set; }

        /// <summary>
        /// These get-only values are fixed by the constructors and are not written by
        /// XmlSerializer.
        /// </summary>
        public string FamilyName { get; }

        public string BaseFamilyVersion { get; }
        public string GLN { get; }

        /// <summary>
        /// This is never null: with no article number it returns an empty string.
        /// </summary>
        public string FamilySymbolName => ManufacturerArticleNumber ?? "";

        public int InsertCalculateID { get; set; }

        public string ArticleNumber { get; set; }
    }
}
