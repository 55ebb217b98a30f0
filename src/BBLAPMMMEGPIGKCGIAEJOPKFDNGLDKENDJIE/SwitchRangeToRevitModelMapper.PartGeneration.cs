/*
 * Builds the Revit instances for each part of a switch range (covers, floor probes, inserts,
 * junction boxes and mounting plates) from the trajectory's function group settings. Each method
 * walks gang indices 0 to NumberOfGangs minus one and picks the function groups whose GangNumber
 * matches. For each part it gets or creates the family through its loader, then gets or creates a
 * type through its type updater. It then places an instance, wraps it in a part object and adds
 * that object to the matching list on RevitSwitchRangeSubComponents. The loaders and updaters all
 * share revitDocument, revitComponentManager, trajectoryMapper and gapManager. Each wrapper is
 * handed either RevitSwitchRangeSubComponents.FrameFamilyInstance or the part connected to
 * MainSwitchRangeFamilyInstance.
 */
using System.Collections.Generic;
using System.Linq;
using DorriZo.Framework.Extensions;
using DorriZo.Framework.FamilyHandling.BBL;
using DorriZo.Framework.FamilyHandling.Handling;
using DorriZo.Framework.FamilyHandling.Symbols;
using DorriZo.Framework.Utilities;
using Autodesk.Revit.DB;
using Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models;
using Melvemex.SwitchRangeConfigurator.Shared.Enums;
using CoverProperties = Melvemex.SwitchRangeConfigurator.Client.BusinessLayer.Models.CoverProperties;
using CoverFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.CoverAssembly;
using FloorProbeFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.FloorProbeFamilyLoader;
using InsertFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.InsertFamilyLoader;
using JunctionBoxFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.JunctionBoxFamilyLoader;
using MountingPlateFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.MountingPlateFamilyLoader;
using CoverFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.CoverTypeUpdater;
using FloorProbeFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.FloorProbeTypeUpdater;
using InsertFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.InsertTypeUpdater;
using JunctionBoxFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.JunctionBoxTypeUpdater;
using MountingPlateFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.MountingPlateTypeUpdater;
using CoverFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchCover;
using FloorProbeFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchFloorProbe;
using InsertFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchInsert;
using JunctionBoxFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchJunctionBox;
using MountingPlateFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchMountingPlate;
using SpoutFamilyInstance = EHHMAKBFAKIBOHACJEKNIMLPDMKAOGJPJHJF.SwitchExtrusion;

