namespace JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB
{
    /// <summary>
    /// Fills a cover family type from one CoverProperties object. Unlike frames, it writes no
    /// placement angles.
    /// </summary>
    public class CoverTypeUpdater : FamilyTypeUpdater
    {
        private readonly Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties coverProperties;

        public CoverTypeUpdater(Autodesk.Revit.DB.Family family, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties coverProperties, HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.IScadFamilyConverter options) : base(family, options)
        {
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
            
            // A null coverProperties throws here, so CoverProperties is never null afterwards.
            this.coverProperties = coverProperties ?? throw new System.ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248610));
        }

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

        /// <summary>
        /// Applies all cover parameters inside one Wrap transaction on the symbol's document,
        /// passing the None option and two null trailing arguments.
        /// </summary>
        public override void ApplyProperties(Autodesk.Revit.DB.FamilySymbol familySymbol)
        {
            var coverParameters = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCoverSymbol(familySymbol);
            
            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(248222);
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                ((Autodesk.Revit.DB.Element)familySymbol).Document,
                transactionName,
                BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
                () => {
                    coverParameters.DCAMLGPNEIEMCODAILEHKLBKOMMFCNFOIEAL(CoverProperties.Manufacturer);
                    coverParameters.NALFFKEAIMPNBLBLHIPKKPBBEOKJNODDHENF(CoverProperties.Series);
                    coverParameters.FFICLDJDCKFJKOFKMAJPCBADBBALEGAIDHLE(CoverProperties.CoverType);
                    // ArticleType and ArticleDescription are each written to two parameters, the
                    // same as for frames.
                    coverParameters.OMEPLCJLOBBKIMOHFHMGPFJNAHJBCJFHMKKL(CoverProperties.ArticleType);
                    coverParameters.IIODGPCDDKAKAPGJOKHFFGEAMBMKHPPAIHMI(CoverProperties.ArticleType);
                    coverParameters.BEIKNFPHHEADEJCLFKBFIPEJCBOBBKGGKOLE(CoverProperties.ArticleDescription);
                    coverParameters.BOPIDMIBDNIFHAAAPKKNHHFKICNDOLPLEHEA(CoverProperties.ArticleDescription);
                    coverParameters.IEAKLLBEFOCDBDDLMHOFNPEIEEHGGAGHGNIH(CoverProperties.GTIN);
                    coverParameters.EENJNFDBEPPFPMAIJDCDHFFCINJANGFDACMN(CoverProperties.GLN);
                    coverParameters.LPEBOCPLNENMPPAHBNGDIOOJJENBNMGNJLOG(CoverProperties.ManufacturerArticleNumber);
                    coverParameters.MHHIENHCFBMEJMOIHIGAOADKAALKMPJDFGIF(CoverProperties.ETIM);
                    // Material is resolved against the family's document before it is written.
                    var material = new KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK.MaterialFinder(((Autodesk.Revit.DB.Element)Family).Document).FindMaterial(CoverProperties.Material);
                    coverParameters.KECEHKFLHNBHCDDHJOCPMGNJMCKDPGIMFEPE(material);
                    coverParameters.EEAPFBGIBHKNJCLOPAMMDODKKAGLPBBPBDIL(CoverProperties.ManufacturerURL);
                    coverParameters.PEJHPIKMHJOILCBJJFIPIACDGDOOLJBIENMD(CoverProperties.ManufacturerType);
                    coverParameters.EEJOFAILJACKBPJGDMHLJDHPGCEJEGHBJACL(CoverProperties.FunctionId);
                    coverParameters.KGOMBMMACFIIKMHKFCDCLOAOPPMLGICJMMOJ(CoverProperties.Width);
                    coverParameters.OEOJNKKHKFGDLECDGPFOBNODIPDMIOAGLKDH(CoverProperties.Height);
                    coverParameters.BOIEKKJNHPLELPIILHJFFENECDHBGEGCAHMB(CoverProperties.Depth);
                    coverParameters.IPBJHJFKMEAMOEKLKINHIDNPNIFCENKINDMD(CoverProperties.RoundingRadius);
                    // Covers also carry FunctionId and NumberOfRepresentation, but have no gang
                    // sizes or thickness.
                    coverParameters.EEPGJLBKDIELAPBPDJBPHOAFDMFOPEDDCGIP(CoverProperties.NumberOfRepresentation);
                },
                null,
                null
            );
        }
    }
}
