/*
 * Supplies junction box type names and parameters for the shared find-or-create logic in
 * FamilyTypeUpdater. The name comes from JunctionBoxProperties. ApplyProperties writes three angle
 * values and the product data through SwitchJunctionBoxSymbol, all in one transaction. The isFlat
 * flag set at construction only decides the first angle: 0 when flat, π/2 otherwise. The second
 * angle is always 0, and the third depends on the orientation.
 */
using System;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    public class JunctionBoxTypeUpdater : FamilyTypeUpdater
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties junctionBoxProperties;
        /// <summary>
        /// Fixed at construction. It selects which branch of ApplyProperties sets the first angle.
        /// </summary>
        private readonly bool isFlat;
        public JunctionBoxTypeUpdater(Autodesk.Revit.DB.Family family,
                Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.JunctionBoxProperties properties,
                bool isFlat,
                HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter converter)
            : base(family, converter)
        {
            // Checked after the base constructor has already rejected a null family or converter.
            if (properties == null)
            {
                throw new ArgumentNullException("OOGNGFHFKECJNAFKILG");
            }

            this.junctionBoxProperties = properties;
            this.isFlat = isFlat;
        }

        protected override string FamilySymbolName
        {
            get
            {
                return this.junctionBoxProperties.FamilySymbolName;
            }
        }

        /// <summary>
        /// Builds the SwitchJunctionBoxSymbol wrapper outside the transaction and makes every
        /// parameter write inside a single wrapped transaction on the symbol's document.
        /// </summary>
        public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            var parameters =
                 new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBoxSymbol(familySymbol);

            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
               familySymbol.Document,
               "HLAKGBLCNEEHHDALOPP",
               BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
               () =>
               {
                   // Worked values: flat and Vertical gives 0, 0, π/2; not flat and Horizontal
                   // gives π/2, 0, 0.
                   if (this.isFlat)
                   { 
                       parameters.GMLIBPHAHJOKNLFEPFMFFOPCIIDKCKHLONLN(0);
                       parameters.LOHJFHLADANNKMCJCDJJNAADCDFFKKIGJPLN(0);
                       // π/2 radians is 90 degrees. Only ElementOrientations.Vertical gets it;
                       // every other orientation gets 0.
                       var rotation = this.junctionBoxProperties.Orientation == ElementOrientations.Vertical ?
                        Math.PI / 2.0 : 
                        0;
                       parameters.JILJPNFAIEJJKGMPHPBKKHFEOBGFMOGFKOEN(rotation);
                   }
                   else
                   {
                       // This is the only value that differs between the branches; the other two
                       // calls are the same in both.
                       parameters.GMLIBPHAHJOKNLFEPFMFFOPCIIDKCKHLONLN(Math.PI / 2.0);
                       parameters.LOHJFHLADANNKMCJCDJJNAADCDFFKKIGJPLN(0);
                       var rotation = this.junctionBoxProperties.Orientation == ElementOrientations.Vertical ?
                        Math.PI / 2.0 : 
                        0;
                       parameters.JILJPNFAIEJJKGMPHPBKKHFEOBGFMOGFKOEN(rotation);
                   }

                   parameters.SetManufacturer(this.junctionBoxProperties.Manufacturer);
                   // ArticleType is written through two setters, and ArticleDescription below also
                   // fills both the article and type descriptions.
                   parameters.IIODGPCDDKAKAPGJOKHFFGEAMBMKHPPAIHMI(this.junctionBoxProperties.ArticleType);
                   parameters.OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(this.junctionBoxProperties.ArticleType);
                   parameters.SetArticleDescription(this.junctionBoxProperties.ArticleDescription);
                   parameters.SetTypeDescription(this.junctionBoxProperties.ArticleDescription);
                   
                   // Trade identifiers and the manufacturer URL are passed through unchanged, with
                   // no checks here.
                   parameters.SetGtin(this.junctionBoxProperties.GTIN);
                   parameters.SetGln(this.junctionBoxProperties.GLN);
                   parameters.SetEtim(this.junctionBoxProperties.ETIM);
                   parameters.SetManufacturerArticleNumber(this.junctionBoxProperties.ManufacturerArticleNumber);
                   parameters.SetManufacturerUrl(this.junctionBoxProperties.ManufacturerURL);
               },
               null,
               null);
        }
    }
}
