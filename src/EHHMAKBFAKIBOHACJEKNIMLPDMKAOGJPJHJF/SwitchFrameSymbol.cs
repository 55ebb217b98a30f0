/*
 * Wraps a Revit family type for a switch part and exposes its code, width, height, light source
 * count, per-source power and luminous flux as typed values. Reads go straight to the type's
 * parameters. Private helpers at the end find those parameters either by shared-parameter GUID or
 * by a LampTypeKeys entry. Each setter looks up its parameter, then writes it inside a named
 * transaction on the base's Document. Length-style values cross the boundary in millimetres and
 * are stored in the converter's feet form.
 */
namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>代表灯具。</summary>
    public class SwitchFrameSymbol : SwitchPartSymbol
    {
        /// <summary>The configurator's models read the same type through their own reader.</summary>
        public static implicit operator Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols.FrameFamilySymbol(SwitchFrameSymbol symbol) => new Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols.FrameFamilySymbol(symbol.FamilySymbol);

        public SwitchFrameSymbol(Autodesk.Revit.DB.FamilySymbol symbol) : base(symbol)
        {
            // Runs after the base constructor has stored the symbol, once for every wrapper
            // created.
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
        }
        /// <summary>获取灯具的编码。</summary>
        public string PPBDPMOPOKADDHDDJLLGJIBMCLBDEONILCBH()
        {
            // Reads the shared code parameter as text; FGLOPBPOEFHJFDNOBPEICJCGPJOJJPABBDAM
            // reports whether that parameter exists on the type.
            return this.GetCodeParameter().AsString();
        }

        /// <summary>获取宽度、尺寸。</summary>
        public double FLCHPPNJGGPBCKMOANGDIBAPBDPAFOIGONBF()
        {
            // A type without a width parameter yields a null double, which becomes 0 before
            // conversion, so the method returns the converter's result for 0.
            return DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(this.GetWidthParameter()?.AsDouble() ?? 0);
        }
        /// <summary>获取高度、尺寸。</summary>
        public double LBEPECPNCGGCPPACEAABEKCNCAPNCBCNCICB()
        {
            return DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(this.GetHeightParameter()?.AsDouble() ?? 0);
        }

        /// <summary>获取具有多少条光源。</summary>
        public int JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP()
        {
            // The count is stored as an integer, so no unit conversion is applied on the way out.
            return this.GetLightSourceCountParameter().AsInteger();
        }

        /// <summary>获取一条光源的功率。</summary>
        public double EMOPJPBOMPEEKJOKLBCMMHIPEACOGAEHDBBO()
        {
            // Read through the same feet-to-millimetres converter as width. The matching setter
            // applies MillimetersToFeet before storing, and a missing parameter gives the
            // converter's result for 0.
            return DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(this.GetLightSourcePowerParameter()?.AsDouble() ?? 0);
        }

        /// <summary>获取一条光源的光通量。</summary>
        public double BHGFPPELJJDKMIAJHLLLPFHLPFLPPAAHBOFL()
        {
            // Uses the same conversion pair and missing-parameter fallback as the power reader
            // above.
            return DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(this.GetLuminousFluxParameter()?.AsDouble() ?? 0);
        }

        /// <summary>判断灯具是否有编码。</summary>
        public bool FGLOPBPOEFHJFDNOBPEICJCGPJOJJPABBDAM() => GetCodeParameter() != null;

        /// <summary>设置灯具的编码。</summary>
        public void OMHIGBBCGKOJOKMOPEBOKHOJGHAIPALCONIL(string code)
        {
            // The parameter is resolved before the transaction starts and is captured by the
            // lambda, so the lookup itself runs outside the transaction.
            var parameter = GetCodeParameter();
            // The transaction name is fetched by number, and each setter passes a different
            // number.
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235236);
            // Wrap runs the Set lambda inside a transaction on Document with no failures
            // preprocessor; the two trailing arguments are passed as null.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
            () => parameter.Set(code), null, null);
        }

        /// <summary>设置宽度、尺寸。</summary>
        public void OAOEIMAIIJCGEMBANMJMOCLLNBLILHGAHBOD(double value)
        {
            var parameter = GetWidthParameter();
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235274);
            // The caller's millimetre value is converted to feet inside the transaction, which is
            // the inverse of the width reader's conversion.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
            () => parameter.Set(DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(value)), null, null);
        }

        /// <summary>设置高度、尺寸。</summary>
        public void KNBCALKMNEOHLIILOJCLHKCEHDCELJFIHHLN(double value)
        {
            var parameter = GetHeightParameter();
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235314);
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
            () => parameter.Set(DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(value)), null, null);
        }

        /// <summary>设置光源的数量。</summary>
        public void APKBAKEGBIEPIDNGHBINPFDGMPEKKHFOBNOO(int value)
        {
            var parameter = GetLightSourceCountParameter();
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235352);
            // The count is written as given, matching the integer read with no conversion.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
            () => parameter.Set(value), null, null);
        }

        /// <summary>设置一条光源的功率。</summary>
        public void MKBNCGDBEPILJLBEHILENKKABDGMIMBCLNKL(double value)
        {
            var parameter = GetLightSourcePowerParameter();
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235400);
            // Stores the value through MillimetersToFeet, mirroring the power reader.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
            () => parameter.Set(DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(value)), null, null);
        }

        /// <summary>设置一条光源的光通量。</summary>
        public void FPLKEDIAIILNMHGOAKDNEEMKKJPHBOBBHAMN(double value)
        {
            var parameter = GetLuminousFluxParameter();
            var transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(235444);
            // Follows the same write pattern as power: convert with MillimetersToFeet, then Set
            // inside the wrapped transaction.
            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(Document, transactionName, BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor.None,
            () => parameter.Set(DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(value)), null, null);
        }
        /// <summary>The switch type the type carries, read by a key named after this member.</summary>
        public string KDCAAEJONNCPLMLAABDONNMJBGEBPINIAILO() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilySymbol, new FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.NamedParameterKey(nameof(KDCAAEJONNCPLMLAABDONNMJBGEBPINIAILO)))?.AsString();
        /// <summary>
        /// get_Parameter with a GUID returns null when the type lacks that shared parameter, and
        /// that null is what the has-code check tests.
        /// </summary>
        private Autodesk.Revit.DB.Parameter GetCodeParameter() => FamilySymbol.get_Parameter(FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters.LJAPDBANKFKBPIGOHJNMNJGNALBOONCIOFDB.Guid);
        /// <summary>
        /// Width, height, power and flux are found through ElementParameters by LampTypeKeys
        /// entries rather than by GUID, and their readers treat a null result as 0.
        /// </summary>
        private Autodesk.Revit.DB.Parameter GetWidthParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilySymbol, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.LampTypeKeys.OENEAANAODAIHNELANCPPOFIDOOAEBNECCPE);
        private Autodesk.Revit.DB.Parameter GetHeightParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilySymbol, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.LampTypeKeys.ALILIGIHEKBKPFLGPMNPAGLBMHKKILPCFHLM);
        /// <summary>
        /// The light source count uses a shared-parameter GUID, as the code parameter does.
        /// </summary>
        private Autodesk.Revit.DB.Parameter GetLightSourceCountParameter() => FamilySymbol.get_Parameter(FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters.BMCCNIAAHHIHJPLCONCJAHADJNDFKNOHOBPH.Guid);
        private Autodesk.Revit.DB.Parameter GetLightSourcePowerParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilySymbol, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.LampTypeKeys.MPJHPCAMMAGHNKKIIEDJELBDMJDFKNHDKJOG);
        private Autodesk.Revit.DB.Parameter GetLuminousFluxParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilySymbol, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.LampTypeKeys.PKCCLCINGNCFBDLAMJEHLOJLEBBDCJOFFAMM);
    }
}