namespace BBLAPMMMEGPIGKCGIAEJOPKFDNGLDKENDJIE
{
    /// <summary>
    /// The switch range mapper's piece that generates the range's parts, gang by gang: each part's
    /// family loaded, its type made, the instance placed in the frame and wrapped.
    /// </summary>
    public partial class SwitchRangeToRevitModelMapper
    {
        /// <summary>
        /// Places one cover per function group per gang. Function groups whose GangNumber lies
        /// outside 0 to NumberOfGangs minus one are never visited.
        /// </summary>
        private void GenerateCover()
        {
            for (int counter = 0; counter < trajectory.FrameProperties.NumberOfGangs; counter++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in trajectory.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == counter))
                {
                    FamilyInstance cover = null;
                    // The comparison with false is not true when CoverProperties is null, so a
                    // group with no cover properties places nothing, just like a group with
                    // SkipPlaceInstance set.
                    if (functionGroupConfig.CoverProperties?.SkipPlaceInstance == false)
                    {
                        FamilySymbol loadedFamilySymbol = new CoverFamilySymbol(new CoverFamilyManager(revitDocument, functionGroupConfig.CoverProperties, revitComponentManager, trajectory.Hosted, trajectoryMapper, exceptionMessage, gapManager).GetOrCreateFamily(), functionGroupConfig.CoverProperties, gapManager).GetOrCreateFamilySymbol();
                        cover = PlaceCoverInstance(loadedFamilySymbol, counter, functionGroupConfig.CoverProperties);
                        AdjustInstance(cover);
                    }

                    // A null wrapper is still added for each group that placed nothing, so
                    // CoverFamilyInstances gets one entry per visited function group. The null
                    // check also keeps CoverProperties from being read when it is null.
                    CoverFamilyInstance matchingFamilyInstance = cover == null ? null : new CoverFamilyInstance(cover, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance, functionGroupConfig.CoverProperties.ElementSize, functionGroupConfig.CoverProperties.CoverClass, BayWidth, (Positions)functionGroupConfig.CoverProperties.Position);
                    RevitSwitchRangeSubComponents.CoverFamilyInstances.Add(matchingFamilyInstance);
                }
            }
        }

        /// <summary>
        /// Places a floor probe for each function group that has floor probe properties. Unlike
        /// covers and inserts there is no SkipPlaceInstance check, and groups without properties
        /// add no entry to the list.
        /// </summary>
        private void GenerateFloorProbe()
        {
            for (int i = 0; i < trajectory.FrameProperties.NumberOfGangs; i++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in trajectory.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == i))
                {
                    FloorProbeProperties floorProbeConfig = functionGroupConfig.FloorProbeProperties;
                    if (floorProbeConfig == null)
                    {
                        continue;
                    }

                    FamilySymbol floorProbeSymbol = new FloorProbeFamilySymbol(new FloorProbeFamilyManager(revitDocument, floorProbeConfig, revitComponentManager, trajectoryMapper, trajectory.Hosted, gapManager).GetOrCreateFamily(), floorProbeConfig, gapManager).GetOrCreateFamilySymbol();
                    FloorProbeFamilyInstance matchingFamilyInstance = new FloorProbeFamilyInstance(PlaceFloorProbeInstance(floorProbeSymbol, i, floorProbeConfig), revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance);
                    RevitSwitchRangeSubComponents.FloorProbeFamilyInstances.Add(matchingFamilyInstance);
                }
            }
        }

        /// <summary>
        /// Places inserts per function group, reusing one loaded family across all groups while
        /// making a type for each group.
        /// </summary>
        private void GenerateInsert()
        {
            // Holds the insert family across iterations. It is loaded from the first eligible
            // group's properties and loaded again only when IsNullOrInvalid reports it null or
            // invalid, so later groups' properties feed only the type, not the family.
            Family family = null;
            for (int num = 0; num < trajectory.FrameProperties.NumberOfGangs; num++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in trajectory.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == num))
                {
                    InsertProperties insertProperties = functionGroupConfig.InsertProperties;
                    if (insertProperties == null || insertProperties.SkipPlaceInstance)
                    {
                        continue;
                    }

                    if (IsNullOrInvalid(family))
                    {
                        family = new InsertFamilyManager(revitDocument, insertProperties, revitComponentManager, trajectory.Hosted, trajectoryMapper, gapManager).GetOrCreateFamily();
                    }

                    FamilySymbol basedOnInstanceSymbol = new InsertFamilySymbol(family, insertProperties, gapManager).GetOrCreateFamilySymbol();
                    FamilyInstance insertFamilyInstance = PlaceInsertInstance(basedOnInstanceSymbol, num, insertProperties);
                    AdjustInstance(insertFamilyInstance);
                    // Skipped groups add no entry, while an eligible group whose placement
                    // returned null adds a null wrapper.
                    InsertFamilyInstance insertInstance = insertFamilyInstance == null ? null : new InsertFamilyInstance(insertFamilyInstance, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance, functionGroupConfig.InsertProperties.ElementSize, BayWidth, (Positions)insertProperties.Position);
                    RevitSwitchRangeSubComponents.InsertFamilyInstances.Add(insertInstance);
                    string transactionName = FailurePopup.InsertElement;
                    // After the wrapper is recorded, AdjustInstance runs a second time inside a
                    // transaction named from FailurePopup.InsertElement with the
                    // FailurePreprocessorIgnoreDuplicates failure handler. The delegate captures
                    // this iteration's insertFamilyInstance.
                    revitDocument.Wrap(transactionName, FailurePreprocessorIgnoreDuplicates, delegate
                    {
                        AdjustInstance(insertFamilyInstance);
                    });
                }
            }
        }

        /// <summary>
        /// Places junction boxes gang by gang, where one box may span several gangs, and collects
        /// spout elements for each gang that the box covers.
        /// </summary>
        private void GenerateJunctionBox()
        {
            // Keeps only the first function group of each gang, ordered by gang number. Index i
            // therefore matches gang i only when every gang from 0 upward has at least one
            // function group, and the list needs at least NumberOfGangs entries or the indexer
            // below throws.
            List<FunctionGroupProperties> functionGroupConfigList = (from g in trajectory.FunctionGroupProperties.GroupBy((FunctionGroupProperties item) => item.GangNumber)
                select g.First() into item
                orderby item.GangNumber
                select item).ToList();
            for (int i = 0; i < trajectory.FrameProperties.NumberOfGangs; i++)
            {
                FunctionGroupProperties functionGroupConfig = functionGroupConfigList[i];
                if (functionGroupConfig.JunctionBoxProperties == null)
                {
                    continue;
                }

                FamilySymbol junctionBoxTypeInstance = new JunctionBoxFamilySymbol(new JunctionBoxFamilyManager(revitDocument, functionGroupConfig.JunctionBoxProperties, revitComponentManager, trajectoryMapper, trajectory.Hosted, gapManager).GetOrCreateFamily(), functionGroupConfig.JunctionBoxProperties, trajectory.Hosted, gapManager).GetOrCreateFamilySymbol();
                // The position is derived from the gang index and the box's span through
                // SupportLayerFamilies and FramePanelLayout with BayWidth, rather than through one
                // of the Place helpers the other parts use.
                XYZ position = FramePanelLayout.GetPanelElementPosition(SupportLayerFamilies.GetElementPlacement(i, functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart), BayWidth);
                FamilyInstance junctionBoxInstance = PlaceInstanceAtPosition(junctionBoxTypeInstance, position);
                AdjustInstance(junctionBoxInstance);
                // Unlike the other parts, this wrapper is given the part connected to
                // MainSwitchRangeFamilyInstance instead of the frame instance.
                JunctionBoxFamilyInstance semanticJunctionBox = junctionBoxInstance == null ? null : new JunctionBoxFamilyInstance(junctionBoxInstance, revitFamilyInstanceHelper, FamilyInstanceUtilities.GetConnectedPart(MainSwitchRangeFamilyInstance), functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart, BayWidth);
                if (junctionBoxInstance != null)
                {
                    GeometryInstance geometryInstance = dataBO.GetGeometryInstance(junctionBoxInstance);
                    // Collects spouts from the single box geometry for each gang the box spans,
                    // using each gang's own junction box properties. For example, a box at gang 2
                    // with span 3 reads list entries 2, 3 and 4.
                    for (int j = i; j < i + functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart; j++)
                    {
                        List<SpoutFamilyInstance> spoutsElements = GenerateSpoutElements(geometryInstance, functionGroupConfigList[j].JunctionBoxProperties);
                        semanticJunctionBox.SpoutFamilyInstances.AddRange(spoutsElements);
                    }
                }

                RevitSwitchRangeSubComponents.JunctionBoxFamilyInstances.Add(semanticJunctionBox);
                // Skips the gangs the box already covers: with span 3 at gang 2, i becomes 4 and
                // the loop increment then moves to gang 5. A gang with no junction box properties
                // reaches continue before this line and so advances by one.
                i += functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart - 1;
            }
        }

        /// <summary>
        /// Places mounting plates either once per gang from one shared setting, or per function
        /// group.
        /// </summary>
        private void GenerateMountingPlate()
        {
            MountingPlateProperties mountingPlate = trajectory.FunctionGroupProperties.FirstOrDefault()?.MountingPlateProperties;
            // When the first function group's plate is mapped with the frame, its properties alone
            // drive every gang. One family and one type are made, a plate is placed at each gang
            // index regardless of function groups or SkipPlaceInstance, and the method returns. An
            // empty function group list gives null here and falls through to the per-group loop,
            // which then does nothing.
            if (mountingPlate != null && mountingPlate.IsMappedWithFrame)
            {
                FamilySymbol mountingPlateSymbol = new MountingPlateFamilySymbol(new MountingPlateFamilyManager(revitDocument, mountingPlate, revitComponentManager, trajectoryMapper, trajectory.Hosted, gapManager).GetOrCreateFamily(), mountingPlate, gapManager).GetOrCreateFamilySymbol();
                for (int i = 0; i < trajectory.FrameProperties.NumberOfGangs; i++)
                {
                    MountingPlateFamilyInstance semanticFrameFamilyInstance = new MountingPlateFamilyInstance(PlaceMountingPlateInstance(mountingPlateSymbol, i, mountingPlate), revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance);
                    RevitSwitchRangeSubComponents.MountingPlateFamilyInstances.Add(semanticFrameFamilyInstance);
                }

                return;
            }

            for (int j = 0; j < trajectory.FrameProperties.NumberOfGangs; j++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in trajectory.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == j))
                {
                    FamilyInstance mountingPlateInstance = null;
                    MountingPlateProperties mountingPlateProperties = functionGroupConfig.MountingPlateProperties;
                    // Groups without plate properties add no entry, while groups that have
                    // properties but set SkipPlaceInstance add a null wrapper.
                    if (mountingPlateProperties != null)
                    {
                        if (!mountingPlateProperties.SkipPlaceInstance)
                        {
                            FamilySymbol basedOnFamilySymbol = new MountingPlateFamilySymbol(new MountingPlateFamilyManager(revitDocument, mountingPlateProperties, revitComponentManager, trajectoryMapper, trajectory.Hosted, gapManager).GetOrCreateFamily(), mountingPlateProperties, gapManager).GetOrCreateFamilySymbol();
                            mountingPlateInstance = PlaceMountingPlateInstance(basedOnFamilySymbol, j, mountingPlateProperties);
                        }

                        MountingPlateFamilyInstance semanticFrameFamilyInstance = mountingPlateInstance == null ? null : new MountingPlateFamilyInstance(mountingPlateInstance, revitFamilyInstanceHelper, RevitSwitchRangeSubComponents.FrameFamilyInstance);
                        RevitSwitchRangeSubComponents.MountingPlateFamilyInstances.Add(semanticFrameFamilyInstance);
                    }
                }
            }
        }
    }
}
