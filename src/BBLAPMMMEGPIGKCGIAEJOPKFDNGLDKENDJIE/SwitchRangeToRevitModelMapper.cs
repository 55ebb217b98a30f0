/*
 * Turns a switch range group's properties into Revit sub-families placed around an existing main
 * family instance. The constructor checks its dependencies, captures the instance transform as
 * relative coordinate data and writes the instance's location back into the shared trajectory
 * object, so placement works from where the instance actually sits. MapSwitchRangeElement runs the
 * placement steps and moves the results in one transaction. When a mounting height is set, it then
 * checks end adapters against their host face in a second transaction. If Revit reported an
 * adapter pushed outside the face, every collected component, the main instance included, is
 * deleted and that status is returned. SetCoverHousingStatus runs the same mapping and then
 * applies visibility from a given set of sub-components.
 */
namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    using CALVARA;
    using HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE;
    using System;
    using System.Collections.Generic;
    using Autodesk.Revit.DB;
    using EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF;
    using BGCHKBECMEEPHEMDHAEJHPOMHNEILDFMGOPA;
    using JHMGDDPNINMDPHEOPJJJMAHLHLCIMCAKFJIA;
    using System.Linq;
    using MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM;
    using LDDPLKFIHMIMPPBIKAPIFFLPEABJKNDBPBJE;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
    using PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA;
    using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
    using MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL;
    using ENHBIJJBALHGHOOBICDJOKAHDMOHFFLFLMFP;
    using FOBCPPKDNIIMCMFDBMGLBHENFBDPLHGGJPMJ;
    using KBNAEJCFKOGNGOHIHKEODBBBLBAGGDPBIILK;

    public partial class SwitchRangeToRevitModelMapper
    {
        private readonly Document revitDocument;
        private readonly IRevitComponentManager revitComponentManager;
        private readonly ISwitchRangeTrajectoryMapper trajectoryMapper;
        private readonly IModelRevitFamilyInstanceHelper revitFamilyInstanceHelper;
        private readonly FamilyInstance MainSwitchRangeFamilyInstance;
        private readonly double BayWidth;
        private readonly RevitSwitchRangeSubComponents RevitSwitchRangeSubComponents;
        private readonly string exceptionMessage;
        private readonly RelativeCoordinateData relativeCoordinateData;
        private readonly SwitchRangeGroupProperties trajectory;
        private readonly IRevitSwitchRangeHelper helper;
        private readonly IGapManager gapManager;
        private readonly IDataBO dataBO;
        public SwitchRangeToRevitModelMapper(Document revitDocument, FamilyInstance familyInstance, SwitchRangeGroupProperties switchRangeTrajectory, IRevitComponentManager revitComponentManager, IModelRevitFamilyInstanceHelper revitFamilyInstanceHelper, ISwitchRangeTrajectoryMapper switchRangeTrajectoryMapper, IGapManager gapManager, IDataBO dataBO, string exceptionMessage, IRevitSwitchRangeHelper helper)
        {
            // Runs before any argument check, so it happens even when construction then fails with
            // ArgumentNullException.
            Reset.ResetValues();

            // Dependencies are checked one at a time and the first null one throws.
            // exceptionMessage is never checked and may be null.
            if (revitDocument == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_revitDocument_cannot_be_null);
            }

            if (familyInstance == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_familyInstance_cannot_be_null);
            }

            if (switchRangeTrajectory == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_switchRangeTrajectory_cannot_be_null);
            }

            if (revitComponentManager == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_revitComponentManager_cannot_be_null);
            }

            if (revitFamilyInstanceHelper == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_revitFamilyInstanceHelper_cannot_be_null);
            }

            if (switchRangeTrajectoryMapper == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_switchRangeTrajectoryMapper_cannot_be_null);
            }

            if (gapManager == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_gapManager_cannot_be_null);
            }

            if (dataBO == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_dataBO_cannot_be_null);
            }

            if (helper == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_helper_cannot_be_null);
            }

            // Logged only once every check has passed.
            TaskLogger.LogTask(exceptionMessage);
            
            this.revitDocument = revitDocument;
            this.MainSwitchRangeFamilyInstance = familyInstance;
            this.trajectory = switchRangeTrajectory;
            this.revitComponentManager = revitComponentManager;
            this.revitFamilyInstanceHelper = revitFamilyInstanceHelper;
            // This container is built from the main instance, the family-instance helper and
            // dataBO. The placement methods fill its lists, and MapSwitchRangeElement later reads
            // them.
            this.RevitSwitchRangeSubComponents = new RevitSwitchRangeSubComponents(new RevitSwitchRangeFamilyProperties(familyInstance, this.revitFamilyInstanceHelper, dataBO));

            // The transform comes from the placed instance, so the relative coordinates reflect
            // its current origin and rotation. They are combined with the frame orientation and
            // the Hosted flag.
            Transform currentTransform = ((Instance)MainSwitchRangeFamilyInstance).GetTransform();
            this.relativeCoordinateData = new RelativeCoordinateData(currentTransform.ToTransformData(), this.trajectory.FrameProperties.Orientation, this.trajectory.Hosted, dataBO);
            this.trajectoryMapper = switchRangeTrajectoryMapper;
            this.gapManager = gapManager;
            this.dataBO = dataBO;
            this.exceptionMessage = exceptionMessage;
            this.helper = helper;
            this.BayWidth = switchRangeTrajectory.FrameProperties.FrameGangWidthThickness;
            // The trajectory is the caller's object, stored by reference. Its X, Y and Z are
            // overwritten with the main instance's location, and the caller sees that change.
            XYZ mainSwitchRangeFamilyPositionXYZ = familyInstance.GetLocationPoint().Point.ToXYZ();
            this.trajectory.X = mainSwitchRangeFamilyPositionXYZ.X;
            this.trajectory.Y = mainSwitchRangeFamilyPositionXYZ.Y;
            this.trajectory.Z = mainSwitchRangeFamilyPositionXYZ.Z;
        }

        /// <summary>
        /// Created on first access and then reused for the life of this mapper. It suppresses only
        /// duplicate-instance warnings.
        /// </summary>
        private FailuresPreprocessor failurePreprocessorIgnoreDuplicates;
        private FailuresPreprocessor FailurePreprocessorIgnoreDuplicates
        {
            get
            {
                if (this.failurePreprocessorIgnoreDuplicates == null)
                {
                    this.failurePreprocessorIgnoreDuplicates = new FailuresPreprocessor(new[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
                }
                return this.failurePreprocessorIgnoreDuplicates;
            }
        }

        /// <summary>
        /// Suppresses both the out-of-face warning and duplicate-instance warnings. One cached
        /// instance is handed to the transaction, and the same instance is read afterwards. That is
        /// how its MovedOutsideFaceBoundary flag reaches MapSwitchRangeElement.
        /// </summary>
        private FailuresPreprocessor failurePreprocessorIgnoreWarningMovedOutOfFace;
        private FailuresPreprocessor FailurePreprocessorIgnoreWarningMovedOutOfFace
        {
            get
            {
                if (this.failurePreprocessorIgnoreWarningMovedOutOfFace == null)
                {
                    this.failurePreprocessorIgnoreWarningMovedOutOfFace = new FailuresPreprocessor(new[] { BuiltInFailures.FamilyFailures.InstOutsideFaceBoundary, BuiltInFailures.OverlapFailures.DuplicateInstances });
                }
                return this.failurePreprocessorIgnoreWarningMovedOutOfFace;
            }
        }

        /// <summary>
        /// Maps the switch range element.
        /// </summary>
        public FinalizerResult MapSwitchRangeElement(bool isModeling)
        {
            // Each placement step adds instances to RevitSwitchRangeSubComponents. End adapters
            // are placed here, but they are not collected into the lists below.
            this.PlaceFrameGangSubFamilies();
            this.PlaceCoverSubFamilies();
            this.PlaceEndAdapterSubFamilies();
            this.PlaceInsertSubFamilies();
            this.PlaceJunctionBoxSubFamilies();
            this.PlaceMountingPlateSubFamilies();
            this.PlaceFloorProbeSubFamilies();

            // Only null wrapper entries are filtered out. The FamilyInstance inside a wrapper can
            // still be null, which is why the deletion loop checks each item again.
            var covers = this.RevitSwitchRangeSubComponents.CoverFamilyInstances.Where(item => item != null).Select(item => item.FamilyInstance).ToList();
            var inserts = this.RevitSwitchRangeSubComponents.InsertFamilyInstances.Where(item => item != null).Select(item => item.FamilyInstance).ToList();
            var junctionBoxes = this.RevitSwitchRangeSubComponents.JunctionBoxFamilyInstances.Where(item => item != null).Select(item => item.FamilyInstance).ToList();
            var mountingPlates = this.RevitSwitchRangeSubComponents.MountingPlateFamilyInstances.Where(item => item != null).Select(item => item.FamilyInstance).ToList();
            var floorProbes = this.RevitSwitchRangeSubComponents.FloorProbeFamilyInstances.Where(item => item != null).Select(item => item.FamilyInstance).ToList();

            var transactionName = Messages.SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes;

            // The move runs in its own transaction with no failure preprocessing. It comes before
            // the end-adapter check, so that check sees final positions. Junction boxes are passed
            // in explicitly.
            MessageExceptionManager.Wrap(
                        this.revitDocument,
                        transactionName,
                        FailuresPreprocessor.None,
                        () => this.MoveSubComponentsAndOtherElementsToPosition(junctionBoxes),
                        null,
                        null);

            // The main instance goes first, followed by the sub-components. This list is handed to
            // the face-boundary check and is also exactly what gets deleted on failure.
            var elementComponents = new List<FamilyInstance>() { MainSwitchRangeFamilyInstance };
            elementComponents.AddRange(covers);
            elementComponents.AddRange(inserts);
            elementComponents.AddRange(junctionBoxes);
            elementComponents.AddRange(mountingPlates);
            elementComponents.AddRange(floorProbes);

            FinalizerResult finalizerResult = FinalizerResult.Succeeded;
            var mountingHeight = this.trajectory.MountingHeight;

            #region Checking for end adapter intersections with wall structure

            // Without a mounting height the check is skipped. The result then stays Succeeded and
            // nothing is deleted.
            if (mountingHeight != null)
            {
                // Floor thickness is looked up only when the instance has no mounting rail; with a
                // rail it stays null.
                double? floorThickness = !this.MainSwitchRangeFamilyInstance.HasMountingRail()
                    ? this.helper.GetFloorThickness(MainSwitchRangeFamilyInstance)
                    : (double?)null;

                transactionName = Messages.SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes;

                MessageExceptionManager.Wrap(
                    this.revitDocument,
                    transactionName,
                    this.FailurePreprocessorIgnoreWarningMovedOutOfFace,
                    () =>
                    {
                        #region InitialisationCode

                        var wrappedEnsureEndAdapterInFaceBoundaries = new WrappedEndAdapterInFaceBoundaries()
                        {
                            FamilyInstances = elementComponents,
                            Trajectory = this.trajectory,
                            FloorThickness = floorThickness,
                        };

                        #endregion

                        wrappedEnsureEndAdapterInFaceBoundaries.EnsureEndAdaptersAreInFaceBoundaries();
                    },
                    null,
                    null);

                // The flag is set by the preprocessor while the transaction above was handled. For
                // example, if one adapter ended up outside its face, the result becomes
                // MovedOutsideFaceBoundary.
                finalizerResult = this.FailurePreprocessorIgnoreWarningMovedOutOfFace.MovedOutsideFaceBoundary ? FinalizerResult.MovedOutsideFaceBoundary : FinalizerResult.Succeeded;
            }
            #endregion

            // Reached only via the face-boundary check above. The whole group is removed in a
            // separate transaction instead of being left half placed.
            if (finalizerResult != FinalizerResult.Succeeded)
            {
                transactionName = Messages.SwitchRangeToRevitModelMapper_MapSwitchRangeElement_Completing_changes;

                MessageExceptionManager.Wrap(
                    this.revitDocument,
                    transactionName,
                    () =>
                    {
                        #region Removing all elements where the adapter is out of boundary

                        foreach (var item in elementComponents)
                        {
                            if (item != null)
                            {
                                this.revitDocument.Delete(item.Id);
                            }
                        }

                        #endregion
                    });

            }

            return finalizerResult;
        }

        public FinalizerResult SetCoverHousingStatus(RevitSwitchRangeSubComponents switchRangeSubComponents)
        {
            if (switchRangeSubComponents == null)
            {
                throw new ArgumentNullException(Messages.SwitchRangeToRevitModelMapper_endAdaptersStatus_cannot_be_null);
            }

            // Mapping runs first and may delete the group. The three visibility steps then run on
            // the passed-in sub-components whatever result came back, and that result is returned
            // unchanged.
            var finalizerResult = this.MapSwitchRangeElement(true);

            this.ShowOrHideCoverElements(switchRangeSubComponents);

            this.ShowOrHideEndAdapterElements(switchRangeSubComponents);

            this.ShowOrHideOhneCoverElements(switchRangeSubComponents);

            return finalizerResult;
        }
    }
}
