/*
 * Rebuilds, places and deletes switch-range elements in a Revit document. Placing a switch loads
 * the range parts, builds a switch family symbol and hands it to the switch-parts placer with two
 * callbacks: one finalizes each placed instance and the other updates reference lines. Finalizing
 * an existing range picks one of three creation paths from how its frame is hosted. Each path
 * creates a new switch at the old frame's position and runs a SwitchFinalizer on it. Only when
 * that succeeds are the reference lines updated and every element of the old range deleted. The
 * injected symbol-access objects and the section name are shared by every loader and finalizer
 * this class creates.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using Melvemex.Shared.General.Exceptions;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Enums;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using SwitchRangeConfigurator.FamilyAccess.Families;
using SwitchRangeConfigurator.FamilyAccess.Finalizing;
using SwitchRangeConfigurator.FamilyAccess.Models;
using SwitchRangeConfigurator.FamilyAccess.Parts;
using SwitchRangeConfigurator.FamilyAccess.References;
using SwitchRangeConfigurator.FamilyAccess.Symbols;
using SwitchRangeConfigurator.RevitHelpers;
using SwitchRangeConfigurator.Transactions;
using SwitchRangeConfigurator.Utilities;
using SwitchRangeConfigurator.Validation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SwitchRangeConfigurator.FamilyAccess
{
    /// <summary>
    /// Holds no state of its own beyond the injected collaborators, so each public call builds
    /// fresh loaders, symbol creators and finalizers from the same set of dependencies.
    /// </summary>
    public class SwitchRangeFamilyAccess : ISwitchRangeFamilyAccess
    {
        /// <summary>
        /// Numeric code passed to EDaltavoException in both host-lost cases of OnSwitchesPlaced,
        /// always with the mounting height as the only argument.
        /// </summary>
        private const int HostLostErrorCode = 1397882913;

        /// <summary>
        /// Used only by PlaceSwitch, which gives it the new symbol and the two callbacks defined
        /// below.
        /// </summary>
        private readonly SwitchPartsSymbolAccess _switchPartsSymbols;
        private readonly MergableSymbolAccess _mergableSymbolAccess;
        private readonly Document _document;
        private readonly GridBayReferenceSymbolAccess _gridBayReferenceSymbolAccess;
        private readonly CeilingSymbolAccess _ceilingSymbolAccess;
        private readonly SwitchSymbolAccess _switchSymbolAccess;
        private readonly PoleSymbolAccess _poleSymbolAccess;
        private readonly ZKoordinateEditorSymbolAccess _zKoordinateEditorSymbolAccess;
        /// <summary>
        /// Forwarded unchanged to every SwitchRangePartsLoader and SwitchFinalizer built here; the
        /// constructor rejects null or empty values through Guard.
        /// </summary>
        private readonly String _sectionName;
        /// <summary>
        /// Used after a successful finalize with both old and new properties, and from the
        /// placement callback with the new properties only.
        /// </summary>
        private readonly ReferenceLineSymbolAccess _referenceLineSymbolAccess;

        /// <summary>
        /// Rejects a null for each of the nine object dependencies with ArgumentNullException
        /// naming that parameter. The section name goes through Guard instead, so an empty string
        /// is refused as well as null.
        /// </summary>
        public SwitchRangeFamilyAccess(
            SwitchPartsSymbolAccess switchPartsSymbols,
            Document document,
            PoleSymbolAccess poleSymbolAccess,
            GridBayReferenceSymbolAccess gridBayReferenceSymbolAccess,
            ReferenceLineSymbolAccess referenceLineSymbolAccess,
            MergableSymbolAccess mergableSymbolAccess,
            CeilingSymbolAccess ceilingSymbolAccess,
            SwitchSymbolAccess switchSymbolAccess,
            String sectionName,
            ZKoordinateEditorSymbolAccess zKoordinateEditorSymbolAccess)
        {
            if (switchPartsSymbols == null)
            {
                throw new ArgumentNullException(nameof(switchPartsSymbols));
            }
            if (document == null)
            {
                throw new ArgumentNullException(nameof(document));
            }
            if (poleSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(poleSymbolAccess));
            }
            if (gridBayReferenceSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(gridBayReferenceSymbolAccess));
            }
            if (referenceLineSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(referenceLineSymbolAccess));
            }
            if (mergableSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(mergableSymbolAccess));
            }
            if (ceilingSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(ceilingSymbolAccess));
            }
            if (switchSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(switchSymbolAccess));
            }
            if (zKoordinateEditorSymbolAccess == null)
            {
                throw new ArgumentNullException(nameof(zKoordinateEditorSymbolAccess));
            }
            Guard.NotNullOrEmpty(sectionName);
            _switchPartsSymbols = switchPartsSymbols;
            _document = document;
            _poleSymbolAccess = poleSymbolAccess;
            _gridBayReferenceSymbolAccess = gridBayReferenceSymbolAccess;
            _referenceLineSymbolAccess = referenceLineSymbolAccess;
            _mergableSymbolAccess = mergableSymbolAccess;
            _ceilingSymbolAccess = ceilingSymbolAccess;
            _switchSymbolAccess = switchSymbolAccess;
            _sectionName = sectionName;
            _zKoordinateEditorSymbolAccess = zKoordinateEditorSymbolAccess;
        }

        /// <summary>
        /// Collects the ids of the covers and inserts found at each given elevation and deletes
        /// them all in one Wrap call. The integer elevations are converted to double because the
        /// model's lookups take doubles, so an elevation of 1200 is queried as 1200.0. An empty
        /// list still reaches Delete with no ids.
        /// </summary>
        public void DeleteTotalMountingPlates(SwitchRangeModel switchRangeModel, List<int> elevations)
        {
            List<ElementId> elementIds = new List<ElementId>();
            foreach (int elevation in elevations)
            {
                // Covers are added without a null check, while the insert loop below skips null
                // entries.
                foreach (CoverFamilyInstanceModel spoutMountingPlateFamilyInstance
                    in switchRangeModel.GetCoversAtElevation(Convert.ToDouble(elevation)))
                {
                    elementIds.Add(spoutMountingPlateFamilyInstance.FamilyInstance.Id);
                }
                foreach (InsertFamilyInstanceModel cover
                    in switchRangeModel.GetInsertsAtElevation(Convert.ToDouble(elevation)))
                {
                    if (cover != null)
                    {
                        elementIds.Add(cover.FamilyInstance.Id);
                    }
                }
            }
            const string transactionName = "DeleteTotalMountingPlates";
            // A single delete call for every collected id, so all covers and inserts go in one
            // step rather than one step per elevation.
            _document.Wrap(transactionName, () => _document.Delete(elementIds));
        }

        /// <summary>
        /// The parts must be loaded before the symbol is built and placed, because the placer and
        /// its callbacks expect them to be in the document. The Hosted flag is passed both
        /// separately and inside the properties.
        /// </summary>
        public void PlaceSwitch(SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            new SwitchRangePartsLoader(_document,
                switchRangeGroupProperties,
                _poleSymbolAccess,
                _gridBayReferenceSymbolAccess,
                _sectionName,
                _mergableSymbolAccess).Load();

            FamilySymbol switchFamilySymbol = CreateFamilySymbol(switchRangeGroupProperties);
            // OnSwitchesPlaced and UpdateReferenceLines are passed as callbacks. Both receive the
            // properties typed as Object and cast them back to SwitchRangeGroupProperties.
            _switchPartsSymbols.Execute(switchFamilySymbol,
                switchRangeGroupProperties.Hosted,
                switchRangeGroupProperties,
                OnSwitchesPlaced,
                UpdateReferenceLines);
        }

        /// <summary>
        /// Rejects null for all three arguments, then picks a creation path from the hosting state
        /// of the existing frame instance. The original properties are used only for the
        /// reference-line update after a successful finish.
        /// </summary>
        public FinalizerResult FinalizeSwitch(SwitchRangeModel switchRangeModel,
            SwitchRangeGroupProperties switchGroupProperties, SwitchRangeGroupProperties originalSwitchGroupProperties)
        {
            if (switchRangeModel == null)
            {
                throw new ArgumentNullException(nameof(switchRangeModel));
            }
            if (switchGroupProperties == null)
            {
                throw new ArgumentNullException(nameof(switchGroupProperties));
            }
            if (originalSwitchGroupProperties == null)
            {
                throw new ArgumentNullException(nameof(originalSwitchGroupProperties));
            }
            FinalizerResult finalizerResult;
            // The not-hosted check runs first, so an instance for which both helpers return true
            // takes the level-based path.
            if (FamilyInstanceHelper.IsNotHosted(switchRangeModel.FrameFamilyInstance.FamilyInstance))
            {
                finalizerResult = FinalizeNotHostedSwitch(switchRangeModel, switchGroupProperties, originalSwitchGroupProperties);
            }
            else if (FamilyInstanceHelper.IsHosted(switchRangeModel.FrameFamilyInstance.FamilyInstance))
            {
                finalizerResult = FinalizeHostedSwitch(switchRangeModel, switchGroupProperties, originalSwitchGroupProperties);
            }
            else
            {
                // Reached only when neither hosting helper returns true. This path places the
                // switch on the frame's level and copies its rotation.
                finalizerResult = FinalizeDefaultSwitch(switchRangeModel, switchGroupProperties, originalSwitchGroupProperties);
            }
            return finalizerResult;
        }

        /// <summary>
        /// Gathers the ids of the frame, covers, inserts, junction boxes, each junction box's
        /// spouts, mounting plates and floor probes. It then deletes them together, so the whole
        /// old range goes in one call. Null entries in the model's lists are skipped.
        /// </summary>
        private void DeleteSwitchRangeElements(SwitchRangeModel switchRangeModel)
        {
            List<ElementId> elementsToDelete = new List<ElementId>
            {
                switchRangeModel.FrameFamilyInstance.FamilyInstance.Id
            };
            elementsToDelete.AddRange(
                switchRangeModel.CoverFamilyInstances
                    .Where(item => item != null)
                    .Select(coverFamilyInstance => coverFamilyInstance.FamilyInstance.Id));
            elementsToDelete.AddRange(
                switchRangeModel.InsertFamilyInstances
                    .Where(item => item != null)
                    .Select(familyInstance => familyInstance.FamilyInstance.Id));
            // JunctionBox
            elementsToDelete.AddRange(
                switchRangeModel.JunctionBoxFamilyInstances
                    .Where(item => item != null)
                    .Select(familyInstance => familyInstance.FamilyInstance.Id));

            // Spouts hang off each junction box rather than off the range model, so they are
            // gathered per non-null junction box.
            foreach (JunctionBoxFamilyInstanceModel junctionBoxFamilyInstance in switchRangeModel.JunctionBoxFamilyInstances.Where(item => item != null))
            {
                // Spout
                elementsToDelete.AddRange(
                    junctionBoxFamilyInstance.SpoutFamilyInstances
                        .Select(familyInstance => familyInstance.FamilyInstance.Id));
            }

            // Mounting Plates
            elementsToDelete.AddRange(
                switchRangeModel.MountingPlateFamilyInstances
                    .Where(item => item != null)
                    .Select(mountingPlateFamilyInstance => mountingPlateFamilyInstance.FamilyInstance.Id));
            // Floor Probe
            elementsToDelete.AddRange(
                switchRangeModel.FloorProbeFamilyInstances
                    .Where(item => item != null)
                    .Select(floorProbeFamilyInstance => floorProbeFamilyInstance.FamilyInstance.Id));

            const string transactionName = "DeleteSwitchRangeElements";
            _document.Wrap(transactionName, () => _document.Delete(elementsToDelete));
        }

        /// <summary>
        /// Runs as the placer's callback for the newly placed elements; non-FamilyInstance elements
        /// are ignored. An instance is finalized when the group is not hosted or the instance
        /// actually got a host. A hosted group whose instance has no host is deleted, and the
        /// method then throws. Any throw stops the loop, so later instances in the list are not
        /// processed.
        /// </summary>
        private void OnSwitchesPlaced(Object newProperties, List<Element> placedElements)
        {
            // The placer supplies the properties as Object, so they are cast back here.
            SwitchRangeGroupProperties tempSwitchRangeGroupProperties = newProperties as SwitchRangeGroupProperties;
            foreach (FamilyInstance existingSwitchGroupFamilyInstance in placedElements.OfType<FamilyInstance>())
            {
                if (!tempSwitchRangeGroupProperties.Hosted || existingSwitchGroupFamilyInstance.Host != null)
                {
                    SwitchFinalizer finalMoveSwitch = new SwitchFinalizer(
                        _document,
                        existingSwitchGroupFamilyInstance,
                        tempSwitchRangeGroupProperties,
                        _poleSymbolAccess,
                        _ceilingSymbolAccess,
                        _gridBayReferenceSymbolAccess,
                        _mergableSymbolAccess,
                        _switchSymbolAccess,
                        _sectionName,
                        _zKoordinateEditorSymbolAccess);
                    // Execute is called with false here, while FinishSwitch uses FinalizeSwitch
                    // with the range model instead.
                    FinalizerResult finalMoveResult = finalMoveSwitch.Execute(false);
                    // Only this result is turned into an exception; any other result from the
                    // finalizer is accepted silently.
                    if (finalMoveResult == FinalizerResult.HostLostDuringSetMountingHeight)
                    {
                        throw new EDaltavoException(HostLostErrorCode, new object[] { Convert.ToInt32(tempSwitchRangeGroupProperties.MountingHeight) });
                    }
                }
                else
                {
                    // The host-less instance is removed before throwing, so a failed hosted
                    // placement leaves no orphan switch behind.
                    const string transactionName = "DeleteExisitingSwitchGroupFamilyInstance";
                    _document.Wrap(transactionName, () => _document.Delete(existingSwitchGroupFamilyInstance.Id));
                    throw new EDaltavoException(HostLostErrorCode, new object[] { Convert.ToInt32(tempSwitchRangeGroupProperties.MountingHeight) });
                }
            }
        }

        /// <summary>
        /// Runs the finalizer on the newly created switch. On Success it updates the reference
        /// lines from old to new properties and only then deletes the old range's elements. Any
        /// other result returns with the old range still in the document next to the new instance.
        /// </summary>
        private FinalizerResult FinishSwitch(SwitchRangeModel switchRangeModel, FamilyInstance familyInstance,
            SwitchRangeGroupProperties switchRangeGroupProperties, SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            SwitchFinalizer switchFinalizer = new SwitchFinalizer(
                _document,
                familyInstance,
                switchRangeGroupProperties,
                _poleSymbolAccess,
                _ceilingSymbolAccess,
                _gridBayReferenceSymbolAccess,
                _mergableSymbolAccess,
                _switchSymbolAccess,
                _sectionName,
                _zKoordinateEditorSymbolAccess);
            FinalizerResult finalizerResult = switchFinalizer.FinalizeSwitch(switchRangeModel);
            if (finalizerResult == FinalizerResult.Success)
            {
                _referenceLineSymbolAccess.UpdateReferenceLines(switchRangeGroupProperties, originalSwitchRangeGroupProperties);
                DeleteSwitchRangeElements(switchRangeModel);
            }
            return finalizerResult;
        }

        /// <summary>
        /// Loads the switch family for the frame properties, then chooses the symbol creator from
        /// the frame's family name. Manual switches get ManualSwitchFamilySymbolCreator and all
        /// others DefaultSwitchFamilySymbolCreator. Every Add method calls this, so each new switch
        /// gets its symbol built afresh.
        /// </summary>
        private FamilySymbol CreateFamilySymbol(SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            Family switchFamily = new SwitchFamilyLoader(_document,
                switchRangeGroupProperties.FrameProperties,
                _poleSymbolAccess,
                switchRangeGroupProperties.Hosted,
                _gridBayReferenceSymbolAccess,
                _mergableSymbolAccess).LoadFamily();

            SwitchFamilySymbolCreator switchFamilySymbolCreator;
            if (SwitchTypeChecker.IsManualSwitch(switchRangeGroupProperties.FrameProperties.FamilyName))
            {
                switchFamilySymbolCreator = new ManualSwitchFamilySymbolCreator(switchFamily, switchRangeGroupProperties.FrameProperties,
                    switchRangeGroupProperties.Hosted,
                    _mergableSymbolAccess);
            }
            else
            {
                switchFamilySymbolCreator = new DefaultSwitchFamilySymbolCreator(switchFamily, switchRangeGroupProperties.FrameProperties,
                    switchRangeGroupProperties.Hosted,
                    _mergableSymbolAccess);
            }

            return switchFamilySymbolCreator.CreateFamilySymbol();
        }

        /// <summary>
        /// Places a face-based switch on the old frame's host face with its hand orientation. It
        /// then copies the work-plane flip so the new switch sits on the same side of the face as
        /// the frame did.
        /// </summary>
        private FamilyInstance AddHostBasedSwitch(
            Reference hostReference, XYZ locationPoint, XYZ handOrientation, Boolean workPlaneFlipped, SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            FamilySymbol familySymbol = CreateFamilySymbol(switchRangeGroupProperties);

            // The new switch is placed at the old frame's point while the old frame still exists,
            // so the duplicate-instances failure is handed to the preprocessor for this step.
            IgnoredFailuresPreprocessor failuresPreprocessor = new IgnoredFailuresPreprocessor(
                new[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
            const string transactionName = "AddHostBasedSwitch";
            return _document.Wrap(transactionName, failuresPreprocessor, () =>
            {
                FamilyInstance newSwitch = _document.Create.NewFamilyInstance(
                    hostReference,
                    PointHelper.ToModelPoint(locationPoint),
                    handOrientation,
                    familySymbol);
                newSwitch.IsWorkPlaneFlipped = workPlaneFlipped;
                return newSwitch;
            });
        }

        /// <summary>
        /// Places the switch on a host element using the frame's hand orientation as the reference
        /// direction. The caller passes the frame's sketch plane here, despite the parameter name.
        /// </summary>
        private FamilyInstance AddLevelBasedSwitch(
            Element levelElement, XYZ locationPoint, XYZ handOrientation, SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            FamilySymbol familySymbol = CreateFamilySymbol(switchRangeGroupProperties);

            IgnoredFailuresPreprocessor failuresPreprocessor = new IgnoredFailuresPreprocessor(
                new[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
            const string transactionName = "AddLevelBasedSwitch";
            return _document.Wrap(transactionName, failuresPreprocessor, () =>
            {
                // Marks the family as work-plane based inside the same step, before the instance
                // is created on the plane.
                FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED.FamilyHelper.SetWorkPlaneBased(familySymbol.Family, true, Melvemex.MiriNor.Shared.Revit.BL.General.NewTransaction.RequiresExisting);
                // This overload takes a location, a reference direction and a host element, so the
                // new switch is oriented by the old frame's hand orientation.
                return _document.Create.NewFamilyInstance(
                    locationPoint,
                    familySymbol,
                    handOrientation,
                    levelElement,
                    StructuralType.NonStructural);
            });
        }

        /// <summary>
        /// Places a switch on the old frame's level at its location point, then rotates it about
        /// the vertical axis through that point to match the frame. The local named
        /// frameSymbolAccess holds the frame's family instance.
        /// </summary>
        private FamilyInstance AddSwitch(
            SwitchRangeModel switchRangeModel, SwitchRangeGroupProperties switchRangeGroupProperties)
        {
            FamilyInstance frameSymbolAccess = switchRangeModel.FrameFamilyInstance.FamilyInstance;
            Level level = FamilyInstanceLevelHelper.GetLevel(frameSymbolAccess);
            XYZ locationPoint = FamilyInstanceHelper.GetLocationPoint(frameSymbolAccess);
            Boolean mirrored = frameSymbolAccess.Mirrored;
            // A mirrored frame adds pi to its rotation, so a mirrored frame at 0.5 radians gives a
            // new switch rotated about 3.64 radians, while an unmirrored one keeps 0.5.
            Double rotation = mirrored
                ? FamilyInstanceHelper.GetRotation(frameSymbolAccess) + Math.PI
                : FamilyInstanceHelper.GetRotation(frameSymbolAccess);

            FamilySymbol switchSymbol = CreateFamilySymbol(switchRangeGroupProperties);

            IgnoredFailuresPreprocessor failuresPreprocessor = new IgnoredFailuresPreprocessor(
                new[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
            const string transactionName = "AddSwitch";
            return _document.Wrap(transactionName, failuresPreprocessor, () =>
            {
                FamilyInstance newSwitch = _document.Create.NewFamilyInstance(
                    PointHelper.ToModelPoint(locationPoint),
                    switchSymbol,
                    level,
                    StructuralType.NonStructural);
                // The axis must pass through the placement point; otherwise the rotation would
                // also shift the switch away from the frame's location.
                Line rotationAxis = Line.CreateUnbound(PointHelper.ToModelPoint(locationPoint), XYZ.BasisZ);
                ElementTransformUtils.RotateElement(_document, newSwitch.Id, rotationAxis, rotation);
                return newSwitch;
            });
        }

        /// <summary>
        /// Used when the frame is hosted on a face: reads the host face, location, hand orientation
        /// and flip state from the frame, places a matching face-based switch, then finishes it.
        /// </summary>
        private FinalizerResult FinalizeHostedSwitch(
            SwitchRangeModel switchRangeModel, SwitchRangeGroupProperties switchRangeGroupProperties, SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            // Each finalize path loads the parts for the new properties before building the
            // symbol, just as PlaceSwitch does.
            new SwitchRangePartsLoader(_document, switchRangeGroupProperties,
                _poleSymbolAccess,
                _gridBayReferenceSymbolAccess,
                _sectionName,
                _mergableSymbolAccess).Load();

            //Hosted
            XYZ handOrientation = switchRangeModel.FrameFamilyInstance.FamilyInstance.HandOrientation;

            Reference hostReference = switchRangeModel.FrameFamilyInstance.FamilyInstance.HostFace;
            XYZ locationPoint = FamilyInstanceHelper.GetLocationPoint(switchRangeModel.FrameFamilyInstance.FamilyInstance);
            Boolean workPlaneFlipped = switchRangeModel.FrameFamilyInstance.FamilyInstance.IsWorkPlaneFlipped;

            // The hosted path keeps the frame's host face, so the new switch stays attached to the
            // same host.
            FamilyInstance familyInstance = AddHostBasedSwitch(hostReference, locationPoint, handOrientation, workPlaneFlipped, switchRangeGroupProperties);

            FinalizerResult finalizerResult = FinishSwitch(switchRangeModel, familyInstance, switchRangeGroupProperties, originalSwitchRangeGroupProperties);
            return finalizerResult;
        }

        /// <summary>
        /// Fallback path: places a level-based switch with the frame's rotation, then finishes it
        /// like the other paths.
        /// </summary>
        private FinalizerResult FinalizeDefaultSwitch(
            SwitchRangeModel switchRangeModel, SwitchRangeGroupProperties switchRangeGroupProperties, SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            new SwitchRangePartsLoader(_document, switchRangeGroupProperties,
                _poleSymbolAccess,
                _gridBayReferenceSymbolAccess,
                _sectionName,
                _mergableSymbolAccess).Load();

            FamilyInstance familyInstance = AddSwitch(switchRangeModel, switchRangeGroupProperties);

            FinalizerResult finalizerResult = FinishSwitch(switchRangeModel, familyInstance, switchRangeGroupProperties, originalSwitchRangeGroupProperties);
            return finalizerResult;
        }

        /// <summary>
        /// Used when the frame is not hosted: places the new switch on the frame's work-plane
        /// sketch plane at its raw location point, then finishes it.
        /// </summary>
        private FinalizerResult FinalizeNotHostedSwitch(
            SwitchRangeModel switchRangeModel, SwitchRangeGroupProperties switchRangeGroupProperties, SwitchRangeGroupProperties originalSwitchRangeGroupProperties)
        {
            new SwitchRangePartsLoader(_document, switchRangeGroupProperties,
                _poleSymbolAccess,
                _gridBayReferenceSymbolAccess,
                _sectionName,
                _mergableSymbolAccess).Load();

            //NotHosted
            XYZ handOrientation = switchRangeModel.FrameFamilyInstance.FamilyInstance.HandOrientation;

            // The sketch plane from the frame's work-plane info serves as the host for the
            // level-based placement.
            Element levelElement = FamilyInstanceLevelHelper.GetWorkPlaneInfo(switchRangeModel.FrameFamilyInstance.FamilyInstance).SketchPlane;
            // Unlike the other two paths, this point is read directly from LocationPoint and is
            // not passed through PointHelper.ToModelPoint.
            XYZ locationPoint = (switchRangeModel.FrameFamilyInstance.FamilyInstance.Location as LocationPoint).Point;

            FamilyInstance familyInstance = AddLevelBasedSwitch(levelElement, locationPoint, handOrientation, switchRangeGroupProperties);

            FinalizerResult finalizerResult = FinishSwitch(switchRangeModel, familyInstance, switchRangeGroupProperties, originalSwitchRangeGroupProperties);
            return finalizerResult;
        }

        /// <summary>
        /// Placement callback that refreshes reference lines from the new properties only;
        /// FinishSwitch uses the two-argument overload that also takes the original properties.
        /// </summary>
        private void UpdateReferenceLines(Object newProperties)
        {
            SwitchRangeGroupProperties tempSwitchRangeGroupProperties = newProperties as SwitchRangeGroupProperties;
            _referenceLineSymbolAccess.UpdateReferenceLines(tempSwitchRangeGroupProperties);
        }
    }
}
