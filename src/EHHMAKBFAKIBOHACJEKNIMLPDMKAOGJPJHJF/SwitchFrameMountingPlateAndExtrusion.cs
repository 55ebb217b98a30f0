/*
 * Wraps Revit family instances of a switch frame, its mounting plate and its extrusions as
 * SwitchPart subclasses. Each part decides IsValid from the part kind the classifier reads, and
 * compares itself to another part through Matches. Matches hands any exception to the policy
 * handler and returns false. The frame builds its gang face list lazily from the range box
 * geometry, writing 1 to a gang extrusion number parameter first and 0 afterwards. Each frame's
 * parameter writes go through a transaction wrapper that uses one shared failures preprocessor,
 * built with the DuplicateInstances overlap failure. A mounting plate needs its parent frame at
 * construction to fix its Distance.
 */
using System;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;


namespace EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF
{
    /// <summary>
    /// Frame part that holds its symbol wrapper and a width/thickness value fixed at construction,
    /// and caches the gang faces after the first read of FrameExtrusions.
    /// </summary>
    public class SwitchFrame : SwitchPart
    {
        private readonly IRangeBoxGeometry _rangeBoxGeometry;

        /// <summary>
        /// Built on first access through FailurePreprocessorIgnoreWarningDuplicateInstances, then
        /// shared by every parameter write on this frame.
        /// </summary>
        private BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor _failurePreprocessorIgnoreWarningDuplicateInstances;

        /// <summary>
        /// Stays null until FrameExtrusions is first read, and stays null again if building the
        /// faces throws, so a later read retries.
        /// </summary>
        private List<GangFace> _frameExtrusions;

        private readonly SwitchFrameSymbol _frameFamilySymbol;

        private readonly double _frameGangWidthThickness;

