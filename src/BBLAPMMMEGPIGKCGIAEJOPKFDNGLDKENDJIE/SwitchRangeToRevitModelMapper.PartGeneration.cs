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
using FloorProbeFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.FBBCBGBBKKAIGLJONEJIMFOFPLFDLIIKDFOP;
using InsertFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.FPPMMIEPAFBACCKIMDNLKFKOMKOICMCMJBIF;
using JunctionBoxFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.BMGMDIEIPLDHLBHIBEDHKHOGEADGACPBHEDB;
using MountingPlateFamilyManager = CCPKJEDDJOINLBBGGKGLKIFBNHCOKPLKFANJ.JFPPKMJAPKFDMOFLPCJBLDPBBLPAGFOFPNGI;
using CoverFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.CDFOKKPHJDHIPDINFHMCLOLHIPMKMBKHKDAD;
using FloorProbeFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.FloorProbeTypeUpdater;
using InsertFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.InsertTypeUpdater;
using JunctionBoxFamilySymbol = JEFPJHGMDHAONNDIIDJCLBJCCOIHCIMJCNEB.KICLHAPGHJGOPCIGCDAAHCOJACOOHJEEHLOB;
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
        /// Places a cover for each function group in each gang, walked in gang order. Every group
        /// adds one entry to CoverFamilyInstances, which is null where no cover was placed.
        /// </summary>
        private void GenerateCover()
        {
            for (int counter = 0; counter < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; counter++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == counter))
                {
                    FamilyInstance cover = null;
                    // A null CoverProperties compares as null, not false, so it is skipped here
                    // just like SkipPlaceInstance == true. The group is still recorded below as a
                    // null entry.
                    if (functionGroupConfig.CoverProperties?.SkipPlaceInstance == false)
                    {
                        FamilySymbol loadedFamilySymbol = new CoverFamilySymbol(new CoverFamilyManager(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, functionGroupConfig.CoverProperties, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, OJKLIGNADBACMDEAEDNOPBKGMMFHBJDGGLIP, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamily(), functionGroupConfig.CoverProperties, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamilySymbol();
                        cover = PlaceCoverInstance(loadedFamilySymbol, counter, functionGroupConfig.CoverProperties);
                        AdjustInstance(cover);
                    }

                    CoverFamilyInstance matchingFamilyInstance = cover == null ? null : new CoverFamilyInstance(cover, GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance, functionGroupConfig.CoverProperties.ElementSize, functionGroupConfig.CoverProperties.CoverClass, IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD, (Positions)functionGroupConfig.CoverProperties.Position);
                    CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.CoverFamilyInstances.Add(matchingFamilyInstance);
                }
            }
        }

        /// <summary>
        /// Only function groups that have FloorProbeProperties add an entry; nothing is recorded
        /// for the others.
        /// </summary>
        private void GenerateFloorProbe()
        {
            for (int i = 0; i < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; i++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == i))
                {
                    FloorProbeProperties floorProbeConfig = functionGroupConfig.FloorProbeProperties;
                    if (floorProbeConfig == null)
                    {
                        continue;
                    }

                    FamilySymbol floorProbeSymbol = new FloorProbeFamilySymbol(new FloorProbeFamilyManager(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, floorProbeConfig, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamily(), floorProbeConfig, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamilySymbol();
                    FloorProbeFamilyInstance matchingFamilyInstance = new FloorProbeFamilyInstance(PlaceFloorProbeInstance(floorProbeSymbol, i, floorProbeConfig), GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance);
                    CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FloorProbeFamilyInstances.Add(matchingFamilyInstance);
                }
            }
        }

        /// <summary>
        /// Places inserts for each function group that has InsertProperties and is not marked to
        /// skip placement.
        /// </summary>
        private void GenerateInsert()
        {
            // Loaded once and reused for every later insert. It is reloaded only when
            // IsNullOrInvalid reports that it is unusable.
            Family family = null;
            for (int num = 0; num < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; num++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == num))
                {
                    InsertProperties insertProperties = functionGroupConfig.InsertProperties;
                    if (insertProperties == null || insertProperties.SkipPlaceInstance)
                    {
                        continue;
                    }

                    if (IsNullOrInvalid(family))
                    {
                        family = new InsertFamilyManager(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, insertProperties, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamily();
                    }

                    FamilySymbol basedOnInstanceSymbol = new InsertFamilySymbol(family, insertProperties, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamilySymbol();
                    FamilyInstance insertFamilyInstance = PlaceInsertInstance(basedOnInstanceSymbol, num, insertProperties);
                    AdjustInstance(insertFamilyInstance);
                    // A null entry is recorded when placement returns no instance.
                    InsertFamilyInstance insertInstance = insertFamilyInstance == null ? null : new InsertFamilyInstance(insertFamilyInstance, GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance, functionGroupConfig.InsertProperties.ElementSize, IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD, (Positions)insertProperties.Position);
                    CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.InsertFamilyInstances.Add(insertInstance);
                    string transactionName = FailurePopup.InsertElement;
                    // Adjusts the instance a second time inside a named transaction, which uses
                    // the duplicate-ignoring failure preprocessor.
                    DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ.Wrap(transactionName, FailurePreprocessorIgnoreDuplicates, delegate
                    {
                        AdjustInstance(insertFamilyInstance);
                    });
                }
            }
        }

        /// <summary>
        /// Places one junction box per run of gangs, its width in gangs taken from
        /// JunctionBoxProperties.ElementNumberIntegralPart, and adds the spouts of every gang that
        /// the box spans.
        /// </summary>
        private void GenerateJunctionBox()
        {
            // Keeps the first function group of each gang, ordered by gang number, so index i in
            // this list is read as gang i. This assumes every gang from 0 to NumberOfGangs - 1 has
            // at least one function group; a missing gang shifts the indices, or the list runs
            // short and throws.
            List<FunctionGroupProperties> functionGroupConfigList = (from g in HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.GroupBy((FunctionGroupProperties item) => item.GangNumber)
                select g.First() into item
                orderby item.GangNumber
                select item).ToList();
            for (int i = 0; i < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; i++)
            {
                FunctionGroupProperties functionGroupConfig = functionGroupConfigList[i];
                if (functionGroupConfig.JunctionBoxProperties == null)
                {
                    continue;
                }

                FamilySymbol junctionBoxTypeInstance = new JunctionBoxFamilySymbol(new JunctionBoxFamilyManager(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, functionGroupConfig.JunctionBoxProperties, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamily(), functionGroupConfig.JunctionBoxProperties, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamilySymbol();
                // Position comes from the gang index and the number of gangs the box spans, so a
                // multi-gang box is placed across all of its gangs.
                XYZ position = HMIPMMGFNCDFDMNLBNMPDMPIBBLKAINDGFOE.GetPanelElementPosition(SupportLayerFamilies.GetElementPlacement(i, functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart), IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD);
                FamilyInstance junctionBoxInstance = PlaceInstanceAtPosition(junctionBoxTypeInstance, position);
                AdjustInstance(junctionBoxInstance);
                JunctionBoxFamilyInstance semanticJunctionBox = junctionBoxInstance == null ? null : new JunctionBoxFamilyInstance(junctionBoxInstance, GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP, FamilyInstanceUtilities.GetConnectedPart(EBPPPAAAANOLLPNNACBJBEADNPNCEIPAHHIG), functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart, IBHAFCKNJEKFEODEDNCEKHEBEKCEOGGKFAAD);
                if (junctionBoxInstance != null)
                {
                    GeometryInstance geometryInstance = ANEAANFJNOIGLJGBBICANIDHLCLECOKOGMCD.GetGeometryInstance(junctionBoxInstance);
                    // The box spans gangs i to i + ElementNumberIntegralPart - 1, and spouts come
                    // from the properties of each of those gangs. Example: i = 1 with a width of 3
                    // reads gangs 1, 2 and 3. The list must hold enough entries for j, or indexing
                    // throws.
                    for (int j = i; j < i + functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart; j++)
                    {
                        List<SpoutFamilyInstance> spoutsElements = GenerateSpoutElements(geometryInstance, functionGroupConfigList[j].JunctionBoxProperties);
                        semanticJunctionBox.SpoutFamilyInstances.AddRange(spoutsElements);
                    }
                }

                // A null entry is added when placement returned no instance, so the collection
                // keeps one entry per box processed.
                CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.JunctionBoxFamilyInstances.Add(semanticJunctionBox);
                // Skips the gangs already covered by this box; together with the loop's own
                // increment, i moves on by ElementNumberIntegralPart. Example: a width of 2 at i =
                // 0 makes the next box start at gang 2. A width of 0 would step back one gang and
                // loop without end.
                i += functionGroupConfig.JunctionBoxProperties.ElementNumberIntegralPart - 1;
            }
        }

        /// <summary>
        /// Places mounting plates in one of two ways. If the first function group's plate is mapped
        /// to the frame, one shared symbol is used and a plate goes into every gang. Otherwise each
        /// function group places its own plate.
        /// </summary>
        private void GenerateMountingPlate()
        {
            // Only the first function group decides the mode; an empty list gives null and falls
            // through to the per-group path.
            MountingPlateProperties mountingPlate = HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.FirstOrDefault()?.MountingPlateProperties;
            if (mountingPlate != null && mountingPlate.IsMappedWithFrame)
            {
                FamilySymbol mountingPlateSymbol = new MountingPlateFamilySymbol(new MountingPlateFamilyManager(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, mountingPlate, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamily(), mountingPlate, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamilySymbol();
                for (int i = 0; i < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; i++)
                {
                    MountingPlateFamilyInstance semanticFrameFamilyInstance = new MountingPlateFamilyInstance(PlaceMountingPlateInstance(mountingPlateSymbol, i, mountingPlate), GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance);
                    CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.MountingPlateFamilyInstances.Add(semanticFrameFamilyInstance);
                }

                // Stops here so the per-group placement below does not add a second set of plates.
                return;
            }

            for (int j = 0; j < HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FrameProperties.NumberOfGangs; j++)
            {
                foreach (FunctionGroupProperties functionGroupConfig in HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.FunctionGroupProperties.Where((FunctionGroupProperties item) => item.GangNumber == j))
                {
                    FamilyInstance mountingPlateInstance = null;
                    MountingPlateProperties mountingPlateProperties = functionGroupConfig.MountingPlateProperties;
                    // Groups without MountingPlateProperties add no entry at all, while skipped
                    // groups add a null entry.
                    if (mountingPlateProperties != null)
                    {
                        if (!mountingPlateProperties.SkipPlaceInstance)
                        {
                            FamilySymbol basedOnFamilySymbol = new MountingPlateFamilySymbol(new MountingPlateFamilyManager(DFGPBFANEHKDPHKGHOKBHIBBGDCJDKJONMHJ, mountingPlateProperties, AIMHNJNBFMHHPLFCGPKOBGHDJOIPKMCACIHL, ABOAKFNKBLDLIKPDDPGBJOPEAJOLOCLFACJL, HMPCBDIHEEDLNIOPDJAPAOGPEBEAMHNPDCBP.Hosted, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamily(), mountingPlateProperties, NIGKBEFGBGAMALKCBANIJEEDACAFCFFDPLOP).GetOrCreateFamilySymbol();
                            mountingPlateInstance = PlaceMountingPlateInstance(basedOnFamilySymbol, j, mountingPlateProperties);
                        }

                        MountingPlateFamilyInstance semanticFrameFamilyInstance = mountingPlateInstance == null ? null : new MountingPlateFamilyInstance(mountingPlateInstance, GDEFKHAFFGIKBHKNJLAEHDJMMFICCBCNCIHP, CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.FrameFamilyInstance);
                        CLFDJOADLMDFGGKLHKBGBBLGHKODJOCLOKHJ.MountingPlateFamilyInstances.Add(semanticFrameFamilyInstance);
                    }
                }
            }
        }
    }
}
