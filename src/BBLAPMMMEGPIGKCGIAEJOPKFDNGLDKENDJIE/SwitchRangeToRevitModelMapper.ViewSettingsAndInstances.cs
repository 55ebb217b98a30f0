/*
 * Copies view tags and cover settings from a source set of switch range sub-components onto the
 * matching parts in RevitSwitchRangeSubComponents. It also places new family instances for covers,
 * inserts, floor probes and mounting plates. The tag methods pair each source part with a target
 * part by level or distance and position. They compare the codes of both symbols and pass the pair
 * to CopyTags only when the codes are equal. Each placement method fills a small state object and
 * passes one of that object's methods to TransactionWrapperExtensions.Wrap on revitDocument,
 * returning the instance that call yields. These methods read RevitSwitchRangeSubComponents,
 * MainSwitchRangeFamilyInstance, trajectory and revitDocument without assigning them, so those
 * fields must be set before any of them runs.
 */
namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    public partial class SwitchRangeToRevitModelMapper
    {
        /// <summary>
        /// For each source cover at the given level, looks up the target cover at the same distance
        /// with the same position condition. Missing targets are skipped, and tags move only
        /// between covers whose symbols give the same code.
        /// </summary>
        private void CopyCoverTags(int level, EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents source, Autodesk.Revit.DB.View view)
        {
            foreach (EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover sourceItem in source.GetCoverFamilyInstanceByDistance(System.Convert.ToDouble(level)))
            {
                // The level is passed as the same double distance on both sides, and the source's
                // position condition is cast to Positions so both covers are matched under one
                // Positions value.
                EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover targetItem = RevitSwitchRangeSubComponents.GetCoverFamilyInstanceByDistanceAndPosition(System.Convert.ToDouble(level), (Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions)sourceItem.PositionCondition);

                if (targetItem != null)
                {
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol sourceSymbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol(sourceItem.FamilyInstance.Symbol);
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol targetSymbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol(targetItem.FamilyInstance.Symbol);

                    string sourceKey = sourceSymbol.GetCode();
                    string targetKey = targetSymbol.GetCode();

                    // string.Equals compares ordinally, and two null codes also count as equal,
                    // which lets the tags be copied.
                    if (string.Equals(sourceKey, targetKey))
                    {
                        CopyTags(sourceItem, targetItem, view);
                    }
                }
            }
        }

        /// <summary>
        /// The frame has a single instance on each side, so no distance or position lookup is
        /// needed. Tags are copied only when the two frame symbols give the same code.
        /// </summary>
        private void CopyFrameTags(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents source, Autodesk.Revit.DB.View view)
        {
            string sourceKey = source.FrameFamilyInstance.FrameFamilySymbol.GetCode();

            string targetKey = RevitSwitchRangeSubComponents.FrameFamilyInstance.FrameFamilySymbol.GetCode();

            if (string.Equals(sourceKey, targetKey))
            {
                CopyTags(source.FrameFamilyInstance, RevitSwitchRangeSubComponents.FrameFamilyInstance, view);
            }
        }

        /// <summary>
        /// Uses the same pairing as CopyCoverTags for inserts: one target lookup per source insert
        /// at the level, by distance and position, with tags copied only on equal symbol codes.
        /// </summary>
        private void CopyInsertTags(int level, EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents source, Autodesk.Revit.DB.View view)
        {
            foreach (EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert sourceItem in source.GetInsertFamilyInstanceByDistance(System.Convert.ToDouble(level)))
            {
                EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert targetItem = RevitSwitchRangeSubComponents.GetInsertFamilyInstanceByDistanceAndPosition(System.Convert.ToDouble(level), (Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions)sourceItem.PositionCondition);

                if (targetItem != null)
                {
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol sourceSymbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol(sourceItem.FamilyInstance.Symbol);
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol targetSymbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol(targetItem.FamilyInstance.Symbol);

                    string sourceKey = sourceSymbol.GetCode();
                    string targetKey = targetSymbol.GetCode();

                    if (string.Equals(sourceKey, targetKey))
                    {
                        CopyTags(sourceItem, targetItem, view);
                    }
                }
            }
        }

        private void CopyJunctionBoxTags(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents source, Autodesk.Revit.DB.View view)
        {
            // targetState holds the target box list so the loop state can reach it through Outer
            // inside the IsAtSameDistance predicate.
            SwitchRangeToRevitModelMapper.aiy targetState = new SwitchRangeToRevitModelMapper.aiy();

            System.Collections.Generic.List<EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox> sourceBoxes = source.JunctionBoxFamilyInstanceByDistances;

            targetState.Boxes =
                RevitSwitchRangeSubComponents.JunctionBoxFamilyInstanceByDistances;

            int sourceCount = sourceBoxes.Count;
            int targetCount = targetState.Boxes.Count;

            // With no source boxes the method returns before any lookup, even when target boxes
            // exist.
            if (sourceCount == 0)
            {
                return;
            }

            // The loop counter is stored in loopState rather than in a local, so the predicate
            // passed to FirstOrDefault sees the current index on each pass.
            SwitchRangeToRevitModelMapper.aiz loopState = new SwitchRangeToRevitModelMapper.aiz();
            loopState.Outer = targetState;

            for (loopState.Index = 0; loopState.Index < targetCount; loopState.Index++)
            {
                // When the counts differ, the loop stops at the smaller count. With 2 source and 3
                // target boxes, indices 0 and 1 are processed and index 2 breaks. With 3 source
                // and 2 target boxes, the for condition already ends after index 1. When the
                // counts are equal, every target index is visited.
                if (sourceCount != targetCount && loopState.Index >= sourceCount)
                {
                    break;
                }

                // Source boxes are found through the predicate rather than by index.
                // FirstOrDefault returns the first source box it accepts, or null, in which case
                // this target box gets no tags.
                EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox matchingBox =
                    System.Linq.Enumerable.FirstOrDefault(sourceBoxes,
                    loopState.IsAtSameDistance);

                if (matchingBox != null)
                {
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol sourceSymbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol(matchingBox.FamilyInstance.Symbol);

                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol targetSymbol = new EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPartSymbol(loopState.Outer.Boxes[loopState.Index].FamilyInstance.Symbol);

                    string sourceKey = sourceSymbol.GetCode();
                    string targetKey = targetSymbol.GetCode();

                    if (string.Equals(sourceKey, targetKey))
                    {
                        CopyTags(matchingBox, loopState.Outer.Boxes[loopState.Index], view);
                    }
                }
            }
        }

        /// <summary>
        /// Covers take both width and position from their properties, with a fixed color whose
        /// channels differ from the 79 values used by the other frame placers.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceCoverInstance(Autodesk.Revit.DB.FamilySymbol symbol, int level, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties properties)
        {
            return PlaceInstanceInFrame(symbol, level,
                new System.Windows.Media.Color
                {
                    R = 80,
                    G = 80,
                    B = 80
                
                }, properties.Width, (Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions)properties.Position);
        }

        /// <summary>
        /// Finds the frame extrusion for the computed gang, shifts the point sideways by half the
        /// part width for left or right parts, maps the point from the frame's geometry into model
        /// coordinates, and places the symbol in a named transaction.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceInstanceInFrame(Autodesk.Revit.DB.FamilySymbol symbol, int level, System.Windows.Media.Color color, double width, Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions position)
        {
            SwitchRangeToRevitModelMapper.ajb placement = new SwitchRangeToRevitModelMapper.ajb();
            placement.Color = color;
            placement.Mapper = this;
            placement.Symbol = symbol;

            EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFrame frame =
                RevitSwitchRangeSubComponents.FrameFamilyInstance;

            // The gang number is the level shifted by the first gang number for the frame
            // orientation. For example, level 1 with a first gang number of 1 gives gang 2.
            placement.GangNumber =
                level + HJOIGFKKIEOJBGAJPNEKHOKKAILDFNMCNFGE.GangNumbering.GetFirstGangNumber(trajectory.FrameProperties.Orientation);

            // FirstOrDefault yields null when no frame extrusion satisfies IsWantedExtrusion. The
            // next check turns that case into a MessageCodeException instead of a null dereference
            // on InsertionPoint.
            placement.Extrusion =
                
                System.Linq.Enumerable.FirstOrDefault(frame.FrameExtrusions, placement.IsWantedExtrusion);

            if (placement.Extrusion == null)
            {
                throw new FHBIMKPIINIIABMLIGBBMMDGFBJPGJABFIFC.MessageCodeException(1397883132);
            }

            placement.Point = placement.Extrusion.InsertionPoint;

            // Half the width becomes the side offset. For example, a width of 60 gives 30, which
            // MillimetersToFeet then converts.
            double offset = DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.MillimetersToFeet(width / 2);

            // Left is tested first, so a position carrying both flags moves left. A position with
            // neither flag keeps the extrusion's insertion point.
            if (position.HasFlag(Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions.Left))
            {
                placement.Point =
                    placement.Point.Add(new Autodesk.Revit.DB.XYZ(-offset, 0, 0));
            }
            else if (position.HasFlag(Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions.Right))
            {
                placement.Point =
                    placement.Point.Add(new Autodesk.Revit.DB.XYZ(offset, 0, 0));
            }

            // The offset is added before this transform, so it runs along the frame's local X axis
            // and follows the frame's rotation once OfPoint maps the point into model coordinates.
            Autodesk.Revit.DB.GeometryInstance geometryInstance =
                dataBO.HAOCJMDJFAHBMGJDPCHJHCCCFBBAEHJBGDHD(frame.FamilyInstance);

            placement.Point = geometryInstance.Transform.OfPoint(placement.Point);

            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247316);

            // The wrapper runs placement.Place with FailurePreprocessorIgnoreDuplicates and
            // returns the FamilyInstance it produces. The two trailing arguments are passed as
            // null.
            return MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                
                revitDocument,
                
                transactionName,
                
                FailurePreprocessorIgnoreDuplicates,
                
                placement.Place,
                
                null, 
                
                null);
        }

        /// <summary>
        /// Floor probes always use Positions.Full, so only the width is read from the probe
        /// properties.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceFloorProbeInstance(Autodesk.Revit.DB.FamilySymbol symbol, int level, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.FloorProbeProperties properties)
        {
            return PlaceInstanceInFrame(symbol, level,
                new System.Windows.Media.Color
                {
                    R = 79,
                    G = 79,
                    B = 79,

                }, properties.Width, Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions.Full);
        }

        /// <summary>
        /// Inserts take both width and position from their properties, as covers do, but share the
        /// 79 color with probes and plates.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceInsertInstance(Autodesk.Revit.DB.FamilySymbol symbol, int level, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.InsertProperties properties)
        {
            return PlaceInstanceInFrame(symbol, level,
                new System.Windows.Media.Color
                {
                    R = 79,
                    G = 79,
                    B = 79,

                }, properties.Width, (Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions)properties.Position);
        }

        /// <summary>
        /// Places a symbol at a given point beside the main switch range instance, choosing the
        /// placement method from the trajectory and from how the main instance is hosted. Hand
        /// orientation and host face are copied from the main instance first so every branch can
        /// use them.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceInstanceAtPosition(Autodesk.Revit.DB.FamilySymbol symbol, Autodesk.Revit.DB.XYZ location)
        {
            SwitchRangeToRevitModelMapper.ajc placement = new SwitchRangeToRevitModelMapper.ajc();
            placement.Mapper = this;
            placement.Point = location;
            placement.Symbol = symbol;
            placement.HandOrientation = MainSwitchRangeFamilyInstance.HandOrientation;
            placement.HostFace = MainSwitchRangeFamilyInstance.HostFace;

            if (trajectory.Hosted)
            {
                // The work plane test comes before the host face test. A work-plane-based main
                // instance is therefore placed on the active view's sketch plane even when it also
                // has a host face.
                if (MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.FamilyInstanceTools.IsOnWorkPlane(MainSwitchRangeFamilyInstance))
                {
                    SwitchRangeToRevitModelMapper.ajd hostedPlacement = new SwitchRangeToRevitModelMapper.ajd();
                    // Outer links the hosted state to the shared placement state, so PlaceOnHost
                    // can reach the symbol and point set above.
                    hostedPlacement.Outer = placement;
                    hostedPlacement.Host = revitDocument.ActiveView.SketchPlane;
                    hostedPlacement.ReferenceDirection = MainSwitchRangeFamilyInstance.HandOrientation;

                    string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247364);

                    return MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                        
                        revitDocument,
                        
                        transactionName, 
                        
                        FailurePreprocessorIgnoreDuplicates, 
                        
                        hostedPlacement.PlaceOnHost, 
                        
                        null, 
                        
                        null);
                }else if (placement.HostFace == null)
                {
                    // A hosted trajectory whose main instance has no host face uses unhosted
                    // placement.
                    string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247486);

                    return MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                        
                        revitDocument,
                        
                        transactionName,
                        
                        FailurePreprocessorIgnoreDuplicates, 
                        
                        placement.PlaceUnhosted, 
                        
                        null, 
                        
                        null);
                }
                else
                {
                    // Otherwise the new instance is placed on the face that hosts the main
                    // instance.
                    string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247620);

                    return MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                        
                        revitDocument,
                        
                        transactionName,
                        
                        FailurePreprocessorIgnoreDuplicates, 
                        
                        placement.PlaceOnHostFace, 
                        
                        null, 
                        
                        null);
                }

            }
            else
            {
                // Unhosted trajectories keep X and Y. Only Z is lowered, by the main instance's
                // level ProjectElevation passed through FeetToMillimeters, before the symbol is
                // placed on that level.
                placement.Point = new Autodesk.Revit.DB.XYZ(
                    placement.Point.X,
                    placement.Point.Y,
                    placement.Point.Z-
                    DMMFBIGAIJHEPBDFKHMJPBCEFLDMHOBBLFOM.LengthConverter.FeetToMillimeters(
                        MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetLevel(
                            MainSwitchRangeFamilyInstance).ProjectElevation));

                string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247748);

                return MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                    
                    revitDocument,
                    
                    transactionName, 
                    
                    FailurePreprocessorIgnoreDuplicates, 
                    
                    placement.PlaceOnLevel, 
                    
                    null, 
                    
                    null);
            }

        }

        /// <summary>
        /// Mounting plates, like floor probes, are placed with Positions.Full and take only their
        /// width from the properties.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceMountingPlateInstance(Autodesk.Revit.DB.FamilySymbol symbol, int level, Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.MountingPlateProperties properties)
        {
            return PlaceInstanceInFrame(symbol, level,
                new System.Windows.Media.Color
                {
                    R = 79,
                    G = 79,
                    B = 79,

                }, properties.Width, Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions.Full);
        }

        /// <summary>
        /// Places a symbol at the given point on a planar face in its own named transaction, using
        /// the same failure preprocessor as the other placers.
        /// </summary>
        private Autodesk.Revit.DB.FamilyInstance PlaceInstanceOnFace(Autodesk.Revit.DB.FamilySymbol symbol, Autodesk.Revit.DB.XYZ location, Autodesk.Revit.DB.PlanarFace face)
        {
            SwitchRangeToRevitModelMapper.aje placement = new SwitchRangeToRevitModelMapper.aje();
            placement.Mapper = this;
            placement.Face = face;
            placement.Point = location;
            placement.Symbol = symbol;

            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247838);

            return MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                
                revitDocument,
                
                transactionName,
                
                FailurePreprocessorIgnoreDuplicates,
                
                placement.PlaceOnFace,
                
                null, 
                
                null);
        }

        /// <summary>
        /// Copies every tag of the source part's instance in the given view onto the target part.
        /// </summary>
        private void CopyTags(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPart source, EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchPart target, Autodesk.Revit.DB.View view)
        {
            SwitchRangeToRevitModelMapper.ajf copyState = new SwitchRangeToRevitModelMapper.ajf();
            copyState.Target = target;
            copyState.Mapper = this;
            copyState.View = view;

            copyState.Tags = MJOCEPGLJJMNDDELJCHJIHPAKHLBDLOOCKJM.ElementLookups.GetTags(
                source.FamilyInstance,
                copyState.View);

            // With no tags found, the method returns before opening a transaction, so an untagged
            // part causes no document change.
            if (copyState.Tags.Count == 0)
            {
                return;
            }

            // Unlike the placement methods, this transaction runs with FailuresPreprocessor.None.
            // CopyTagsToTarget reads Target, View and Tags from copyState.
            string transactionName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(247290);

            MAJPCNDDPHHJDIFHCHFBGOEJKPEBEMKEDJGL.TransactionWrapperExtensions.Wrap(
                
                revitDocument,
                
                transactionName,
                
                FailuresPreprocessor.None,
                
                copyState.CopyTagsToTarget, 
                
                null, 
                
                null);
        }

        /// <summary>
        /// For every level the source frame symbol reports, copies cover parameters from each
        /// source cover to the target cover at the same level and position. Matching here requires
        /// the same category Id rather than the same symbol code used for tags.
        /// </summary>
        private void CopyCoverSettingsFrom(EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchRangeSubComponents source)
        {
            // The bound is re-evaluated on each pass and levels count from 0, so a frame reporting
            // 3 gives levels 0, 1 and 2. A result of 0 or less copies nothing.
            for (int level = 0; level < source.FrameFamilyInstance.FrameFamilySymbol.JNCJJBCGOIBDEAHMLHJFIOPPCDNECKPDOBFP(); level++)
            {
                foreach (EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover sourceItem in source.GetCoverFamilyInstanceByDistance(System.Convert.ToDouble(level)))
                {
                    EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover targetItem = RevitSwitchRangeSubComponents.GetCoverFamilyInstanceByDistanceAndPosition(level, (Melvemex.SwitchRangeConfigurator.Shared.Enums.Positions)sourceItem.PositionCondition);

                    // The && short-circuits, so a missing target is skipped before its
                    // FamilyInstance is read.
                    if (targetItem != null && sourceItem.FamilyInstance.Category.Id == targetItem.FamilyInstance.Category.Id)
                    {
                        CopyCoverParameters(sourceItem, targetItem);
                    }
                }
            }
        }
    }

}