        public SwitchFrame(FamilyInstance revitFamilyInstance, ISwitchRangeLinkReader classifier, IRangeBoxGeometry rangeBoxGeometry)
            : base(revitFamilyInstance, classifier)
        {
            // The range box geometry is required because the extrusion list is produced from
            // them.
            _rangeBoxGeometry = rangeBoxGeometry ?? throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236088));
            _frameFamilySymbol = new SwitchFrameSymbol(revitFamilyInstance.Symbol);
            // This reads through the FrameFamilySymbol property, so _frameFamilySymbol must be
            // assigned on the line above first. The value is the sum of two symbol values.
            var floorBase = FrameFamilySymbol.BHGFPPELJJDKMIAJHLLLPFHLPFLPPAAHBOFL() + FrameFamilySymbol.LBEPECPNCGGCPPACEAABEKCNCAPNCBCNCICB();
            // A sum whose absolute value is under 0.01 falls back to 71. For example, 0.004
            // becomes 71, while 45 and -5 are kept as they are.
            _frameGangWidthThickness = Math.Abs(floorBase) < 0.01 ? 71 : floorBase;

        }

        private BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor FailurePreprocessorIgnoreWarningDuplicateInstances
            => _failurePreprocessorIgnoreWarningDuplicateInstances ?? (_failurePreprocessorIgnoreWarningDuplicateInstances = new BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE.FailuresPreprocessor(new[] { Autodesk.Revit.DB.BuiltInFailures.OverlapFailures.DuplicateInstances }));

        public List<GangFace> FrameExtrusions
        {
            get
            {
                if (_frameExtrusions == null)
                {
                    if (IsValid)
                    {
                        // The faces are read while the extrusion number parameter holds 1. The
                        // finally block writes 0 back even when GetGangFaces throws. Each write is
                        // its own wrapped transaction.
                        SetGangExtrusionNumber(1);
                        try
                        {
                            var frameAngle = FrameFamilySymbol.FGEKIKKJNDKBPMJIMJKMANNDJAEIDNBCNDMM();
                            // 90 / (180/π) is π/2, about 1.5708 radians. An angle of 1.5700 is
                            // within 0.01 and gives Vertical, while 0 or 1.55 gives Horizontal.
                            _frameExtrusions = this._rangeBoxGeometry.GetGangFaces(FamilyInstance, FrameFamilySymbol.JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP(), FamilyInstance.Document, (Math.Abs(frameAngle - 90 / (180.0 / Math.PI)) < 0.01 ? Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations.Vertical : Melvemex.SwitchRangeConfigurator.Shared.Enums.ElementOrientations.Horizontal));
                        }
                        finally
                        {
                            SetGangExtrusionNumber(0);
                        }
                    }
                    else
                    {
                        // An invalid frame caches an empty list, so it never writes the extrusion
                        // number parameter.
                        _frameExtrusions = new List<GangFace>(0);
                    }
                }
                return _frameExtrusions;
            }
        }

        public SwitchFrameSymbol FrameFamilySymbol => _frameFamilySymbol;

        public double FrameGangWidthThickness => _frameGangWidthThickness;

        /// <summary>
        /// The part kind must equal the expected text exactly (ordinal comparison). Otherwise the
        /// frame is still valid when the symbol's own check returns true.
        /// </summary>
        public sealed override bool IsValid => Classifier.ReadPartKind(FamilyInstance).Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236124), StringComparison.Ordinal) || FrameFamilySymbol.FGLOPBPOEFHJFDNOBPEICJCGPJOJJPABBDAM();

        public override bool Matches(SwitchPart other)
        {
            bool result;
            try
            {
                var otherSwi = other as SwitchFrame;
                // IsValid is checked before the base comparison. If the base accepts a part that
                // is not a SwitchFrame, otherSwi is null and the next line throws, which the catch
                // turns into false.
                result = IsValid && base.Matches(other);
                if (result)
                {
                    // The symbol value compared here is the same one passed to GetGangFaces. The
                    // sizes must also match.
                    result &= FrameFamilySymbol.JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP() == otherSwi.FrameFamilySymbol.JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP();
                    result &= FrameFamilySymbol.SizeMatches(otherSwi.FrameFamilySymbol);
                }
            }
            catch (Exception ex)
            {
                // The exception message is attached to the exception's Data before it is passed to
                // the policy handler.
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236138), ex.Message);
                MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2766), ex);
                result = false;
            }

            return result;
        }

        /// <summary>
        /// The value is taken in millimeters and stored in feet. Nothing happens if the parameter
        /// is missing or read-only. FrameGangWidthThickness keeps the value computed in the
        /// constructor.
        /// </summary>
        public void SetFrameGangWidthThickness(double value)
        {
            var frameGangWidthThicknessValue = value;
            var text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(234448);
            var frameGangWidthThickness = GetGangWidthThicknessParameter();
            if (frameGangWidthThickness != null && !frameGangWidthThickness.IsReadOnly)
            {
                MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(FamilyInstance.Document, text, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
                {
                    frameGangWidthThickness.Set(DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(frameGangWidthThicknessValue));
                }, null, null);
            }
        }

        private Parameter GetGangWidthThicknessParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilyInstance, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.SwitchRangeSharedParameters.NFBIGBKBFIJOJJDEIFMPCBIOFAGOLGGIEDML);

        private Parameter GetGangExtrusionNumberParameter() => GEBEHEDLCMKAHOBJEJJCPBIALCFEMCDEIKHG.ElementParameters.GetParameter(FamilyInstance, FNMDAHNGFEHOHAKFBMMPNFKJCCCMHALFOIGL.PartNumberingKeys.IOMOHLGDOPLNNDIPMIFIBBJBONAFIHJMOACM);

        /// <summary>
        /// The integer is stored as given, with no unit conversion. Nothing is written when the
        /// parameter is missing or read-only.
        /// </summary>
        private void SetGangExtrusionNumber(int value)
        {
            var frameGangExtrusionNumberValue = value;
            var text = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236162);
            var frameGangExtrusionNumber = GetGangExtrusionNumberParameter();
            if (frameGangExtrusionNumber != null && !frameGangExtrusionNumber.IsReadOnly)
            {
                MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(FamilyInstance.Document, text, FailurePreprocessorIgnoreWarningDuplicateInstances, delegate
                {
                    frameGangExtrusionNumber.Set(frameGangExtrusionNumberValue);
                }, null, null);
            }
        }
    }

    /// <summary>
    /// Mounting plate part whose Distance is measured once against its parent frame and then
    /// compared in Matches.
    /// </summary>
    public class SwitchMountingPlate : SwitchPart
    {
        private readonly double _distance;

        private readonly MountingPlateSymbol _mountingPlateFamilySymbol;

        public SwitchMountingPlate(FamilyInstance revitFamilyInstance, ISwitchRangeLinkReader classifier, SwitchFrame parent)
            : base(revitFamilyInstance, classifier)
        {
            if (parent == null)
            {
                throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(233968));
            }
            _mountingPlateFamilySymbol = new MountingPlateSymbol(revitFamilyInstance.Symbol);
            // The distance comes from the parent frame, this instance, the Full position, a grey
            // color of 79/79/79 and two values from the plate symbol. It does not change
            // afterwards.
            _distance = BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA.PartGeometryHelper.GetGangNumber(parent, revitFamilyInstance, Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions.Full, new System.Windows.Media.Color() { R = 79, G = 79, B = 79 }, MountingPlateFamilySymbol.JPKDDLGFMLOFNOJGBPOLBCOPAIPOEDHIBEEK(), MountingPlateFamilySymbol.DPFPCAAGKGECLKLBCJPCOIIMHIHEFCCFPCHA());
        }

        public double Distance => _distance;

        public override bool IsValid => Classifier.ReadPartKind(FamilyInstance).Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236212), StringComparison.Ordinal);

        private MountingPlateSymbol MountingPlateFamilySymbol => _mountingPlateFamilySymbol;

        public override bool Matches(SwitchPart other)
        {
            bool result;
            try
            {
                var otherSwi = other as SwitchMountingPlate;
                // otherSwi is null when other is not a plate. If the base comparison still accepts
                // it, reading otherSwi.Distance throws, and the catch returns false.
                result = base.Matches(otherSwi);
                // The tolerance is 0.01, so 12.004 against 12.0 matches, while 12.02 against 12.0
                // does not.
                result &= Math.Abs(Distance - otherSwi.Distance) < 0.01;
            }
            catch (Exception ex)
            {
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236244), ex.Message);
                MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2766), ex);
                result = false;
            }

            return result;
        }
    }

    public class MountingPlateSymbol : SwitchPartSymbol
    {
        /// <summary>The configurator's models read the same type through their own reader.</summary>
        public static implicit operator GLOBALAPI.ELECTRODOMAIN.BL.MountingPlate(MountingPlateSymbol symbol) => new GLOBALAPI.ELECTRODOMAIN.BL.MountingPlate(symbol.FamilySymbol);

        public MountingPlateSymbol(FamilySymbol revitFamilySymbol)
            : base(revitFamilySymbol)
        {
        }
    }

    public class SwitchExtrusion : SwitchPart
    {
        /// <summary>
        /// Defaults to 0 until a caller sets it. The constructor never assigns it.
        /// </summary>
        private int _extrusionNumber;

        public SwitchExtrusion(FamilyInstance revitFamilyInstance, ISwitchRangeLinkReader classifier)
            : base(revitFamilyInstance, classifier)
        {
        }

        public int ExtrusionNumber
        {
            get => _extrusionNumber;
            set => _extrusionNumber = value;
        }

        public override bool IsValid => Classifier.ReadPartKind(FamilyInstance).Equals(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236298), StringComparison.Ordinal);

        public override bool Matches(SwitchPart other)
        {
            bool result;
            try
            {
                var otherSwi = other as SwitchExtrusion;
                result = base.Matches(otherSwi);
                // Requires exact integer equality. Two extrusions that both left the number at 0
                // are equal on this check.
                result &= ExtrusionNumber == otherSwi.ExtrusionNumber;
            }
            catch (Exception ex)
            {
                ex.Data.Add(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(236312), ex.Message);
                MOFJNFEONOPJEELMJLAENBNKEJMLHLADLHFF.PolicyExceptionHandler.Handle(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(2766), ex);
                result = false;
            }

            return result;
        }
    }

    public class ExtrusionFamilySymbol : SwitchPartSymbol
    {
        /// <summary>The configurator's models read the same type through their own reader.</summary>
        public static implicit operator Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols.SpoutFamilySymbol(ExtrusionFamilySymbol symbol) => new Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.FamilySymbols.SpoutFamilySymbol(symbol.FamilySymbol);

        public ExtrusionFamilySymbol(FamilySymbol revitFamilySymbol)
            : base(revitFamilySymbol)
        {
        }
    }

}
