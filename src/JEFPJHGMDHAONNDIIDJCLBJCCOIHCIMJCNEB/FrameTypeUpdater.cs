/*
 * Writes a switch frame's catalogue data and placement angles onto a Revit family type. The
 * constructor rejects null frame properties and keeps the hosted flag. Inside one named
 * transaction, ApplyProperties wraps the FamilySymbol in a SwitchFrameSymbol helper, first sets
 * the placement angles through SetPlacementAngles, and then sets the descriptive, material, size
 * and gang values. SetPlacementAngles is protected and takes a default rotation, so subclasses can
 * reuse it with another value.
 */
namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    public class FrameTypeUpdater : FamilyTypeUpdater
    {
        /// <summary>
        /// Subclasses can read this field directly because it is protected and readonly; the
        /// constructor throws on null, so it is never null afterwards.
        /// </summary>
        protected readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FrameProperties FrameProperties;

        /// <summary>
        /// Selects which branch of SetPlacementAngles runs on each ApplyProperties call.
        /// </summary>
        protected readonly bool IsHosted;

        public FrameTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FrameProperties frameProperties, bool isHosted, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter options) : base(family, options) {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            
            if (frameProperties == null)
            {
                throw new System.ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(245272));
            }
            
            FrameProperties = frameProperties;
            IsHosted = isHosted;
        }

        protected override string FamilySymbolName
        {
            get {
                return FrameProperties.FamilySymbolName;
            }
        }

        public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            var frameParameters = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrameSymbol(familySymbol);
            
            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
            
            // Uses the Wrap overload without a failures preprocessor, unlike the cover updater.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                ((Autodesk.Revit.DB.Element)familySymbol).Document,
                transactionName,
                () => {
                    // Angles are set before the other fields with a default rotation of 0.0, which
                    // matters only for a hosted frame whose orientation is not Vertical.
                    SetPlacementAngles(frameParameters, IsHosted, FrameProperties, 0.0);

                    frameParameters.SetManufacturer(FrameProperties.Manufacturer);
                    frameParameters.SetSeries(FrameProperties.Series);
                    frameParameters.OMHIGBBCGKOJOKMOPEBOKHOJGHAIPALCONIL(FrameProperties.FrameType);
                    // As for covers, ArticleType goes through two setters, and ArticleDescription
                    // fills both the article and the type description.
                    frameParameters.OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(FrameProperties.ArticleType);
                    frameParameters.IIODGPCDDKAKAPGJOKHFFGEAMBMKHPPAIHMI(FrameProperties.ArticleType);
                    frameParameters.SetArticleDescription(FrameProperties.ArticleDescription);
                    frameParameters.SetTypeDescription(FrameProperties.ArticleDescription);
                    frameParameters.SetGtin(FrameProperties.GTIN);
                    frameParameters.SetGln(FrameProperties.GLN);
                    frameParameters.SetEtim(FrameProperties.ETIM);
                    frameParameters.SetManufacturerArticleNumber(FrameProperties.ManufacturerArticleNumber);
                    frameParameters.SetManufacturerType(FrameProperties.ManufacturerType);
                    // The material is resolved in the document of Family, not of familySymbol.
                    var material = new KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.MaterialFinder(((Autodesk.Revit.DB.Element)Family).Document).FindMaterial(FrameProperties.Material);
                    frameParameters.SetMaterial(material);
                    frameParameters.SetManufacturerUrl(FrameProperties.ManufacturerURL);
                    // NumberOfGangs, and further down GangWidth, GangHeight, RoundingGang and
                    // Thickness, are frame values that the cover updater does not set.
                    frameParameters.APKBAKEGBIEPIDNGHBINPFDGMPEKKHFOBNOO(FrameProperties.NumberOfGangs);
                    frameParameters.SetWidth(FrameProperties.Width);
                    frameParameters.SetHeight(FrameProperties.Height);
                    frameParameters.SetDepth(FrameProperties.Depth);
                    frameParameters.SetRoundingRadius(FrameProperties.RoundingRadius);
                    frameParameters.KNBCALKMNEOHLIILOJCLHKCEHDCELJFIHHLN(FrameProperties.GangWidth);
                    frameParameters.OAOEIMAIIJCGEMBANMJMOCLLNBLILHGAHBOD(FrameProperties.GangHeight);
                    frameParameters.MKBNCGDBEPILJLBEHILENKKABDGMIMBCLNKL(FrameProperties.RoundingGang);
                    frameParameters.FPLKEDIAIILNMHGOAKDNEEMKKJPHBOBBHAMN(FrameProperties.Thickness);
                });
        }

        /// <summary>
        /// Sets two placement angles and a rotation; 1.5707963267948966 is π/2, a right angle in
        /// radians. Traced examples: hosted and Vertical gives (0, 0, π/2). Hosted with another
        /// orientation and defaultRotation 0.0 gives (0, 0, 0). Unhosted and Vertical gives (π/2,
        /// 0, π/2). Unhosted with another orientation gives (π/2, 0, 0).
        /// </summary>
        protected void SetPlacementAngles(
            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrameSymbol parameters,
            bool isHosted,
            Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FrameProperties frameProperties,
            double defaultRotation
        )
        {
            if (isHosted)
            {
                parameters.GMLIBPHAHJOKNLFEPFMFFOPCIIDKCKHLONLN(0d);
                parameters.LOHJFHLADANNKMCJCDJJNAADCDFFKKIGJPLN(0d);

                // Only in the hosted branch does a non-vertical orientation fall back to
                // defaultRotation; the unhosted branch below ignores that argument and uses 0.
                var hostedRotation = frameProperties.Orientation == Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations.Vertical ? 1.5707963267948966d : defaultRotation;
                
                parameters.JILJPNFAIEJJKGMPHPBKKHFEOBGFMOGFKOEN(hostedRotation);
                return;
            }

            // Unhosted frames get π/2 for the first angle where hosted ones get 0; the second
            // angle is 0 in both branches.
            parameters.GMLIBPHAHJOKNLFEPFMFFOPCIIDKCKHLONLN(1.5707963267948966d);
            parameters.LOHJFHLADANNKMCJCDJJNAADCDFFKKIGJPLN(0d);

            var rotation = frameProperties.Orientation == Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations.Vertical ? 1.5707963267948966d : 0d;
            parameters.JILJPNFAIEJJKGMPHPBKKHFEOBGFMOGFKOEN(rotation);
        }
    }
}
