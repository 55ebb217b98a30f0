/*
 * Supplies spout type names and parameters for the find-or-create logic in FamilyTypeUpdater. The
 * name comes from SpoutProperties. ApplyProperties writes product data through
 * ExtrusionFamilySymbol in one transaction. Unlike the junction box updater, it sets no angles and
 * no manufacturer article number, but it does write the series.
 */
using System;
using Autodesk.Revit.DB;
namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    public class SpoutTypeUpdater : FamilyTypeUpdater
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties spoutProperties;
        /// <summary>
        /// A null SpoutProperties is rejected after the base constructor has validated the family
        /// and the converter.
        /// </summary>
        public SpoutTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.SpoutProperties properties, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter converter)
            : base(family, converter)
        {
            if (properties == null)
            {
                throw new ArgumentNullException("OOGNGFHFKECJNAFKILG");
            }

            this.spoutProperties = properties;
        }

        protected override string FamilySymbolName
        {
            get
            {
                return this.spoutProperties.FamilySymbolName;
            }
        }

        /// <summary>
        /// Every setter runs inside one wrapped transaction on the symbol's own document.
        /// </summary>
        public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            var parameters =
                new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.ExtrusionFamilySymbol(familySymbol);

            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
               familySymbol.Document,
               "HLAKGBLCNEEHHDALOPP",
               BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
               () =>
               {
                   parameters.SetManufacturer(this.spoutProperties.Manufacturer);
                   // ArticleType goes through the same two setters as the junction box updater,
                   // called in the opposite order.
                   parameters.OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(this.spoutProperties.ArticleType);
                   parameters.IIODGPCDDKAKAPGJOKHFFGEAMBMKHPPAIHMI(this.spoutProperties.ArticleType);
                   parameters.SetArticleDescription(this.spoutProperties.ArticleDescription);
                   parameters.SetTypeDescription(this.spoutProperties.ArticleDescription);

                   parameters.SetGtin(this.spoutProperties.GTIN);
                   parameters.SetGln(this.spoutProperties.GLN);
                   parameters.SetEtim(this.spoutProperties.ETIM);
                   parameters.SetManufacturerUrl(this.spoutProperties.ManufacturerURL);
                   // Series is written only by this updater, not by the junction box one.
                   parameters.SetSeries(this.spoutProperties.Series);
               },
               null,
               null);
        }
    }
}
