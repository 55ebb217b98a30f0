/*
 * Writes a cover's catalogue data onto a Revit family type. The constructor requires non-null
 * cover properties, and FamilySymbolName exposes the configured type name to the FamilyTypeUpdater
 * base. ApplyProperties wraps the given FamilySymbol in a SwitchCoverSymbol helper. It pushes each
 * property through that helper's setters inside one named transaction on the symbol's document,
 * resolving the material against the family's document along the way.
 */
namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    public class CoverTypeUpdater : FamilyTypeUpdater
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties coverProperties;

        public CoverTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties coverProperties, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter options) : base(family, options)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            
            this.coverProperties = coverProperties ?? throw new System.ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248610));
        }

        /// <summary>
        /// Read-only accessor over the field validated in the constructor, so ApplyProperties and
        /// subclasses can dereference it without their own null checks.
        /// </summary>
        protected Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties CoverProperties {
            get {
                return coverProperties;
            }
        }

        protected override string FamilySymbolName
        {
            get
            {
                return CoverProperties.FamilySymbolName;
            }
        }

        public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            var coverParameters = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCoverSymbol(familySymbol);
            
            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
            // Revit accepts parameter changes only inside a transaction, so all setters run in the
            // callback handed to Wrap. FailuresPreprocessor.None and the two trailing nulls are
            // passed as given. The lambda reads CoverProperties when Wrap invokes it, not when it
            // is created.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                ((Autodesk.Revit.DB.Element)familySymbol).Document,
                transactionName,
                BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
                () => {
                    coverParameters.SetManufacturer(CoverProperties.Manufacturer);
                    coverParameters.SetSeries(CoverProperties.Series);
                    coverParameters.SetCoverType(CoverProperties.CoverType);
                    // ArticleType is written twice, through two differently named setters, so both
                    // target parameters carry the same value.
                    coverParameters.OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(CoverProperties.ArticleType);
                    coverParameters.IIODGPCDDKAKAPGJOKHFFGEAMBMKHPPAIHMI(CoverProperties.ArticleType);
                    // ArticleDescription likewise fills both the article description and the type
                    // description.
                    coverParameters.SetArticleDescription(CoverProperties.ArticleDescription);
                    coverParameters.SetTypeDescription(CoverProperties.ArticleDescription);
                    coverParameters.SetGtin(CoverProperties.GTIN);
                    coverParameters.SetGln(CoverProperties.GLN);
                    coverParameters.SetManufacturerArticleNumber(CoverProperties.ManufacturerArticleNumber);
                    coverParameters.SetEtim(CoverProperties.ETIM);
                    // The material name is looked up in the document that owns Family rather than
                    // the one that owns familySymbol. Whatever FindMaterial returns is passed
                    // straight to SetMaterial.
                    var material = new KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.MaterialFinder(((Autodesk.Revit.DB.Element)Family).Document).FindMaterial(CoverProperties.Material);
                    coverParameters.SetMaterial(material);
                    coverParameters.SetManufacturerUrl(CoverProperties.ManufacturerURL);
                    coverParameters.SetManufacturerType(CoverProperties.ManufacturerType);
                    coverParameters.SetFunctionParameter(CoverProperties.FunctionId);
                    coverParameters.SetWidth(CoverProperties.Width);
                    coverParameters.SetHeight(CoverProperties.Height);
                    coverParameters.SetDepth(CoverProperties.Depth);
                    coverParameters.SetRoundingRadius(CoverProperties.RoundingRadius);
                    coverParameters.SetNumberOfRepresentation(CoverProperties.NumberOfRepresentation);
                },
                null,
                null
            );
        }
    }
}
