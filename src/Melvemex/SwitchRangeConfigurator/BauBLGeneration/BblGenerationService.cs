/*
 * Places spout family instances on named faces of a junction box solid, fills cover family
 * instances with per-gang offsets and visibility flags, and copies parameter values between layout
 * elements. Every parameter copy goes through CopySingleSetParameters, which runs one wrapped
 * document operation with a fixed skip list. Cover setup walks gangs in ascending order and
 * carries two counters across all gangs. CoverFamilyInstances must therefore be ordered like the
 * function groups: grouped by gang, then in list order within each gang.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.BusinessLayer;
using Melvemex.SwitchRangeConfigurator.Shared.Configurations;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using Melvemex.SwitchRangeConfigurator.Shared.Interface.Generation;
using Melvemex.SwitchRangeConfigurator.Shared.Interfaces;
using Melvemex.SwitchRangeConfigurator.Utils;

namespace Melvemex.SwitchRangeConfigurator.BauBLGeneration
{
    public partial class BblGenerationService
    {
        /// <summary>
        /// Builds one wrapper per spout that has a nonzero extrusion number. The list is sized to
        /// the full spout count, but skipped spouts leave it shorter.
        /// </summary>
        private List<SpoutFamilyInstance> GetSpoutFamilyInstances(GeometryInstance solidGeometryInstance, JunctionBoxProperties jbProperties)
        {
            var spouts = new List<SpoutFamilyInstance>(jbProperties.Spouts.Count);

            foreach (var spout in jbProperties.Spouts)
            {
                // A zero extrusion number yields no face lookup, no placed instance and no entry
                // in the result.
                if (spout.ExtrusionNumber == 0)
                {
                    continue;
                }

                // The face is found by name: the extrusion number as text, so extrusion 3 looks up
                // a face named "3".
                var planarFace = ANEAANFJNOIGLJGBBICANIDHLCLECOKOGMCD.GetPlanarFaceFromName(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, solidGeometryInstance, spout.ExtrusionNumber.ToString());

                // The face center is mapped through the geometry instance's transform before it is
                // used as the placement point.
                var facePoint = solidGeometryInstance.Transform.OfPoint(ANEAANFJNOIGLJGBBICANIDHLCLECOKOGMCD.GetCenter(planarFace));

                //Attach Spout
                var spoutSymbol = new SpoutFamilySymbolLoader(new SpoutFamilyNameResolver(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, spout, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).Resolve(), spout, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).LoadFamilySymbol();

                // Places the loaded symbol at the mapped point, with the planar face passed in as
                // well.
                var instance = AddFamilyInstance(spoutSymbol, facePoint, planarFace);

                // Keeps the spout's extrusion number on the wrapper next to the placed instance.
                spouts.Add(new SpoutFamilyInstance(instance, GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP) { ExtrusionNumber = spout.ExtrusionNumber });
            }

            return spouts;
        }
        private void GenerateCoverPhase()
        {
            // Counts annotated covers across every gang, not just one gang, and passes the total
            // to LoadCover.
            var coverCount = HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.Count(item => (item.CoverProperties?.HasAnnotation == true));
            // Shared by all gangs. It grows by one per annotated cover, and
            // IncreaseCoverCountOnLcc may change it further when a paired next cover exists.
            int additionalCoversCount = 0;

            // Index into CoverFamilyInstances. It advances once per visited function group, even
            // when that cover is missing, so later groups stay aligned with their covers.
            int gangCounter = 0;
            for (int gang = 0; gang < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; gang++)
            {
                // Function groups whose Gang lies outside 0 to NumberOfGangs-1 are never visited
                // and do not advance gangCounter.
                var functionGroupProperties = HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.Where(fi => fi.Gang == gang).ToList();

                for (var index = 0; index < functionGroupProperties.Count; index++)
                {
                    var functionGroupProperty = functionGroupProperties[index];
                    var cover = CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.CoverFamilyInstances[gangCounter];
                    var hasCover = functionGroupProperty.CoverProperties?.HasAnnotation == true;

                    // A null cover or a cover without a FamilyInstance gets no properties, and the
                    // loop moves on.
                    var familyInstance = cover?.FamilyInstance;
                    if (familyInstance != null)
                    {
                        if (hasCover)
                        {
                            var functionCategory = functionGroupProperty.CoverProperties.Category;

                            // Falls back to a scale of 100 when there is no active view.
                            var basicCover = CoverLoader.Instance.LoadCover(functionCategory, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.Orientation, coverCount, DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ.ActiveView?.Scale ?? 100);
                            // Width and position of the next group's insert in the same gang. They
                            // stay 0 and Positions.None when there is no next group or it has no
                            // InsertProperties.
                            var nextCoverWidth = 0.0M;
                            if (functionGroupProperties.Count > index + 1 && functionGroupProperties[index + 1].InsertProperties != null)
                            {
                                nextCoverWidth = (decimal)functionGroupProperties[index + 1].InsertProperties.Width;
                            }

                            var nextCoverPosition = Positions.None;
                            if (functionGroupProperties.Count > index + 1 && functionGroupProperties[index + 1].InsertProperties != null)
                            {
                                nextCoverPosition = (Positions)functionGroupProperties[index + 1].InsertProperties.Position;
                            }

                            // Set only when a next group exists in this gang, its cover is
                            // annotated, and ShallRenderInsert accepts its cover width against
                            // nextCoverWidth and nextCoverPosition. For the last group of a gang
                            // it is always null.
                            int? nextFunctionGroupId = (functionGroupProperties.Count <= (index + 1) || functionGroupProperties[index + 1].CoverProperties == null || !functionGroupProperties[index + 1].CoverProperties.HasAnnotation || !CoverConfigHelper.ShallRenderInsert((decimal)functionGroupProperties[index + 1].CoverProperties.Width, nextCoverWidth, nextCoverPosition)) ? null : (int?)functionGroupProperties[index + 1].CoverProperties.FunctionId;

                            double xOffset;
                            double yOffset;
                            double nextCoverOffsetX = 0.0;
                            double nextCoverOffsetY = 0.0;

                            // With a paired next cover, offsets come from an auxiliary BasicCover
                            // built on the loaded one and this gang's group count. This cover's
                            // offsets use the current count. The next cover's offsets are computed
                            // after IncreaseCoverCountOnLcc, so swapping these steps would give
                            // both covers the same count.
                            if (nextFunctionGroupId.HasValue)
                            {
                                var basicCoverAux = new BasicCover(HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.Orientation, functionGroupProperties.Count, DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ.ActiveView?.Scale ?? 100, basicCover);

                                xOffset = basicCoverAux.GetOffsetX(additionalCoversCount, FamilyInstanceDimensions.GetWidth(familyInstance), IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD);
                                yOffset = basicCoverAux.GetOffsetY(additionalCoversCount);
                                additionalCoversCount = basicCoverAux.IncreaseCoverCountOnLcc(additionalCoversCount);
                                nextCoverOffsetX = basicCoverAux.GetOffsetX(additionalCoversCount, FamilyInstanceDimensions.GetWidth(familyInstance), IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD);
                                nextCoverOffsetY = basicCoverAux.GetOffsetY(additionalCoversCount);
                            }
                            else
                            {
                                xOffset = basicCover.GetOffsetX(additionalCoversCount, FamilyInstanceDimensions.GetWidth(familyInstance), IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD);
                                yOffset = basicCover.GetOffsetY(additionalCoversCount);
                            }

                            // Passes the pair's ID and next offsets. Without a pair, these are
                            // null and 0.0.
                            SetBasicCoverProperties(cover, functionGroupProperty.CoverProperties, xOffset, yOffset, nextFunctionGroupId, nextCoverOffsetX, nextCoverOffsetY);


                            // Counts this annotated cover after its offsets are taken, so the
                            // first cover uses count 0.
                            additionalCoversCount++;
                        }
                        else
                        {
                            // Groups without an annotated cover get free-space properties. They
                            // take no offsets and leave additionalCoversCount unchanged.
                            SetFreeSpaceCoverProperties(cover, functionGroupProperty.CoverProperties);
                        }

                        // Passes 1 when the Left flag is set and 0 otherwise, including when
                        // CoverProperties is null. The next line does the same for Right.
                        cover.SetLeftBlindCoverVisibility(Convert.ToInt32(functionGroupProperty.CoverProperties?.BlindCoverVisibility.HasFlag(BlindCoverPositions.Left) == true));
                        cover.SetRightBlindCoverVisibility(Convert.ToInt32(functionGroupProperty.CoverProperties?.BlindCoverVisibility.HasFlag(BlindCoverPositions.Right) == true));

                        // Floor probe is visible (1) exactly when the group has
                        // FloorProbeProperties.
                        cover.SetFloorProbeVisibility(Convert.ToInt32(functionGroupProperty.FloorProbeProperties != null));
                    }
                    gangCounter++;

                }
            }

        }
        /// <summary>
        /// Removes duplicate instances relative to the frame instance's ID in one wrapped operation
        /// that uses FailurePreprocessorIgnoreDuplicates.
        /// </summary>
        private void RemoveDuplicateOverlaps()
        {
            var description = "IGeneration.RemoveOverlaps.Description";
            var frameFamilyInstance = CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance;

            Wrapper.Wrap(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, description, FailurePreprocessorIgnoreDuplicates, () => DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ.RemoveDuplicateInstances(frameFamilyInstance.FamilyInstance.Id), null, null);
        }

        /// <summary>
        /// Copies every non-skipped parameter value from one junction box instance onto another.
        /// </summary>
        private void CompareAndTransferJunctionBoxParameters(JunctionBoxFamilyInstance fromJunctionBox, JunctionBoxFamilyInstance toJunctionBox)
        {
            var fromJunctionBoxSet = fromJunctionBox.FamilyInstance.Parameters;
            var toJunctionBoxSet = toJunctionBox.FamilyInstance.Parameters;
            CopySingleSetParameters(fromJunctionBoxSet, toJunctionBoxSet);
        }

        /// <summary>
        /// The target is always the current layout's frame instance.
        /// </summary>
        private void CompareAndTransferFrame(FrameFamilyInstance fromFrame)
        {
            var fromFrameSet = fromFrame.FamilyInstance.Parameters;
            var toFrameSet = CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance.FamilyInstance.Parameters;
            CopySingleSetParameters(fromFrameSet, toFrameSet);
        }


        /// <summary>
        /// Copies cover parameters through the same skip list as the other transfers.
        /// </summary>
        private void CompareAndTransferCover(CoverFamilyInstance fromCover, CoverFamilyInstance toCover)
        {
            var fromCoverSet = fromCover.FamilyInstance.Parameters;
            var toCoverSet = toCover.FamilyInstance.Parameters;
            CopySingleSetParameters(fromCoverSet, toCoverSet);
        }

        /// <summary>
        /// Transfers in a fixed order: junction boxes, frames, combined junction boxes, then
        /// covers.
        /// </summary>
        private void CompareAndTransferAll(SwitchKitLayout fromLayout)
        {
            CompareAndTransferJunctionBoxes(fromLayout);
            CompareAndTransferFrames(fromLayout);
            CompareAndTransferCombinedJunctionBoxes(fromLayout);
            CompareAndTransferCovers(fromLayout);
        }

        /// <summary>
        /// The target is looked up by toDistance in the current layout's
        /// JunctionBoxFamilyInstanceByDistances.
        /// </summary>
        private void CompareAndTransferAllFrameParts(JunctionBoxFamilyInstanceByDistance fromJunctionBox, int toDistance)
        {
            var fromJunctionBoxSet = fromJunctionBox.FamilyInstance.Parameters;
            var toJunctionBoxSet = CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.JunctionBoxFamilyInstanceByDistances[toDistance].FamilyInstance.Parameters;
            CopySingleSetParameters(fromJunctionBoxSet, toJunctionBoxSet);
        }

        /// <summary>
        /// For each index x, used as a distance (x = 2 becomes 2.0), and each Positions value,
        /// looks up one cover in the given layout and one in the current layout.
        /// </summary>
        private void CompareAndTransferAllCovers(SwitchKitLayout fromJunctionBox)
        {
            for (int x = 0; x < fromJunctionBox.CoverFamilyInstanceByDistances.Count; x++)
            {
                foreach (var position in Enum.GetValues(typeof(Positions)).OfType<Positions>())
                {
                    var toInstance = fromJunctionBox.GetCoverFamilyInstanceByDistance(Convert.ToDouble(x), position)?.FamilyInstance;
                    var fromCover = CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.GetCoverFamilyInstanceByDistance(Convert.ToDouble(x), position)?.FamilyInstance;


                    // Transfers only when both layouts have an instance at that distance and
                    // position. The given layout's instance is passed first.
                    if (toInstance != null && fromCover != null)
                    {
                        CompareAndTransferFamilyInstance(toInstance, fromCover);
                    }
                }

            }
        }

        /// <summary>
        /// Built on every call. Values of the listed keys on the target are never overwritten, so
        /// shadow, wall reference, schedule offset, offset and elevation, orientation, host, level,
        /// phase and the custom power, voltage and circuit values stay as they were.
        /// </summary>
        private void CopySingleSetParameters(Autodesk.Revit.DB.ParameterSet fromParameters, Autodesk.Revit.DB.ParameterSet toParameters)
        {
            var parametersToSkip = new List<ParameterKey>() {
                BuiltInParameterKeys.ShadowCastMode,
                BuiltInParameterKeys.ShadowReceiveMode,
                BuiltInParameterKeys.WallKeyReference,
                BuiltInParameterKeys.DefaultWallKeyReference,
                BuiltInParameterKeys.ScheduleOffsetMode,
                BuiltInParameterKeys.ScheduleOffsetValue,
                OffsetParameterKeys.Offset,
                OffsetParameterKeys.Elevation,
                BuiltInParameterKeys.InstanceOrientation,
                BuiltInParameterKeys.HostId,
                BuiltInParameterKeys.LevelId,
                new ParameterKey(CustomParameter.Power),
                new ParameterKey(CustomParameter.Voltage),
                new ParameterKey((BuiltInParameter)(-1002051)),
                new ParameterKey((BuiltInParameter)(-1002052)),
                new ParameterKey((BuiltInParameter)(-1002050)),
                new ParameterKey((BuiltInParameter)(-1001203)),
                new ParameterKey((BuiltInParameter)(-1001360)),
                new ParameterKey((BuiltInParameter)(-1001364)),
                FabricationParameterKeys.FabricationPartDescription,
                PhaseParameterKeys.PhaseOfCreation,
                new ParameterKey(CustomParameter.Circuit)
            };


            // Duplicate-instance failures are passed to this preprocessor, since copying values
            // can leave elements overlapping.
            var failurePreprocessor = new FailuresPreprocessor(new FailureDefinitionId[] { BuiltInFailures.OverlapFailures.DuplicateInstances });
            var description = "IGeneration.TransferParameters.Description";
            // Each call runs as its own wrapped document operation, so one transfer per element
            // pair.
            Wrapper.Wrap(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, description, failurePreprocessor, () =>
               {

                   ParameterHelper.SetParametersOfOtherElement(fromParameters, toParameters, parametersToSkip);
               }, null, null);
        }


        /// <summary>
        /// Adds and activates a view template for each view of the layout, each in a separate
        /// wrapped operation with no failure preprocessing.
        /// </summary>
        private void CopyAllViewTemplateToLoadedFamilies(SwitchKitLayout layout)
        {
            foreach (var view in GetAllViews(layout))
            {
                var description = "IGeneration.TransferParameters.Description";
                Wrapper.Wrap(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, description, FailuresPreprocessor.None, () =>
                   {

                       DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ.AddAndActivateViewTemplate(view);
                   }, null, null);
            }

        }
    }
}
